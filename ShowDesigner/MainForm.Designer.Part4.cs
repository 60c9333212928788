namespace LorvoDex.Designer
{
    public partial class MainForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.superTooltip1.SetSuperTooltip(this.rbnSparkle, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Sparkle Event", "", resources.GetString("rbnSparkle.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnSparkle.Text = "Sparkle";
            this.rbnSparkle.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbnSelectionMode,
            this.rbnInsertMode,
            this.rbnEraseMode});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(320, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(139, 101);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 0;
            this.ribbonBar2.Text = "Mode";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbnSelectionMode
            // 
            this.rbnSelectionMode.Image = ((System.Drawing.Image)(resources.GetObject("rbnSelectionMode.Image")));
            this.rbnSelectionMode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnSelectionMode.Name = "rbnSelectionMode";
            this.rbnSelectionMode.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnSelectionMode, new DevComponents.DotNetBar.SuperTooltipInfo("Select Mode", "", "Enables selection mode. This is the Defauult / Normal operating mode. In this m" +
                        "ode items or sections of the grid can be seleced.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnSelectionMode.Text = "Select";
            this.rbnSelectionMode.Click += new System.EventHandler(this.tsbEditMode_Click);
            // 
            // rbnInsertMode
            // 
            this.rbnInsertMode.Image = ((System.Drawing.Image)(resources.GetObject("rbnInsertMode.Image")));
            this.rbnInsertMode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnInsertMode.Name = "rbnInsertMode";
            this.rbnInsertMode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rcbUseRightClick});
            this.rbnInsertMode.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnInsertMode, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Mode", "", resources.GetString("rbnInsertMode.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnInsertMode.Text = "Insert";
            this.rbnInsertMode.Click += new System.EventHandler(this.tsbEditMode_Click);
            // 
            // rcbUseRightClick
            // 
            this.rcbUseRightClick.Name = "rcbUseRightClick";
            this.superTooltip1.SetSuperTooltip(this.rcbUseRightClick, new DevComponents.DotNetBar.SuperTooltipInfo("Use Right Click", "", "In Insert Mode the right mouse button is used to insert an event rather than the " +
                        "left mouse button.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rcbUseRightClick.Text = "Use Right Click";
            this.rcbUseRightClick.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rcbUseRightClick_CheckedChanged);
            // 
            // rbnEraseMode
            // 
            this.rbnEraseMode.Image = ((System.Drawing.Image)(resources.GetObject("rbnEraseMode.Image")));
            this.rbnEraseMode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnEraseMode.Name = "rbnEraseMode";
            this.rbnEraseMode.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnEraseMode, new DevComponents.DotNetBar.SuperTooltipInfo("Erase Mode", "", "In this mode any event at the position in the grid where the mouse is clicked wi" +
                        "ll be erased.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnEraseMode.Text = "Erase";
            this.rbnEraseMode.Click += new System.EventHandler(this.tsbEditMode_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbnPlay,
            this.rbnPlayTopScreen,
            this.rbnPlayBottomScreen,
            this.rbnPause,
            this.rbnStop,
            this.itemContainer7});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(317, 101);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Player Control";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbnPlay
            // 
            this.rbnPlay.Image = ((System.Drawing.Image)(resources.GetObject("rbnPlay.Image")));
            this.rbnPlay.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnPlay.Name = "rbnPlay";
            this.rbnPlay.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.rbnPlay.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnPlay, new DevComponents.DotNetBar.SuperTooltipInfo("Play Show (Ctrl+P)", "", "Starts playing the show from beginning.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPlay.Text = "Play";
            this.rbnPlay.Click += new System.EventHandler(this.playButton_Click);
            // 
            // rbnPlayTopScreen
            // 
            this.rbnPlayTopScreen.Image = ((System.Drawing.Image)(resources.GetObject("rbnPlayTopScreen.Image")));
            this.rbnPlayTopScreen.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnPlayTopScreen.Name = "rbnPlayTopScreen";
            this.rbnPlayTopScreen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            this.rbnPlayTopScreen.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnPlayTopScreen, new DevComponents.DotNetBar.SuperTooltipInfo("Play Top Screen", "", "Plays the section of the show that is currently displayed on the top screen.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPlayTopScreen.Text = "Play Top Screen";
            this.rbnPlayTopScreen.Click += new System.EventHandler(this.playScreenButton_Click);
            // 
            // rbnPlayBottomScreen
            // 
            this.rbnPlayBottomScreen.Image = ((System.Drawing.Image)(resources.GetObject("rbnPlayBottomScreen.Image")));
            this.rbnPlayBottomScreen.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnPlayBottomScreen.Name = "rbnPlayBottomScreen";
            this.rbnPlayBottomScreen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F6);
            this.rbnPlayBottomScreen.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnPlayBottomScreen, new DevComponents.DotNetBar.SuperTooltipInfo("Play Bottom Screen", "", "Plays the section of the show that is currently displayed on the bottom screen.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPlayBottomScreen.Text = "Play Bottom Screen";
            this.rbnPlayBottomScreen.Click += new System.EventHandler(this.bnPlayBottomScreen_Click);
            // 
            // rbnPause
            // 
            this.rbnPause.Image = global::LorvoDex.Designer.Properties.Resources.pause_32;
            this.rbnPause.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnPause.Name = "rbnPause";
            this.rbnPause.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.rbnPause.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnPause, new DevComponents.DotNetBar.SuperTooltipInfo("Pause", "", "Pauses Playback of the currently playing show.\r\nPress Pause or Play to resume playing.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPause.Text = "Pause";
            this.rbnPause.Click += new System.EventHandler(this.rbnPause_Click);
            // 
            // rbnStop
            // 
            this.rbnStop.Image = ((System.Drawing.Image)(resources.GetObject("rbnStop.Image")));
            this.rbnStop.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnStop.Name = "rbnStop";
            this.rbnStop.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.rbnStop.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnStop, new DevComponents.DotNetBar.SuperTooltipInfo("Stop (Ctrl+O)", "", "Stops the currently playing show.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnStop.Text = "Stop";
            this.rbnStop.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbnPlayFrom,
            this.rbnPlayTo});
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbnPlayFrom
            // 
            this.rbnPlayFrom.Name = "rbnPlayFrom";
            this.superTooltip1.SetSuperTooltip(this.rbnPlayFrom, new DevComponents.DotNetBar.SuperTooltipInfo("Play From Screen", "", "Starts playing the show from the current location on the screen.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPlayFrom.Text = "Play From";
            this.rbnPlayFrom.Click += new System.EventHandler(this.playFromScreenToolStripMenuItem_Click);
            // 
            // rbnPlayTo
            // 
            this.rbnPlayTo.Name = "rbnPlayTo";
            this.superTooltip1.SetSuperTooltip(this.rbnPlayTo, new DevComponents.DotNetBar.SuperTooltipInfo("Play To Screen", "", "Plays the show from the beging to the the current location on the screen.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnPlayTo.Text = "Play To";
            this.rbnPlayTo.Click += new System.EventHandler(this.playToScreenToolStripMenuItem_Click);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Home";
            // 
            // rtiEdit
            // 
            this.rtiEdit.Name = "rtiEdit";
            this.rtiEdit.Panel = this.ribbonPanel2;
            this.rtiEdit.Text = "&Edit";
            // 
            // rtPixelEffectsTab
            // 
            this.rtPixelEffectsTab.Checked = true;
            this.rtPixelEffectsTab.Name = "rtPixelEffectsTab";
            this.rtPixelEffectsTab.Panel = this.ribbonPanel5;
            this.rtPixelEffectsTab.Text = "Effects";
            // 
            // ribbonTabItem4
            // 
            this.ribbonTabItem4.Name = "ribbonTabItem4";
            this.ribbonTabItem4.Panel = this.ribbonPanel4;
            this.ribbonTabItem4.Text = "&Layout";
            // 
            // rtiDevelopment
            // 
            this.rtiDevelopment.Name = "rtiDevelopment";
            this.rtiDevelopment.Panel = this.ribbonPanel6;
            this.rtiDevelopment.Text = "Development";
            this.rtiDevelopment.Visible = false;
            // 
            // applicationButton1
            // 
            this.applicationButton1.AutoExpandOnClick = true;
            this.applicationButton1.BackstageTab = this.superTabControl1;
            this.applicationButton1.CanCustomize = false;
            this.applicationButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.applicationButton1.Icon = global::LorvoDex.Designer.Properties.Resources.videoeffects_24;
            this.applicationButton1.ImagePaddingHorizontal = 2;
            this.applicationButton1.ImagePaddingVertical = 2;
            this.applicationButton1.Name = "applicationButton1";
            this.applicationButton1.ShowSubItems = false;
            this.applicationButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.applicationButton1.Text = "&File";
            // 
            // superTabControl1
            // 
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel13);
            this.superTabControl1.Controls.Add(this.superTabControlPanel12);
            this.superTabControl1.Controls.Add(this.superTabControlPanel10);
            this.superTabControl1.Controls.Add(this.superTabControlPanel9);
            this.superTabControl1.Controls.Add(this.superTabControlPanel8);
            this.superTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.ItemPadding.Left = 6;
            this.superTabControl1.ItemPadding.Right = 4;
            this.superTabControl1.ItemPadding.Top = 4;
            this.superTabControl1.Location = new System.Drawing.Point(6, 131);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = false;
            this.superTabControl1.SelectedTabIndex = 10;
            this.superTabControl1.Size = new System.Drawing.Size(1588, 610);
            this.superTabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabControl1.TabHorizontalSpacing = 16;
            this.superTabControl1.TabIndex = 6;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem26,
            this.buttonItem6,
            this.superTabItem8,
            this.superTabItem3,
            this.bnImport,
            this.bnSave,
            this.bnSaveAs,
            this.stiExport,
            this.bnClose,
            this.bnProperties,
            this.bnConfigEditor,
            this.bnVisualisationFile,
            this.superTabItem10,
            this.superTabItem11,
            this.buttonItem16});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTabControl1.TabVerticalSpacing = 8;
            // 
            // superTabControlPanel13
            // 
            this.superTabControlPanel13.Controls.Add(this.panelEx8);
            this.superTabControlPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel13.Location = new System.Drawing.Point(236, 0);
            this.superTabControlPanel13.Name = "superTabControlPanel13";
            this.superTabControlPanel13.Size = new System.Drawing.Size(1352, 610);
            this.superTabControlPanel13.TabIndex = 1;
            this.superTabControlPanel13.TabItem = this.superTabItem10;
            // 
            // panelEx8
            // 
            this.panelEx8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx8.Controls.Add(this.cbHighPerformanceMode);
            this.panelEx8.Controls.Add(this.labelX16);
            this.panelEx8.Controls.Add(this.labelX15);
            this.panelEx8.Controls.Add(this.labelX14);
            this.panelEx8.Controls.Add(this.labelX4);
            this.panelEx8.Controls.Add(this.bnSaveSettings);
            this.panelEx8.Controls.Add(this.nudMaxRows);
            this.panelEx8.Controls.Add(this.nBotGridRowHeight);
            this.panelEx8.Controls.Add(this.nTopGridRowHeight);
            this.panelEx8.Controls.Add(this.labelX13);
            this.panelEx8.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx8.Size = new System.Drawing.Size(1352, 610);
            this.panelEx8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx8.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx8.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right;
            this.panelEx8.Style.GradientAngle = 90;
            this.panelEx8.TabIndex = 4;
            this.panelEx8.Text = "panelEx8";
            // 
            // cbHighPerformanceMode
            // 
            this.cbHighPerformanceMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbHighPerformanceMode.Location = new System.Drawing.Point(33, 145);
            this.cbHighPerformanceMode.Name = "cbHighPerformanceMode";
            this.cbHighPerformanceMode.Size = new System.Drawing.Size(305, 23);
            this.cbHighPerformanceMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbHighPerformanceMode.TabIndex = 19;
            this.cbHighPerformanceMode.Text = "Best Performance Mode (Higher CPU Usage)";
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(215, 52);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(108, 15);
            this.labelX16.TabIndex = 18;
            this.labelX16.Text = "0 = default row height";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(31, 101);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(111, 15);
            this.labelX15.TabIndex = 17;
            this.labelX15.Text = "Max Displayed Rows :";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(16, 77);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(127, 15);
            this.labelX14.TabIndex = 16;
            this.labelX14.Text = "Bottom Grid Row Height :";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(31, 52);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(111, 15);
            this.labelX4.TabIndex = 15;
            this.labelX4.Text = "Top Grid Row Height :";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // bnSaveSettings
            // 
            this.bnSaveSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSaveSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnSaveSettings.Location = new System.Drawing.Point(109, 221);
            this.bnSaveSettings.Name = "bnSaveSettings";
            this.bnSaveSettings.Size = new System.Drawing.Size(91, 23);
            this.bnSaveSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnSaveSettings.TabIndex = 14;
            this.bnSaveSettings.Text = "Save Settings";
            this.bnSaveSettings.Click += new System.EventHandler(this.bnSaveSettings_Click);
            // 
            // nudMaxRows
            // 
            this.nudMaxRows.Location = new System.Drawing.Point(150, 101);
            this.nudMaxRows.Margin = new System.Windows.Forms.Padding(2);
            this.nudMaxRows.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudMaxRows.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMaxRows.Name = "nudMaxRows";
            this.nudMaxRows.Size = new System.Drawing.Size(50, 20);
            this.nudMaxRows.TabIndex = 13;
            this.nudMaxRows.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nBotGridRowHeight
            // 
            this.nBotGridRowHeight.Location = new System.Drawing.Point(150, 76);
            this.nBotGridRowHeight.Margin = new System.Windows.Forms.Padding(2);
            this.nBotGridRowHeight.Name = "nBotGridRowHeight";
            this.nBotGridRowHeight.Size = new System.Drawing.Size(50, 20);
            this.nBotGridRowHeight.TabIndex = 11;
            // 
            // nTopGridRowHeight
            // 
            this.nTopGridRowHeight.Location = new System.Drawing.Point(150, 51);
            this.nTopGridRowHeight.Margin = new System.Windows.Forms.Padding(2);
            this.nTopGridRowHeight.Name = "nTopGridRowHeight";
            this.nTopGridRowHeight.Size = new System.Drawing.Size(50, 20);
            this.nTopGridRowHeight.TabIndex = 10;
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX13.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX13.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX13.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX13.ForeColor = System.Drawing.Color.DimGray;
            this.labelX13.Location = new System.Drawing.Point(12, 12);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(1328, 23);
            this.labelX13.TabIndex = 0;
            this.labelX13.Text = "Settings";
            // 
            // superTabItem10
            // 
            this.superTabItem10.AttachedControl = this.superTabControlPanel13;
            this.superTabItem10.GlobalItem = false;
            this.superTabItem10.Name = "superTabItem10";
            this.superTabItem10.Text = "Settings";
            // 
            // superTabControlPanel12
            // 
            this.superTabControlPanel12.AutoScroll = true;
            this.superTabControlPanel12.Controls.Add(this.itemPanel3);
            this.superTabControlPanel12.Controls.Add(this.itemPanel12);
            this.superTabControlPanel12.Controls.Add(this.itemPanel4);
            this.superTabControlPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel12.Location = new System.Drawing.Point(236, 0);
            this.superTabControlPanel12.Name = "superTabControlPanel12";
            this.superTabControlPanel12.Size = new System.Drawing.Size(1352, 610);
            this.superTabControlPanel12.TabIndex = 0;
            this.superTabControlPanel12.TabItem = this.superTabItem11;
            // 
            // itemPanel3
            // 
            this.itemPanel3.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel3.ContainerControlProcessDialogKey = true;
            this.itemPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel3.DragDropSupport = true;
            this.itemPanel3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.labelItem11,
            this.lblVersion,
            this.labelItem10,
            this.labelItem3,
            this.lbLicenceType,
            this.lbLicencedTo,
            this.lbLicenceExpiry,
            this.buttonItem81,
            this.buttonItem80});
            this.itemPanel3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel3.Location = new System.Drawing.Point(721, 0);
            this.itemPanel3.Name = "itemPanel3";
            this.itemPanel3.ReserveLeftSpace = false;
            this.itemPanel3.Size = new System.Drawing.Size(333, 610);
            this.itemPanel3.TabIndex = 4;
            // 
            // labelItem9
            // 
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem9.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Text = "Software Version";
            // 
            // labelItem11
            // 
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.Text = "Lorvodex Show Designer";
            // 
            // lblVersion
            // 
            this.lblVersion.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.lblVersion.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem13});
            this.lblVersion.Text = "Version 3.0.0.0";
            // 
            // labelItem13
            // 
            this.labelItem13.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.labelItem13.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.Text = "Expiry:";
            // 
            // labelItem10
            // 
            this.labelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelItem10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14});
            this.labelItem10.Text = "(c) 2019 Example Vendor Inc";
            // 
            // labelItem14
            // 
            this.labelItem14.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.labelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.Text = "Expiry:";
            // 
            // labelItem3
            // 
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem3.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem3.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingTop = 20;
            this.labelItem3.Text = "Licence ";
            // 
            // lbLicenceType
            // 
            this.lbLicenceType.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)));
            this.lbLicenceType.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbLicenceType.Name = "lbLicenceType";
            this.lbLicenceType.Text = "Licence Type:";
            // 
            // lbLicencedTo
            // 
            this.lbLicencedTo.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)));
            this.lbLicencedTo.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbLicencedTo.Name = "lbLicencedTo";
            this.lbLicencedTo.Text = "Licenced To:";
            // 
            // lbLicenceExpiry
            // 
            this.lbLicenceExpiry.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.lbLicenceExpiry.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbLicenceExpiry.Name = "lbLicenceExpiry";
            this.lbLicenceExpiry.Text = "Expiry:";
            // 
            // buttonItem81
            // 
            this.buttonItem81.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem81.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem81.Image")));
            this.buttonItem81.Name = "buttonItem81";
            this.buttonItem81.Stretch = true;
            this.buttonItem81.Text = "Install or Uninstall Licence";
            this.buttonItem81.Click += new System.EventHandler(this.LicenceToolStripMenuItem_Click);
            // 
            // buttonItem80
            // 
            this.buttonItem80.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem80.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem80.Image")));
            this.buttonItem80.Name = "buttonItem80";
            this.buttonItem80.Stretch = true;
            this.buttonItem80.Text = "Purchase Licence";
            this.buttonItem80.Click += new System.EventHandler(this.purchaseUpgradeLicenceToolStripMenuItem_Click);
            // 
            // itemPanel12
            // 
            this.itemPanel12.AutoScroll = true;
            this.itemPanel12.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel12.ContainerControlProcessDialogKey = true;
            this.itemPanel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel12.DragDropSupport = true;
            this.itemPanel12.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem12,
            this.buttonItem79,
            this.buttonItem59,
            this.buttonItem54,
            this.buttonItem77,
            this.buttonItem13,
            this.buttonItem78,
            this.buttonItem68,
            this.buttonItem75,
            this.buttonItem51,
            this.buttonItem93});
            this.itemPanel12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel12.Location = new System.Drawing.Point(388, 0);
            this.itemPanel12.Name = "itemPanel12";
            this.itemPanel12.ReserveLeftSpace = false;
            this.itemPanel12.Size = new System.Drawing.Size(333, 610);
            this.itemPanel12.TabIndex = 3;
            // 
            // labelItem12
            // 
            this.labelItem12.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem12.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem12.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem12.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.Text = "Controller Manuals";
            // 
            // buttonItem79
            // 
            this.buttonItem79.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem79.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem79.Image")));
            this.buttonItem79.Name = "buttonItem79";
            this.buttonItem79.Stretch = true;
            this.buttonItem79.Tag = "Show Selector User Manual V1.1.pdf";
            this.buttonItem79.Text = "Show Selector Manual<br/>\r\n<font color=\"Gray\">Lorvodex Interactive Show Selecti" +
                "on Unit</font>";
            this.buttonItem79.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem59
            // 
            this.buttonItem59.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem59.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem59.Image")));
            this.buttonItem59.Name = "buttonItem59";
            this.buttonItem59.Stretch = true;
            this.buttonItem59.Tag = "DC03A User Manual V1.2.pdf";
            this.buttonItem59.Text = "DC03A Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex 3 Channel low voltag" +
                "e DC light controller</font>";
            this.buttonItem59.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem54
            // 
            this.buttonItem54.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem54.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem54.Image")));
            this.buttonItem54.Name = "buttonItem54";
            this.buttonItem54.Stretch = true;
            this.buttonItem54.Tag = "DC08B User Manual.pdf";
            this.buttonItem54.Text = "DC08B Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex 8 Channel low volta" +
                "ge DC light controller</font>";
            this.buttonItem54.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem77
            // 
            this.buttonItem77.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem77.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem77.Image")));
            this.buttonItem77.Name = "buttonItem77";
            this.buttonItem77.Stretch = true;
            this.buttonItem77.Tag = "DC08A User Manual V5.2.pdf";
            this.buttonItem77.Text = "DC08A Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex 8 Channel low volta" +
                "ge DC light controller</font>";
            this.buttonItem77.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem13
            // 
            this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem13.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem13.Image")));
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Stretch = true;
            this.buttonItem13.Tag = "DC24C User Manual V1.1.pdf";
            this.buttonItem13.Text = "DC24C Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex 24 Channel low volt" +
                "age DC light controller</font>";
            this.buttonItem13.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem78
            // 
            this.buttonItem78.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem78.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem78.Image")));
            this.buttonItem78.Name = "buttonItem78";
            this.buttonItem78.Stretch = true;
            this.buttonItem78.Tag = "SD4-012 User Manual (Single Output) v1.1.pdf";
            this.buttonItem78.Text = "SD4-012 Single Output Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex SD " +
                "Card Pixel controller</font>";
            this.buttonItem78.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem68
            // 
            this.buttonItem68.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem68.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem68.Image")));
            this.buttonItem68.Name = "buttonItem68";
            this.buttonItem68.Stretch = true;
            this.buttonItem68.Tag = "SD4-012 User Manual (4 Output 8806) v1.2.pdf";
            this.buttonItem68.Text = "SD4-012-  4 Output  Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex SD " +
                "Card Pixel controller</font>";
            this.buttonItem68.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem75
            // 
            this.buttonItem75.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem75.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem75.Image")));
            this.buttonItem75.Name = "buttonItem75";
            this.buttonItem75.Stretch = true;
            this.buttonItem75.Tag = "ETH-08 Pixel Controller User Manual V1.4.pdf";
            this.buttonItem75.Text = "ETH08  Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex Ethernet Pixel Con" +
                "troller</font>";
            this.buttonItem75.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem51
            // 
            this.buttonItem51.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem51.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem51.Image")));
            this.buttonItem51.Name = "buttonItem51";
            this.buttonItem51.Stretch = true;
            this.buttonItem51.Tag = "AC08 User Manual V1.1.pdf";
            this.buttonItem51.Text = "AC08 Controller Manual<br/>\r\n<font color=\"Gray\">Lorvodex 8 Channel 240V ligt " +
                "controller</font>";
            this.buttonItem51.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem93
            // 
            this.buttonItem93.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem93.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem93.Image")));
            this.buttonItem93.Name = "buttonItem93";
            this.buttonItem93.Stretch = true;
            this.buttonItem93.Tag = "SP10B User Manual V1.0.pdf";
            this.buttonItem93.Text = "SP10B Show Player Manual<br/>\r\n<font color=\"Gray\">Lorvodex Show Player with S" +
                "D Card and Audio</font>";
            this.buttonItem93.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // itemPanel4
            // 
            this.itemPanel4.AutoScroll = true;
            this.itemPanel4.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.itemPanel4.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel4.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.itemPanel4.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel4.ContainerControlProcessDialogKey = true;
            this.itemPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel4.DragDropSupport = true;
            this.itemPanel4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.buttonItem50,
            this.buttonItem91,
            this.labelItem5,
            this.buttonItem86,
            this.buttonItem82,
            this.labelItem6,
            this.buttonItem83,
            this.buttonItem84,
            this.rbnVisitForum,
            this.rbnTutorialVideos});
            this.itemPanel4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel4.Location = new System.Drawing.Point(0, 0);
            this.itemPanel4.Name = "itemPanel4";
            this.itemPanel4.ReserveLeftSpace = false;
            this.itemPanel4.Size = new System.Drawing.Size(388, 610);
            this.itemPanel4.TabIndex = 0;
            this.itemPanel4.Text = "itemPanel4";
            // 
            // labelItem1
            // 
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem90});
            this.labelItem1.Text = "User Manuals";
            // 
            // buttonItem90
            // 
            this.buttonItem90.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem90.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem90.Image")));
            this.buttonItem90.Name = "buttonItem90";
            this.buttonItem90.Stretch = true;
            this.buttonItem90.Tag = "Show Designer User Manual V3.1.2.pdf";
            this.buttonItem90.Text = "User Guide<br/>\r\n<font color=\"Gray\">Overview of Show Designer</font>";
            // 
            // buttonItem50
            // 
            this.buttonItem50.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem50.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem50.Image")));
            this.buttonItem50.Name = "buttonItem50";
            this.buttonItem50.Stretch = true;
            this.buttonItem50.Tag = "Show Designer User Manual V3.2.pdf";
            this.buttonItem50.Text = "User Guide<br/>\r\n<font color=\"Gray\">Overview of Show Designer</font>";
            this.buttonItem50.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // buttonItem91
            // 
            this.buttonItem91.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem91.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem91.Image")));
            this.buttonItem91.Name = "buttonItem91";
            this.buttonItem91.Stretch = true;
            this.buttonItem91.Tag = "Device Sequence Manager Manual V1.0.pdf";
            this.buttonItem91.Text = "Device Sequence Manager Manual<br/>\r\n<font color=\"Gray\">Tool for creating stand " +
                "alone sequences for controllers</font>";
            this.buttonItem91.Click += new System.EventHandler(this.manuals_MenuItem_Click);
            // 
            // labelItem5
            // 
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem5.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "Contact";
            // 
            // buttonItem86
            // 
            this.buttonItem86.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem86.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem86.Image")));
            this.buttonItem86.Name = "buttonItem86";
            this.buttonItem86.Stretch = true;
            this.buttonItem86.Text = "Contact information";
            this.buttonItem86.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // buttonItem82
            // 
            this.buttonItem82.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem82.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem82.Image")));
            this.buttonItem82.Name = "buttonItem82";
            this.buttonItem82.Stretch = true;
            this.buttonItem82.Text = "Show Builder Introduction<br/>\r\n<font color=\"Gray\">Overview of our Show Builder" +
                " online service.</font>";
            this.buttonItem82.Click += new System.EventHandler(this.showBuilderIntroductionToolStripMenuItem_Click);
            // 
            // labelItem6
            // 
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem6.ForeColor = System.Drawing.Color.DimGray;
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Text = "Web Links";
            // 
            // buttonItem83
            // 
            this.buttonItem83.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem83.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem83.Image")));
            this.buttonItem83.Name = "buttonItem83";
            this.buttonItem83.Stretch = true;
            this.buttonItem83.Text = "Our Website<br/>\r\n<font color=\"Gray\">Link to our website.</font>";
            this.buttonItem83.Click += new System.EventHandler(this.viewOurWebsiteToolStripMenuItem_Click);
            // 
            // buttonItem84
            // 
            this.buttonItem84.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem84.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem84.Image")));
            this.buttonItem84.Name = "buttonItem84";
            this.buttonItem84.Stretch = true;
            this.buttonItem84.Text = "Online Manuals<br/>\r\n<font color=\"Gray\">Latest Online Manuals.</font>";
            this.buttonItem84.Click += new System.EventHandler(this.onlineManualsToolStripMenuItem_Click);
            // 
            // rbnVisitForum
            // 
            this.rbnVisitForum.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbnVisitForum.Image = ((System.Drawing.Image)(resources.GetObject("rbnVisitForum.Image")));
            this.rbnVisitForum.Name = "rbnVisitForum";
            this.rbnVisitForum.Stretch = true;
            this.rbnVisitForum.Text = "Lorvodex Forum<br/>\r\n<font color=\"Gray\">Join our online forum.</font>";
            this.rbnVisitForum.Click += new System.EventHandler(this.rbnVisitForum_Click);
            // 
            // rbnTutorialVideos
            // 
            this.rbnTutorialVideos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbnTutorialVideos.Image = global::LorvoDex.Designer.Properties.Resources.youtube;
            this.rbnTutorialVideos.Name = "rbnTutorialVideos";
            this.rbnTutorialVideos.Stretch = true;
            this.rbnTutorialVideos.Text = "Lorvodex Tutorials<br/>\r\n<font color=\"Gray\">Watch our online Tutorial Videos." +
                "</font>";
            this.rbnTutorialVideos.Click += new System.EventHandler(this.rbnTutorialVideos_Click);
            // 
            // superTabItem11
            // 
            this.superTabItem11.AttachedControl = this.superTabControlPanel12;
            this.superTabItem11.GlobalItem = false;
            this.superTabItem11.Name = "superTabItem11";
            this.superTabItem11.Text = "Help";
            this.superTabItem11.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            // 
            // superTabControlPanel10
            // 
            this.superTabControlPanel10.Controls.Add(this.labelX17);
            this.superTabControlPanel10.Controls.Add(this.bnExportDirect);
            this.superTabControlPanel10.Controls.Add(this.line3);
            this.superTabControlPanel10.Controls.Add(this.lbExportShowPlayer);
            this.superTabControlPanel10.Controls.Add(this.line1);
            this.superTabControlPanel10.Controls.Add(this.labelX12);
            this.superTabControlPanel10.Controls.Add(this.labelX6);
            this.superTabControlPanel10.Controls.Add(this.bnExportShowPlayer);
            this.superTabControlPanel10.Controls.Add(this.bnExportSDCard);
            this.superTabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel10.Location = new System.Drawing.Point(236, 0);
            this.superTabControlPanel10.Name = "superTabControlPanel10";
            this.superTabControlPanel10.Size = new System.Drawing.Size(1352, 610);
            this.superTabControlPanel10.TabIndex = 0;
            this.superTabControlPanel10.TabItem = this.stiExport;
            // 
            // labelX17
            // 
            this.labelX17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX17.Location = new System.Drawing.Point(259, 529);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(990, 92);
            this.labelX17.TabIndex = 16;
            this.labelX17.Text = "Exports and downloads the show directly to a Lorvodex Show Player Device (eg. S" +
                "P10 controller).<br/>\r\n";
            this.labelX17.WordWrap = true;
            // 
            // bnExportDirect
            // 
            this.bnExportDirect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        }
    }
}
