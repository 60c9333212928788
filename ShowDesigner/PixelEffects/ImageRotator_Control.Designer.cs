namespace LorvoDex.Designer.PixelEffects
{
    partial class ImageRotator_Control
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
            this.pbCustomImage = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.nudSaturation = new System.Windows.Forms.NumericUpDown();
            this.nudContrast = new System.Windows.Forms.NumericUpDown();
            this.nudBrightness = new System.Windows.Forms.NumericUpDown();
            this.bnBrightnessReset = new DevComponents.DotNetBar.ButtonX();
            this.slContrast = new DevComponents.DotNetBar.Controls.Slider();
            this.slBrightness = new DevComponents.DotNetBar.Controls.Slider();
            this.slSaturation = new DevComponents.DotNetBar.Controls.Slider();
            this.lbSpeedValue = new DevComponents.DotNetBar.LabelX();
            this.slider1 = new DevComponents.DotNetBar.Controls.Slider();
            this.bnSelectImage = new DevComponents.DotNetBar.ButtonX();
            this.tbImageName = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            // 
            // 
            // 
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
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
            this.cbImageScale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbImageScale.TabIndex = 25;
            this.cbImageScale.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            // 
            // 
            // 
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.label8.Location = new System.Drawing.Point(55, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Image File :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            // 
            // 
            // 
            this.label10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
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
            this.cbHorizAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbHorizAlign.TabIndex = 17;
            this.cbHorizAlign.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            // 
            // 
            // 
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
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
            this.cbVertAlign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbVertAlign.TabIndex = 15;
            this.cbVertAlign.SelectedIndexChanged += new System.EventHandler(this.cbImageScale_SelectedIndexChanged);
            // 
            // pbCustomImage
            // 
            this.pbCustomImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbCustomImage.Location = new System.Drawing.Point(121, 121);
            this.pbCustomImage.Name = "pbCustomImage";
            this.pbCustomImage.Size = new System.Drawing.Size(121, 78);
            this.pbCustomImage.TabIndex = 27;
            this.pbCustomImage.TabStop = false;
            this.pbCustomImage.Click += new System.EventHandler(this.bnSelectImage_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tbImageName);
            this.panelEx1.Controls.Add(this.bnSelectImage);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.nudSaturation);
            this.panelEx1.Controls.Add(this.nudContrast);
            this.panelEx1.Controls.Add(this.nudBrightness);
            this.panelEx1.Controls.Add(this.bnBrightnessReset);
            this.panelEx1.Controls.Add(this.slContrast);
            this.panelEx1.Controls.Add(this.slBrightness);
            this.panelEx1.Controls.Add(this.slSaturation);
            this.panelEx1.Controls.Add(this.lbSpeedValue);
            this.panelEx1.Controls.Add(this.slider1);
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
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(3, 354);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(293, 43);
            this.labelX2.TabIndex = 49;
            this.labelX2.Text = "Tip: Connect your controller and pixels, turn the live data output on below, and" +
    " adjust the settings above to achieve the best image on your pixels.\r\n";
            this.labelX2.WordWrap = true;
            // 
            // nudSaturation
            // 
            this.nudSaturation.Location = new System.Drawing.Point(237, 302);
            this.nudSaturation.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudSaturation.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.nudSaturation.Name = "nudSaturation";
            this.nudSaturation.Size = new System.Drawing.Size(58, 20);
            this.nudSaturation.TabIndex = 48;
            this.nudSaturation.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSaturation.ValueChanged += new System.EventHandler(this.nudBrightness_ValueChanged);
            // 
            // nudContrast
            // 
            this.nudContrast.Location = new System.Drawing.Point(237, 273);
            this.nudContrast.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudContrast.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.nudContrast.Name = "nudContrast";
            this.nudContrast.Size = new System.Drawing.Size(58, 20);
            this.nudContrast.TabIndex = 47;
            this.nudContrast.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudContrast.ValueChanged += new System.EventHandler(this.nudBrightness_ValueChanged);
            // 
            // nudBrightness
            // 
            this.nudBrightness.Location = new System.Drawing.Point(237, 244);
            this.nudBrightness.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBrightness.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.nudBrightness.Name = "nudBrightness";
            this.nudBrightness.Size = new System.Drawing.Size(58, 20);
            this.nudBrightness.TabIndex = 46;
            this.nudBrightness.ValueChanged += new System.EventHandler(this.nudBrightness_ValueChanged);
            // 
            // bnBrightnessReset
            // 
            this.bnBrightnessReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBrightnessReset.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnBrightnessReset.Location = new System.Drawing.Point(237, 328);
            this.bnBrightnessReset.Name = "bnBrightnessReset";
            this.bnBrightnessReset.Size = new System.Drawing.Size(59, 23);
            this.bnBrightnessReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnBrightnessReset.TabIndex = 45;
            this.bnBrightnessReset.Text = "Reset";
            this.bnBrightnessReset.Click += new System.EventHandler(this.bnBrightnessReset_Click);
            // 
            // slContrast
            // 
            this.slContrast.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slContrast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.slContrast.LabelWidth = 60;
            this.slContrast.Location = new System.Drawing.Point(12, 273);
            this.slContrast.Maximum = 200;
            this.slContrast.Minimum = -200;
            this.slContrast.Name = "slContrast";
            this.slContrast.Size = new System.Drawing.Size(219, 23);
            this.slContrast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slContrast.TabIndex = 44;
            this.slContrast.Text = "Contrast";
            this.slContrast.Value = 100;
            this.slContrast.ValueChanged += new System.EventHandler(this.slBrightness_ValueChanged);
            // 
            // slBrightness
            // 
            this.slBrightness.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.slBrightness.LabelWidth = 60;
            this.slBrightness.Location = new System.Drawing.Point(12, 244);
            this.slBrightness.Maximum = 200;
            this.slBrightness.Minimum = -200;
            this.slBrightness.Name = "slBrightness";
            this.slBrightness.Size = new System.Drawing.Size(219, 23);
            this.slBrightness.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slBrightness.TabIndex = 43;
            this.slBrightness.Text = "Brightness";
            this.slBrightness.Value = 0;
            this.slBrightness.ValueChanged += new System.EventHandler(this.slBrightness_ValueChanged);
            // 
            // slSaturation
            // 
            this.slSaturation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slSaturation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.slSaturation.LabelWidth = 60;
            this.slSaturation.Location = new System.Drawing.Point(12, 302);
            this.slSaturation.Maximum = 200;
            this.slSaturation.Minimum = -200;
            this.slSaturation.Name = "slSaturation";
            this.slSaturation.Size = new System.Drawing.Size(219, 23);
            this.slSaturation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slSaturation.TabIndex = 42;
            this.slSaturation.Text = "Saturation";
            this.slSaturation.Value = 100;
            this.slSaturation.ValueChanged += new System.EventHandler(this.slBrightness_ValueChanged);
            // 
            // lbSpeedValue
            // 
            this.lbSpeedValue.AutoSize = true;
            // 
            // 
            // 
            this.lbSpeedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lbSpeedValue.Location = new System.Drawing.Point(246, 219);
            this.lbSpeedValue.Name = "lbSpeedValue";
            this.lbSpeedValue.Size = new System.Drawing.Size(9, 15);
            this.lbSpeedValue.TabIndex = 29;
            this.lbSpeedValue.Text = "0";
            this.lbSpeedValue.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // slider1
            // 
            // 
            // 
            // 
            this.slider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.slider1.LabelWidth = 60;
            this.slider1.Location = new System.Drawing.Point(12, 215);
            this.slider1.Maximum = 90;
            this.slider1.Minimum = -90;
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(219, 23);
            this.slider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider1.TabIndex = 28;
            this.slider1.Text = "Speed";
            this.slider1.Value = 5;
            this.slider1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // bnSelectImage
            // 
            this.bnSelectImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSelectImage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnSelectImage.Location = new System.Drawing.Point(277, 15);
            this.bnSelectImage.Name = "bnSelectImage";
            this.bnSelectImage.Size = new System.Drawing.Size(28, 20);
            this.bnSelectImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnSelectImage.TabIndex = 51;
            this.bnSelectImage.Text = "...";
            this.bnSelectImage.Click += new System.EventHandler(this.bnSelectImage_Click);
            // 
            // tbImageName
            // 
            // 
            // 
            // 
            this.tbImageName.Border.Class = "TextBoxBorder";
            this.tbImageName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.tbImageName.Location = new System.Drawing.Point(122, 15);
            this.tbImageName.Name = "tbImageName";
            this.tbImageName.PreventEnterBeep = true;
            this.tbImageName.Size = new System.Drawing.Size(149, 20);
            this.tbImageName.TabIndex = 52;
            this.tbImageName.TextChanged += new System.EventHandler(this.cbImage_SelectedIndexChanged);
            // 
            // ImageRotator_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "ImageRotator_Control";
            this.Size = new System.Drawing.Size(308, 413);
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).EndInit();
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
        private DevComponents.DotNetBar.LabelX lbSpeedValue;
        private DevComponents.DotNetBar.Controls.Slider slider1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.NumericUpDown nudSaturation;
        private System.Windows.Forms.NumericUpDown nudContrast;
        private System.Windows.Forms.NumericUpDown nudBrightness;
        private DevComponents.DotNetBar.ButtonX bnBrightnessReset;
        private DevComponents.DotNetBar.Controls.Slider slContrast;
        private DevComponents.DotNetBar.Controls.Slider slBrightness;
        private DevComponents.DotNetBar.Controls.Slider slSaturation;
        private DevComponents.DotNetBar.ButtonX bnSelectImage;
        private DevComponents.DotNetBar.Controls.TextBoxX tbImageName;
    }
}
