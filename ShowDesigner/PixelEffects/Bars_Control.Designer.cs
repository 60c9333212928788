namespace LorvoDex.Designer.PixelEffects
{
    partial class Bars_Control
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
            this.colourListControl1 = new global::LorvoDex.Designer.ColourListControl();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbRandomAngles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbRandom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFill = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbDown = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbUp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbLeft = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.nudMaxLength = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.nudMaxWidth = new System.Windows.Forms.NumericUpDown();
            this.nudMinLength = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.nudMinWidth = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = global::System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.colourListControl1);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.nudMaxLength);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.nudMaxWidth);
            this.panelEx1.Controls.Add(this.nudMinLength);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.nudMinWidth);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.nudQuantity);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.panelEx1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new global::System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new global::System.Drawing.Size(308, 399);
            this.panelEx1.Style.Alignment = global::System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 21;
            // 
            // colourListControl1
            // 
            this.colourListControl1.BackColor = global::System.Drawing.Color.Transparent;
            this.colourListControl1.Colours = new global::System.Drawing.Color[0];
            this.colourListControl1.Location = new global::System.Drawing.Point(4, 4);
            this.colourListControl1.Name = "colourListControl1";
            this.colourListControl1.Size = new global::System.Drawing.Size(299, 164);
            this.colourListControl1.TabIndex = 37;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = global::System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rbRandomAngles);
            this.groupPanel2.Controls.Add(this.rbRandom);
            this.groupPanel2.Controls.Add(this.rbFill);
            this.groupPanel2.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.groupPanel2.Location = new global::System.Drawing.Point(135, 253);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new global::System.Drawing.Size(133, 115);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 36;
            this.groupPanel2.Text = "Style";
            // 
            // rbRandomAngles
            // 
            // 
            // 
            // 
            this.rbRandomAngles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRandomAngles.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRandomAngles.Location = new global::System.Drawing.Point(7, 57);
            this.rbRandomAngles.Name = "rbRandomAngles";
            this.rbRandomAngles.Size = new global::System.Drawing.Size(107, 23);
            this.rbRandomAngles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbRandomAngles.TabIndex = 30;
            this.rbRandomAngles.Text = "Random Angles";
            this.rbRandomAngles.CheckedChanged += new global::System.EventHandler(this.rbFill_CheckedChanged);
            // 
            // rbRandom
            // 
            // 
            // 
            // 
            this.rbRandom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRandom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRandom.Location = new global::System.Drawing.Point(7, 28);
            this.rbRandom.Name = "rbRandom";
            this.rbRandom.Size = new global::System.Drawing.Size(81, 23);
            this.rbRandom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbRandom.TabIndex = 29;
            this.rbRandom.Text = "Random";
            this.rbRandom.CheckedChanged += new global::System.EventHandler(this.rbFill_CheckedChanged);
            // 
            // rbFill
            // 
            // 
            // 
            // 
            this.rbFill.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFill.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFill.Location = new global::System.Drawing.Point(7, 3);
            this.rbFill.Name = "rbFill";
            this.rbFill.Size = new global::System.Drawing.Size(60, 23);
            this.rbFill.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFill.TabIndex = 28;
            this.rbFill.Text = "Fill";
            this.rbFill.CheckedChanged += new global::System.EventHandler(this.rbFill_CheckedChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = global::System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbDown);
            this.groupPanel1.Controls.Add(this.cbUp);
            this.groupPanel1.Controls.Add(this.cbRight);
            this.groupPanel1.Controls.Add(this.cbLeft);
            this.groupPanel1.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.groupPanel1.Location = new global::System.Drawing.Point(9, 253);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new global::System.Drawing.Size(120, 115);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 35;
            this.groupPanel1.Text = "Directions";
            // 
            // cbDown
            // 
            // 
            // 
            // 
            this.cbDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDown.Location = new global::System.Drawing.Point(11, 3);
            this.cbDown.Name = "cbDown";
            this.cbDown.Size = new global::System.Drawing.Size(100, 23);
            this.cbDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDown.TabIndex = 27;
            this.cbDown.Text = "Down";
            this.cbDown.CheckedChanged += new global::System.EventHandler(this.cbDown_CheckedChanged);
            // 
            // cbUp
            // 
            // 
            // 
            // 
            this.cbUp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUp.Location = new global::System.Drawing.Point(11, 23);
            this.cbUp.Name = "cbUp";
            this.cbUp.Size = new global::System.Drawing.Size(100, 23);
            this.cbUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbUp.TabIndex = 29;
            this.cbUp.Text = "Up";
            this.cbUp.CheckedChanged += new global::System.EventHandler(this.cbDown_CheckedChanged);
            // 
            // cbRight
            // 
            // 
            // 
            // 
            this.cbRight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRight.Location = new global::System.Drawing.Point(11, 43);
            this.cbRight.Name = "cbRight";
            this.cbRight.Size = new global::System.Drawing.Size(100, 23);
            this.cbRight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbRight.TabIndex = 31;
            this.cbRight.Text = "Right";
            this.cbRight.CheckedChanged += new global::System.EventHandler(this.cbDown_CheckedChanged);
            // 
            // cbLeft
            // 
            // 
            // 
            // 
            this.cbLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLeft.Location = new global::System.Drawing.Point(11, 62);
            this.cbLeft.Name = "cbLeft";
            this.cbLeft.Size = new global::System.Drawing.Size(100, 23);
            this.cbLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbLeft.TabIndex = 33;
            this.cbLeft.Text = "Left";
            this.cbLeft.CheckedChanged += new global::System.EventHandler(this.cbDown_CheckedChanged);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new global::System.Drawing.Point(169, 226);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new global::System.Drawing.Size(16, 19);
            this.labelX5.TabIndex = 26;
            this.labelX5.Text = "to";
            this.labelX5.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelX5.WordWrap = true;
            // 
            // nudMaxLength
            // 
            this.nudMaxLength.Location = new global::System.Drawing.Point(191, 227);
            this.nudMaxLength.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudMaxLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxLength.Name = "nudMaxLength";
            this.nudMaxLength.Size = new global::System.Drawing.Size(61, 20);
            this.nudMaxLength.TabIndex = 25;
            this.nudMaxLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMaxLength.ValueChanged += new global::System.EventHandler(this.nudMinLength_ValueChanged);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new global::System.Drawing.Point(168, 198);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new global::System.Drawing.Size(16, 19);
            this.labelX4.TabIndex = 24;
            this.labelX4.Text = "to";
            this.labelX4.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelX4.WordWrap = true;
            // 
            // nudMaxWidth
            // 
            this.nudMaxWidth.Location = new global::System.Drawing.Point(191, 199);
            this.nudMaxWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudMaxWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxWidth.Name = "nudMaxWidth";
            this.nudMaxWidth.Size = new global::System.Drawing.Size(61, 20);
            this.nudMaxWidth.TabIndex = 23;
            this.nudMaxWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMaxWidth.ValueChanged += new global::System.EventHandler(this.nudMinWidth_ValueChanged);
            // 
            // nudMinLength
            // 
            this.nudMinLength.Location = new global::System.Drawing.Point(102, 225);
            this.nudMinLength.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudMinLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinLength.Name = "nudMinLength";
            this.nudMinLength.Size = new global::System.Drawing.Size(61, 20);
            this.nudMinLength.TabIndex = 22;
            this.nudMinLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMinLength.ValueChanged += new global::System.EventHandler(this.nudMinLength_ValueChanged);
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new global::System.Drawing.Point(32, 226);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new global::System.Drawing.Size(64, 19);
            this.labelX3.TabIndex = 21;
            this.labelX3.Text = "Length :";
            this.labelX3.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelX3.WordWrap = true;
            // 
            // nudMinWidth
            // 
            this.nudMinWidth.Location = new global::System.Drawing.Point(102, 199);
            this.nudMinWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudMinWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinWidth.Name = "nudMinWidth";
            this.nudMinWidth.Size = new global::System.Drawing.Size(61, 20);
            this.nudMinWidth.TabIndex = 20;
            this.nudMinWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMinWidth.ValueChanged += new global::System.EventHandler(this.nudMinWidth_ValueChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new global::System.Drawing.Point(42, 198);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new global::System.Drawing.Size(52, 19);
            this.labelX2.TabIndex = 19;
            this.labelX2.Text = "Width :";
            this.labelX2.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelX2.WordWrap = true;
            // 
            // nudQuantity
            // 
            this.nudQuantity.Location = new global::System.Drawing.Point(102, 174);
            this.nudQuantity.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new global::System.Drawing.Size(61, 20);
            this.nudQuantity.TabIndex = 18;
            this.nudQuantity.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudQuantity.ValueChanged += new global::System.EventHandler(this.nudQuantity_ValueChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new global::System.Drawing.Point(32, 173);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new global::System.Drawing.Size(64, 19);
            this.labelX1.TabIndex = 17;
            this.labelX1.Text = "Quantity :";
            this.labelX1.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelX1.WordWrap = true;
            // 
            // Bars_Control
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Bars_Control";
            this.Size = new global::System.Drawing.Size(308, 399);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.NumericUpDown nudMinWidth;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.NumericUpDown nudMinLength;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbLeft;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRight;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbUp;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbFill;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDown;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.NumericUpDown nudMaxLength;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.NumericUpDown nudMaxWidth;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbRandomAngles;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbRandom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private ColourListControl colourListControl1;
    }
}
