namespace ShowPlayer
{
    partial class EventForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbEventType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.cbAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbNetworkType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.nDeviceId = new System.Windows.Forms.NumericUpDown();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.nChannelId = new System.Windows.Forms.NumericUpDown();
            this.nStartBrightness = new System.Windows.Forms.NumericUpDown();
            this.lbStartBrightness = new DevComponents.DotNetBar.LabelX();
            this.lbEndBrightness = new DevComponents.DotNetBar.LabelX();
            this.nEndBrightness = new System.Windows.Forms.NumericUpDown();
            this.lbShowsToPlay = new DevComponents.DotNetBar.LabelX();
            this.nudShowsToPlay = new System.Windows.Forms.NumericUpDown();
            this.nudMinutesPastHour = new System.Windows.Forms.NumericUpDown();
            this.cbEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nFadeDuration = new System.Windows.Forms.NumericUpDown();
            this.lbFadeDuration = new DevComponents.DotNetBar.LabelX();
            this.cbFade = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSync = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRandom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbAudioFiles = new System.Windows.Forms.ListBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gpDisplayMessage = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.gbAudio = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnAdd = new DevComponents.DotNetBar.ButtonX();
            this.bnDelete = new DevComponents.DotNetBar.ButtonX();
            this.gpWindowsCommand = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tbArgs = new System.Windows.Forms.TextBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.gbBrightness = new DevComponents.DotNetBar.Controls.GroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStartBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nEndBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowsToPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutesPastHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeDuration)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.gpDisplayMessage.SuspendLayout();
            this.gbAudio.SuspendLayout();
            this.gpWindowsCommand.SuspendLayout();
            this.gbBrightness.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEventType
            // 
            this.cbEventType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEventType.FormattingEnabled = true;
            this.cbEventType.ItemHeight = 15;
            this.cbEventType.Items.AddRange(new object[] {
            "Application Start",
            "Application Exit",
            "Schedule Active",
            "Schedule Inactive",
            "Pre Show",
            "Post Show",
            "Pre Playlist",
            "Post Playlist"});
            this.cbEventType.Location = new System.Drawing.Point(80, 11);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(148, 21);
            this.cbEventType.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(1, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Type :";
            this.label1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(36, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Action :";
            // 
            // cbAction
            // 
            this.cbAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAction.FormattingEnabled = true;
            this.cbAction.ItemHeight = 15;
            this.cbAction.Items.AddRange(new object[] {
            "Set Channel Brightness",
            "Play Audio",
            "Display Message",
            "Run Windows Command"});
            this.cbAction.Location = new System.Drawing.Point(80, 38);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(148, 21);
            this.cbAction.TabIndex = 4;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
            // 
            // cbNetworkType
            // 
            this.cbNetworkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkType.FormattingEnabled = true;
            this.cbNetworkType.ItemHeight = 15;
            this.cbNetworkType.Location = new System.Drawing.Point(80, 9);
            this.cbNetworkType.Name = "cbNetworkType";
            this.cbNetworkType.Size = new System.Drawing.Size(214, 21);
            this.cbNetworkType.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(3, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "Network";
            // 
            // nDeviceId
            // 
            this.nDeviceId.Location = new System.Drawing.Point(80, 37);
            this.nDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nDeviceId.Name = "nDeviceId";
            this.nDeviceId.Size = new System.Drawing.Size(54, 20);
            this.nDeviceId.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(3, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 15);
            this.label6.TabIndex = 14;
            this.label6.Text = "Device";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(3, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 15;
            this.label7.Text = "Channel";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(80, 65);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(373, 20);
            this.tbComment.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(19, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = "Comment :";
            // 
            // nChannelId
            // 
            this.nChannelId.Location = new System.Drawing.Point(80, 65);
            this.nChannelId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nChannelId.Name = "nChannelId";
            this.nChannelId.Size = new System.Drawing.Size(54, 20);
            this.nChannelId.TabIndex = 18;
            this.nChannelId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nStartBrightness
            // 
            this.nStartBrightness.Location = new System.Drawing.Point(246, 37);
            this.nStartBrightness.Name = "nStartBrightness";
            this.nStartBrightness.Size = new System.Drawing.Size(48, 20);
            this.nStartBrightness.TabIndex = 19;
            // 
            // lbStartBrightness
            // 
            this.lbStartBrightness.AutoSize = true;
            this.lbStartBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStartBrightness.Location = new System.Drawing.Point(161, 39);
            this.lbStartBrightness.Name = "lbStartBrightness";
            this.lbStartBrightness.Size = new System.Drawing.Size(55, 15);
            this.lbStartBrightness.TabIndex = 20;
            this.lbStartBrightness.Text = "Brightness";
            // 
            // lbEndBrightness
            // 
            this.lbEndBrightness.AutoSize = true;
            this.lbEndBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbEndBrightness.Location = new System.Drawing.Point(161, 65);
            this.lbEndBrightness.Name = "lbEndBrightness";
            this.lbEndBrightness.Size = new System.Drawing.Size(77, 15);
            this.lbEndBrightness.TabIndex = 21;
            this.lbEndBrightness.Text = "End Brightness";
            this.lbEndBrightness.Visible = false;
            // 
            // nEndBrightness
            // 
            this.nEndBrightness.Location = new System.Drawing.Point(246, 63);
            this.nEndBrightness.Name = "nEndBrightness";
            this.nEndBrightness.Size = new System.Drawing.Size(48, 20);
            this.nEndBrightness.TabIndex = 22;
            this.nEndBrightness.Visible = false;
            // 
            // lbShowsToPlay
            // 
            this.lbShowsToPlay.AutoSize = true;
            this.lbShowsToPlay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbShowsToPlay.Location = new System.Drawing.Point(318, 41);
            this.lbShowsToPlay.Name = "lbShowsToPlay";
            this.lbShowsToPlay.Size = new System.Drawing.Size(78, 15);
            this.lbShowsToPlay.TabIndex = 21;
            this.lbShowsToPlay.Text = "Number to Play";
            this.lbShowsToPlay.Visible = false;
            // 
            // nudShowsToPlay
            // 
            this.nudShowsToPlay.Location = new System.Drawing.Point(402, 38);
            this.nudShowsToPlay.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudShowsToPlay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudShowsToPlay.Name = "nudShowsToPlay";
            this.nudShowsToPlay.Size = new System.Drawing.Size(51, 20);
            this.nudShowsToPlay.TabIndex = 20;
            this.nudShowsToPlay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudShowsToPlay.Visible = false;
            // 
            // nudMinutesPastHour
            // 
            this.nudMinutesPastHour.Location = new System.Drawing.Point(80, 11);
            this.nudMinutesPastHour.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMinutesPastHour.Name = "nudMinutesPastHour";
            this.nudMinutesPastHour.Size = new System.Drawing.Size(58, 20);
            this.nudMinutesPastHour.TabIndex = 19;
            this.nudMinutesPastHour.Visible = false;
            // 
            // cbEnabled
            // 
            this.cbEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEnabled.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbEnabled.Location = new System.Drawing.Point(13, 297);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(68, 20);
            this.cbEnabled.TabIndex = 19;
            this.cbEnabled.Text = "Enabled";
            // 
            // nFadeDuration
            // 
            this.nFadeDuration.Location = new System.Drawing.Point(387, 63);
            this.nFadeDuration.Name = "nFadeDuration";
            this.nFadeDuration.Size = new System.Drawing.Size(48, 20);
            this.nFadeDuration.TabIndex = 32;
            this.nFadeDuration.Visible = false;
            // 
            // lbFadeDuration
            // 
            this.lbFadeDuration.AutoSize = true;
            this.lbFadeDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFadeDuration.Location = new System.Drawing.Point(307, 66);
            this.lbFadeDuration.Name = "lbFadeDuration";
            this.lbFadeDuration.Size = new System.Drawing.Size(72, 15);
            this.lbFadeDuration.TabIndex = 31;
            this.lbFadeDuration.Text = "Fade Duration";
            this.lbFadeDuration.Visible = false;
            // 
            // cbFade
            // 
            this.cbFade.AutoSize = true;
            this.cbFade.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFade.Location = new System.Drawing.Point(347, 35);
            this.cbFade.Name = "cbFade";
            this.cbFade.Size = new System.Drawing.Size(48, 15);
            this.cbFade.TabIndex = 30;
            this.cbFade.Text = "Fade";
            this.cbFade.CheckedChanged += new System.EventHandler(this.cbFade_CheckedChanged);
            // 
            // cbSync
            // 
            this.cbSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSync.AutoSize = true;
            this.cbSync.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSync.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbSync.Location = new System.Drawing.Point(366, 90);
            this.cbSync.Name = "cbSync";
            this.cbSync.Size = new System.Drawing.Size(118, 20);
            this.cbSync.TabIndex = 30;
            this.cbSync.Text = "Play Syncronously";
            // 
            // cbRandom
            // 
            this.cbRandom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRandom.AutoSize = true;
            this.cbRandom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRandom.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbRandom.Location = new System.Drawing.Point(366, 111);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(69, 20);
            this.cbRandom.TabIndex = 18;
            this.cbRandom.Text = "Random";
            // 
            // lbAudioFiles
            // 
            this.lbAudioFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAudioFiles.FormattingEnabled = true;
            this.lbAudioFiles.Location = new System.Drawing.Point(6, 1);
            this.lbAudioFiles.Name = "lbAudioFiles";
            this.lbAudioFiles.Size = new System.Drawing.Size(351, 121);
            this.lbAudioFiles.TabIndex = 0;
            this.lbAudioFiles.SelectedIndexChanged += new System.EventHandler(this.lbAudioFiles_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.cbEnabled);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.gpDisplayMessage);
            this.panelEx1.Controls.Add(this.gbAudio);
            this.panelEx1.Controls.Add(this.gpWindowsCommand);
            this.panelEx1.Controls.Add(this.gbBrightness);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(503, 329);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Image = global::ShowPlayer.Properties.Resources.cross;
            this.bnCancel.Location = new System.Drawing.Point(422, 289);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(78, 34);
            this.bnCancel.TabIndex = 24;
            this.bnCancel.Text = "Cancel";
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnOk.Image = global::ShowPlayer.Properties.Resources.check_mark;
            this.bnOk.Location = new System.Drawing.Point(338, 289);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(78, 34);
            this.bnOk.TabIndex = 23;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lbShowsToPlay);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.nudShowsToPlay);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.nudMinutesPastHour);
            this.groupPanel1.Controls.Add(this.tbComment);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.cbEventType);
            this.groupPanel1.Controls.Add(this.cbAction);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(7, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(493, 116);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Event";
            // 
            // gpDisplayMessage
            // 
            this.gpDisplayMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpDisplayMessage.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpDisplayMessage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpDisplayMessage.Controls.Add(this.labelX2);
            this.gpDisplayMessage.Controls.Add(this.labelX1);
            this.gpDisplayMessage.Controls.Add(this.tbMessage);
            this.gpDisplayMessage.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpDisplayMessage.Location = new System.Drawing.Point(7, 124);
            this.gpDisplayMessage.Name = "gpDisplayMessage";
            this.gpDisplayMessage.Size = new System.Drawing.Size(493, 153);
            this.gpDisplayMessage.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpDisplayMessage.Style.BackColorGradientAngle = 90;
            this.gpDisplayMessage.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpDisplayMessage.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDisplayMessage.Style.BorderBottomWidth = 1;
            this.gpDisplayMessage.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpDisplayMessage.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDisplayMessage.Style.BorderLeftWidth = 1;
            this.gpDisplayMessage.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDisplayMessage.Style.BorderRightWidth = 1;
            this.gpDisplayMessage.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDisplayMessage.Style.BorderTopWidth = 1;
            this.gpDisplayMessage.Style.CornerDiameter = 4;
            this.gpDisplayMessage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpDisplayMessage.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpDisplayMessage.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpDisplayMessage.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpDisplayMessage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpDisplayMessage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpDisplayMessage.TabIndex = 29;
            this.gpDisplayMessage.Text = "DisplayMessage";
            this.gpDisplayMessage.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(3, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(536, 47);
            this.labelX2.TabIndex = 24;
            this.labelX2.Text = "Displays a text message on a screen, projector or Pixel Item (as configured in the  Messages Tab).";
            this.labelX2.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(18, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(53, 15);
            this.labelX1.TabIndex = 23;
            this.labelX1.Text = "Message :";
            // 
            // tbMessage
            // 
            this.tbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMessage.Location = new System.Drawing.Point(80, 65);
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(401, 20);
            this.tbMessage.TabIndex = 22;
            // 
            // gbAudio
            // 
            this.gbAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAudio.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbAudio.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbAudio.Controls.Add(this.cbSync);
            this.gbAudio.Controls.Add(this.lbAudioFiles);
            this.gbAudio.Controls.Add(this.cbRandom);
            this.gbAudio.Controls.Add(this.bnAdd);
            this.gbAudio.Controls.Add(this.bnDelete);
            this.gbAudio.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbAudio.Location = new System.Drawing.Point(7, 124);
            this.gbAudio.Name = "gbAudio";
            this.gbAudio.Size = new System.Drawing.Size(493, 159);
            this.gbAudio.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbAudio.Style.BackColorGradientAngle = 90;
            this.gbAudio.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbAudio.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudio.Style.BorderBottomWidth = 1;
            this.gbAudio.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbAudio.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudio.Style.BorderLeftWidth = 1;
            this.gbAudio.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudio.Style.BorderRightWidth = 1;
            this.gbAudio.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudio.Style.BorderTopWidth = 1;
            this.gbAudio.Style.CornerDiameter = 4;
            this.gbAudio.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbAudio.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbAudio.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbAudio.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbAudio.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbAudio.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbAudio.TabIndex = 28;
            this.gbAudio.Text = "Play Audio Files";
            this.gbAudio.Visible = false;
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnAdd.Image = global::ShowPlayer.Properties.Resources.add;
            this.bnAdd.Location = new System.Drawing.Point(363, 4);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(82, 39);
            this.bnAdd.TabIndex = 28;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnDelete.Enabled = false;
            this.bnDelete.Image = global::ShowPlayer.Properties.Resources.delete;
            this.bnDelete.Location = new System.Drawing.Point(363, 45);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(82, 39);
            this.bnDelete.TabIndex = 29;
            this.bnDelete.Text = "Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // gpWindowsCommand
            // 
            this.gpWindowsCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpWindowsCommand.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpWindowsCommand.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpWindowsCommand.Controls.Add(this.tbArgs);
            this.gpWindowsCommand.Controls.Add(this.labelX5);
            this.gpWindowsCommand.Controls.Add(this.labelX4);
            this.gpWindowsCommand.Controls.Add(this.tbCommand);
            this.gpWindowsCommand.Controls.Add(this.labelX3);
            this.gpWindowsCommand.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpWindowsCommand.Location = new System.Drawing.Point(8, 124);
            this.gpWindowsCommand.Name = "gpWindowsCommand";
            this.gpWindowsCommand.Size = new System.Drawing.Size(492, 153);
            this.gpWindowsCommand.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpWindowsCommand.Style.BackColorGradientAngle = 90;
            this.gpWindowsCommand.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpWindowsCommand.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpWindowsCommand.Style.BorderBottomWidth = 1;
            this.gpWindowsCommand.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpWindowsCommand.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpWindowsCommand.Style.BorderLeftWidth = 1;
            this.gpWindowsCommand.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpWindowsCommand.Style.BorderRightWidth = 1;
            this.gpWindowsCommand.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpWindowsCommand.Style.BorderTopWidth = 1;
            this.gpWindowsCommand.Style.CornerDiameter = 4;
            this.gpWindowsCommand.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpWindowsCommand.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpWindowsCommand.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpWindowsCommand.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpWindowsCommand.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpWindowsCommand.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpWindowsCommand.TabIndex = 30;
            this.gpWindowsCommand.Text = "Start Windows Application";
            this.gpWindowsCommand.Visible = false;
            // 
            // tbArgs
            // 
            this.tbArgs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArgs.Location = new System.Drawing.Point(118, 98);
            this.tbArgs.Name = "tbArgs";
            this.tbArgs.Size = new System.Drawing.Size(362, 20);
            this.tbArgs.TabIndex = 26;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(50, 100);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(62, 15);
            this.labelX5.TabIndex = 25;
            this.labelX5.Text = "Arguments :";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(18, 67);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(94, 15);
            this.labelX4.TabIndex = 23;
            this.labelX4.Text = "Application (.exe) :";
            // 
            // tbCommand
            // 
            this.tbCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCommand.Location = new System.Drawing.Point(118, 65);
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(362, 20);
            this.tbCommand.TabIndex = 22;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(3, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(536, 47);
            this.labelX3.TabIndex = 24;
            this.labelX3.Text = "Starts an external windows application.";
            this.labelX3.WordWrap = true;
            // 
            // gbBrightness
            // 
            this.gbBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBrightness.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbBrightness.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbBrightness.Controls.Add(this.nFadeDuration);
            this.gbBrightness.Controls.Add(this.label4);
            this.gbBrightness.Controls.Add(this.lbFadeDuration);
            this.gbBrightness.Controls.Add(this.nChannelId);
            this.gbBrightness.Controls.Add(this.cbFade);
            this.gbBrightness.Controls.Add(this.nStartBrightness);
            this.gbBrightness.Controls.Add(this.label7);
            this.gbBrightness.Controls.Add(this.cbNetworkType);
            this.gbBrightness.Controls.Add(this.lbStartBrightness);
            this.gbBrightness.Controls.Add(this.nEndBrightness);
            this.gbBrightness.Controls.Add(this.label6);
            this.gbBrightness.Controls.Add(this.nDeviceId);
            this.gbBrightness.Controls.Add(this.lbEndBrightness);
            this.gbBrightness.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbBrightness.Location = new System.Drawing.Point(8, 124);
            this.gbBrightness.Name = "gbBrightness";
            this.gbBrightness.Size = new System.Drawing.Size(492, 118);
            this.gbBrightness.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbBrightness.Style.BackColorGradientAngle = 90;
            this.gbBrightness.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbBrightness.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderBottomWidth = 1;
            this.gbBrightness.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbBrightness.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderLeftWidth = 1;
            this.gbBrightness.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderRightWidth = 1;
            this.gbBrightness.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderTopWidth = 1;
            this.gbBrightness.Style.CornerDiameter = 4;
            this.gbBrightness.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbBrightness.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbBrightness.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbBrightness.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbBrightness.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBrightness.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBrightness.TabIndex = 22;
            this.gbBrightness.Text = "Channel Brightness";
            this.gbBrightness.Visible = false;
            // 
            // EventForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(503, 329);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event";
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStartBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nEndBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowsToPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutesPastHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeDuration)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.gpDisplayMessage.ResumeLayout(false);
            this.gpDisplayMessage.PerformLayout();
            this.gbAudio.ResumeLayout(false);
            this.gbAudio.PerformLayout();
            this.gpWindowsCommand.ResumeLayout(false);
            this.gpWindowsCommand.PerformLayout();
            this.gbBrightness.ResumeLayout(false);
            this.gbBrightness.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbEventType;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAction;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetworkType;
        private DevComponents.DotNetBar.LabelX label4;
        private System.Windows.Forms.NumericUpDown nDeviceId;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.LabelX label7;
        private System.Windows.Forms.TextBox tbComment;
        private DevComponents.DotNetBar.LabelX label8;
        private System.Windows.Forms.NumericUpDown nChannelId;
        private System.Windows.Forms.NumericUpDown nStartBrightness;
        private DevComponents.DotNetBar.LabelX lbStartBrightness;
        private DevComponents.DotNetBar.LabelX lbEndBrightness;
        private System.Windows.Forms.NumericUpDown nEndBrightness;
        private DevComponents.DotNetBar.ButtonX bnOk;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRandom;
        private DevComponents.DotNetBar.ButtonX bnDelete;
        private DevComponents.DotNetBar.ButtonX bnAdd;
        private System.Windows.Forms.ListBox lbAudioFiles;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFade;
        private System.Windows.Forms.NumericUpDown nFadeDuration;
        private DevComponents.DotNetBar.LabelX lbFadeDuration;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSync;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbEnabled;
        private System.Windows.Forms.NumericUpDown nudMinutesPastHour;
        private DevComponents.DotNetBar.LabelX lbShowsToPlay;
        private System.Windows.Forms.NumericUpDown nudShowsToPlay;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbAudio;
        private DevComponents.DotNetBar.Controls.GroupPanel gbBrightness;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel gpDisplayMessage;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.TextBox tbMessage;
        private DevComponents.DotNetBar.Controls.GroupPanel gpWindowsCommand;
        private System.Windows.Forms.TextBox tbArgs;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.TextBox tbCommand;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
