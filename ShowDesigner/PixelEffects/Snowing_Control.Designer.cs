namespace LorvoDex.Designer.PixelEffects
{
    partial class Snowing_Control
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
            this.lbColour = new DevComponents.DotNetBar.LabelX();
            this.bnColour = new System.Windows.Forms.Button();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.cbDirection = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tbCustomImageFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.nudSnowflakes = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pbCustomImage = new System.Windows.Forms.PictureBox();
            this.imageAdjustmentUserControl1 = new LorvoDex.Designer.RGB_Pattern.ImageAdjustmentUserControl();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSnowflakes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbColour
            // 
            this.lbColour.AutoSize = true;
            // 
            // 
            // 
            this.lbColour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbColour.Location = new System.Drawing.Point(43, 66);
            this.lbColour.Name = "lbColour";
            this.lbColour.Size = new System.Drawing.Size(41, 15);
            this.lbColour.TabIndex = 7;
            this.lbColour.Text = "Colour :";
            this.lbColour.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // bnColour
            // 
            this.bnColour.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnColour.BackColor = System.Drawing.Color.DarkRed;
            this.bnColour.Location = new System.Drawing.Point(92, 65);
            this.bnColour.Name = "bnColour";
            this.bnColour.Size = new System.Drawing.Size(61, 18);
            this.bnColour.TabIndex = 11;
            this.bnColour.UseVisualStyleBackColor = false;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            // 
            // 
            // 
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(32, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "Direction :";
            this.label6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cbDirection
            // 
            this.cbDirection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.ItemHeight = 15;
            this.cbDirection.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Up",
            "Down"});
            this.cbDirection.Location = new System.Drawing.Point(92, 38);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(121, 21);
            this.cbDirection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDirection.TabIndex = 13;
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.nudSnowflakes_ValueChanged);
            // 
            // panelEx1
            // 
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 21;
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.imageAdjustmentUserControl1);
            this.panelEx1.Controls.Add(this.nudSpeed);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.pbCustomImage);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.tbCustomImageFile);
            this.panelEx1.Controls.Add(this.nudSize);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.nudSnowflakes);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cbDirection);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.lbColour);
            this.panelEx1.Controls.Add(this.bnColour);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 431);
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(92, 123);
            this.nudSpeed.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(62, 20);
            this.nudSpeed.TabIndex = 44;
            this.nudSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSpeed.ValueChanged += new System.EventHandler(this.nudSnowflakes_ValueChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(48, 124);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(37, 15);
            this.labelX4.TabIndex = 43;
            this.labelX4.Text = "Speed:";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 150);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(81, 19);
            this.labelX3.TabIndex = 22;
            this.labelX3.Text = "Custom Image :";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX3.WordWrap = true;
            // 
            // tbCustomImageFile
            // 
            // 
            // 
            // 
            this.tbCustomImageFile.Border.Class = "TextBoxBorder";
            this.tbCustomImageFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCustomImageFile.ButtonCustom.Text = "...";
            this.tbCustomImageFile.ButtonCustom.Visible = true;
            this.tbCustomImageFile.Location = new System.Drawing.Point(92, 149);
            this.tbCustomImageFile.Name = "tbCustomImageFile";
            this.tbCustomImageFile.PreventEnterBeep = true;
            this.tbCustomImageFile.Size = new System.Drawing.Size(213, 20);
            this.tbCustomImageFile.TabIndex = 21;
            this.tbCustomImageFile.ButtonCustomClick += new System.EventHandler(this.tbCustomImageFile_ButtonCustomClick);
            this.tbCustomImageFile.TextChanged += new System.EventHandler(this.tbCustomImageFile_TextChanged);
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(92, 89);
            this.nudSize.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(61, 20);
            this.nudSize.TabIndex = 20;
            this.nudSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSize.ValueChanged += new System.EventHandler(this.nudSnowflakes_ValueChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(32, 90);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(52, 19);
            this.labelX2.TabIndex = 19;
            this.labelX2.Text = "Size :";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX2.WordWrap = true;
            // 
            // nudSnowflakes
            // 
            this.nudSnowflakes.Location = new System.Drawing.Point(92, 12);
            this.nudSnowflakes.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudSnowflakes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSnowflakes.Name = "nudSnowflakes";
            this.nudSnowflakes.Size = new System.Drawing.Size(61, 20);
            this.nudSnowflakes.TabIndex = 18;
            this.nudSnowflakes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSnowflakes.ValueChanged += new System.EventHandler(this.nudSnowflakes_ValueChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(22, 11);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(64, 19);
            this.labelX1.TabIndex = 17;
            this.labelX1.Text = "Quantity :";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX1.WordWrap = true;
            // 
            // pbCustomImage
            // 
            this.pbCustomImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbCustomImage.Location = new System.Drawing.Point(193, 65);
            this.pbCustomImage.Name = "pbCustomImage";
            this.pbCustomImage.Size = new System.Drawing.Size(112, 78);
            this.pbCustomImage.TabIndex = 23;
            this.pbCustomImage.TabStop = false;
            this.pbCustomImage.Click += new System.EventHandler(this.tbCustomImageFile_ButtonCustomClick);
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
            this.imageAdjustmentUserControl1.Location = new System.Drawing.Point(3, 175);
            this.imageAdjustmentUserControl1.Name = "imageAdjustmentUserControl1";
            this.imageAdjustmentUserControl1.RotateAngle = 0;
            this.imageAdjustmentUserControl1.Size = new System.Drawing.Size(302, 253);
            this.imageAdjustmentUserControl1.TabIndex = 53;
            // 
            // Snowing_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Snowing_Control";
            this.Size = new System.Drawing.Size(308, 431);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSnowflakes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lbColour;
        private System.Windows.Forms.Button bnColour;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDirection;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown nudSnowflakes;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomImageFile;
        private System.Windows.Forms.NumericUpDown nudSize;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.PictureBox pbCustomImage;
        private System.Windows.Forms.NumericUpDown nudSpeed;
        private DevComponents.DotNetBar.LabelX labelX4;
        private RGB_Pattern.ImageAdjustmentUserControl imageAdjustmentUserControl1;
    }
}
