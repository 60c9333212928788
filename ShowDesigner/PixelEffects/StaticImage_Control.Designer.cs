namespace LorvoDex.Designer.PixelEffects
{
    partial class StaticImage_Control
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
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.cbImageScale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.label10 = new DevComponents.DotNetBar.LabelX();
            this.cbHorizAlign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.cbVertAlign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tbImageName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.cbxAutoLoop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pbCustomImage = new System.Windows.Forms.PictureBox();
            this.imageAdjustmentUserControl1 = new LorvoDex.Designer.RGB_Pattern.ImageAdjustmentUserControl();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            // 
            // 
            // 
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(37, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 15);
            this.label4.TabIndex = 24;
            this.label4.Text = "Image Scaling :";
            // 
            // cbImageScale
            // 
            this.cbImageScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbImageScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImageScale.FormattingEnabled = true;
            this.cbImageScale.ItemHeight = 15;
            this.cbImageScale.Location = new System.Drawing.Point(121, 40);
            this.cbImageScale.Name = "cbImageScale";
            this.cbImageScale.Size = new System.Drawing.Size(150, 21);
            this.cbImageScale.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbImageScale.TabIndex = 25;
            this.cbImageScale.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            // 
            // 
            // 
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(73, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Image  :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            // 
            // 
            // 
            this.label10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label10.Location = new System.Drawing.Point(5, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 15);
            this.label10.TabIndex = 16;
            this.label10.Text = "Horizontal Alignment :";
            // 
            // cbHorizAlign
            // 
            this.cbHorizAlign.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbHorizAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHorizAlign.FormattingEnabled = true;
            this.cbHorizAlign.ItemHeight = 15;
            this.cbHorizAlign.Location = new System.Drawing.Point(121, 94);
            this.cbHorizAlign.Name = "cbHorizAlign";
            this.cbHorizAlign.Size = new System.Drawing.Size(121, 21);
            this.cbHorizAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbHorizAlign.TabIndex = 17;
            this.cbHorizAlign.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            // 
            // 
            // 
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label9.Location = new System.Drawing.Point(18, 70);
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
            this.cbVertAlign.Location = new System.Drawing.Point(121, 67);
            this.cbVertAlign.Name = "cbVertAlign";
            this.cbVertAlign.Size = new System.Drawing.Size(121, 21);
            this.cbVertAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbVertAlign.TabIndex = 15;
            this.cbVertAlign.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelEx1.Controls.Add(this.imageAdjustmentUserControl1);
            this.panelEx1.Controls.Add(this.tbImageName);
            this.panelEx1.Controls.Add(this.bnBrowse);
            this.panelEx1.Controls.Add(this.cbxAutoLoop);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.pbCustomImage);
            this.panelEx1.Controls.Add(this.label10);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.cbImageScale);
            this.panelEx1.Controls.Add(this.cbVertAlign);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.cbHorizAlign);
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
            // tbImageName
            // 
            // 
            // 
            // 
            this.tbImageName.Border.Class = "TextBoxBorder";
            this.tbImageName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbImageName.Location = new System.Drawing.Point(120, 14);
            this.tbImageName.Name = "tbImageName";
            this.tbImageName.PreventEnterBeep = true;
            this.tbImageName.Size = new System.Drawing.Size(151, 20);
            this.tbImageName.TabIndex = 35;
            this.tbImageName.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            // 
            // bnBrowse
            // 
            this.bnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnBrowse.Location = new System.Drawing.Point(277, 14);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(23, 19);
            this.bnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bnBrowse.TabIndex = 34;
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // cbxAutoLoop
            // 
            // 
            // 
            // 
            this.cbxAutoLoop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxAutoLoop.Location = new System.Drawing.Point(18, 147);
            this.cbxAutoLoop.Name = "cbxAutoLoop";
            this.cbxAutoLoop.Size = new System.Drawing.Size(97, 51);
            this.cbxAutoLoop.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbxAutoLoop.TabIndex = 29;
            this.cbxAutoLoop.Text = "Loop Animated GIF\'s";
            this.cbxAutoLoop.CheckedChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // pbCustomImage
            // 
            this.pbCustomImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbCustomImage.Location = new System.Drawing.Point(121, 121);
            this.pbCustomImage.Name = "pbCustomImage";
            this.pbCustomImage.Size = new System.Drawing.Size(121, 78);
            this.pbCustomImage.TabIndex = 27;
            this.pbCustomImage.TabStop = false;
            this.pbCustomImage.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // imageAdjustmentUserControl1
            // 
            this.imageAdjustmentUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageAdjustmentUserControl1.BrightnessAdjust = new int[] {
        0,
        100,
        100};
            this.imageAdjustmentUserControl1.Location = new System.Drawing.Point(4, 205);
            this.imageAdjustmentUserControl1.Name = "imageAdjustmentUserControl1";
            this.imageAdjustmentUserControl1.RotateAngle = 0;
            this.imageAdjustmentUserControl1.Size = new System.Drawing.Size(301, 205);
            this.imageAdjustmentUserControl1.TabIndex = 36;
            // 
            // StaticImage_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "StaticImage_Control";
            this.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbHorizAlign;
        private DevComponents.DotNetBar.LabelX label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVertAlign;
        private DevComponents.DotNetBar.LabelX label8;
        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbImageScale;
        private System.Windows.Forms.PictureBox pbCustomImage;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxAutoLoop;
        private DevComponents.DotNetBar.ButtonX bnBrowse;
        private DevComponents.DotNetBar.Controls.TextBoxX tbImageName;
        private RGB_Pattern.ImageAdjustmentUserControl imageAdjustmentUserControl1;
    }
}
