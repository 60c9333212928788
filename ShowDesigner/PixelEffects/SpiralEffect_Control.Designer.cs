using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace LorvoDex.Designer.PixelEffects
{
    partial class SpiralEffect_Control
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.bnCol6 = new DevComponents.DotNetBar.ButtonX();
            this.bnCol1 = new DevComponents.DotNetBar.ButtonX();
            this.bnCol5 = new DevComponents.DotNetBar.ButtonX();
            this.bnCol2 = new DevComponents.DotNetBar.ButtonX();
            this.bnCol4 = new DevComponents.DotNetBar.ButtonX();
            this.bnCol3 = new DevComponents.DotNetBar.ButtonX();
            this.lbSpeed = new DevComponents.DotNetBar.LabelX();
            this.cbReverse = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudAngle1 = new System.Windows.Forms.NumericUpDown();
            this.lbAngle = new DevComponents.DotNetBar.LabelX();
            this.nudAngle6 = new System.Windows.Forms.NumericUpDown();
            this.nudAngle5 = new System.Windows.Forms.NumericUpDown();
            this.nudAngle2 = new System.Windows.Forms.NumericUpDown();
            this.nudAngle3 = new System.Windows.Forms.NumericUpDown();
            this.nudAngle4 = new System.Windows.Forms.NumericUpDown();
            this.cbEffect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.slSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.cbCol6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.nudPix1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.nudPix6 = new System.Windows.Forms.NumericUpDown();
            this.cbCol5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.cbCol1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.nudPix5 = new System.Windows.Forms.NumericUpDown();
            this.nudPix2 = new System.Windows.Forms.NumericUpDown();
            this.cbCol4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbCol3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.cbCol2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.nudPix3 = new System.Windows.Forms.NumericUpDown();
            this.nudPix4 = new System.Windows.Forms.NumericUpDown();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.bnCol6);
            this.panelEx1.Controls.Add(this.bnCol1);
            this.panelEx1.Controls.Add(this.bnCol5);
            this.panelEx1.Controls.Add(this.bnCol2);
            this.panelEx1.Controls.Add(this.bnCol4);
            this.panelEx1.Controls.Add(this.bnCol3);
            this.panelEx1.Controls.Add(this.lbSpeed);
            this.panelEx1.Controls.Add(this.cbReverse);
            this.panelEx1.Controls.Add(this.nudAngle1);
            this.panelEx1.Controls.Add(this.lbAngle);
            this.panelEx1.Controls.Add(this.nudAngle6);
            this.panelEx1.Controls.Add(this.nudAngle5);
            this.panelEx1.Controls.Add(this.nudAngle2);
            this.panelEx1.Controls.Add(this.nudAngle3);
            this.panelEx1.Controls.Add(this.nudAngle4);
            this.panelEx1.Controls.Add(this.cbEffect);
            this.panelEx1.Controls.Add(this.slSpeed);
            this.panelEx1.Controls.Add(this.cbCol6);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.nudPix1);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.nudPix6);
            this.panelEx1.Controls.Add(this.cbCol5);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.cbCol1);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.nudPix5);
            this.panelEx1.Controls.Add(this.nudPix2);
            this.panelEx1.Controls.Add(this.cbCol4);
            this.panelEx1.Controls.Add(this.cbCol3);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.cbCol2);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.nudPix3);
            this.panelEx1.Controls.Add(this.nudPix4);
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
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(13, 18);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(58, 15);
            this.labelX1.TabIndex = 83;
            this.labelX1.Text = "Effect Type";
            // 
            // bnCol6
            // 
            this.bnCol6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol6.BackColor = System.Drawing.Color.Black;
            this.bnCol6.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol6.Location = new System.Drawing.Point(76, 199);
            this.bnCol6.Name = "bnCol6";
            this.bnCol6.Size = new System.Drawing.Size(75, 18);
            this.bnCol6.TabIndex = 41;
            this.bnCol6.Visible = false;
            this.bnCol6.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // bnCol1
            // 
            this.bnCol1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol1.BackColor = System.Drawing.Color.Black;
            this.bnCol1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol1.Location = new System.Drawing.Point(76, 77);
            this.bnCol1.Name = "bnCol1";
            this.bnCol1.Size = new System.Drawing.Size(75, 18);
            this.bnCol1.TabIndex = 22;
            this.bnCol1.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // bnCol5
            // 
            this.bnCol5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol5.BackColor = System.Drawing.Color.Black;
            this.bnCol5.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol5.Location = new System.Drawing.Point(76, 175);
            this.bnCol5.Name = "bnCol5";
            this.bnCol5.Size = new System.Drawing.Size(75, 18);
            this.bnCol5.TabIndex = 37;
            this.bnCol5.Visible = false;
            this.bnCol5.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // bnCol2
            // 
            this.bnCol2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol2.BackColor = System.Drawing.Color.Black;
            this.bnCol2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol2.Location = new System.Drawing.Point(76, 101);
            this.bnCol2.Name = "bnCol2";
            this.bnCol2.Size = new System.Drawing.Size(75, 18);
            this.bnCol2.TabIndex = 29;
            this.bnCol2.Visible = false;
            this.bnCol2.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // bnCol4
            // 
            this.bnCol4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol4.BackColor = System.Drawing.Color.Black;
            this.bnCol4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol4.Location = new System.Drawing.Point(76, 151);
            this.bnCol4.Name = "bnCol4";
            this.bnCol4.Size = new System.Drawing.Size(75, 18);
            this.bnCol4.TabIndex = 30;
            this.bnCol4.Visible = false;
            this.bnCol4.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // bnCol3
            // 
            this.bnCol3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCol3.BackColor = System.Drawing.Color.Black;
            this.bnCol3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.bnCol3.Location = new System.Drawing.Point(76, 125);
            this.bnCol3.Name = "bnCol3";
            this.bnCol3.Size = new System.Drawing.Size(75, 18);
            this.bnCol3.TabIndex = 33;
            this.bnCol3.Visible = false;
            this.bnCol3.Click += new System.EventHandler(this.bnCol1_Click);
            // 
            // lbSpeed
            // 
            this.lbSpeed.AutoSize = true;
            // 
            // 
            // 
            this.lbSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSpeed.Location = new System.Drawing.Point(35, 302);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(9, 15);
            this.lbSpeed.TabIndex = 82;
            this.lbSpeed.Text = "1";
            // 
            // cbReverse
            // 
            this.cbReverse.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cbReverse.AutoSize = true;
            // 
            // 
            // 
            this.cbReverse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbReverse.Location = new System.Drawing.Point(32, 239);
            this.cbReverse.Name = "cbReverse";
            this.cbReverse.Size = new System.Drawing.Size(113, 15);
            this.cbReverse.TabIndex = 81;
            this.cbReverse.Text = "Reverse Direction:";
            this.cbReverse.CheckedChanged += new System.EventHandler(this.slSpeed_ValueChanged);
            // 
            // nudAngle1
            // 
            this.nudAngle1.Location = new System.Drawing.Point(217, 77);
            this.nudAngle1.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle1.Name = "nudAngle1";
            this.nudAngle1.Size = new System.Drawing.Size(53, 20);
            this.nudAngle1.TabIndex = 80;
            this.nudAngle1.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle1.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // lbAngle
            // 
            this.lbAngle.AutoSize = true;
            // 
            // 
            // 
            this.lbAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAngle.Location = new System.Drawing.Point(214, 58);
            this.lbAngle.Name = "lbAngle";
            this.lbAngle.Size = new System.Drawing.Size(31, 15);
            this.lbAngle.TabIndex = 48;
            this.lbAngle.Text = "Angle";
            // 
            // nudAngle6
            // 
            this.nudAngle6.Location = new System.Drawing.Point(217, 200);
            this.nudAngle6.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle6.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle6.Name = "nudAngle6";
            this.nudAngle6.Size = new System.Drawing.Size(53, 20);
            this.nudAngle6.TabIndex = 53;
            this.nudAngle6.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle6.Visible = false;
            this.nudAngle6.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudAngle5
            // 
            this.nudAngle5.Location = new System.Drawing.Point(217, 176);
            this.nudAngle5.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle5.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle5.Name = "nudAngle5";
            this.nudAngle5.Size = new System.Drawing.Size(53, 20);
            this.nudAngle5.TabIndex = 52;
            this.nudAngle5.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle5.Visible = false;
            this.nudAngle5.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudAngle2
            // 
            this.nudAngle2.Location = new System.Drawing.Point(217, 101);
            this.nudAngle2.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle2.Name = "nudAngle2";
            this.nudAngle2.Size = new System.Drawing.Size(53, 20);
            this.nudAngle2.TabIndex = 49;
            this.nudAngle2.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle2.Visible = false;
            this.nudAngle2.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudAngle3
            // 
            this.nudAngle3.Location = new System.Drawing.Point(217, 125);
            this.nudAngle3.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle3.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle3.Name = "nudAngle3";
            this.nudAngle3.Size = new System.Drawing.Size(53, 20);
            this.nudAngle3.TabIndex = 51;
            this.nudAngle3.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle3.Visible = false;
            this.nudAngle3.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudAngle4
            // 
            this.nudAngle4.Location = new System.Drawing.Point(217, 151);
            this.nudAngle4.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudAngle4.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAngle4.Name = "nudAngle4";
            this.nudAngle4.Size = new System.Drawing.Size(53, 20);
            this.nudAngle4.TabIndex = 50;
            this.nudAngle4.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudAngle4.Visible = false;
            this.nudAngle4.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // cbEffect
            // 
            this.cbEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbEffect.FormattingEnabled = true;
            this.cbEffect.ItemHeight = 15;
            this.cbEffect.Items.AddRange(new object[] {
            "Spiral",
            "Spin",
            "Horizontal "});
            this.cbEffect.Location = new System.Drawing.Point(77, 16);
            this.cbEffect.Name = "cbEffect";
            this.cbEffect.Size = new System.Drawing.Size(175, 21);
            this.cbEffect.TabIndex = 46;
            this.cbEffect.SelectedIndexChanged += new System.EventHandler(this.cbEffect_SelectedIndexChanged);
            // 
            // slSpeed
            // 
            // 
            // 
            // 
            this.slSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slSpeed.Location = new System.Drawing.Point(13, 273);
            this.slSpeed.Name = "slSpeed";
            this.slSpeed.Size = new System.Drawing.Size(253, 23);
            this.slSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slSpeed.TabIndex = 30;
            this.slSpeed.Text = "Speed";
            this.slSpeed.Value = 0;
            this.slSpeed.ValueChanged += new System.EventHandler(this.slSpeed_ValueChanged);
            // 
            // cbCol6
            // 
            this.cbCol6.AutoSize = true;
            // 
            // 
            // 
            this.cbCol6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol6.Location = new System.Drawing.Point(55, 202);
            this.cbCol6.Name = "cbCol6";
            this.cbCol6.Size = new System.Drawing.Size(22, 15);
            this.cbCol6.TabIndex = 40;
            this.cbCol6.Text = " ";
            this.cbCol6.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            // 
            // 
            // 
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(94, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "Colour";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            // 
            // 
            // 
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label9.Location = new System.Drawing.Point(32, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 15);
            this.label9.TabIndex = 43;
            this.label9.Text = "6.";
            // 
            // nudPix1
            // 
            this.nudPix1.Location = new System.Drawing.Point(157, 77);
            this.nudPix1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix1.Name = "nudPix1";
            this.nudPix1.Size = new System.Drawing.Size(53, 20);
            this.nudPix1.TabIndex = 23;
            this.nudPix1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix1.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            // 
            // 
            // 
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(154, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 15);
            this.label2.TabIndex = 25;
            this.label2.Text = "Depth";
            // 
            // nudPix6
            // 
            this.nudPix6.Location = new System.Drawing.Point(157, 199);
            this.nudPix6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix6.Name = "nudPix6";
            this.nudPix6.Size = new System.Drawing.Size(53, 20);
            this.nudPix6.TabIndex = 42;
            this.nudPix6.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix6.Visible = false;
            this.nudPix6.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // cbCol5
            // 
            this.cbCol5.AutoSize = true;
            // 
            // 
            // 
            this.cbCol5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol5.Location = new System.Drawing.Point(55, 178);
            this.cbCol5.Name = "cbCol5";
            this.cbCol5.Size = new System.Drawing.Size(22, 15);
            this.cbCol5.TabIndex = 36;
            this.cbCol5.Text = " ";
            this.cbCol5.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            // 
            // 
            // 
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(32, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 15);
            this.label3.TabIndex = 26;
            this.label3.Text = "1.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            // 
            // 
            // 
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(32, 178);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 15);
            this.label8.TabIndex = 39;
            this.label8.Text = "5.";
            // 
            // cbCol1
            // 
            this.cbCol1.AutoSize = true;
            // 
            // 
            // 
            this.cbCol1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol1.Location = new System.Drawing.Point(55, 80);
            this.cbCol1.Name = "cbCol1";
            this.cbCol1.Size = new System.Drawing.Size(22, 15);
            this.cbCol1.TabIndex = 21;
            this.cbCol1.Text = " ";
            this.cbCol1.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            // 
            // 
            // 
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(32, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 27;
            this.label4.Text = "Enabled";
            // 
            // nudPix5
            // 
            this.nudPix5.Location = new System.Drawing.Point(157, 175);
            this.nudPix5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix5.Name = "nudPix5";
            this.nudPix5.Size = new System.Drawing.Size(53, 20);
            this.nudPix5.TabIndex = 38;
            this.nudPix5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix5.Visible = false;
            this.nudPix5.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudPix2
            // 
            this.nudPix2.Location = new System.Drawing.Point(157, 101);
            this.nudPix2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix2.Name = "nudPix2";
            this.nudPix2.Size = new System.Drawing.Size(53, 20);
            this.nudPix2.TabIndex = 30;
            this.nudPix2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix2.Visible = false;
            this.nudPix2.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // cbCol4
            // 
            this.cbCol4.AutoSize = true;
            // 
            // 
            // 
            this.cbCol4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol4.Location = new System.Drawing.Point(55, 154);
            this.cbCol4.Name = "cbCol4";
            this.cbCol4.Size = new System.Drawing.Size(22, 15);
            this.cbCol4.TabIndex = 29;
            this.cbCol4.Text = " ";
            this.cbCol4.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // cbCol3
            // 
            this.cbCol3.AutoSize = true;
            // 
            // 
            // 
            this.cbCol3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol3.Location = new System.Drawing.Point(55, 128);
            this.cbCol3.Name = "cbCol3";
            this.cbCol3.Size = new System.Drawing.Size(22, 15);
            this.cbCol3.TabIndex = 32;
            this.cbCol3.Text = " ";
            this.cbCol3.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            // 
            // 
            // 
            this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label5.Location = new System.Drawing.Point(32, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 15);
            this.label5.TabIndex = 31;
            this.label5.Text = "2.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            // 
            // 
            // 
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(32, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 15);
            this.label7.TabIndex = 32;
            this.label7.Text = "4.";
            // 
            // cbCol2
            // 
            this.cbCol2.AutoSize = true;
            // 
            // 
            // 
            this.cbCol2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCol2.Location = new System.Drawing.Point(55, 104);
            this.cbCol2.Name = "cbCol2";
            this.cbCol2.Size = new System.Drawing.Size(22, 15);
            this.cbCol2.TabIndex = 28;
            this.cbCol2.Text = " ";
            this.cbCol2.CheckedChanged += new System.EventHandler(this.cbCol1_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            // 
            // 
            // 
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(32, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 15);
            this.label6.TabIndex = 35;
            this.label6.Text = "3.";
            // 
            // nudPix3
            // 
            this.nudPix3.Location = new System.Drawing.Point(157, 125);
            this.nudPix3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix3.Name = "nudPix3";
            this.nudPix3.Size = new System.Drawing.Size(53, 20);
            this.nudPix3.TabIndex = 34;
            this.nudPix3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix3.Visible = false;
            this.nudPix3.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // nudPix4
            // 
            this.nudPix4.Location = new System.Drawing.Point(157, 151);
            this.nudPix4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix4.Name = "nudPix4";
            this.nudPix4.Size = new System.Drawing.Size(53, 20);
            this.nudPix4.TabIndex = 31;
            this.nudPix4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPix4.Visible = false;
            this.nudPix4.ValueChanged += new System.EventHandler(this.nudPix1_ValueChanged);
            // 
            // SpiralEffect_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "SpiralEffect_Control";
            this.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPix4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelEx1;
        private NumericUpDown nudAngle1;
        private LabelX lbAngle;
        private NumericUpDown nudAngle6;
        private NumericUpDown nudAngle5;
        private NumericUpDown nudAngle2;
        private NumericUpDown nudAngle3;
        private NumericUpDown nudAngle4;
        private ComboBoxEx cbEffect;
        private CheckBoxX cbCol6;
        private LabelX label1;
        private LabelX label9;
        private NumericUpDown nudPix1;
        private LabelX label2;
        private NumericUpDown nudPix6;
        private CheckBoxX cbCol5;
        private LabelX label3;
        private LabelX label8;
        private CheckBoxX cbCol1;
        private LabelX label4;
        private NumericUpDown nudPix5;
        private NumericUpDown nudPix2;
        private CheckBoxX cbCol4;
        private CheckBoxX cbCol3;
        private LabelX label5;
        private LabelX label7;
        private CheckBoxX cbCol2;
        private LabelX label6;
        private NumericUpDown nudPix3;
        private NumericUpDown nudPix4;
        private CheckBoxX cbReverse;
        private LabelX lbSpeed;
        private Slider slSpeed;
        private ButtonX bnCol2;
        private ButtonX bnCol4;
        private ButtonX bnCol3;
        private ButtonX bnCol6;
        private ButtonX bnCol1;
        private ButtonX bnCol5;
        private LabelX labelX1;
    }
}
