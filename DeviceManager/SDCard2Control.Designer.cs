using System.ComponentModel;

namespace LorvoDex.DeviceManager
{
    partial class SDCard2Control
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDCard2Control));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbMaxRefreshRate = new DevComponents.DotNetBar.LabelX();
            this.lbMinRefreshRate = new DevComponents.DotNetBar.LabelX();
            this.lbRefreshRate = new DevComponents.DotNetBar.LabelX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvOutputSettings = new System.Windows.Forms.DataGridView();
            this.ColOutput = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colRGBOrder = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.gbOutputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnRegister = new DevComponents.DotNetBar.ButtonX();
            this.lbMaxPixels = new DevComponents.DotNetBar.LabelX();
            this.lbLicencedPixels = new DevComponents.DotNetBar.LabelX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.nudPixelOutputs = new System.Windows.Forms.NumericUpDown();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.cbxPixelType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudPixelsPerOutput = new System.Windows.Forms.NumericUpDown();
            this.lbPixeltype = new DevComponents.DotNetBar.LabelX();
            this.nudLedsPerPixel = new System.Windows.Forms.NumericUpDown();
            this.lbNumChannels = new DevComponents.DotNetBar.LabelX();
            this.lblPixelsPerChannel = new DevComponents.DotNetBar.LabelX();
            this.stiPixels = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.dgvDutyLimits = new System.Windows.Forms.DataGridView();
            this.stiLimits = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.gbVirtualSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.nudVirtualChannels = new System.Windows.Forms.NumericUpDown();
            this.cbVitualMapped = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudVirtualPixelsPerChannel = new System.Windows.Forms.NumericUpDown();
            this.nudVirtualDeviceId = new System.Windows.Forms.NumericUpDown();
            this.lbVirtualPixelsPerChannel = new DevComponents.DotNetBar.LabelX();
            this.lbVirtualStart = new DevComponents.DotNetBar.LabelX();
            this.lbVirtualMapped = new DevComponents.DotNetBar.LabelX();
            this.lbVirtualDeviceId = new DevComponents.DotNetBar.LabelX();
            this.lbVirtualChannels = new DevComponents.DotNetBar.LabelX();
            this.nudVirtualStart = new System.Windows.Forms.NumericUpDown();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.lvVirtualOutputs = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label21 = new DevComponents.DotNetBar.LabelX();
            this.stiVirtualOutputs = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cbWifiEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.tbMAC = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbMulticast = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.lbWifiStationStatus = new DevComponents.DotNetBar.LabelX();
            this.bnScanSSID = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tbSSID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbUseDHCP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ipAddress = new DevComponents.Editors.IpAddressInput();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.ipSubnet = new DevComponents.Editors.IpAddressInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.ipGateway = new DevComponents.Editors.IpAddressInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.stiWifi = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.bnStopPlaying = new DevComponents.DotNetBar.ButtonX();
            this.tbSequenceFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAudioFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bnPlaySequence = new DevComponents.DotNetBar.ButtonX();
            this.bnPlayAudio = new DevComponents.DotNetBar.ButtonX();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.bnDeleteSequence = new System.Windows.Forms.Button();
            this.bnAddSequence = new System.Windows.Forms.Button();
            this.lbPlaylist = new System.Windows.Forms.ListBox();
            this.label11 = new DevComponents.DotNetBar.LabelX();
            this.cbSdMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.channelControl1 = new LorvoDex.DeviceManager.Controls.ChannelControl();
            this.stiControl = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.bnGetFromSDCard = new DevComponents.DotNetBar.ButtonX();
            this.cbxHighSpeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnDelete = new DevComponents.DotNetBar.ButtonX();
            this.bnSendToSDCard = new DevComponents.DotNetBar.ButtonX();
            this.bnOpenSDCard = new DevComponents.DotNetBar.ButtonX();
            this.lvSDCardFiles = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.stiSDCard = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ethernetMulticast = new DevComponents.Editors.IpAddressInput();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.tbEthernetMAC = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ethernetDNS = new DevComponents.Editors.IpAddressInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ethernetIp = new DevComponents.Editors.IpAddressInput();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.ethernetSubnet = new DevComponents.Editors.IpAddressInput();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.ethernetGateway = new DevComponents.Editors.IpAddressInput();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.stiEthernet = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pixelControl1 = new LorvoDex.DeviceManager.Controls.PixelControl();
            this.stiPixelControl = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.internalClockControl1 = new LorvoDex.DeviceManager.DeviceScreens.InternalClockControl();
            this.scheduleEditControl = new LorvoDex.DeviceManager.DeviceScreens.ScheduleEditControl();
            this.stiScheduler = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel11 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.gpFanSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.nudShutdownTemp = new System.Windows.Forms.NumericUpDown();
            this.nudFanOnTemp = new System.Windows.Forms.NumericUpDown();
            this.lbFanTempLabel = new DevComponents.DotNetBar.LabelX();
            this.lbShutdownTempLabel = new DevComponents.DotNetBar.LabelX();
            this.gbTemperature = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbMaxTemperature = new DevComponents.DotNetBar.LabelX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.lbMinTemperature = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.lbTemperature = new DevComponents.DotNetBar.LabelX();
            this.lbTemperatureLabel = new DevComponents.DotNetBar.LabelX();
            this.stiTemperature = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gpSDCardStatus = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbSDPresent = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.gpShowPlayer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.cbShowPlayerMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.cbiMusicPlayer = new DevComponents.Editors.ComboItem();
            this.cbiShowSelector = new DevComponents.Editors.ComboItem();
            this.cbConsumeLocalEvents = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInterval = new DevComponents.Editors.IntegerInput();
            this.intNumShows = new DevComponents.Editors.IntegerInput();
            this.lbNumShows = new DevComponents.DotNetBar.LabelX();
            this.lbInterval = new DevComponents.DotNetBar.LabelX();
            this.gpOptions1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbOption1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.gpDiagnostics = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btxLCDSettingsTest = new DevComponents.DotNetBar.ButtonX();
            this.btxCommsTest = new DevComponents.DotNetBar.ButtonX();
            this.gpRS4852 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tbOverrunErrors2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbFrameErrors2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbChecksumErrors2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.cbBaudRate2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.intDeviceId2 = new DevComponents.Editors.IntegerInput();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.gpRS4851 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tbOverrunErrors1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbFrameErrors1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbChecksumErrors1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.cbBaudRate1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lbBaud = new DevComponents.DotNetBar.LabelX();
            this.intDeviceId1 = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblFirmwareUpdateMsg = new DevComponents.DotNetBar.LabelX();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.tbCtrlName = new System.Windows.Forms.TextBox();
            this.lbCtlType = new DevComponents.DotNetBar.LabelX();
            this.lbCtrlName = new DevComponents.DotNetBar.LabelX();
            this.label10 = new DevComponents.DotNetBar.LabelX();
            this.lbFirmware = new DevComponents.DotNetBar.LabelX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.bnSaveConfig = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.superTooltip2 = new DevComponents.DotNetBar.SuperTooltip();
            this.bnReset = new DevComponents.DotNetBar.ButtonX();
            this.bnFactoryReset = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewLabelXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colPercentLimit = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.groupPanel7.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutputSettings)).BeginInit();
            this.gbOutputSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelsPerOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLedsPerPixel)).BeginInit();
            this.superTabControlPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDutyLimits)).BeginInit();
            this.superTabControlPanel5.SuspendLayout();
            this.gbVirtualSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVirtualChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVirtualPixelsPerChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVirtualDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVirtualStart)).BeginInit();
            this.superTabControlPanel6.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSubnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipGateway)).BeginInit();
            this.superTabControlPanel7.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetMulticast)).BeginInit();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetDNS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetSubnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetGateway)).BeginInit();
            this.superTabControlPanel9.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.superTabControlPanel11.SuspendLayout();
            this.gpFanSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShutdownTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFanOnTemp)).BeginInit();
            this.gbTemperature.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gpSDCardStatus.SuspendLayout();
            this.gpShowPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intNumShows)).BeginInit();
            this.gpOptions1.SuspendLayout();
            this.gpDiagnostics.SuspendLayout();
            this.gpRS4852.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intDeviceId2)).BeginInit();
            this.gpRS4851.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intDeviceId1)).BeginInit();
            this.SuspendLayout();
            // superTabControl1
            this.superTabControl1.AllowDrop = true;
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel12);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            this.superTabControl1.Controls.Add(this.superTabControlPanel6);
            this.superTabControl1.Controls.Add(this.superTabControlPanel7);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControl1.Controls.Add(this.superTabControlPanel8);
            this.superTabControl1.Controls.Add(this.superTabControlPanel9);
            this.superTabControl1.Controls.Add(this.superTabControlPanel10);
            this.superTabControl1.Controls.Add(this.superTabControlPanel11);
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(812, 514);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.stiPixels,
            this.stiVirtualOutputs,
            this.stiWifi,
            this.superTabItem7,
            this.stiControl,
            this.stiSDCard,
            this.stiEthernet,
            this.stiPixelControl,
            this.stiScheduler,
            this.stiTemperature,
            this.stiLimits});
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            // superTabControlPanel3
            this.superTabControlPanel3.Controls.Add(this.groupPanel7);
            this.superTabControlPanel3.Controls.Add(this.groupPanel6);
            this.superTabControlPanel3.Controls.Add(this.gbOutputSettings);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel3.TabIndex = 2;
            this.superTabControlPanel3.TabItem = this.stiPixels;
            // groupPanel7
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.lbMaxRefreshRate);
            this.groupPanel7.Controls.Add(this.lbMinRefreshRate);
            this.groupPanel7.Controls.Add(this.lbRefreshRate);
            this.groupPanel7.Controls.Add(this.labelX29);
            this.groupPanel7.Controls.Add(this.labelX28);
            this.groupPanel7.Controls.Add(this.labelX27);
            this.groupPanel7.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel7.Location = new System.Drawing.Point(4, 223);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(325, 104);
            this.groupPanel7.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 145;
            this.groupPanel7.Text = "Pixel Refresh Rates";
            // lbMaxRefreshRate
            this.lbMaxRefreshRate.AutoSize = true;
            this.lbMaxRefreshRate.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxRefreshRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMaxRefreshRate.Location = new System.Drawing.Point(133, 63);
            this.lbMaxRefreshRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMaxRefreshRate.Name = "lbMaxRefreshRate";
            this.lbMaxRefreshRate.Size = new System.Drawing.Size(25, 15);
            this.lbMaxRefreshRate.TabIndex = 133;
            this.lbMaxRefreshRate.Text = "0 Hz";
            // lbMinRefreshRate
            this.lbMinRefreshRate.AutoSize = true;
            this.lbMinRefreshRate.BackColor = System.Drawing.Color.Transparent;
            this.lbMinRefreshRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMinRefreshRate.Location = new System.Drawing.Point(132, 37);
            this.lbMinRefreshRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMinRefreshRate.Name = "lbMinRefreshRate";
            this.lbMinRefreshRate.Size = new System.Drawing.Size(25, 15);
            this.lbMinRefreshRate.TabIndex = 132;
            this.lbMinRefreshRate.Text = "0 Hz";
            // lbRefreshRate
            this.lbRefreshRate.AutoSize = true;
            this.lbRefreshRate.BackColor = System.Drawing.Color.Transparent;
            this.lbRefreshRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRefreshRate.Location = new System.Drawing.Point(133, 11);
            this.lbRefreshRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRefreshRate.Name = "lbRefreshRate";
            this.lbRefreshRate.Size = new System.Drawing.Size(25, 15);
            this.lbRefreshRate.TabIndex = 131;
            this.lbRefreshRate.Text = "0 Hz";
            // labelX29
            this.labelX29.AutoSize = true;
            this.labelX29.BackColor = System.Drawing.Color.Transparent;
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.Location = new System.Drawing.Point(31, 63);
            this.labelX29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(97, 15);
            this.labelX29.TabIndex = 130;
            this.labelX29.Text = "Max Refresh Rate :";
            // labelX28
            this.labelX28.AutoSize = true;
            this.labelX28.BackColor = System.Drawing.Color.Transparent;
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.Location = new System.Drawing.Point(34, 37);
            this.labelX28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(94, 15);
            this.labelX28.TabIndex = 129;
            this.labelX28.Text = "Min Refresh Rate :";
            // labelX27
            this.labelX27.AutoSize = true;
            this.labelX27.BackColor = System.Drawing.Color.Transparent;
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.Location = new System.Drawing.Point(55, 11);
            this.labelX27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(73, 15);
            this.labelX27.TabIndex = 128;
            this.labelX27.Text = "Refresh Rate :";
            // groupPanel6
            this.groupPanel6.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.dgvOutputSettings);
            this.groupPanel6.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel6.Location = new System.Drawing.Point(335, 32);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(246, 295);
            this.groupPanel6.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 144;
            this.groupPanel6.Text = "Output Settings";
            // dgvOutputSettings
            this.dgvOutputSettings.AllowUserToAddRows = false;
            this.dgvOutputSettings.AllowUserToDeleteRows = false;
            this.dgvOutputSettings.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvOutputSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutputSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColOutput,
            this.colRGBOrder});
            this.dgvOutputSettings.GridColor = System.Drawing.Color.Silver;
            this.dgvOutputSettings.Location = new System.Drawing.Point(3, 3);
            this.dgvOutputSettings.Name = "dgvOutputSettings";
            this.dgvOutputSettings.RowHeadersVisible = false;
            this.dgvOutputSettings.Size = new System.Drawing.Size(227, 268);
            this.dgvOutputSettings.TabIndex = 143;
            // ColOutput
            this.ColOutput.HeaderText = "Output";
            this.ColOutput.Name = "ColOutput";
            this.ColOutput.ReadOnly = true;
            // colRGBOrder
            this.colRGBOrder.DisplayMember = "Text";
            this.colRGBOrder.DropDownHeight = 106;
            this.colRGBOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colRGBOrder.DropDownWidth = 121;
            this.colRGBOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colRGBOrder.HeaderText = "RGB Order";
            this.colRGBOrder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colRGBOrder.IntegralHeight = false;
            this.colRGBOrder.ItemHeight = 15;
            this.colRGBOrder.Name = "colRGBOrder";
            this.colRGBOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // gbOutputSettings
            this.gbOutputSettings.BackColor = System.Drawing.Color.Transparent;
            this.gbOutputSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbOutputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbOutputSettings.Controls.Add(this.bnRegister);
            this.gbOutputSettings.Controls.Add(this.lbMaxPixels);
            this.gbOutputSettings.Controls.Add(this.lbLicencedPixels);
            this.gbOutputSettings.Controls.Add(this.labelX31);
            this.gbOutputSettings.Controls.Add(this.labelX17);
            this.gbOutputSettings.Controls.Add(this.nudPixelOutputs);
            this.gbOutputSettings.Controls.Add(this.labelX26);
            this.gbOutputSettings.Controls.Add(this.cbxPixelType);
            this.gbOutputSettings.Controls.Add(this.nudPixelsPerOutput);
            this.gbOutputSettings.Controls.Add(this.lbPixeltype);
            this.gbOutputSettings.Controls.Add(this.nudLedsPerPixel);
            this.gbOutputSettings.Controls.Add(this.lbNumChannels);
            this.gbOutputSettings.Controls.Add(this.lblPixelsPerChannel);
            this.gbOutputSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbOutputSettings.Location = new System.Drawing.Point(3, 32);
            this.gbOutputSettings.Name = "gbOutputSettings";
            this.gbOutputSettings.Size = new System.Drawing.Size(326, 185);
            this.gbOutputSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbOutputSettings.Style.BackColorGradientAngle = 90;
            this.gbOutputSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbOutputSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbOutputSettings.Style.BorderBottomWidth = 1;
            this.gbOutputSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbOutputSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbOutputSettings.Style.BorderLeftWidth = 1;
            this.gbOutputSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbOutputSettings.Style.BorderRightWidth = 1;
            this.gbOutputSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbOutputSettings.Style.BorderTopWidth = 1;
            this.gbOutputSettings.Style.CornerDiameter = 4;
            this.gbOutputSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbOutputSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbOutputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbOutputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbOutputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbOutputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbOutputSettings.TabIndex = 142;
            this.gbOutputSettings.Text = "Output Settings";
            // bnRegister
            this.bnRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnRegister.Location = new System.Drawing.Point(242, 126);
            this.bnRegister.Name = "bnRegister";
            this.bnRegister.Size = new System.Drawing.Size(75, 35);
            this.bnRegister.TabIndex = 134;
            this.bnRegister.Text = "Device Registration";
            this.bnRegister.Click += new System.EventHandler(this.bnRegister_Click);
            // lbMaxPixels
            this.lbMaxPixels.AutoSize = true;
            this.lbMaxPixels.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxPixels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMaxPixels.Location = new System.Drawing.Point(134, 135);
            this.lbMaxPixels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMaxPixels.Name = "lbMaxPixels";
            this.lbMaxPixels.Size = new System.Drawing.Size(21, 15);
            this.lbMaxPixels.TabIndex = 133;
            this.lbMaxPixels.Text = "N/A";
            // lbLicencedPixels
            this.lbLicencedPixels.AutoSize = true;
            this.lbLicencedPixels.BackColor = System.Drawing.Color.Transparent;
            this.lbLicencedPixels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbLicencedPixels.Location = new System.Drawing.Point(134, 109);
            this.lbLicencedPixels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbLicencedPixels.Name = "lbLicencedPixels";
            this.lbLicencedPixels.Size = new System.Drawing.Size(21, 15);
            this.lbLicencedPixels.TabIndex = 132;
            this.lbLicencedPixels.Text = "N/A";
            // labelX31
            this.labelX31.AutoSize = true;
            this.labelX31.BackColor = System.Drawing.Color.Transparent;
            this.labelX31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX31.Location = new System.Drawing.Point(69, 134);
            this.labelX31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(59, 15);
            this.labelX31.TabIndex = 131;
            this.labelX31.Text = "Max Pixels:";
            // labelX17
            this.labelX17.AutoSize = true;
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(46, 109);
            this.labelX17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(82, 15);
            this.labelX17.TabIndex = 130;
            this.labelX17.Text = "Licenced Pixels:";
            // nudPixelOutputs
            this.nudPixelOutputs.Location = new System.Drawing.Point(134, 6);
            this.nudPixelOutputs.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudPixelOutputs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPixelOutputs.Name = "nudPixelOutputs";
            this.nudPixelOutputs.Size = new System.Drawing.Size(56, 20);
            this.nudPixelOutputs.TabIndex = 129;
            this.nudPixelOutputs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPixelOutputs.ValueChanged += new System.EventHandler(this.nudPixelOutputs_ValueChanged);
            // labelX26
            this.labelX26.AutoSize = true;
            this.labelX26.BackColor = System.Drawing.Color.Transparent;
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.Location = new System.Drawing.Point(84, 6);
            this.labelX26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(44, 15);
            this.labelX26.TabIndex = 127;
            this.labelX26.Text = "Outputs:";
            // cbxPixelType
            this.cbxPixelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPixelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPixelType.FormattingEnabled = true;
            this.cbxPixelType.ItemHeight = 15;
            this.cbxPixelType.Location = new System.Drawing.Point(134, 82);
            this.cbxPixelType.Name = "cbxPixelType";
            this.cbxPixelType.Size = new System.Drawing.Size(143, 21);
            this.cbxPixelType.TabIndex = 125;
            this.cbxPixelType.SelectedIndexChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
            // nudPixelsPerOutput
            this.nudPixelsPerOutput.Location = new System.Drawing.Point(134, 30);
            this.nudPixelsPerOutput.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudPixelsPerOutput.Name = "nudPixelsPerOutput";
            this.nudPixelsPerOutput.Size = new System.Drawing.Size(91, 20);
            this.nudPixelsPerOutput.TabIndex = 123;
            this.nudPixelsPerOutput.ValueChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
            // lbPixeltype
            this.lbPixeltype.AutoSize = true;
            this.lbPixeltype.BackColor = System.Drawing.Color.Transparent;
            this.lbPixeltype.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbPixeltype.Location = new System.Drawing.Point(68, 85);
            this.lbPixeltype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPixeltype.Name = "lbPixeltype";
            this.lbPixeltype.Size = new System.Drawing.Size(60, 15);
            this.lbPixeltype.TabIndex = 121;
            this.lbPixeltype.Text = "Pixel Type :";
            // nudLedsPerPixel
            this.nudLedsPerPixel.Location = new System.Drawing.Point(134, 56);
            this.nudLedsPerPixel.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudLedsPerPixel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLedsPerPixel.Name = "nudLedsPerPixel";
            this.nudLedsPerPixel.Size = new System.Drawing.Size(91, 20);
            this.nudLedsPerPixel.TabIndex = 124;
            this.nudLedsPerPixel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLedsPerPixel.ValueChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
            // lbNumChannels
            this.lbNumChannels.AutoSize = true;
            this.lbNumChannels.BackColor = System.Drawing.Color.Transparent;
            this.lbNumChannels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbNumChannels.Location = new System.Drawing.Point(37, 31);
            this.lbNumChannels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNumChannels.Name = "lbNumChannels";
            this.lbNumChannels.Size = new System.Drawing.Size(91, 15);
            this.lbNumChannels.TabIndex = 119;
            this.lbNumChannels.Text = "Pixels Per Output:";
            // lblPixelsPerChannel
            this.lblPixelsPerChannel.AutoSize = true;
            this.lblPixelsPerChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblPixelsPerChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPixelsPerChannel.Location = new System.Drawing.Point(50, 57);
            this.lblPixelsPerChannel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPixelsPerChannel.Name = "lblPixelsPerChannel";
            this.lblPixelsPerChannel.Size = new System.Drawing.Size(78, 15);
            this.lblPixelsPerChannel.TabIndex = 120;
            this.lblPixelsPerChannel.Text = "LEDs per Pixel:";
            // stiPixels
            this.stiPixels.AttachedControl = this.superTabControlPanel3;
            this.stiPixels.GlobalItem = false;
            this.stiPixels.Name = "stiPixels";
            this.stiPixels.Text = "Pixel Outputs";
            this.stiPixels.Visible = false;
            // superTabControlPanel12
            this.superTabControlPanel12.Controls.Add(this.labelX34);
            this.superTabControlPanel12.Controls.Add(this.dgvDutyLimits);
            this.superTabControlPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel12.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel12.Name = "superTabControlPanel12";
            this.superTabControlPanel12.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel12.TabIndex = 0;
            this.superTabControlPanel12.TabItem = this.stiLimits;
            // labelX34
            this.labelX34.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX34.BackColor = System.Drawing.Color.Transparent;
            this.labelX34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX34.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.labelX34.Location = new System.Drawing.Point(316, 29);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(492, 323);
            this.labelX34.TabIndex = 146;
            this.labelX34.Text = resources.GetString("labelX34.Text");
            this.labelX34.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX34.WordWrap = true;
            // dgvDutyLimits
            this.dgvDutyLimits.AllowUserToAddRows = false;
            this.dgvDutyLimits.AllowUserToDeleteRows = false;
            this.dgvDutyLimits.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvDutyLimits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDutyLimits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLabelXColumn1,
            this.colPercentLimit});
            this.dgvDutyLimits.GridColor = System.Drawing.Color.Silver;
            this.dgvDutyLimits.Location = new System.Drawing.Point(83, 29);
            this.dgvDutyLimits.Name = "dgvDutyLimits";
            this.dgvDutyLimits.RowHeadersVisible = false;
            this.dgvDutyLimits.Size = new System.Drawing.Size(227, 323);
            this.dgvDutyLimits.TabIndex = 144;
            // stiLimits
            this.stiLimits.AttachedControl = this.superTabControlPanel12;
            this.stiLimits.GlobalItem = false;
            this.stiLimits.Name = "stiLimits";
            this.stiLimits.Text = "Limits";
            this.stiLimits.Visible = false;
            // superTabControlPanel5
            this.superTabControlPanel5.Controls.Add(this.gbVirtualSettings);
            this.superTabControlPanel5.Controls.Add(this.label6);
            this.superTabControlPanel5.Controls.Add(this.lvVirtualOutputs);
            this.superTabControlPanel5.Controls.Add(this.label21);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel5.TabIndex = 4;
            this.superTabControlPanel5.TabItem = this.stiVirtualOutputs;
            // gbVirtualSettings
            this.gbVirtualSettings.BackColor = System.Drawing.Color.Transparent;
            this.gbVirtualSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbVirtualSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbVirtualSettings.Controls.Add(this.nudVirtualChannels);
            this.gbVirtualSettings.Controls.Add(this.cbVitualMapped);
            this.gbVirtualSettings.Controls.Add(this.nudVirtualPixelsPerChannel);
            this.gbVirtualSettings.Controls.Add(this.nudVirtualDeviceId);
            this.gbVirtualSettings.Controls.Add(this.lbVirtualPixelsPerChannel);
            this.gbVirtualSettings.Controls.Add(this.lbVirtualStart);
            this.gbVirtualSettings.Controls.Add(this.lbVirtualMapped);
            this.gbVirtualSettings.Controls.Add(this.lbVirtualDeviceId);
            this.gbVirtualSettings.Controls.Add(this.lbVirtualChannels);
            this.gbVirtualSettings.Controls.Add(this.nudVirtualStart);
            this.gbVirtualSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbVirtualSettings.Location = new System.Drawing.Point(315, 64);
            this.gbVirtualSettings.Name = "gbVirtualSettings";
            this.gbVirtualSettings.Size = new System.Drawing.Size(265, 189);
            this.gbVirtualSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbVirtualSettings.Style.BackColorGradientAngle = 90;
            this.gbVirtualSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbVirtualSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbVirtualSettings.Style.BorderBottomWidth = 1;
            this.gbVirtualSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbVirtualSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbVirtualSettings.Style.BorderLeftWidth = 1;
            this.gbVirtualSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbVirtualSettings.Style.BorderRightWidth = 1;
            this.gbVirtualSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbVirtualSettings.Style.BorderTopWidth = 1;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
