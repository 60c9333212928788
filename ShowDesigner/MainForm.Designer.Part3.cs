namespace LorvoDex.Designer
{
    public partial class MainForm : DevComponents.DotNetBar.RibbonForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.biAddFadeAtBeats.Click += new System.EventHandler(this.biAddFadeAtBeats_Click);
            // ribbonBar14
            this.ribbonBar14.AutoOverflowEnabled = true;
            this.ribbonBar14.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.ContainerControlProcessDialogKey = true;
            this.ribbonBar14.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar14.DragDropSupport = true;
            this.ribbonBar14.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11,
            this.itemContainer12});
            this.ribbonBar14.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar14.Location = new System.Drawing.Point(209, 0);
            this.ribbonBar14.Name = "ribbonBar14";
            this.ribbonBar14.Size = new System.Drawing.Size(206, 101);
            this.ribbonBar14.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar14.TabIndex = 1;
            this.ribbonBar14.Text = "Bottom Screen";
            this.ribbonBar14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer11
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem63,
            this.buttonItem64});
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem63
            this.buttonItem63.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem63.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem63.Image")));
            this.buttonItem63.Name = "buttonItem63";
            this.superTooltip1.SetSuperTooltip(this.buttonItem63, new DevComponents.DotNetBar.SuperTooltipInfo("Bottom Grid Zoom In", "", "Reduces the time scale of the bottom grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem63.Text = "Zoom In";
            this.buttonItem63.Click += new System.EventHandler(this.zoomToolStripMenuItem2_Click_1);
            // buttonItem64
            this.buttonItem64.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem64.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem64.Image")));
            this.buttonItem64.Name = "buttonItem64";
            this.superTooltip1.SetSuperTooltip(this.buttonItem64, new DevComponents.DotNetBar.SuperTooltipInfo("Bottom Grid Zoom Out", "", "Increases the time scale of the bottom grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem64.Text = "Zoom Out";
            this.buttonItem64.Click += new System.EventHandler(this.zoomToolStripMenuItem3_Click);
            // itemContainer12
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem66,
            this.rcbShowBottomWaveform});
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem66
            this.buttonItem66.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem66.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem66.Image")));
            this.buttonItem66.Name = "buttonItem66";
            this.superTooltip1.SetSuperTooltip(this.buttonItem66, new DevComponents.DotNetBar.SuperTooltipInfo("Reset to Default Zoom", "", "Resets the time scale on the bottom grid to the default value.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem66.Text = "Default Zoom";
            this.buttonItem66.Click += new System.EventHandler(this.resetToDefaultToolStripMenuItem1_Click);
            // rcbShowBottomWaveform
            this.rcbShowBottomWaveform.AutoCheckOnClick = true;
            this.rcbShowBottomWaveform.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rcbShowBottomWaveform.Image = ((System.Drawing.Image)(resources.GetObject("rcbShowBottomWaveform.Image")));
            this.rcbShowBottomWaveform.Name = "rcbShowBottomWaveform";
            this.superTooltip1.SetSuperTooltip(this.rcbShowBottomWaveform, new DevComponents.DotNetBar.SuperTooltipInfo("Waveform", "", "Displays the audio waveform on the bottom grid. (Only available with standard .wa" +
                    "v format audio files)", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rcbShowBottomWaveform.Text = "Waveform";
            this.rcbShowBottomWaveform.CheckedChanged += new System.EventHandler(this.waveFormToolStripMenuItem_CheckStateChanged);
            // rbLayoutTopScreen
            this.rbLayoutTopScreen.AutoOverflowEnabled = true;
            this.rbLayoutTopScreen.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLayoutTopScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLayoutTopScreen.ContainerControlProcessDialogKey = true;
            this.rbLayoutTopScreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbLayoutTopScreen.DragDropSupport = true;
            this.rbLayoutTopScreen.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10,
            this.itemContainer9});
            this.rbLayoutTopScreen.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbLayoutTopScreen.Location = new System.Drawing.Point(3, 0);
            this.rbLayoutTopScreen.Name = "rbLayoutTopScreen";
            this.rbLayoutTopScreen.Size = new System.Drawing.Size(206, 101);
            this.rbLayoutTopScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.rbLayoutTopScreen.TabIndex = 0;
            this.rbLayoutTopScreen.Text = "Top Screen";
            this.rbLayoutTopScreen.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbLayoutTopScreen.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer10
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem60,
            this.buttonItem65});
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem60
            this.buttonItem60.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem60.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem60.Image")));
            this.buttonItem60.Name = "buttonItem60";
            this.superTooltip1.SetSuperTooltip(this.buttonItem60, new DevComponents.DotNetBar.SuperTooltipInfo("Top Grid Zoom In", "", "Reduces the time scale of the top grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem60.Text = "Zoom In";
            this.buttonItem60.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // buttonItem65
            this.buttonItem65.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem65.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem65.Image")));
            this.buttonItem65.Name = "buttonItem65";
            this.superTooltip1.SetSuperTooltip(this.buttonItem65, new DevComponents.DotNetBar.SuperTooltipInfo("Top Grid Zoom Out", "", "Increases the time scale of the top grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem65.Text = "Zoom Out";
            this.buttonItem65.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // itemContainer9
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem62,
            this.rcbShowTopWaveform});
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem62
            this.buttonItem62.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem62.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem62.Image")));
            this.buttonItem62.Name = "buttonItem62";
            this.superTooltip1.SetSuperTooltip(this.buttonItem62, new DevComponents.DotNetBar.SuperTooltipInfo("Reset to Default Zoom", "", "Resets the time scale on the top grid to the default value.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem62.Text = "Default Zoom";
            this.buttonItem62.Click += new System.EventHandler(this.resetToDefaultToolStripMenuItem_Click);
            // rcbShowTopWaveform
            this.rcbShowTopWaveform.AutoCheckOnClick = true;
            this.rcbShowTopWaveform.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rcbShowTopWaveform.Image = ((System.Drawing.Image)(resources.GetObject("rcbShowTopWaveform.Image")));
            this.rcbShowTopWaveform.Name = "rcbShowTopWaveform";
            this.superTooltip1.SetSuperTooltip(this.rcbShowTopWaveform, new DevComponents.DotNetBar.SuperTooltipInfo("Waveform", "", "Displays the audio waveform on the top grid. (Only available with standard .wav " +
                    "format audio files)", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rcbShowTopWaveform.Text = "Waveform";
            this.rcbShowTopWaveform.CheckedChanged += new System.EventHandler(this.waveFormToolStripMenuItem_CheckStateChanged);
            // ribbonPanel6
            this.ribbonPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonPanel6.Controls.Add(this.ribbonBar27);
            this.ribbonPanel6.Controls.Add(this.ribbonBar26);
            this.ribbonPanel6.Controls.Add(this.ribbonBar25);
            this.ribbonPanel6.Controls.Add(this.ribbonBar22);
            this.ribbonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel6.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel6.Name = "ribbonPanel6";
            this.ribbonPanel6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel6.Size = new System.Drawing.Size(1588, 104);
            this.ribbonPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.TabIndex = 6;
            this.ribbonPanel6.TextDockConstrained = false;
            this.ribbonPanel6.Visible = false;
            // ribbonBar27
            this.ribbonBar27.AutoOverflowEnabled = true;
            this.ribbonBar27.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar27.ContainerControlProcessDialogKey = true;
            this.ribbonBar27.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar27.DragDropSupport = true;
            this.ribbonBar27.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer21});
            this.ribbonBar27.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar27.Location = new System.Drawing.Point(1054, 0);
            this.ribbonBar27.Name = "ribbonBar27";
            this.ribbonBar27.Size = new System.Drawing.Size(337, 101);
            this.ribbonBar27.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar27.TabIndex = 3;
            this.ribbonBar27.Text = "Testing";
            this.ribbonBar27.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar27.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer21
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.FixedSize = new System.Drawing.Size(300, 0);
            this.itemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer22,
            this.itemContainer23,
            this.buttonItem98});
            this.itemContainer21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer22
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.FixedSize = new System.Drawing.Size(300, 0);
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.cbiTestLayouts});
            this.itemContainer22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // labelItem2
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "Test Layout";
            // cbiTestLayouts
            this.cbiTestLayouts.ComboWidth = 200;
            this.cbiTestLayouts.DropDownHeight = 106;
            this.cbiTestLayouts.DropDownWidth = 250;
            this.cbiTestLayouts.Name = "cbiTestLayouts";
            this.cbiTestLayouts.Stretch = true;
            this.cbiTestLayouts.Text = "comboBoxItem1";
            // itemContainer23
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.FixedSize = new System.Drawing.Size(300, 0);
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem15,
            this.cbiTyestDefinitions});
            this.itemContainer23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // labelItem15
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.Text = "Show Definition";
            // cbiTyestDefinitions
            this.cbiTyestDefinitions.ComboWidth = 200;
            this.cbiTyestDefinitions.DropDownHeight = 106;
            this.cbiTyestDefinitions.DropDownWidth = 200;
            this.cbiTyestDefinitions.Name = "cbiTyestDefinitions";
            this.cbiTyestDefinitions.Stretch = true;
            this.cbiTyestDefinitions.Text = "comboBoxItem1";
            // buttonItem98
            this.buttonItem98.Name = "buttonItem98";
            this.buttonItem98.Tag = "OPEN+BUILD";
            this.buttonItem98.Text = "Open and Build";
            // ribbonBar26
            this.ribbonBar26.AutoOverflowEnabled = true;
            this.ribbonBar26.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.ContainerControlProcessDialogKey = true;
            this.ribbonBar26.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar26.DragDropSupport = true;
            this.ribbonBar26.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4});
            this.ribbonBar26.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar26.Location = new System.Drawing.Point(845, 0);
            this.ribbonBar26.Name = "ribbonBar26";
            this.ribbonBar26.Size = new System.Drawing.Size(209, 101);
            this.ribbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar26.TabIndex = 2;
            this.ribbonBar26.Text = "Colour Theme";
            this.ribbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer4
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.MinimumSize = new System.Drawing.Size(200, 0);
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbiTheme});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // cbiTheme
            this.cbiTheme.DropDownHeight = 106;
            this.cbiTheme.DropDownWidth = 200;
            this.cbiTheme.Name = "cbiTheme";
            // ribbonBar25
            this.ribbonBar25.AutoOverflowEnabled = true;
            this.ribbonBar25.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar25.ContainerControlProcessDialogKey = true;
            this.ribbonBar25.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar25.DragDropSupport = true;
            this.ribbonBar25.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem95,
            this.buttonItem96});
            this.ribbonBar25.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar25.Location = new System.Drawing.Point(745, 0);
            this.ribbonBar25.Name = "ribbonBar25";
            this.ribbonBar25.Size = new System.Drawing.Size(100, 101);
            this.ribbonBar25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar25.TabIndex = 1;
            this.ribbonBar25.Text = "Library";
            this.ribbonBar25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar25.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem95
            this.buttonItem95.CanCustomize = false;
            this.buttonItem95.Image = global::LorvoDex.Designer.Properties.Resources.library_add;
            this.buttonItem95.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem95.Name = "buttonItem95";
            this.buttonItem95.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem95, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem95.Tag = "ADD TO LIBRARY";
            this.buttonItem95.Text = "Add To Library";
            // buttonItem96
            this.buttonItem96.CanCustomize = false;
            this.buttonItem96.Image = global::LorvoDex.Designer.Properties.Resources.library;
            this.buttonItem96.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem96.Name = "buttonItem96";
            this.buttonItem96.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.MenuAndToolbars;
            this.buttonItem96.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem96, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem96.Tag = "VIEW LIBRARY";
            this.buttonItem96.Text = "View Library";
            // ribbonBar22
            this.ribbonBar22.AutoOverflowEnabled = true;
            this.ribbonBar22.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar22.CanCustomize = false;
            this.ribbonBar22.ContainerControlProcessDialogKey = true;
            this.ribbonBar22.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar22.DragDropSupport = true;
            this.ribbonBar22.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem19,
            this.buttonItem21,
            this.buttonItem20,
            this.buttonItem22,
            this.buttonItem23,
            this.buttonItem24,
            this.cbBuildBeforePlay,
            this.btiReview,
            this.buttonItem97});
            this.ribbonBar22.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar22.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar22.Name = "ribbonBar22";
            this.ribbonBar22.Size = new System.Drawing.Size(742, 101);
            this.ribbonBar22.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar22.TabIndex = 0;
            this.ribbonBar22.Text = "Show Builder";
            this.ribbonBar22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar22.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem19
            this.buttonItem19.CanCustomize = false;
            this.buttonItem19.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem19.Image")));
            this.buttonItem19.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem19, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem19.Tag = "BUILD";
            this.buttonItem19.Text = "Build Show";
            // buttonItem21
            this.buttonItem21.CanCustomize = false;
            this.buttonItem21.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem21.Image")));
            this.buttonItem21.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem21.Name = "buttonItem21";
            this.buttonItem21.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem21, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem21.Tag = "ADD ROW";
            this.buttonItem21.Text = "Add New Row";
            // buttonItem20
            this.buttonItem20.CanCustomize = false;
            this.buttonItem20.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem20.Image")));
            this.buttonItem20.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem20, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem20.Tag = "SAVE";
            this.buttonItem20.Text = "Save Builder File";
            // buttonItem22
            this.buttonItem22.CanCustomize = false;
            this.buttonItem22.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem22.Image")));
            this.buttonItem22.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem22.Name = "buttonItem22";
            this.buttonItem22.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem22, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem22.Tag = "ATTACH";
            this.buttonItem22.Text = "Attach Builder File";
            // buttonItem23
            this.buttonItem23.CanCustomize = false;
            this.buttonItem23.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem23.Image")));
            this.buttonItem23.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem23.Name = "buttonItem23";
            this.buttonItem23.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem23, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem23.Tag = "DETACH";
            this.buttonItem23.Text = "Detach Builder File";
            // buttonItem24
            this.buttonItem24.CanCustomize = false;
            this.buttonItem24.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem24.Image")));
            this.buttonItem24.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem24.Name = "buttonItem24";
            this.buttonItem24.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem24, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem24.Tag = "GENERATE FROM SHOW";
            this.buttonItem24.Text = "Generate From Show";
            // cbBuildBeforePlay
            this.cbBuildBeforePlay.CanCustomize = false;
            this.cbBuildBeforePlay.Name = "cbBuildBeforePlay";
            this.cbBuildBeforePlay.Text = "Build Before Play";
            // btiReview
            this.btiReview.Name = "btiReview";
            this.btiReview.SubItemsExpandWidth = 14;
            this.btiReview.Tag = "REVIEW_TYPES";
            this.btiReview.Text = "Review Types";
            // buttonItem97
            this.buttonItem97.CanCustomize = false;
            this.buttonItem97.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem97.Image")));
            this.buttonItem97.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem97.Name = "buttonItem97";
            this.buttonItem97.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem97, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem97.Tag = "OLD BUILD";
            this.buttonItem97.Text = "Old Build";
            // ribbonPanel1
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonPanel1.Controls.Add(this.ribbonBar15);
            this.ribbonPanel1.Controls.Add(this.ribbonBar13);
            this.ribbonPanel1.Controls.Add(this.ribbonBar5);
            this.ribbonPanel1.Controls.Add(this.ribbonBar4);
            this.ribbonPanel1.Controls.Add(this.ribbonBar3);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1588, 104);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            this.ribbonPanel1.Visible = false;
            this.ribbonPanel1.Click += new System.EventHandler(this.ribbonPanel1_Click);
            // ribbonBar15
            this.ribbonBar15.AutoOverflowEnabled = true;
            this.ribbonBar15.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar15.ContainerControlProcessDialogKey = true;
            this.ribbonBar15.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar15.DragDropSupport = true;
            this.ribbonBar15.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem56,
            this.btiVisualisation,
            this.rbnRS485DeviceManager,
            this.rbnShowBuilder,
            this.bnLicenceManager,
            this.bnDirectDownload});
            this.ribbonBar15.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar15.Location = new System.Drawing.Point(1109, 0);
            this.ribbonBar15.Name = "ribbonBar15";
            this.ribbonBar15.Size = new System.Drawing.Size(382, 101);
            this.ribbonBar15.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar15.TabIndex = 10;
            this.ribbonBar15.Text = "Windows";
            this.ribbonBar15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar15.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // buttonItem56
            this.buttonItem56.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem56.Image")));
            this.buttonItem56.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem56.Name = "buttonItem56";
            this.buttonItem56.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem56, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and co" +
                    "ntroller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.buttonItem56.Text = "Configuration\r\nEditor";
            this.buttonItem56.Click += new System.EventHandler(this.channelConfigurationToolStripMenuItem_Click);
            // btiVisualisation
            this.btiVisualisation.Image = ((System.Drawing.Image)(resources.GetObject("btiVisualisation.Image")));
            this.btiVisualisation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiVisualisation.Name = "btiVisualisation";
            this.btiVisualisation.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btiVisualisation, new DevComponents.DotNetBar.SuperTooltipInfo("Visualisation", "", "Opens the visualisation window.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.btiVisualisation.Text = "Visualisation";
            this.btiVisualisation.Click += new System.EventHandler(this.visualisationToolStripMenuItem_Click);
            // rbnRS485DeviceManager
            this.rbnRS485DeviceManager.Image = ((System.Drawing.Image)(resources.GetObject("rbnRS485DeviceManager.Image")));
            this.rbnRS485DeviceManager.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnRS485DeviceManager.Name = "rbnRS485DeviceManager";
            this.rbnRS485DeviceManager.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnRS485DeviceManager, new DevComponents.DotNetBar.SuperTooltipInfo("RS485 and Ethernet Device Manager", "", "Opens the Device Manager for checking connected controllers.\r\n\r\nA Lorvodex net" +
                    "work must be configured in the Configuration Editor to open the Device Manager " +
                    "to open the Device Manager.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnRS485DeviceManager.Text = "Device Manager";
            this.rbnRS485DeviceManager.Click += new System.EventHandler(this.deviceManagerToolStripMenuItem_Click);
            // rbnShowBuilder
            this.rbnShowBuilder.Image = ((System.Drawing.Image)(resources.GetObject("rbnShowBuilder.Image")));
            this.rbnShowBuilder.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnShowBuilder.Name = "rbnShowBuilder";
            this.rbnShowBuilder.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnShowBuilder, new DevComponents.DotNetBar.SuperTooltipInfo("Show Builder", "", "Opens the Show Builder. An Online service for creating ready to go shows tailere" +
                    "d to your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnShowBuilder.Text = "Show Builder";
            this.rbnShowBuilder.Click += new System.EventHandler(this.showBuilderToolStripMenuItem_Click_1);
            // bnLicenceManager
            this.bnLicenceManager.Image = global::LorvoDex.Designer.Properties.Resources.certificate;
            this.bnLicenceManager.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnLicenceManager.Name = "bnLicenceManager";
            this.bnLicenceManager.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnLicenceManager, new DevComponents.DotNetBar.SuperTooltipInfo("Licence Manager", "", "Opens the tool for installing and managing your licence.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnLicenceManager.Text = "Licence Manager";
            this.bnLicenceManager.Click += new System.EventHandler(this.LicenceToolStripMenuItem_Click);
            // bnDirectDownload
            this.bnDirectDownload.Image = global::LorvoDex.Designer.Properties.Resources.DirectDownload;
            this.bnDirectDownload.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnDirectDownload.Name = "bnDirectDownload";
            this.bnDirectDownload.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnDirectDownload, new DevComponents.DotNetBar.SuperTooltipInfo("Download To Device", "", "Allows the show to be downloaded directly to a Lorvodex Show Player Device. Su" +
                    "ch as the SP10 controller.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnDirectDownload.Text = "Download to Device";
            this.bnDirectDownload.Click += new System.EventHandler(this.bnExportDirect_Click);
            // ribbonBar13
            this.ribbonBar13.AutoOverflowEnabled = true;
            this.ribbonBar13.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.ContainerControlProcessDialogKey = true;
            this.ribbonBar13.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar13.DragDropSupport = true;
            this.ribbonBar13.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rswControlLights});
            this.ribbonBar13.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar13.Location = new System.Drawing.Point(1024, 0);
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Size = new System.Drawing.Size(85, 101);
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar13.TabIndex = 9;
            this.ribbonBar13.Text = "Control Lights";
            this.ribbonBar13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // rswControlLights
            this.rswControlLights.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.rswControlLights.Name = "rswControlLights";
            this.rswControlLights.OffBackColor = System.Drawing.Color.Red;
            this.rswControlLights.OffTextColor = System.Drawing.Color.White;
            this.rswControlLights.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.rswControlLights.OnTextColor = System.Drawing.Color.Black;
            this.rswControlLights.Stretch = true;
            this.superTooltip1.SetSuperTooltip(this.rswControlLights, new DevComponents.DotNetBar.SuperTooltipInfo("Control Lights", "", resources.GetString("rswControlLights.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rswControlLights.SwitchClickTogglesValue = true;
            this.rswControlLights.Text = "Toggle Control Lights";
            this.rswControlLights.TextVisible = false;
            this.rswControlLights.ValueChanged += new System.EventHandler(this.controlLightsToolStripMenuItem_CheckStateChanged);
            // ribbonBar5
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar5.DragDropSupport = true;
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbnShuffleLeft,
            this.rbnShuffleRight,
            this.rbnIncreaseDuration,
            this.rdbReduceDuration});
            this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar5.Location = new System.Drawing.Point(813, 0);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(211, 101);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar5.TabIndex = 8;
            this.ribbonBar5.Text = "Event Adjustment";
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // rbnShuffleLeft
            this.rbnShuffleLeft.Image = ((System.Drawing.Image)(resources.GetObject("rbnShuffleLeft.Image")));
            this.rbnShuffleLeft.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnShuffleLeft.Name = "rbnShuffleLeft";
            this.rbnShuffleLeft.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlLeft);
            this.rbnShuffleLeft.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnShuffleLeft, new DevComponents.DotNetBar.SuperTooltipInfo("Shuffle Left (Ctrl+Left)", "", "Shuffle the selected items to left.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnShuffleLeft.Text = "Shuffle Left";
            this.rbnShuffleLeft.Click += new System.EventHandler(this.shuffleLeftToolStripMenuItem_Click);
            // rbnShuffleRight
            this.rbnShuffleRight.Image = ((System.Drawing.Image)(resources.GetObject("rbnShuffleRight.Image")));
            this.rbnShuffleRight.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnShuffleRight.Name = "rbnShuffleRight";
            this.rbnShuffleRight.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlRight);
            this.rbnShuffleRight.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnShuffleRight, new DevComponents.DotNetBar.SuperTooltipInfo("Shuffle Right (Ctrl+Right)", "", "Shuffle the selected items to right.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnShuffleRight.Text = "Shuffle Right";
            this.rbnShuffleRight.Click += new System.EventHandler(this.shuffleRightToolStripMenuItem_Click);
            // rbnIncreaseDuration
            this.rbnIncreaseDuration.Image = ((System.Drawing.Image)(resources.GetObject("rbnIncreaseDuration.Image")));
            this.rbnIncreaseDuration.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnIncreaseDuration.Name = "rbnIncreaseDuration";
            this.rbnIncreaseDuration.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnIncreaseDuration, new DevComponents.DotNetBar.SuperTooltipInfo("Increase Duration (Ctrl+ Plus)", "", "Increases the duration of the selected items.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnIncreaseDuration.Text = "Increase Duration";
            this.rbnIncreaseDuration.Click += new System.EventHandler(this.increaseDurationToolStripMenuItem_Click);
            // rdbReduceDuration
            this.rdbReduceDuration.Image = ((System.Drawing.Image)(resources.GetObject("rdbReduceDuration.Image")));
            this.rdbReduceDuration.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rdbReduceDuration.Name = "rdbReduceDuration";
            this.rdbReduceDuration.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rdbReduceDuration, new DevComponents.DotNetBar.SuperTooltipInfo("Increase Duration ( Ctrl + Minus)", "", "Reduces the duration of the selected items.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rdbReduceDuration.Text = "Reduce Duration";
            this.rdbReduceDuration.Click += new System.EventHandler(this.reduceDurationToolStripMenuItem_Click);
            // ribbonBar4
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar4.DragDropSupport = true;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rcbSystemColours});
            this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar4.Location = new System.Drawing.Point(725, 0);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(88, 101);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar4.TabIndex = 7;
            this.ribbonBar4.Text = "Colour";
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // rcbSystemColours
            this.rcbSystemColours.DropDownHeight = 106;
            this.rcbSystemColours.DropDownWidth = 200;
            this.rcbSystemColours.Name = "rcbSystemColours";
            this.superTooltip1.SetSuperTooltip(this.rcbSystemColours, new DevComponents.DotNetBar.SuperTooltipInfo("Event Colour Selection", "", "Determines the light colour used for inserting events.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rcbSystemColours.SelectedIndexChanged += new System.EventHandler(this.tsbSystemColours_SelectedIndexChanged);
            // ribbonBar3
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.DragDropSupport = true;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbnOn,
            this.rbnFadeUp,
            this.rbnFadeDown,
            this.rbnFlicker,
            this.rbnTwinkle,
            this.rbnSparkle});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(459, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(266, 101);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonBar3.TabIndex = 1;
            this.ribbonBar3.Text = "Events";
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // rbnOn
            this.rbnOn.Image = ((System.Drawing.Image)(resources.GetObject("rbnOn.Image")));
            this.rbnOn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnOn.Name = "rbnOn";
            this.rbnOn.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlB);
            this.rbnOn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnBrightness25,
            this.bnBrightness50,
            this.bnBrightness75});
            this.rbnOn.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnOn, new DevComponents.DotNetBar.SuperTooltipInfo("Insert On Event", "", "Inserts an ON event at the currently selected location on the grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnOn.Text = "On";
            this.rbnOn.Click += new System.EventHandler(this.tsbInsert_Click);
            // bnBrightness25
            this.bnBrightness25.Name = "bnBrightness25";
            this.bnBrightness25.Text = "25% Brightness";
            this.bnBrightness25.Click += new System.EventHandler(this.tsbInsert_Click);
            // bnBrightness50
            this.bnBrightness50.Name = "bnBrightness50";
            this.bnBrightness50.Text = "50% Brightness";
            this.bnBrightness50.Click += new System.EventHandler(this.tsbInsert_Click);
            // bnBrightness75
            this.bnBrightness75.Name = "bnBrightness75";
            this.bnBrightness75.Text = "75% Brightness";
            this.bnBrightness75.Click += new System.EventHandler(this.tsbInsert_Click);
            // rbnFadeUp
            this.rbnFadeUp.Image = ((System.Drawing.Image)(resources.GetObject("rbnFadeUp.Image")));
            this.rbnFadeUp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnFadeUp.Name = "rbnFadeUp";
            this.rbnFadeUp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlU);
            this.rbnFadeUp.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnFadeUp, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Fade Up Event", "", "Inserts a Fade Up event at the currently selected location on the grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnFadeUp.Text = "Fade Up";
            this.rbnFadeUp.Click += new System.EventHandler(this.tsbInsert_Click);
            // rbnFadeDown
            this.rbnFadeDown.Image = ((System.Drawing.Image)(resources.GetObject("rbnFadeDown.Image")));
            this.rbnFadeDown.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnFadeDown.Name = "rbnFadeDown";
            this.rbnFadeDown.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.rbnFadeDown.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnFadeDown, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Fade Don Event", "", "Inserts a Fade Down event at the currently selected location on the grid.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnFadeDown.Text = "Fade Down";
            this.rbnFadeDown.Click += new System.EventHandler(this.tsbInsert_Click);
            // rbnFlicker
            this.rbnFlicker.Image = ((System.Drawing.Image)(resources.GetObject("rbnFlicker.Image")));
            this.rbnFlicker.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnFlicker.Name = "rbnFlicker";
            this.rbnFlicker.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnFlicker, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Flicker Event", "", "Inserts a Flicker event at the currently selected location on the grid.(Note: Not" +
                    " supported on some Pixel controllers).", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnFlicker.Text = "Flicker";
            this.rbnFlicker.Click += new System.EventHandler(this.tsbInsert_Click);
            // rbnTwinkle
            this.rbnTwinkle.Image = ((System.Drawing.Image)(resources.GetObject("rbnTwinkle.Image")));
            this.rbnTwinkle.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnTwinkle.Name = "rbnTwinkle";
            this.rbnTwinkle.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.rbnTwinkle, new DevComponents.DotNetBar.SuperTooltipInfo("Insert Twinkle Event", "", resources.GetString("rbnTwinkle.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.rbnTwinkle.Text = "Twinkle";
            this.rbnTwinkle.Click += new System.EventHandler(this.tsbInsert_Click);
            // rbnSparkle
            this.rbnSparkle.Image = ((System.Drawing.Image)(resources.GetObject("rbnSparkle.Image")));
            this.rbnSparkle.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.rbnSparkle.Name = "rbnSparkle";
            this.rbnSparkle.SubItemsExpandWidth = 14;
        }
    }
}
