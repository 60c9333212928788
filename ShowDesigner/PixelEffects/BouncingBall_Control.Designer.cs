namespace LorvoDex.Designer.PixelEffects
{
    partial class BouncingBall_Control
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
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.lbColour = new DevComponents.DotNetBar.LabelX();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.nudNumBalls = new System.Windows.Forms.NumericUpDown();
            this.nudBallSize = new System.Windows.Forms.NumericUpDown();
            this.bnColour = new System.Windows.Forms.Button();
            this.nudBallSpeed = new System.Windows.Forms.NumericUpDown();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.cbRandomColours = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRandomSizes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tbCustomImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pbCustomImage = new System.Windows.Forms.PictureBox();
            this.imageAdjustmentUserControl1 = new LorvoDex.Designer.RGB_Pattern.ImageAdjustmentUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumBalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBallSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBallSpeed)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(5, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Number of Balls :";
            // 
            // lbColour
            // 
            this.lbColour.AutoSize = true;
            this.lbColour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbColour.Location = new System.Drawing.Point(51, 96);
            this.lbColour.Name = "lbColour";
            this.lbColour.Size = new System.Drawing.Size(41, 15);
            this.lbColour.TabIndex = 7;
            this.lbColour.Text = "Colour :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label5.Location = new System.Drawing.Point(41, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ball Size :";
            // 
            // nudNumBalls
            // 
            this.nudNumBalls.Location = new System.Drawing.Point(98, 16);
            this.nudNumBalls.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudNumBalls.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNumBalls.Name = "nudNumBalls";
            this.nudNumBalls.Size = new System.Drawing.Size(61, 20);
            this.nudNumBalls.TabIndex = 9;
            this.nudNumBalls.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudNumBalls.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudBallSize
            // 
            this.nudBallSize.Location = new System.Drawing.Point(98, 42);
            this.nudBallSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBallSize.Name = "nudBallSize";
            this.nudBallSize.Size = new System.Drawing.Size(61, 20);
            this.nudBallSize.TabIndex = 10;
            this.nudBallSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBallSize.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // bnColour
            // 
            this.bnColour.Location = new System.Drawing.Point(98, 94);
            this.bnColour.Name = "bnColour";
            this.bnColour.Size = new System.Drawing.Size(61, 18);
            this.bnColour.TabIndex = 11;
            this.bnColour.UseVisualStyleBackColor = true;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // nudBallSpeed
            // 
            this.nudBallSpeed.Location = new System.Drawing.Point(98, 68);
            this.nudBallSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBallSpeed.Name = "nudBallSpeed";
            this.nudBallSpeed.Size = new System.Drawing.Size(61, 20);
            this.nudBallSpeed.TabIndex = 17;
            this.nudBallSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBallSpeed.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(30, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 15);
            this.label6.TabIndex = 16;
            this.label6.Text = "Ball Speed :";
            // 
            // cbRandomColours
            // 
            this.cbRandomColours.AutoSize = true;
            this.cbRandomColours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRandomColours.Location = new System.Drawing.Point(200, 118);
            this.cbRandomColours.Name = "cbRandomColours";
            this.cbRandomColours.Size = new System.Drawing.Size(105, 15);
            this.cbRandomColours.TabIndex = 18;
            this.cbRandomColours.Text = "Random Colours";
            this.cbRandomColours.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbRandomSizes
            // 
            this.cbRandomSizes.AutoSize = true;
            this.cbRandomSizes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRandomSizes.Location = new System.Drawing.Point(98, 118);
            this.cbRandomSizes.Name = "cbRandomSizes";
            this.cbRandomSizes.Size = new System.Drawing.Size(94, 15);
            this.cbRandomSizes.TabIndex = 19;
            this.cbRandomSizes.Text = "Random Sizes";
            this.cbRandomSizes.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(12, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "Custom Image :";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.imageAdjustmentUserControl1);
            this.panelEx1.Controls.Add(this.tbCustomImage);
            this.panelEx1.Controls.Add(this.pbCustomImage);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.lbColour);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.nudNumBalls);
            this.panelEx1.Controls.Add(this.cbRandomSizes);
            this.panelEx1.Controls.Add(this.nudBallSize);
            this.panelEx1.Controls.Add(this.cbRandomColours);
            this.panelEx1.Controls.Add(this.bnColour);
            this.panelEx1.Controls.Add(this.nudBallSpeed);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 390);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 27;
            // 
            // tbCustomImage
            // 
            this.tbCustomImage.Border.Class = "TextBoxBorder";
            this.tbCustomImage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCustomImage.ButtonCustom.Text = "...";
            this.tbCustomImage.ButtonCustom.Visible = true;
            this.tbCustomImage.Location = new System.Drawing.Point(98, 143);
            this.tbCustomImage.Name = "tbCustomImage";
            this.tbCustomImage.PreventEnterBeep = true;
            this.tbCustomImage.Size = new System.Drawing.Size(184, 20);
            this.tbCustomImage.TabIndex = 28;
            this.tbCustomImage.ButtonCustomClick += new System.EventHandler(this.bnBrowse_Click);
            this.tbCustomImage.TextChanged += new System.EventHandler(this.tbCustomImage_TextChanged);
            // 
            // pbCustomImage
            // 
            this.pbCustomImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbCustomImage.Location = new System.Drawing.Point(165, 17);
            this.pbCustomImage.Name = "pbCustomImage";
            this.pbCustomImage.Size = new System.Drawing.Size(129, 94);
            this.pbCustomImage.TabIndex = 29;
            this.pbCustomImage.TabStop = false;
            this.pbCustomImage.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // imageAdjustmentUserControl1
            // 
            this.imageAdjustmentUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageAdjustmentUserControl1.BrightnessAdjust = new int[] { 0, 100, 100 };
            this.imageAdjustmentUserControl1.Location = new System.Drawing.Point(3, 174);
            this.imageAdjustmentUserControl1.Name = "imageAdjustmentUserControl1";
            this.imageAdjustmentUserControl1.RotateAngle = 0;
            this.imageAdjustmentUserControl1.Size = new System.Drawing.Size(302, 208);
            this.imageAdjustmentUserControl1.TabIndex = 30;
            // 
            // BouncingBall_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "BouncingBall_Control";
            this.Size = new System.Drawing.Size(308, 390);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumBalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBallSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBallSpeed)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomImage)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.LabelX lbColour;
        private DevComponents.DotNetBar.LabelX label5;
        private System.Windows.Forms.NumericUpDown nudNumBalls;
        private System.Windows.Forms.NumericUpDown nudBallSize;
        private System.Windows.Forms.Button bnColour;
        private System.Windows.Forms.NumericUpDown nudBallSpeed;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRandomColours;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRandomSizes;
        private DevComponents.DotNetBar.LabelX label7;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomImage;
        private System.Windows.Forms.PictureBox pbCustomImage;
        private LorvoDex.Designer.RGB_Pattern.ImageAdjustmentUserControl imageAdjustmentUserControl1;
    }
}
