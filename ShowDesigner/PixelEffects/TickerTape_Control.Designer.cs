namespace LorvoDex.Designer.PixelEffects
{
    partial class TickerTape_Control
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.bnColour = new System.Windows.Forms.Button();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.bnBackColour = new System.Windows.Forms.Button();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.bnFont = new DevComponents.DotNetBar.ButtonX();
            this.tbText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbxVertical = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxRotate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.cbVertAlign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(75, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Colour :";
            // 
            // bnColour
            // 
            this.bnColour.Location = new System.Drawing.Point(122, 102);
            this.bnColour.Name = "bnColour";
            this.bnColour.Size = new System.Drawing.Size(61, 18);
            this.bnColour.TabIndex = 11;
            this.bnColour.UseVisualStyleBackColor = true;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(13, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "Background Colour :";
            // 
            // bnBackColour
            // 
            this.bnBackColour.Location = new System.Drawing.Point(122, 124);
            this.bnBackColour.Name = "bnBackColour";
            this.bnBackColour.Size = new System.Drawing.Size(61, 18);
            this.bnBackColour.TabIndex = 25;
            this.bnBackColour.UseVisualStyleBackColor = true;
            this.bnBackColour.Click += new System.EventHandler(this.bnBackColour_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(16, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Text :";
            // 
            // bnFont
            // 
            this.bnFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnFont.Location = new System.Drawing.Point(230, 9);
            this.bnFont.Name = "bnFont";
            this.bnFont.Size = new System.Drawing.Size(61, 23);
            this.bnFont.TabIndex = 22;
            this.bnFont.Text = "Font";
            this.bnFont.Click += new System.EventHandler(this.bnFont_Click);
            // 
            // tbText
            // 
            this.tbText.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tbText.Border.BorderBottomWidth = 1;
            this.tbText.Border.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbText.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tbText.Border.BorderLeftWidth = 1;
            this.tbText.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tbText.Border.BorderRightWidth = 1;
            this.tbText.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tbText.Border.BorderTopWidth = 1;
            this.tbText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbText.Location = new System.Drawing.Point(19, 38);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(272, 58);
            this.tbText.TabIndex = 21;
            this.tbText.TextChanged += new System.EventHandler(this.cbVertAlign_SelectedIndexChanged);
            // 
            // cbxVertical
            // 
            this.cbxVertical.AutoSize = true;
            this.cbxVertical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxVertical.Location = new System.Drawing.Point(122, 196);
            this.cbxVertical.Name = "cbxVertical";
            this.cbxVertical.Size = new System.Drawing.Size(92, 15);
            this.cbxVertical.TabIndex = 21;
            this.cbxVertical.Text = "Vertical Ticker";
            this.cbxVertical.CheckedChanged += new System.EventHandler(this.cbVertAlign_SelectedIndexChanged);
            // 
            // cbxRotate
            // 
            this.cbxRotate.AutoSize = true;
            this.cbxRotate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxRotate.Location = new System.Drawing.Point(122, 173);
            this.cbxRotate.Name = "cbxRotate";
            this.cbxRotate.Size = new System.Drawing.Size(55, 15);
            this.cbxRotate.TabIndex = 20;
            this.cbxRotate.Text = "Rotate";
            this.cbxRotate.CheckedChanged += new System.EventHandler(this.cbVertAlign_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label9.Location = new System.Drawing.Point(19, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 15);
            this.label9.TabIndex = 14;
            this.label9.Text = "Vertical Alignment :";
            // 
            // cbVertAlign
            // 
            this.cbVertAlign.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVertAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVertAlign.FormattingEnabled = true;
            this.cbVertAlign.ItemHeight = 15;
            this.cbVertAlign.Items.AddRange(new object[] {
            "Top",
            "Bottom",
            "Center"});
            this.cbVertAlign.Location = new System.Drawing.Point(122, 146);
            this.cbVertAlign.Name = "cbVertAlign";
            this.cbVertAlign.Size = new System.Drawing.Size(121, 21);
            this.cbVertAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbVertAlign.TabIndex = 15;
            this.cbVertAlign.SelectedIndexChanged += new System.EventHandler(this.cbVertAlign_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnFont);
            this.panelEx1.Controls.Add(this.cbxVertical);
            this.panelEx1.Controls.Add(this.tbText);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.bnColour);
            this.panelEx1.Controls.Add(this.cbxRotate);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.bnBackColour);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.cbVertAlign);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 246);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 26;
            // 
            // TickerTape_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "TickerTape_Control";
            this.Size = new System.Drawing.Size(308, 246);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX label4;
        private System.Windows.Forms.Button bnColour;
        private DevComponents.DotNetBar.Controls.TextBoxX tbText;
        private DevComponents.DotNetBar.LabelX label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVertAlign;
        private DevComponents.DotNetBar.LabelX label8;
        private DevComponents.DotNetBar.ButtonX bnFont;
        private DevComponents.DotNetBar.LabelX label3;
        private System.Windows.Forms.Button bnBackColour;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxVertical;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxRotate;
        private DevComponents.DotNetBar.PanelEx panelEx1;
    }
}
