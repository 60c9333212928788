namespace LorvoDex.Designer.PixelEffects
{
    partial class RunningTrack_Control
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbShowAllColours = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboBackColor = new ColorComboBox();
            this.cboLineColor = new ColorComboBox();
            this.cboTrackColor = new ColorComboBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.sliderSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderPerspective = new DevComponents.DotNetBar.Controls.Slider();
            this.nudLanes = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLanes)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(8, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Line Colour :";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cbShowAllColours);
            this.panelEx1.Controls.Add(this.cboBackColor);
            this.panelEx1.Controls.Add(this.cboLineColor);
            this.panelEx1.Controls.Add(this.cboTrackColor);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.sliderSpeed);
            this.panelEx1.Controls.Add(this.sliderPerspective);
            this.panelEx1.Controls.Add(this.nudLanes);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 393);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 22;
            // 
            // cbShowAllColours
            // 
            this.cbShowAllColours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbShowAllColours.Location = new System.Drawing.Point(208, 21);
            this.cbShowAllColours.Name = "cbShowAllColours";
            this.cbShowAllColours.Size = new System.Drawing.Size(100, 23);
            this.cbShowAllColours.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbShowAllColours.TabIndex = 26;
            this.cbShowAllColours.Text = "All Colours";
            this.cbShowAllColours.CheckedChanged += new System.EventHandler(this.cbShowAllColours_CheckedChanged);
            // 
            // cboBackColor
            // 
            this.cboBackColor.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cboBackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboBackColor.FormattingEnabled = true;
            this.cboBackColor.Location = new System.Drawing.Point(79, 77);
            this.cboBackColor.Name = "cboBackColor";
            this.cboBackColor.Size = new System.Drawing.Size(120, 21);
            this.cboBackColor.TabIndex = 25;
            this.cboBackColor.Text = "0";
            this.cboBackColor.SelectedIndexChanged += new System.EventHandler(this.colorComboBox1_SelectedIndexChanged);
            // 
            // cboLineColor
            // 
            this.cboLineColor.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cboLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineColor.FormattingEnabled = true;
            this.cboLineColor.Location = new System.Drawing.Point(79, 49);
            this.cboLineColor.Name = "cboLineColor";
            this.cboLineColor.Size = new System.Drawing.Size(120, 21);
            this.cboLineColor.TabIndex = 24;
            this.cboLineColor.Text = "0";
            this.cboLineColor.SelectedIndexChanged += new System.EventHandler(this.colorComboBox1_SelectedIndexChanged);
            // 
            // cboTrackColor
            // 
            this.cboTrackColor.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cboTrackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTrackColor.FormattingEnabled = true;
            this.cboTrackColor.Location = new System.Drawing.Point(79, 21);
            this.cboTrackColor.Name = "cboTrackColor";
            this.cboTrackColor.Size = new System.Drawing.Size(120, 21);
            this.cboTrackColor.TabIndex = 23;
            this.cboTrackColor.Text = "0";
            this.cboTrackColor.SelectedIndexChanged += new System.EventHandler(this.colorComboBox1_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(5, 23);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(71, 15);
            this.labelX4.TabIndex = 22;
            this.labelX4.Text = "Track Colour :";
            // 
            // sliderSpeed
            // 
            this.sliderSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderSpeed.LabelWidth = 80;
            this.sliderSpeed.Location = new System.Drawing.Point(66, 218);
            this.sliderSpeed.Minimum = 1;
            this.sliderSpeed.Name = "sliderSpeed";
            this.sliderSpeed.Size = new System.Drawing.Size(223, 23);
            this.sliderSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderSpeed.TabIndex = 20;
            this.sliderSpeed.Text = "Speed:";
            this.sliderSpeed.Value = 0;
            this.sliderSpeed.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // sliderPerspective
            // 
            this.sliderPerspective.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderPerspective.LabelWidth = 80;
            this.sliderPerspective.Location = new System.Drawing.Point(64, 176);
            this.sliderPerspective.Maximum = 90;
            this.sliderPerspective.Minimum = 5;
            this.sliderPerspective.Name = "sliderPerspective";
            this.sliderPerspective.Size = new System.Drawing.Size(223, 23);
            this.sliderPerspective.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderPerspective.TabIndex = 19;
            this.sliderPerspective.Text = "Perspective :";
            this.sliderPerspective.Value = 0;
            this.sliderPerspective.ValueChanged += new System.EventHandler(this.sliderPerspective_ValueChanged);
            // 
            // nudLanes
            // 
            this.nudLanes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudLanes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudLanes.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudLanes.Location = new System.Drawing.Point(79, 103);
            this.nudLanes.MaxValue = 10;
            this.nudLanes.MinValue = 1;
            this.nudLanes.Name = "nudLanes";
            this.nudLanes.ShowUpDown = true;
            this.nudLanes.Size = new System.Drawing.Size(61, 20);
            this.nudLanes.TabIndex = 16;
            this.nudLanes.Value = 6;
            this.nudLanes.ValueChanged += new System.EventHandler(this.nudLanes_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(35, 108);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(38, 15);
            this.labelX2.TabIndex = 14;
            this.labelX2.Text = "Lanes :";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(5, 79);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(68, 15);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "Back Colour :";
            // 
            // RunningTrack_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "RunningTrack_Control";
            this.Size = new System.Drawing.Size(308, 393);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLanes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput nudLanes;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.Slider sliderPerspective;
        private DevComponents.DotNetBar.Controls.Slider sliderSpeed;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbShowAllColours;
        private ColorComboBox cboBackColor;
        private ColorComboBox cboLineColor;
        private ColorComboBox cboTrackColor;
    }
}
