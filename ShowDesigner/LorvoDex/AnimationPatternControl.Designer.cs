namespace LorvoDex
{
    partial class AnimationPatternControl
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
            this.components = new System.ComponentModel.Container();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.tbStartTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbDuration = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.cbPatterns = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.lbSlow = new DevComponents.DotNetBar.LabelX();
            this.lbFast = new DevComponents.DotNetBar.LabelX();
            this.tbEffectSpeed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbEffectSpeed = new DevComponents.DotNetBar.LabelX();
            this.btnStyleEditor = new DevComponents.DotNetBar.ButtonX();
            this.cbPosition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.cbMovement = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.bnSaveToLibrary = new DevComponents.DotNetBar.ButtonX();
            this.bnNewPattern = new DevComponents.DotNetBar.ButtonX();
            this.bnDeleteChange = new DevComponents.DotNetBar.ButtonX();
            this.bnEditChange = new DevComponents.DotNetBar.ButtonX();
            this.lvAnimChange = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.bnImport = new DevComponents.DotNetBar.ButtonX();
            this.bnDelete = new DevComponents.DotNetBar.ButtonX();
            this.bnRename = new DevComponents.DotNetBar.ButtonX();
            this.trbSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.bnNew = new DevComponents.DotNetBar.ButtonX();
            this.bnCreateFromBeats = new DevComponents.DotNetBar.ButtonX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.patternPreview1 = new LorvoDex.RGB.PatternPreview();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(31, 27);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Start :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(13, 52);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Duration :";
            // 
            // tbStartTime
            // 
            this.tbStartTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.Location = new System.Drawing.Point(75, 24);
            this.tbStartTime.Margin = new System.Windows.Forms.Padding(2);
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.Size = new System.Drawing.Size(69, 20);
            this.tbStartTime.TabIndex = 5;
            // 
            // tbDuration
            // 
            this.tbDuration.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDuration.Location = new System.Drawing.Point(75, 49);
            this.tbDuration.Margin = new System.Windows.Forms.Padding(2);
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.Size = new System.Drawing.Size(69, 20);
            this.tbDuration.TabIndex = 6;
            // 
            // textBox3
            // 
            this.textBox3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox3.Location = new System.Drawing.Point(311, 136);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 8;
            // 
            // textBox2
            // 
            this.textBox2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox2.Location = new System.Drawing.Point(152, 136);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 7;
            // 
            // textBox1
            // 
            this.textBox1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox1.Location = new System.Drawing.Point(7, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 6;
            // 
            // trackBar3
            // 
            this.trackBar3.Location = new System.Drawing.Point(148, 58);
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new System.Drawing.Size(104, 45);
            this.trackBar3.TabIndex = 5;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(310, 58);
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(104, 45);
            this.trackBar2.TabIndex = 3;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(310, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(101, 21);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "Fade Down";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 21);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Fade Up";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(6, 58);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(104, 45);
            this.trackBar1.TabIndex = 0;
            // 
            // cbPatterns
            // 
            this.cbPatterns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPatterns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPatterns.FormattingEnabled = true;
            this.cbPatterns.ItemHeight = 15;
            this.cbPatterns.Location = new System.Drawing.Point(75, 73);
            this.cbPatterns.Margin = new System.Windows.Forms.Padding(2);
            this.cbPatterns.Name = "cbPatterns";
            this.cbPatterns.Size = new System.Drawing.Size(239, 21);
            this.cbPatterns.TabIndex = 24;
            this.cbPatterns.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label5.Location = new System.Drawing.Point(19, 76);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 15);
            this.label5.TabIndex = 20;
            this.label5.Text = "Pattern :";
            // 
            // lbSlow
            // 
            this.lbSlow.AutoSize = true;
            this.lbSlow.BackColor = System.Drawing.Color.Transparent;
            this.lbSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSlow.Location = new System.Drawing.Point(199, 187);
            this.lbSlow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbSlow.Name = "lbSlow";
            this.lbSlow.Size = new System.Drawing.Size(26, 15);
            this.lbSlow.TabIndex = 16;
            this.lbSlow.Text = "Slow";
            // 
            // lbFast
            // 
            this.lbFast.AutoSize = true;
            this.lbFast.BackColor = System.Drawing.Color.Transparent;
            this.lbFast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFast.Location = new System.Drawing.Point(72, 187);
            this.lbFast.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFast.Name = "lbFast";
            this.lbFast.Size = new System.Drawing.Size(24, 15);
            this.lbFast.TabIndex = 15;
            this.lbFast.Text = "Fast";
            // 
            // tbEffectSpeed
            // 
            this.tbEffectSpeed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEffectSpeed.Location = new System.Drawing.Point(126, 184);
            this.tbEffectSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.tbEffectSpeed.Name = "tbEffectSpeed";
            this.tbEffectSpeed.Size = new System.Drawing.Size(31, 20);
            this.tbEffectSpeed.TabIndex = 14;
            this.tbEffectSpeed.Text = "100";
            this.tbEffectSpeed.TextChanged += new System.EventHandler(this.tbEffectSpeed_TextChanged);
            // 
            // lbEffectSpeed
            // 
            this.lbEffectSpeed.AutoSize = true;
            this.lbEffectSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lbEffectSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbEffectSpeed.Location = new System.Drawing.Point(22, 163);
            this.lbEffectSpeed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbEffectSpeed.Name = "lbEffectSpeed";
            this.lbEffectSpeed.Size = new System.Drawing.Size(40, 15);
            this.lbEffectSpeed.TabIndex = 8;
            this.lbEffectSpeed.Text = "Speed :";
            // 
            // btnStyleEditor
            // 
            this.btnStyleEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStyleEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStyleEditor.Location = new System.Drawing.Point(374, 72);
            this.btnStyleEditor.Name = "btnStyleEditor";
            this.btnStyleEditor.Size = new System.Drawing.Size(49, 21);
            this.btnStyleEditor.TabIndex = 31;
            this.btnStyleEditor.Text = "Edit";
            this.btnStyleEditor.Click += new System.EventHandler(this.btnStyleEditor_Click);
            // 
            // cbPosition
            // 
            this.cbPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPosition.ItemHeight = 15;
            this.cbPosition.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Center",
            "Fill"});
            this.cbPosition.Location = new System.Drawing.Point(75, 98);
            this.cbPosition.Margin = new System.Windows.Forms.Padding(2);
            this.cbPosition.Name = "cbPosition";
            this.cbPosition.Size = new System.Drawing.Size(96, 21);
            this.cbPosition.TabIndex = 32;
            this.cbPosition.SelectedIndexChanged += new System.EventHandler(this.cbPosition_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(16, 101);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 15);
            this.label7.TabIndex = 33;
            this.label7.Text = "Position :";
            // 
            // cbMovement
            // 
            this.cbMovement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMovement.ItemHeight = 15;
            this.cbMovement.Items.AddRange(new object[] {
            "None",
            "Forward",
            "Backward"});
            this.cbMovement.Location = new System.Drawing.Point(75, 124);
            this.cbMovement.Margin = new System.Windows.Forms.Padding(2);
            this.cbMovement.Name = "cbMovement";
            this.cbMovement.Size = new System.Drawing.Size(96, 21);
            this.cbMovement.TabIndex = 34;
            this.cbMovement.SelectedIndexChanged += new System.EventHandler(this.cbMovement_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(6, 127);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 15);
            this.label8.TabIndex = 35;
            this.label8.Text = "Movement:";
            // 
            // bnSaveToLibrary
            // 
            this.bnSaveToLibrary.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSaveToLibrary.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSaveToLibrary.Location = new System.Drawing.Point(429, 72);
            this.bnSaveToLibrary.Name = "bnSaveToLibrary";
            this.bnSaveToLibrary.Size = new System.Drawing.Size(85, 21);
            this.bnSaveToLibrary.TabIndex = 37;
            this.bnSaveToLibrary.Text = "Add To Library";
            this.bnSaveToLibrary.Click += new System.EventHandler(this.bnSaveToLibrary_Click);
            // 
            // bnNewPattern
            // 
            this.bnNewPattern.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnNewPattern.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnNewPattern.Location = new System.Drawing.Point(319, 72);
            this.bnNewPattern.Name = "bnNewPattern";
            this.bnNewPattern.Size = new System.Drawing.Size(49, 21);
            this.bnNewPattern.TabIndex = 38;
            this.bnNewPattern.Text = "New";
            this.bnNewPattern.Click += new System.EventHandler(this.bnNewPattern_Click);
            // 
            // bnDeleteChange
            // 
            this.bnDeleteChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDeleteChange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDeleteChange.Enabled = false;
            this.bnDeleteChange.Location = new System.Drawing.Point(491, 58);
            this.bnDeleteChange.Name = "bnDeleteChange";
            this.bnDeleteChange.Size = new System.Drawing.Size(49, 21);
            this.bnDeleteChange.TabIndex = 33;
            this.bnDeleteChange.Text = "Delete";
            this.bnDeleteChange.Click += new System.EventHandler(this.bnDeleteChange_Click);
            // 
            // bnEditChange
            // 
            this.bnEditChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnEditChange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnEditChange.Enabled = false;
            this.bnEditChange.Location = new System.Drawing.Point(491, 31);
            this.bnEditChange.Name = "bnEditChange";
            this.bnEditChange.Size = new System.Drawing.Size(49, 21);
            this.bnEditChange.TabIndex = 32;
            this.bnEditChange.Text = "Edit";
            this.bnEditChange.Click += new System.EventHandler(this.bnEditChange_Click);
            // 
            // lvAnimChange
            // 
            this.lvAnimChange.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colDesc});
            this.lvAnimChange.FullRowSelect = true;
            this.lvAnimChange.HideSelection = false;
            this.lvAnimChange.Location = new System.Drawing.Point(4, 4);
            this.lvAnimChange.Name = "lvAnimChange";
            this.lvAnimChange.Size = new System.Drawing.Size(481, 281);
            this.lvAnimChange.TabIndex = 0;
            this.lvAnimChange.UseCompatibleStateImageBehavior = false;
            this.lvAnimChange.View = System.Windows.Forms.View.Details;
            this.lvAnimChange.SelectedIndexChanged += new System.EventHandler(this.lvAnimChange_SelectedIndexChanged);
            this.lvAnimChange.DoubleClick += new System.EventHandler(this.bnEditChange_Click);
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 95;
            // 
            // colDesc
            // 
            this.colDesc.Text = "Description";
            this.colDesc.Width = 366;
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.Color.Transparent;
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.ColorScheme.TabBackground = System.Drawing.Color.Transparent;
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(546, 314);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem2);
            this.tabControl2.Text = "tabControl2";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.bnImport);
            this.tabControlPanel1.Controls.Add(this.bnDelete);
            this.tabControlPanel1.Controls.Add(this.bnRename);
            this.tabControlPanel1.Controls.Add(this.trbSpeed);
            this.tabControlPanel1.Controls.Add(this.bnNewPattern);
            this.tabControlPanel1.Controls.Add(this.bnSaveToLibrary);
            this.tabControlPanel1.Controls.Add(this.tbDuration);
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.tbEffectSpeed);
            this.tabControlPanel1.Controls.Add(this.lbFast);
            this.tabControlPanel1.Controls.Add(this.lbSlow);
            this.tabControlPanel1.Controls.Add(this.label8);
            this.tabControlPanel1.Controls.Add(this.lbEffectSpeed);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.btnStyleEditor);
            this.tabControlPanel1.Controls.Add(this.cbMovement);
            this.tabControlPanel1.Controls.Add(this.label2);
            this.tabControlPanel1.Controls.Add(this.cbPatterns);
            this.tabControlPanel1.Controls.Add(this.cbPosition);
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.tbStartTime);
            this.tabControlPanel1.Controls.Add(this.patternPreview1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(546, 288);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // bnImport
            // 
            this.bnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnImport.Location = new System.Drawing.Point(429, 99);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(85, 21);
            this.bnImport.TabIndex = 42;
            this.bnImport.Text = "Import Library";
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDelete.Location = new System.Drawing.Point(319, 99);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(49, 21);
            this.bnDelete.TabIndex = 41;
            this.bnDelete.Text = "Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // bnRename
            // 
            this.bnRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnRename.Location = new System.Drawing.Point(374, 99);
            this.bnRename.Name = "bnRename";
            this.bnRename.Size = new System.Drawing.Size(49, 21);
            this.bnRename.TabIndex = 40;
            this.bnRename.Text = "Rename";
            this.bnRename.Click += new System.EventHandler(this.bnRename_Click);
            // 
            // trbSpeed
            // 
            this.trbSpeed.BackColor = System.Drawing.Color.Transparent;
            this.trbSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.trbSpeed.LabelVisible = false;
            this.trbSpeed.Location = new System.Drawing.Point(84, 155);
            this.trbSpeed.Maximum = 250;
            this.trbSpeed.Minimum = 10;
            this.trbSpeed.Name = "trbSpeed";
            this.trbSpeed.Size = new System.Drawing.Size(221, 23);
            this.trbSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.trbSpeed.TabIndex = 39;
            this.trbSpeed.Value = 100;
            this.trbSpeed.ValueChanged += new System.EventHandler(this.trackBarSpeed_ValueChanged);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "Pattern";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.bnNew);
            this.tabControlPanel2.Controls.Add(this.bnCreateFromBeats);
            this.tabControlPanel2.Controls.Add(this.bnDeleteChange);
            this.tabControlPanel2.Controls.Add(this.lvAnimChange);
            this.tabControlPanel2.Controls.Add(this.bnEditChange);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(546, 288);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // bnNew
            // 
            this.bnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnNew.Location = new System.Drawing.Point(491, 4);
            this.bnNew.Name = "bnNew";
            this.bnNew.Size = new System.Drawing.Size(49, 21);
            this.bnNew.TabIndex = 35;
            this.bnNew.Text = "New";
            this.bnNew.Click += new System.EventHandler(this.bnNew_Click);
            // 
            // bnCreateFromBeats
            // 
            this.bnCreateFromBeats.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCreateFromBeats.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCreateFromBeats.Enabled = false;
            this.bnCreateFromBeats.Location = new System.Drawing.Point(491, 104);
            this.bnCreateFromBeats.Name = "bnCreateFromBeats";
            this.bnCreateFromBeats.Size = new System.Drawing.Size(49, 34);
            this.superTooltip1.SetSuperTooltip(this.bnCreateFromBeats, new DevComponents.DotNetBar.SuperTooltipInfo("Create at Beats", "", "Creates an Animation change event at existing beat markers.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnCreateFromBeats.TabIndex = 34;
            this.bnCreateFromBeats.Text = "Create at beats";
            this.bnCreateFromBeats.Click += new System.EventHandler(this.bnCreateFromBeats_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "Animation Change Events";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // patternPreview1
            // 
            this.patternPreview1.AutoRepeat = false;
            this.patternPreview1.BackColor = System.Drawing.Color.Black;
            this.patternPreview1.Direction = default(LorvoDex.RGB.AnimationDirection);
            this.patternPreview1.Location = new System.Drawing.Point(9, 226);
            this.patternPreview1.Movement = LorvoDex.RGB.EffectMovement.None;
            this.patternPreview1.Name = "patternPreview1";
            this.patternPreview1.NumberOfPixels = 0;
            this.patternPreview1.Pattern = null;
            this.patternPreview1.Position = LorvoDex.RGB.EffectPosition.Fill;
            this.patternPreview1.ShowOutline = true;
            this.patternPreview1.Size = new System.Drawing.Size(416, 24);
            this.patternPreview1.Speed = 100;
            this.patternPreview1.TabIndex = 36;
            // 
            // AnimationPatternControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AnimationPatternControl";
            this.Size = new System.Drawing.Size(546, 314);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbStartTime;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDuration;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox1;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TrackBar trackBar1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPatterns;
        private DevComponents.DotNetBar.LabelX label5;
        private DevComponents.DotNetBar.LabelX lbEffectSpeed;
        private DevComponents.DotNetBar.LabelX lbSlow;
        private DevComponents.DotNetBar.LabelX lbFast;
        private DevComponents.DotNetBar.Controls.TextBoxX tbEffectSpeed;
        private DevComponents.DotNetBar.ButtonX btnStyleEditor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPosition;
        private DevComponents.DotNetBar.LabelX label7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMovement;
        private DevComponents.DotNetBar.LabelX label8;
        private LorvoDex.RGB.PatternPreview patternPreview1;
        private DevComponents.DotNetBar.ButtonX bnSaveToLibrary;
        private DevComponents.DotNetBar.ButtonX bnDeleteChange;
        private DevComponents.DotNetBar.ButtonX bnEditChange;
        private System.Windows.Forms.ListView lvAnimChange;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDesc;
        private DevComponents.DotNetBar.ButtonX bnNewPattern;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.Slider trbSpeed;
        private DevComponents.DotNetBar.ButtonX bnCreateFromBeats;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonX bnNew;
        private DevComponents.DotNetBar.ButtonX bnImport;
        private DevComponents.DotNetBar.ButtonX bnDelete;
        private DevComponents.DotNetBar.ButtonX bnRename;
    }
}
