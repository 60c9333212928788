namespace LorvoDex.Designer.PixelEffects
{
    partial class FlameCannon_Control
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbTriggerOnBeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.slFlameWidth = new DevComponents.DotNetBar.Controls.Slider();
            this.slFlameHeight = new DevComponents.DotNetBar.Controls.Slider();
            this.nudCannons = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.colourListControl1 = new ColourListControl();
            this.slSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.cbAutoSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCannons)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cbAutoSize);
            this.panelEx1.Controls.Add(this.cbTriggerOnBeat);
            this.panelEx1.Controls.Add(this.slFlameWidth);
            this.panelEx1.Controls.Add(this.slFlameHeight);
            this.panelEx1.Controls.Add(this.nudCannons);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cbStyle);
            this.panelEx1.Controls.Add(this.colourListControl1);
            this.panelEx1.Controls.Add(this.slSpeed);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // cbTriggerOnBeat
            // 
            this.cbTriggerOnBeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTriggerOnBeat.Location = new System.Drawing.Point(13, 193);
            this.cbTriggerOnBeat.Name = "cbTriggerOnBeat";
            this.cbTriggerOnBeat.Size = new System.Drawing.Size(100, 23);
            this.cbTriggerOnBeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTriggerOnBeat.TabIndex = 52;
            this.cbTriggerOnBeat.Text = "TriggerOn Beat";
            this.cbTriggerOnBeat.CheckedChanged += new System.EventHandler(this.cbTriggerOnBeat_CheckedChanged);
            // 
            // slFlameWidth
            // 
            this.slFlameWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slFlameWidth.LabelWidth = 80;
            this.slFlameWidth.Location = new System.Drawing.Point(13, 306);
            this.slFlameWidth.Minimum = 2;
            this.slFlameWidth.Name = "slFlameWidth";
            this.slFlameWidth.Size = new System.Drawing.Size(253, 23);
            this.slFlameWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slFlameWidth.TabIndex = 51;
            this.slFlameWidth.Text = "Flame Width:";
            this.slFlameWidth.Value = 0;
            this.slFlameWidth.ValueChanged += new System.EventHandler(this.slFlameHeight_ValueChanged);
            // 
            // slFlameHeight
            // 
            this.slFlameHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slFlameHeight.LabelWidth = 80;
            this.slFlameHeight.Location = new System.Drawing.Point(13, 277);
            this.slFlameHeight.Maximum = 300;
            this.slFlameHeight.Minimum = 2;
            this.slFlameHeight.Name = "slFlameHeight";
            this.slFlameHeight.Size = new System.Drawing.Size(253, 23);
            this.slFlameHeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slFlameHeight.TabIndex = 50;
            this.slFlameHeight.Text = "Flame Height:";
            this.slFlameHeight.Value = 0;
            this.slFlameHeight.ValueChanged += new System.EventHandler(this.slFlameHeight_ValueChanged);
            // 
            // nudCannons
            // 
            this.nudCannons.Location = new System.Drawing.Point(127, 250);
            this.nudCannons.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCannons.Name = "nudCannons";
            this.nudCannons.Size = new System.Drawing.Size(53, 20);
            this.nudCannons.TabIndex = 49;
            this.nudCannons.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCannons.ValueChanged += new System.EventHandler(this.nudCannons_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(13, 251);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(99, 15);
            this.labelX3.TabIndex = 48;
            this.labelX3.Text = "Number of Flames :";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(13, 169);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(33, 15);
            this.labelX1.TabIndex = 40;
            this.labelX1.Text = "Style :";
            // 
            // cbStyle
            // 
            this.cbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.ItemHeight = 15;
            this.cbStyle.Items.AddRange(new object[] {
            "Top",
            "Bottom",
            "Center"});
            this.cbStyle.Location = new System.Drawing.Point(59, 163);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(121, 21);
            this.cbStyle.TabIndex = 41;
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // colourListControl1
            // 
            this.colourListControl1.BackColor = System.Drawing.Color.Transparent;
            this.colourListControl1.Colours = new System.Drawing.Color[0];
            this.colourListControl1.Location = new System.Drawing.Point(3, 3);
            this.colourListControl1.Name = "colourListControl1";
            this.colourListControl1.Size = new System.Drawing.Size(299, 155);
            this.colourListControl1.TabIndex = 39;
            // 
            // slSpeed
            // 
            this.slSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slSpeed.LabelWidth = 80;
            this.slSpeed.Location = new System.Drawing.Point(13, 335);
            this.slSpeed.Maximum = 200;
            this.slSpeed.Minimum = 5;
            this.slSpeed.Name = "slSpeed";
            this.slSpeed.Size = new System.Drawing.Size(253, 23);
            this.slSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slSpeed.TabIndex = 30;
            this.slSpeed.Text = "Speed";
            this.slSpeed.Value = 0;
            this.slSpeed.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAutoSize.Location = new System.Drawing.Point(13, 222);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(100, 23);
            this.cbAutoSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAutoSize.TabIndex = 53;
            this.cbAutoSize.Text = "AutoSize";
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // FlameCannon_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "FlameCannon_Control";
            this.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCannons)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.Slider slSpeed;
        private ColourListControl colourListControl1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStyle;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.NumericUpDown nudCannons;
        private DevComponents.DotNetBar.Controls.Slider slFlameWidth;
        private DevComponents.DotNetBar.Controls.Slider slFlameHeight;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTriggerOnBeat;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAutoSize;
    }
}
