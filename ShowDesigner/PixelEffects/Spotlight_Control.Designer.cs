namespace LorvoDex.Designer.PixelEffects
{
    partial class Spotlight_Control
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
            this.cbMoveOnBeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRandomMovement = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudYLimit = new System.Windows.Forms.NumericUpDown();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.nudXLimit = new System.Windows.Forms.NumericUpDown();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.nudNumber = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cbDrawBeam = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.nudLightHeight = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.nudLightWidth = new System.Windows.Forms.NumericUpDown();
            this.colourListControl1 = new LorvoDex.Designer.ColourListControl();
            this.cbAutoSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLightHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLightWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.cbAutoSize);
            this.panelEx1.Controls.Add(this.cbMoveOnBeat);
            this.panelEx1.Controls.Add(this.cbRandomMovement);
            this.panelEx1.Controls.Add(this.nudYLimit);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.Controls.Add(this.nudXLimit);
            this.panelEx1.Controls.Add(this.labelX6);
            this.panelEx1.Controls.Add(this.cbStyle);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.colourListControl1);
            this.panelEx1.Controls.Add(this.nudNumber);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.cbDrawBeam);
            this.panelEx1.Controls.Add(this.nudSpeed);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.nudLightHeight);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.nudLightWidth);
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
            // cbMoveOnBeat
            // 
            this.cbMoveOnBeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMoveOnBeat.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbMoveOnBeat.Location = new System.Drawing.Point(169, 229);
            this.cbMoveOnBeat.Name = "cbMoveOnBeat";
            this.cbMoveOnBeat.Size = new System.Drawing.Size(120, 23);
            this.cbMoveOnBeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbMoveOnBeat.TabIndex = 54;
            this.cbMoveOnBeat.Text = "Move On Beat";
            this.cbMoveOnBeat.CheckedChanged += new System.EventHandler(this.cbMoveOnBeat_CheckedChanged);
            // 
            // cbRandomMovement
            // 
            this.cbRandomMovement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRandomMovement.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbRandomMovement.Location = new System.Drawing.Point(169, 204);
            this.cbRandomMovement.Name = "cbRandomMovement";
            this.cbRandomMovement.Size = new System.Drawing.Size(120, 23);
            this.cbRandomMovement.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbRandomMovement.TabIndex = 53;
            this.cbRandomMovement.Text = "Random Movement";
            this.cbRandomMovement.CheckedChanged += new System.EventHandler(this.cbRandomMovement_CheckedChanged);
            // 
            // nudYLimit
            // 
            this.nudYLimit.Location = new System.Drawing.Point(92, 229);
            this.nudYLimit.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudYLimit.Name = "nudYLimit";
            this.nudYLimit.Size = new System.Drawing.Size(62, 20);
            this.nudYLimit.TabIndex = 52;
            this.nudYLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudYLimit.ValueChanged += new System.EventHandler(this.nudXLimit_ValueChanged);
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(18, 230);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(67, 15);
            this.labelX7.TabIndex = 51;
            this.labelX7.Text = "Movement Y:";
            // 
            // nudXLimit
            // 
            this.nudXLimit.Location = new System.Drawing.Point(92, 203);
            this.nudXLimit.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudXLimit.Name = "nudXLimit";
            this.nudXLimit.Size = new System.Drawing.Size(62, 20);
            this.nudXLimit.TabIndex = 50;
            this.nudXLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudXLimit.ValueChanged += new System.EventHandler(this.nudXLimit_ValueChanged);
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(18, 204);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(67, 15);
            this.labelX6.TabIndex = 49;
            this.labelX6.Text = "Movement X:";
            // 
            // cbStyle
            // 
            this.cbStyle.DisplayMember = "Text";
            this.cbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.ItemHeight = 14;
            this.cbStyle.Location = new System.Drawing.Point(92, 177);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(145, 20);
            this.cbStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbStyle.TabIndex = 48;
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(54, 181);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(30, 15);
            this.labelX5.TabIndex = 47;
            this.labelX5.Text = "Style:";
            // 
            // nudNumber
            // 
            this.nudNumber.Location = new System.Drawing.Point(92, 304);
            this.nudNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumber.Name = "nudNumber";
            this.nudNumber.Size = new System.Drawing.Size(62, 20);
            this.nudNumber.TabIndex = 45;
            this.nudNumber.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudNumber.ValueChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(40, 305);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(45, 15);
            this.labelX4.TabIndex = 44;
            this.labelX4.Text = "Number:";
            // 
            // cbDrawBeam
            // 
            this.cbDrawBeam.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDrawBeam.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbDrawBeam.Location = new System.Drawing.Point(189, 305);
            this.cbDrawBeam.Name = "cbDrawBeam";
            this.cbDrawBeam.Size = new System.Drawing.Size(100, 23);
            this.cbDrawBeam.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbDrawBeam.TabIndex = 43;
            this.cbDrawBeam.Text = "Show Beam";
            this.cbDrawBeam.CheckedChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(92, 376);
            this.nudSpeed.Maximum = new decimal(new int[] {
            200,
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
            this.nudSpeed.TabIndex = 42;
            this.nudSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSpeed.ValueChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(48, 377);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(37, 15);
            this.labelX3.TabIndex = 41;
            this.labelX3.Text = "Speed:";
            // 
            // nudLightHeight
            // 
            this.nudLightHeight.Location = new System.Drawing.Point(92, 352);
            this.nudLightHeight.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudLightHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLightHeight.Name = "nudLightHeight";
            this.nudLightHeight.Size = new System.Drawing.Size(62, 20);
            this.nudLightHeight.TabIndex = 40;
            this.nudLightHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudLightHeight.ValueChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(21, 353);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(64, 15);
            this.labelX2.TabIndex = 39;
            this.labelX2.Text = "Light Height:";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(24, 329);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 15);
            this.labelX1.TabIndex = 38;
            this.labelX1.Text = "Light Width:";
            // 
            // nudLightWidth
            // 
            this.nudLightWidth.Location = new System.Drawing.Point(92, 328);
            this.nudLightWidth.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudLightWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLightWidth.Name = "nudLightWidth";
            this.nudLightWidth.Size = new System.Drawing.Size(62, 20);
            this.nudLightWidth.TabIndex = 37;
            this.nudLightWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLightWidth.ValueChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // colourListControl1
            // 
            this.colourListControl1.BackColor = System.Drawing.Color.Transparent;
            this.colourListControl1.Colours = new System.Drawing.Color[0];
            this.colourListControl1.Location = new System.Drawing.Point(4, 4);
            this.colourListControl1.Name = "colourListControl1";
            this.colourListControl1.Size = new System.Drawing.Size(299, 167);
            this.colourListControl1.TabIndex = 46;
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAutoSize.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbAutoSize.Location = new System.Drawing.Point(169, 329);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(120, 23);
            this.cbAutoSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbAutoSize.TabIndex = 55;
            this.cbAutoSize.Text = "Auto Size";
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // Spotlight_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Spotlight_Control";
            this.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLightHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLightWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.NumericUpDown nudLightHeight;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown nudLightWidth;
        private System.Windows.Forms.NumericUpDown nudSpeed;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDrawBeam;
        private System.Windows.Forms.NumericUpDown nudNumber;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMoveOnBeat;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRandomMovement;
        private System.Windows.Forms.NumericUpDown nudYLimit;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.NumericUpDown nudXLimit;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStyle;
        private DevComponents.DotNetBar.LabelX labelX5;
        private ColourListControl colourListControl1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAutoSize;
    }
}
