namespace LorvoDex.Visualisation
{
    partial class ObjectProperties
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
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.labelSegment = new DevComponents.DotNetBar.LabelX();
            this.cbDisplayItem = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSegment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.nBulbSpacing = new System.Windows.Forms.NumericUpDown();
            this.nBulbWidth = new System.Windows.Forms.NumericUpDown();
            this.nBulbHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.bnOK = new DevComponents.DotNetBar.ButtonX();
            this.bnApply = new DevComponents.DotNetBar.ButtonX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.cbmultiSegment = new System.Windows.Forms.CheckBox();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.bnReverse = new DevComponents.DotNetBar.ButtonX();
            this.bnMoveDown = new DevComponents.DotNetBar.ButtonX();
            this.bnUp = new DevComponents.DotNetBar.ButtonX();
            this.bnClear = new DevComponents.DotNetBar.ButtonX();
            this.bnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.bnRemoveSegment = new DevComponents.DotNetBar.ButtonX();
            this.bnAddSegment = new DevComponents.DotNetBar.ButtonX();
            this.lbSegments = new System.Windows.Forms.ListBox();
            this.lbAllSegments = new System.Windows.Forms.ListBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.tpBulb = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cbApplyPerspective = new System.Windows.Forms.CheckBox();
            this.stiBulb = new DevComponents.DotNetBar.SuperTabItem();
            this.tpSegments = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tbfilter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.stiSegments = new DevComponents.DotNetBar.SuperTabItem();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbInfo = new DevComponents.DotNetBar.LabelX();
            this.lbRotate = new DevComponents.DotNetBar.LabelX();
            this.nudRotateAngle = new System.Windows.Forms.NumericUpDown();
            this.stiMain = new DevComponents.DotNetBar.SuperTabItem();
            this.lbCountAll = new DevComponents.DotNetBar.LabelX();
            this.lbCount = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nBulbSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBulbWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBulbHeight)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.tpBulb.SuspendLayout();
            this.tpSegments.SuspendLayout();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotateAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Display Item";
            // 
            // labelSegment
            // 
            this.labelSegment.AutoSize = true;
            this.labelSegment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSegment.Location = new System.Drawing.Point(17, 47);
            this.labelSegment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSegment.Name = "labelSegment";
            this.labelSegment.Size = new System.Drawing.Size(47, 15);
            this.labelSegment.TabIndex = 1;
            this.labelSegment.Text = "Segment";
            // 
            // cbDisplayItem
            // 
            this.cbDisplayItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDisplayItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplayItem.FormattingEnabled = true;
            this.cbDisplayItem.ItemHeight = 15;
            this.cbDisplayItem.Location = new System.Drawing.Point(87, 17);
            this.cbDisplayItem.Margin = new System.Windows.Forms.Padding(2);
            this.cbDisplayItem.Name = "cbDisplayItem";
            this.cbDisplayItem.Size = new System.Drawing.Size(193, 21);
            this.cbDisplayItem.TabIndex = 2;
            this.cbDisplayItem.SelectedIndexChanged += new System.EventHandler(this.cbDisplayItem_SelectedIndexChanged);
            // 
            // cbSegment
            // 
            this.cbSegment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSegment.FormattingEnabled = true;
            this.cbSegment.ItemHeight = 15;
            this.cbSegment.Location = new System.Drawing.Point(87, 45);
            this.cbSegment.Margin = new System.Windows.Forms.Padding(2);
            this.cbSegment.Name = "cbSegment";
            this.cbSegment.Size = new System.Drawing.Size(193, 21);
            this.cbSegment.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label5.Location = new System.Drawing.Point(34, 79);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Bulb Spacing :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(45, 56);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Bulb Width :";
            // 
            // nBulbSpacing
            // 
            this.nBulbSpacing.DecimalPlaces = 1;
            this.nBulbSpacing.Location = new System.Drawing.Point(118, 77);
            this.nBulbSpacing.Margin = new System.Windows.Forms.Padding(2);
            this.nBulbSpacing.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nBulbSpacing.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nBulbSpacing.Name = "nBulbSpacing";
            this.nBulbSpacing.Size = new System.Drawing.Size(42, 20);
            this.nBulbSpacing.TabIndex = 3;
            this.nBulbSpacing.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // nBulbWidth
            // 
            this.nBulbWidth.DecimalPlaces = 1;
            this.nBulbWidth.Location = new System.Drawing.Point(118, 54);
            this.nBulbWidth.Margin = new System.Windows.Forms.Padding(2);
            this.nBulbWidth.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nBulbWidth.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nBulbWidth.Name = "nBulbWidth";
            this.nBulbWidth.Size = new System.Drawing.Size(42, 20);
            this.nBulbWidth.TabIndex = 2;
            this.nBulbWidth.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // nBulbHeight
            // 
            this.nBulbHeight.DecimalPlaces = 1;
            this.nBulbHeight.Location = new System.Drawing.Point(118, 31);
            this.nBulbHeight.Margin = new System.Windows.Forms.Padding(2);
            this.nBulbHeight.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nBulbHeight.Name = "nBulbHeight";
            this.nBulbHeight.Size = new System.Drawing.Size(42, 20);
            this.nBulbHeight.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(42, 33);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Bulb Height :";
            // 
            // bnOK
            // 
            this.bnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOK.Location = new System.Drawing.Point(362, 285);
            this.bnOK.Margin = new System.Windows.Forms.Padding(2);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(56, 22);
            this.bnOK.TabIndex = 5;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnApply
            // 
            this.bnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnApply.Location = new System.Drawing.Point(6, 285);
            this.bnApply.Margin = new System.Windows.Forms.Padding(2);
            this.bnApply.Name = "bnApply";
            this.bnApply.Size = new System.Drawing.Size(56, 22);
            this.bnApply.TabIndex = 6;
            this.bnApply.Text = "Apply";
            this.bnApply.Click += new System.EventHandler(this.bnApply_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(423, 285);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(56, 22);
            this.bnCancel.TabIndex = 7;
            this.bnCancel.Text = "Cancel";
            // 
            // cbmultiSegment
            // 
            this.cbmultiSegment.AutoSize = true;
            this.cbmultiSegment.Location = new System.Drawing.Point(90, 71);
            this.cbmultiSegment.Name = "cbmultiSegment";
            this.cbmultiSegment.Size = new System.Drawing.Size(116, 17);
            this.cbmultiSegment.TabIndex = 8;
            this.cbmultiSegment.Text = "Multi-Segment Item";
            this.cbmultiSegment.UseVisualStyleBackColor = true;
            this.cbmultiSegment.CheckedChanged += new System.EventHandler(this.cbmultiSegment_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(3, 217);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Filter :";
            // 
            // bnReverse
            // 
            this.bnReverse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnReverse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnReverse.Location = new System.Drawing.Point(170, 109);
            this.bnReverse.Name = "bnReverse";
            this.bnReverse.Size = new System.Drawing.Size(66, 23);
            this.bnReverse.TabIndex = 10;
            this.bnReverse.Text = "Reverse";
            this.bnReverse.Click += new System.EventHandler(this.bnReverse_Click);
            // 
            // bnMoveDown
            // 
            this.bnMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnMoveDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnMoveDown.Location = new System.Drawing.Point(242, 209);
            this.bnMoveDown.Name = "bnMoveDown";
            this.bnMoveDown.Size = new System.Drawing.Size(66, 23);
            this.bnMoveDown.TabIndex = 9;
            this.bnMoveDown.Text = "Down";
            this.bnMoveDown.Click += new System.EventHandler(this.bnMoveDown_Click);
            // 
            // bnUp
            // 
            this.bnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnUp.Location = new System.Drawing.Point(337, 209);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(66, 23);
            this.bnUp.TabIndex = 8;
            this.bnUp.Text = "Up";
            this.bnUp.Click += new System.EventHandler(this.bnUp_Click);
            // 
            // bnClear
            // 
            this.bnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnClear.Location = new System.Drawing.Point(170, 138);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(66, 23);
            this.bnClear.TabIndex = 7;
            this.bnClear.Text = "Clear";
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // bnAddAll
            // 
            this.bnAddAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAddAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAddAll.Location = new System.Drawing.Point(170, 167);
            this.bnAddAll.Name = "bnAddAll";
            this.bnAddAll.Size = new System.Drawing.Size(66, 23);
            this.bnAddAll.TabIndex = 6;
            this.bnAddAll.Text = "Add All";
            this.bnAddAll.Click += new System.EventHandler(this.bnAddAll_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(239, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 15);
            this.label7.TabIndex = 5;
            this.label7.Text = "Segment Order";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(3, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "All Segments";
            // 
            // bnRemoveSegment
            // 
            this.bnRemoveSegment.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRemoveSegment.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnRemoveSegment.Location = new System.Drawing.Point(170, 60);
            this.bnRemoveSegment.Name = "bnRemoveSegment";
            this.bnRemoveSegment.Size = new System.Drawing.Size(66, 23);
            this.bnRemoveSegment.TabIndex = 3;
            this.bnRemoveSegment.Text = "<--";
            this.bnRemoveSegment.Click += new System.EventHandler(this.bnRemoveSegment_Click);
            // 
            // bnAddSegment
            // 
            this.bnAddSegment.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAddSegment.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAddSegment.Location = new System.Drawing.Point(170, 31);
            this.bnAddSegment.Name = "bnAddSegment";
            this.bnAddSegment.Size = new System.Drawing.Size(66, 23);
            this.bnAddSegment.TabIndex = 2;
            this.bnAddSegment.Text = "-->";
            this.bnAddSegment.Click += new System.EventHandler(this.bnAddSegment_Click);
            // 
            // lbSegments
            // 
            this.lbSegments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSegments.FormattingEnabled = true;
            this.lbSegments.Location = new System.Drawing.Point(242, 31);
            this.lbSegments.Name = "lbSegments";
            this.lbSegments.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSegments.Size = new System.Drawing.Size(161, 160);
            this.lbSegments.TabIndex = 1;
            // 
            // lbAllSegments
            // 
            this.lbAllSegments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAllSegments.FormattingEnabled = true;
            this.lbAllSegments.Location = new System.Drawing.Point(3, 31);
            this.lbAllSegments.Name = "lbAllSegments";
            this.lbAllSegments.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbAllSegments.Size = new System.Drawing.Size(161, 160);
            this.lbAllSegments.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Controls.Add(this.bnOK);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.bnApply);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(492, 313);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 10;
            // 
            // superTabControl1
            // 
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.tpSegments);
            this.superTabControl1.Controls.Add(this.tabMain);
            this.superTabControl1.Controls.Add(this.tpBulb);
            this.superTabControl1.Location = new System.Drawing.Point(3, 3);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(475, 273);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 10;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stiMain,
            this.stiBulb,
            this.stiSegments});
            this.superTabControl1.Text = "Display Item";
            // 
            // tpBulb
            // 
            this.tpBulb.Controls.Add(this.cbApplyPerspective);
            this.tpBulb.Controls.Add(this.label5);
            this.tpBulb.Controls.Add(this.label3);
            this.tpBulb.Controls.Add(this.nBulbWidth);
            this.tpBulb.Controls.Add(this.label4);
            this.tpBulb.Controls.Add(this.nBulbSpacing);
            this.tpBulb.Controls.Add(this.nBulbHeight);
            this.tpBulb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBulb.Location = new System.Drawing.Point(0, 25);
            this.tpBulb.Name = "tpBulb";
            this.tpBulb.Size = new System.Drawing.Size(475, 219);
            this.tpBulb.TabIndex = 0;
            this.tpBulb.TabItem = this.stiBulb;
            // 
            // cbApplyPerspective
            // 
            this.cbApplyPerspective.AutoSize = true;
            this.cbApplyPerspective.Location = new System.Drawing.Point(118, 129);
            this.cbApplyPerspective.Name = "cbApplyPerspective";
            this.cbApplyPerspective.Size = new System.Drawing.Size(240, 17);
            this.cbApplyPerspective.TabIndex = 9;
            this.cbApplyPerspective.Text = "Apply Perspective (Segment at end is smaller)";
            this.cbApplyPerspective.UseVisualStyleBackColor = true;
            this.cbApplyPerspective.Visible = false;
            // 
            // stiBulb
            // 
            this.stiBulb.AttachedControl = this.tpBulb;
            this.stiBulb.GlobalItem = false;
            this.stiBulb.Name = "stiBulb";
            this.stiBulb.Text = "Bulb Size";
            // 
            // tpSegments
            // 
            this.tpSegments.Controls.Add(this.lbCount);
            this.tpSegments.Controls.Add(this.lbCountAll);
            this.tpSegments.Controls.Add(this.tbfilter);
            this.tpSegments.Controls.Add(this.label2);
            this.tpSegments.Controls.Add(this.label6);
            this.tpSegments.Controls.Add(this.lbAllSegments);
            this.tpSegments.Controls.Add(this.bnReverse);
            this.tpSegments.Controls.Add(this.lbSegments);
            this.tpSegments.Controls.Add(this.bnMoveDown);
            this.tpSegments.Controls.Add(this.bnUp);
            this.tpSegments.Controls.Add(this.bnClear);
            this.tpSegments.Controls.Add(this.bnRemoveSegment);
            this.tpSegments.Controls.Add(this.bnAddSegment);
            this.tpSegments.Controls.Add(this.label7);
            this.tpSegments.Controls.Add(this.bnAddAll);
            this.tpSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpSegments.Location = new System.Drawing.Point(0, 25);
            this.tpSegments.Name = "tpSegments";
            this.tpSegments.Size = new System.Drawing.Size(475, 248);
            this.tpSegments.TabIndex = 0;
            this.tpSegments.TabItem = this.stiSegments;
            // 
            // tbfilter
            // 
            this.tbfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbfilter.Border.Class = "TextBoxBorder";
            this.tbfilter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbfilter.Location = new System.Drawing.Point(36, 214);
            this.tbfilter.Name = "tbfilter";
            this.tbfilter.PreventEnterBeep = true;
            this.tbfilter.Size = new System.Drawing.Size(128, 20);
            this.tbfilter.TabIndex = 13;
            this.tbfilter.TextChanged += new System.EventHandler(this.tbfilter_TextChanged);
            // 
            // stiSegments
            // 
            this.stiSegments.AttachedControl = this.tpSegments;
            this.stiSegments.GlobalItem = false;
            this.stiSegments.Name = "stiSegments";
            this.stiSegments.Text = "Segments";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.lbInfo);
            this.tabMain.Controls.Add(this.lbRotate);
            this.tabMain.Controls.Add(this.nudRotateAngle);
            this.tabMain.Controls.Add(this.cbSegment);
            this.tabMain.Controls.Add(this.label1);
            this.tabMain.Controls.Add(this.cbmultiSegment);
            this.tabMain.Controls.Add(this.cbDisplayItem);
            this.tabMain.Controls.Add(this.labelSegment);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 25);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(475, 219);
            this.tabMain.TabIndex = 1;
            this.tabMain.TabItem = this.stiMain;
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbInfo.Location = new System.Drawing.Point(15, 156);
            this.lbInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(441, 53);
            this.lbInfo.TabIndex = 11;
            this.lbInfo.Visible = false;
            this.lbInfo.WordWrap = true;
            // 
            // lbRotate
            // 
            this.lbRotate.AutoSize = true;
            this.lbRotate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRotate.Location = new System.Drawing.Point(17, 106);
            this.lbRotate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRotate.Name = "lbRotate";
            this.lbRotate.Size = new System.Drawing.Size(69, 15);
            this.lbRotate.TabIndex = 10;
            this.lbRotate.Text = "Rotate Angle:";
            this.lbRotate.Visible = false;
            // 
            // nudRotateAngle
            // 
            this.nudRotateAngle.Location = new System.Drawing.Point(90, 105);
            this.nudRotateAngle.Margin = new System.Windows.Forms.Padding(2);
            this.nudRotateAngle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.nudRotateAngle.Name = "nudRotateAngle";
            this.nudRotateAngle.Size = new System.Drawing.Size(44, 20);
            this.nudRotateAngle.TabIndex = 9;
            this.nudRotateAngle.Value = new decimal(new int[] { 180, 0, 0, 0 });
            this.nudRotateAngle.Visible = false;
            // 
            // stiMain
            // 
            this.stiMain.AttachedControl = this.tabMain;
            this.stiMain.GlobalItem = false;
            this.stiMain.Name = "stiMain";
            this.stiMain.Text = "Display Item";
            // 
            // lbCountAll
            // 
            this.lbCountAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCountAll.AutoSize = true;
            this.lbCountAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCountAll.Location = new System.Drawing.Point(3, 193);
            this.lbCountAll.Name = "lbCountAll";
            this.lbCountAll.Size = new System.Drawing.Size(61, 15);
            this.lbCountAll.TabIndex = 14;
            this.lbCountAll.Text = "0 Segments";
            // 
            // lbCount
            // 
            this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCount.AutoSize = true;
            this.lbCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCount.Location = new System.Drawing.Point(242, 193);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(61, 15);
            this.lbCount.TabIndex = 15;
            this.lbCount.Text = "0 Segments";
            // 
            // ObjectProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(492, 313);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Object Properties";
            ((System.ComponentModel.ISupportInitialize)(this.nBulbSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBulbWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBulbHeight)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.tpBulb.ResumeLayout(false);
            this.tpBulb.PerformLayout();
            this.tpSegments.ResumeLayout(false);
            this.tpSegments.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRotateAngle)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX labelSegment;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDisplayItem;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSegment;
        private DevComponents.DotNetBar.LabelX label5;
        private DevComponents.DotNetBar.LabelX label4;
        private System.Windows.Forms.NumericUpDown nBulbSpacing;
        private System.Windows.Forms.NumericUpDown nBulbWidth;
        private System.Windows.Forms.NumericUpDown nBulbHeight;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.ButtonX bnOK;
        private DevComponents.DotNetBar.ButtonX bnApply;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private System.Windows.Forms.CheckBox cbmultiSegment;
        private DevComponents.DotNetBar.LabelX label7;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.ButtonX bnRemoveSegment;
        private DevComponents.DotNetBar.ButtonX bnAddSegment;
        private System.Windows.Forms.ListBox lbSegments;
        private System.Windows.Forms.ListBox lbAllSegments;
        private DevComponents.DotNetBar.ButtonX bnMoveDown;
        private DevComponents.DotNetBar.ButtonX bnUp;
        private DevComponents.DotNetBar.ButtonX bnClear;
        private DevComponents.DotNetBar.ButtonX bnAddAll;
        private DevComponents.DotNetBar.ButtonX bnReverse;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel tpSegments;
        private DevComponents.DotNetBar.Controls.TextBoxX tbfilter;
        private DevComponents.DotNetBar.SuperTabItem stiSegments;
        private DevComponents.DotNetBar.SuperTabControlPanel tpBulb;
        private DevComponents.DotNetBar.SuperTabItem stiBulb;
        private DevComponents.DotNetBar.SuperTabControlPanel tabMain;
        private DevComponents.DotNetBar.SuperTabItem stiMain;
        private DevComponents.DotNetBar.LabelX lbRotate;
        private System.Windows.Forms.NumericUpDown nudRotateAngle;
        private DevComponents.DotNetBar.LabelX lbInfo;
        private System.Windows.Forms.CheckBox cbApplyPerspective;
        private DevComponents.DotNetBar.LabelX lbCount;
        private DevComponents.DotNetBar.LabelX lbCountAll;
    }
}
