namespace LorvoDex.DeviceManager
{
    public partial class SDCard2Control : System.Windows.Forms.UserControl
    {
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDCard2Control));
            // 
            // gbVirtualSettings
            // 
            this.gbVirtualSettings.Style.CornerDiameter = 4;
            this.gbVirtualSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbVirtualSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbVirtualSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbVirtualSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbVirtualSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbVirtualSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbVirtualSettings.TabIndex = 143;
            this.gbVirtualSettings.Text = "Virtual Output";
            // 
            // nudVirtualChannels
            // 
            this.nudVirtualChannels.Location = new System.Drawing.Point(123, 95);
            this.nudVirtualChannels.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudVirtualChannels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualChannels.Name = "nudVirtualChannels";
            this.nudVirtualChannels.Size = new System.Drawing.Size(68, 20);
            this.nudVirtualChannels.TabIndex = 123;
            this.nudVirtualChannels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualChannels.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
            // 
            // cbVitualMapped
            // 
            this.cbVitualMapped.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVitualMapped.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVitualMapped.FormattingEnabled = true;
            this.cbVitualMapped.ItemHeight = 15;
            this.cbVitualMapped.Items.AddRange(new object[] {
            "Disabled",
            "Pixel Output 1",
            "Pixel Output 2",
            "Pixel Output 3",
            "Pixel Output 4"});
            this.cbVitualMapped.Location = new System.Drawing.Point(123, 18);
            this.cbVitualMapped.Name = "cbVitualMapped";
            this.cbVitualMapped.Size = new System.Drawing.Size(121, 21);
            this.cbVitualMapped.TabIndex = 129;
            this.cbVitualMapped.SelectedIndexChanged += new System.EventHandler(this.cbVitualMapped_SelectedIndexChanged);
            // 
            // nudVirtualPixelsPerChannel
            // 
            this.nudVirtualPixelsPerChannel.Location = new System.Drawing.Point(123, 121);
            this.nudVirtualPixelsPerChannel.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudVirtualPixelsPerChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualPixelsPerChannel.Name = "nudVirtualPixelsPerChannel";
            this.nudVirtualPixelsPerChannel.Size = new System.Drawing.Size(68, 20);
            this.nudVirtualPixelsPerChannel.TabIndex = 124;
            this.nudVirtualPixelsPerChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualPixelsPerChannel.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
            // 
            // nudVirtualDeviceId
            // 
            this.nudVirtualDeviceId.Location = new System.Drawing.Point(123, 45);
            this.nudVirtualDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudVirtualDeviceId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualDeviceId.Name = "nudVirtualDeviceId";
            this.nudVirtualDeviceId.Size = new System.Drawing.Size(54, 20);
            this.nudVirtualDeviceId.TabIndex = 117;
            this.nudVirtualDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualDeviceId.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
            // 
            // lbVirtualPixelsPerChannel
            // 
            this.lbVirtualPixelsPerChannel.AutoSize = true;
            this.lbVirtualPixelsPerChannel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbVirtualPixelsPerChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbVirtualPixelsPerChannel.Location = new System.Drawing.Point(11, 123);
            this.lbVirtualPixelsPerChannel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVirtualPixelsPerChannel.Name = "lbVirtualPixelsPerChannel";
            this.lbVirtualPixelsPerChannel.Size = new System.Drawing.Size(98, 15);
            this.lbVirtualPixelsPerChannel.TabIndex = 120;
            this.lbVirtualPixelsPerChannel.Text = "Pixels per Channel:";
            // 
            // lbVirtualStart
            // 
            this.lbVirtualStart.AutoSize = true;
            this.lbVirtualStart.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbVirtualStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbVirtualStart.Location = new System.Drawing.Point(34, 73);
            this.lbVirtualStart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVirtualStart.Name = "lbVirtualStart";
            this.lbVirtualStart.Size = new System.Drawing.Size(73, 15);
            this.lbVirtualStart.TabIndex = 128;
            this.lbVirtualStart.Text = "Start Channel:";
            this.lbVirtualStart.Visible = false;
            // 
            // lbVirtualMapped
            // 
            this.lbVirtualMapped.AutoSize = true;
            this.lbVirtualMapped.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbVirtualMapped.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbVirtualMapped.Location = new System.Drawing.Point(24, 21);
            this.lbVirtualMapped.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVirtualMapped.Name = "lbVirtualMapped";
            this.lbVirtualMapped.Size = new System.Drawing.Size(81, 15);
            this.lbVirtualMapped.TabIndex = 130;
            this.lbVirtualMapped.Text = "Mapped Output:";
            // 
            // lbVirtualDeviceId
            // 
            this.lbVirtualDeviceId.AutoSize = true;
            this.lbVirtualDeviceId.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbVirtualDeviceId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbVirtualDeviceId.Location = new System.Drawing.Point(49, 47);
            this.lbVirtualDeviceId.Name = "lbVirtualDeviceId";
            this.lbVirtualDeviceId.Size = new System.Drawing.Size(54, 15);
            this.lbVirtualDeviceId.TabIndex = 118;
            this.lbVirtualDeviceId.Text = "Device Id :";
            // 
            // lbVirtualChannels
            // 
            this.lbVirtualChannels.AutoSize = true;
            this.lbVirtualChannels.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbVirtualChannels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbVirtualChannels.Location = new System.Drawing.Point(2, 97);
            this.lbVirtualChannels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVirtualChannels.Name = "lbVirtualChannels";
            this.lbVirtualChannels.Size = new System.Drawing.Size(106, 15);
            this.lbVirtualChannels.TabIndex = 119;
            this.lbVirtualChannels.Text = "Number of Channels:";
            // 
            // nudVirtualStart
            // 
            this.nudVirtualStart.Location = new System.Drawing.Point(123, 71);
            this.nudVirtualStart.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.nudVirtualStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualStart.Name = "nudVirtualStart";
            this.nudVirtualStart.Size = new System.Drawing.Size(68, 20);
            this.nudVirtualStart.TabIndex = 127;
            this.nudVirtualStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudVirtualStart.Visible = false;
            this.nudVirtualStart.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(19, 329);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(247, 15);
            this.label6.TabIndex = 142;
            this.label6.Text = "Select an item from this list to change its settings.";
            // 
            // lvVirtualOutputs
            // 
            this.lvVirtualOutputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvVirtualOutputs.FullRowSelect = true;
            this.lvVirtualOutputs.HideSelection = false;
            this.lvVirtualOutputs.Location = new System.Drawing.Point(19, 67);
            this.lvVirtualOutputs.MultiSelect = false;
            this.lvVirtualOutputs.Name = "lvVirtualOutputs";
            this.lvVirtualOutputs.Size = new System.Drawing.Size(278, 256);
            this.lvVirtualOutputs.TabIndex = 140;
            this.lvVirtualOutputs.UseCompatibleStateImageBehavior = false;
            this.lvVirtualOutputs.View = System.Windows.Forms.View.Details;
            this.lvVirtualOutputs.SelectedIndexChanged += new System.EventHandler(this.cbVirtualOutput_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Virtual Id";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Mapping";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Device Id";
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.label21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(812, 61);
            this.label21.TabIndex = 139;
            this.label21.Text = "Additional \'Virtual\' outputs may be defined to allow easy access to a specific b" +
    "lock of pixels located on one of the outputs.";
            this.label21.TextAlignment = System.Drawing.StringAlignment.Center;
            this.label21.WordWrap = true;
            // 
            // stiVirtualOutputs
            // 
            this.stiVirtualOutputs.AttachedControl = this.superTabControlPanel5;
            this.stiVirtualOutputs.GlobalItem = false;
            this.stiVirtualOutputs.Name = "stiVirtualOutputs";
            this.stiVirtualOutputs.Text = "Virtual Outputs";
            this.stiVirtualOutputs.Visible = false;
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.cbWifiEnabled);
            this.superTabControlPanel6.Controls.Add(this.groupPanel3);
            this.superTabControlPanel6.Controls.Add(this.groupPanel2);
            this.superTabControlPanel6.Controls.Add(this.groupPanel1);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel6.TabIndex = 5;
            this.superTabControlPanel6.TabItem = this.stiWifi;
            // 
            // cbWifiEnabled
            // 
            this.cbWifiEnabled.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbWifiEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWifiEnabled.Location = new System.Drawing.Point(22, 229);
            this.cbWifiEnabled.Name = "cbWifiEnabled";
            this.cbWifiEnabled.Size = new System.Drawing.Size(100, 23);
            this.cbWifiEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbWifiEnabled.TabIndex = 119;
            this.cbWifiEnabled.Text = "Wifi Enabled";
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.labelX6);
            this.groupPanel3.Controls.Add(this.labelX10);
            this.groupPanel3.Controls.Add(this.tbMAC);
            this.groupPanel3.Controls.Add(this.tbMulticast);
            // 
            // 
            // 
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.Location = new System.Drawing.Point(451, 19);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(200, 190);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 12;
            this.groupPanel3.Text = "MAC and Muticast";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, 38);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 23);
            this.labelX6.TabIndex = 9;
            this.labelX6.Text = "MAC :";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(3, 9);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 23);
            this.labelX10.TabIndex = 7;
            this.labelX10.Text = "Multicast :";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbMAC
            // 
            // 
            // 
            // 
            this.tbMAC.Border.Class = "TextBoxBorder";
            this.tbMAC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMAC.Location = new System.Drawing.Point(69, 38);
            this.tbMAC.Name = "tbMAC";
            this.tbMAC.PreventEnterBeep = true;
            this.tbMAC.Size = new System.Drawing.Size(110, 20);
            this.tbMAC.TabIndex = 8;
            // 
            // tbMulticast
            // 
            // 
            // 
            // 
            this.tbMulticast.Border.Class = "TextBoxBorder";
            this.tbMulticast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMulticast.Location = new System.Drawing.Point(69, 12);
            this.tbMulticast.Name = "tbMulticast";
            this.tbMulticast.PreventEnterBeep = true;
            this.tbMulticast.Size = new System.Drawing.Size(110, 20);
            this.tbMulticast.TabIndex = 7;
            this.tbMulticast.Text = "224.0.0.1";
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.lbWifiStationStatus);
            this.groupPanel2.Controls.Add(this.bnScanSSID);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.tbSSID);
            // 
            // 
            // 
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.Location = new System.Drawing.Point(245, 19);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(200, 190);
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 9;
            this.groupPanel2.Text = "WiFi Connection";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(3, 114);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(39, 23);
            this.labelX8.TabIndex = 11;
            this.labelX8.Text = "Status :";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbWifiStationStatus
            // 
            this.lbWifiStationStatus.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbWifiStationStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbWifiStationStatus.Location = new System.Drawing.Point(3, 133);
            this.lbWifiStationStatus.Name = "lbWifiStationStatus";
            this.lbWifiStationStatus.Size = new System.Drawing.Size(188, 23);
            this.lbWifiStationStatus.TabIndex = 10;
            this.lbWifiStationStatus.Text = "Unknown";
            // 
            // bnScanSSID
            // 
            this.bnScanSSID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnScanSSID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnScanSSID.Location = new System.Drawing.Point(116, 64);
            this.bnScanSSID.Name = "bnScanSSID";
            this.bnScanSSID.Size = new System.Drawing.Size(75, 23);
            this.bnScanSSID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnScanSSID.TabIndex = 8;
            this.bnScanSSID.Text = "Scan";
            this.bnScanSSID.Click += new System.EventHandler(this.bnScanSSID_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 9);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(39, 23);
            this.labelX5.TabIndex = 7;
            this.labelX5.Text = "SSID :";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbSSID
            // 
            // 
            // 
            // 
            this.tbSSID.Border.Class = "TextBoxBorder";
            this.tbSSID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSSID.Location = new System.Drawing.Point(40, 12);
            this.tbSSID.Name = "tbSSID";
            this.tbSSID.PreventEnterBeep = true;
            this.tbSSID.Size = new System.Drawing.Size(151, 20);
            this.tbSSID.TabIndex = 7;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbUseDHCP);
            this.groupPanel1.Controls.Add(this.ipAddress);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.ipSubnet);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.ipGateway);
            this.groupPanel1.Controls.Add(this.labelX2);
            // 
            // 
            // 
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(22, 19);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(217, 190);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 8;
            this.groupPanel1.Text = "IP Settings";
            // 
            // cbUseDHCP
            // 
            this.cbUseDHCP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbUseDHCP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUseDHCP.Location = new System.Drawing.Point(87, 3);
            this.cbUseDHCP.Name = "cbUseDHCP";
            this.cbUseDHCP.Size = new System.Drawing.Size(103, 23);
            this.cbUseDHCP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbUseDHCP, new DevComponents.DotNetBar.SuperTooltipInfo("Use DHCP", "", resources.GetString("cbUseDHCP.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.SuperTooltip));
            this.cbUseDHCP.TabIndex = 0;
            this.cbUseDHCP.Text = "Use DHCP";
            this.cbUseDHCP.CheckedChanged += new System.EventHandler(this.cbUseDHCP_CheckedChanged);
            // 
            // ipAddress
            // 
            this.ipAddress.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipAddress.ButtonFreeText.Visible = true;
            this.ipAddress.Location = new System.Drawing.Point(87, 32);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(121, 20);
            this.ipAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipAddress.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(6, 90);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "Gateway :";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ipSubnet
            // 
            this.ipSubnet.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipSubnet.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSubnet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSubnet.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSubnet.ButtonFreeText.Visible = true;
            this.ipSubnet.Location = new System.Drawing.Point(87, 64);
            this.ipSubnet.Name = "ipSubnet";
            this.ipSubnet.Size = new System.Drawing.Size(121, 20);
            this.ipSubnet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipSubnet.TabIndex = 2;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(6, 61);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "Subnet :";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ipGateway
            // 
            this.ipGateway.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipGateway.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipGateway.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipGateway.ButtonFreeText.Visible = true;
            this.ipGateway.Location = new System.Drawing.Point(87, 93);
            this.ipGateway.Name = "ipGateway";
            this.ipGateway.Size = new System.Drawing.Size(121, 20);
            this.ipGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipGateway.TabIndex = 3;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(6, 32);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "IP Address :";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // stiWifi
            // 
            this.stiWifi.AttachedControl = this.superTabControlPanel6;
            this.stiWifi.GlobalItem = false;
            this.stiWifi.Name = "stiWifi";
            this.stiWifi.Text = "WiFi";
            this.stiWifi.Visible = false;
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Controls.Add(this.bnStopPlaying);
            this.superTabControlPanel7.Controls.Add(this.tbSequenceFile);
            this.superTabControlPanel7.Controls.Add(this.tbAudioFile);
            this.superTabControlPanel7.Controls.Add(this.bnPlaySequence);
            this.superTabControlPanel7.Controls.Add(this.bnPlayAudio);
            this.superTabControlPanel7.Controls.Add(this.label9);
            this.superTabControlPanel7.Controls.Add(this.bnDeleteSequence);
            this.superTabControlPanel7.Controls.Add(this.bnAddSequence);
            this.superTabControlPanel7.Controls.Add(this.lbPlaylist);
            this.superTabControlPanel7.Controls.Add(this.label11);
            this.superTabControlPanel7.Controls.Add(this.cbSdMode);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // 
            // bnStopPlaying
            // 
            this.bnStopPlaying.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnStopPlaying.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnStopPlaying.Location = new System.Drawing.Point(246, 379);
            this.bnStopPlaying.Name = "bnStopPlaying";
            this.bnStopPlaying.Size = new System.Drawing.Size(84, 23);
            this.bnStopPlaying.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnStopPlaying.TabIndex = 106;
            this.bnStopPlaying.Text = "Stop Playing";
            this.bnStopPlaying.Click += new System.EventHandler(this.bnStopPlaying_Click);
            // 
            // tbSequenceFile
            // 
            // 
            // 
            // 
            this.tbSequenceFile.Border.Class = "TextBoxBorder";
            this.tbSequenceFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSequenceFile.Location = new System.Drawing.Point(23, 353);
            this.tbSequenceFile.Name = "tbSequenceFile";
            this.tbSequenceFile.PreventEnterBeep = true;
            this.tbSequenceFile.Size = new System.Drawing.Size(200, 20);
            this.tbSequenceFile.TabIndex = 105;
            this.tbSequenceFile.Text = "Sequence30.seq";
            this.tbSequenceFile.WordWrap = false;
            // 
            // tbAudioFile
            // 
            // 
            // 
            // 
            this.tbAudioFile.Border.Class = "TextBoxBorder";
            this.tbAudioFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAudioFile.Location = new System.Drawing.Point(23, 321);
            this.tbAudioFile.Name = "tbAudioFile";
            this.tbAudioFile.PreventEnterBeep = true;
            this.tbAudioFile.Size = new System.Drawing.Size(200, 20);
            this.tbAudioFile.TabIndex = 104;
            this.tbAudioFile.Text = "Warrior.wav";
            // 
            // bnPlaySequence
            // 
            this.bnPlaySequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPlaySequence.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnPlaySequence.Location = new System.Drawing.Point(246, 350);
            this.bnPlaySequence.Name = "bnPlaySequence";
            this.bnPlaySequence.Size = new System.Drawing.Size(84, 23);
            this.bnPlaySequence.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnPlaySequence.TabIndex = 103;
            this.bnPlaySequence.Text = "Play Sequence";
            this.bnPlaySequence.Click += new System.EventHandler(this.bnPlaySequence_Click);
            // 
            // bnPlayAudio
            // 
            this.bnPlayAudio.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPlayAudio.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnPlayAudio.Location = new System.Drawing.Point(246, 321);
            this.bnPlayAudio.Name = "bnPlayAudio";
            this.bnPlayAudio.Size = new System.Drawing.Size(84, 23);
            this.bnPlayAudio.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnPlayAudio.TabIndex = 102;
            this.bnPlayAudio.Text = "Play Audio";
            this.bnPlayAudio.Click += new System.EventHandler(this.bnPlayAudio_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label9.Location = new System.Drawing.Point(18, 168);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(272, 15);
            this.label9.TabIndex = 99;
            this.label9.Text = "Note: Files must be in the root directory of the SD Card.";
            // 
            // bnDeleteSequence
            // 
            this.bnDeleteSequence.Location = new System.Drawing.Point(73, 184);
            this.bnDeleteSequence.Name = "bnDeleteSequence";
            this.bnDeleteSequence.Size = new System.Drawing.Size(49, 23);
            this.bnDeleteSequence.TabIndex = 98;
            this.bnDeleteSequence.Text = "Delete";
            this.bnDeleteSequence.UseVisualStyleBackColor = true;
            // 
            // bnAddSequence
            // 
            this.bnAddSequence.Location = new System.Drawing.Point(18, 184);
            this.bnAddSequence.Name = "bnAddSequence";
            this.bnAddSequence.Size = new System.Drawing.Size(49, 23);
            this.bnAddSequence.TabIndex = 97;
            this.bnAddSequence.Text = "Add";
            this.bnAddSequence.UseVisualStyleBackColor = true;
            // 
            // lbPlaylist
            // 
            this.lbPlaylist.FormattingEnabled = true;
            this.lbPlaylist.Location = new System.Drawing.Point(19, 57);
            this.lbPlaylist.Name = "lbPlaylist";
            this.lbPlaylist.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbPlaylist.Size = new System.Drawing.Size(343, 108);
            this.lbPlaylist.TabIndex = 96;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            // 
            // 
            // 
            this.label11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label11.Location = new System.Drawing.Point(23, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 15);
            this.label11.TabIndex = 95;
            this.label11.Text = "Playlist";
            // 
            // cbSdMode
            // 
            this.cbSdMode.FormattingEnabled = true;
            this.cbSdMode.Items.AddRange(new object[] {
            "Play One",
            "Play All ",
            "Play Selected"});
            this.cbSdMode.Location = new System.Drawing.Point(73, 30);
            this.cbSdMode.Name = "cbSdMode";
            this.cbSdMode.Size = new System.Drawing.Size(151, 21);
            this.cbSdMode.TabIndex = 94;
            // 
            // superTabItem7
            // 
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "Playlist";
            this.superTabItem7.Visible = false;
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.channelControl1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.stiControl;
            // 
            // channelControl1
            // 
            this.channelControl1.Location = new System.Drawing.Point(4, 4);
            this.channelControl1.Name = "channelControl1";
            this.channelControl1.Size = new System.Drawing.Size(776, 440);
            this.channelControl1.TabIndex = 0;
            // 
            // stiControl
            // 
            this.stiControl.AttachedControl = this.superTabControlPanel2;
            this.stiControl.GlobalItem = false;
            this.stiControl.Name = "stiControl";
            this.stiControl.Text = "Control";
            this.stiControl.Visible = false;
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.bnGetFromSDCard);
            this.superTabControlPanel4.Controls.Add(this.cbxHighSpeed);
            this.superTabControlPanel4.Controls.Add(this.bnDelete);
            this.superTabControlPanel4.Controls.Add(this.bnSendToSDCard);
            this.superTabControlPanel4.Controls.Add(this.bnOpenSDCard);
            this.superTabControlPanel4.Controls.Add(this.lvSDCardFiles);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.stiSDCard;
            // 
            // bnGetFromSDCard
            // 
            this.bnGetFromSDCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnGetFromSDCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnGetFromSDCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnGetFromSDCard.Location = new System.Drawing.Point(715, 106);
            this.bnGetFromSDCard.Name = "bnGetFromSDCard";
            this.bnGetFromSDCard.Size = new System.Drawing.Size(87, 48);
            this.bnGetFromSDCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnGetFromSDCard.TabIndex = 26;
            this.bnGetFromSDCard.Text = "Get File from SD Card";
            this.bnGetFromSDCard.Click += new System.EventHandler(this.bnGetFromSDCard_Click);
            // 
            // cbxHighSpeed
            // 
            this.cbxHighSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.cbxHighSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxHighSpeed.Checked = true;
            this.cbxHighSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHighSpeed.CheckValue = "Y";
            this.cbxHighSpeed.Location = new System.Drawing.Point(722, 445);
            this.cbxHighSpeed.Name = "cbxHighSpeed";
            this.cbxHighSpeed.Size = new System.Drawing.Size(87, 41);
            this.cbxHighSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbxHighSpeed, new DevComponents.DotNetBar.SuperTooltipInfo("High speed mode", "", "Temporarily switches the controller to the fastest transfer speed to minimise t" +
                        "ransfer time. The controller should be located close the computer on a short ne" +
                        "twork.", null, null, DevComponents.DotNetBar.eTooltipColor.SuperTooltip));
            this.cbxHighSpeed.TabIndex = 25;
            this.cbxHighSpeed.Text = "High speed transfer";
            // 
            // bnDelete
            // 
            this.bnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDelete.Location = new System.Drawing.Point(715, 160);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(87, 48);
            this.bnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnDelete.TabIndex = 3;
            this.bnDelete.Text = "Delete File";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // bnSendToSDCard
            // 
            this.bnSendToSDCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSendToSDCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSendToSDCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSendToSDCard.Location = new System.Drawing.Point(715, 51);
            this.bnSendToSDCard.Name = "bnSendToSDCard";
            this.bnSendToSDCard.Size = new System.Drawing.Size(87, 48);
            this.bnSendToSDCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnSendToSDCard.TabIndex = 2;
            this.bnSendToSDCard.Text = "Send File to SD Card";
            this.bnSendToSDCard.Click += new System.EventHandler(this.bnSendToSDCard_Click);
            // 
            // bnOpenSDCard
            // 
            this.bnOpenSDCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOpenSDCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOpenSDCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOpenSDCard.Location = new System.Drawing.Point(715, 3);
            this.bnOpenSDCard.Name = "bnOpenSDCard";
            this.bnOpenSDCard.Size = new System.Drawing.Size(87, 42);
            this.bnOpenSDCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOpenSDCard.TabIndex = 1;
            this.bnOpenSDCard.Text = "Open SD Card";
            this.bnOpenSDCard.Click += new System.EventHandler(this.bnOpenSDCard_Click);
            // 
            // lvSDCardFiles
            // 
            this.lvSDCardFiles.AllowDrop = true;
            this.lvSDCardFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSDCardFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lvSDCardFiles.FullRowSelect = true;
            this.lvSDCardFiles.LargeImageList = this.imageListLarge;
            this.lvSDCardFiles.Location = new System.Drawing.Point(3, 3);
            this.lvSDCardFiles.Name = "lvSDCardFiles";
            this.lvSDCardFiles.Size = new System.Drawing.Size(706, 483);
            this.lvSDCardFiles.SmallImageList = this.imageListSmall;
            this.lvSDCardFiles.TabIndex = 0;
            this.lvSDCardFiles.UseCompatibleStateImageBehavior = false;
            this.lvSDCardFiles.View = System.Windows.Forms.View.Details;
            this.lvSDCardFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSDCardFiles_DragDrop);
            this.lvSDCardFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvSDCardFiles_DragEnter);
            this.lvSDCardFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSDCardFiles_MouseDoubleClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width = 249;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Size";
            this.columnHeader8.Width = 105;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Modified";
            this.columnHeader9.Width = 190;
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "folder_48.png");
            this.imageListLarge.Images.SetKeyName(1, "videoeffects_48.png");
            this.imageListLarge.Images.SetKeyName(2, "document_48.png");
            this.imageListLarge.Images.SetKeyName(3, "music_48.png");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "folder_16.png");
            this.imageListSmall.Images.SetKeyName(1, "videoeffects_16.png");
            this.imageListSmall.Images.SetKeyName(2, "document_16.png");
            this.imageListSmall.Images.SetKeyName(3, "music_16.png");
            // 
            // stiSDCard
            // 
            this.stiSDCard.AttachedControl = this.superTabControlPanel4;
            this.stiSDCard.GlobalItem = false;
            this.stiSDCard.Name = "stiSDCard";
            this.stiSDCard.Text = "SD Card";
            this.stiSDCard.Visible = false;
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Controls.Add(this.groupPanel4);
            this.superTabControlPanel8.Controls.Add(this.groupPanel5);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.stiEthernet;
            // 
            // groupPanel4
            // 
            this.groupPanel4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.ethernetMulticast);
            this.groupPanel4.Controls.Add(this.labelX9);
            this.groupPanel4.Controls.Add(this.labelX11);
            this.groupPanel4.Controls.Add(this.tbEthernetMAC);
            // 
            // 
            // 
            this.groupPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel4.Location = new System.Drawing.Point(245, 38);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(200, 190);
            // 
            // 
            // 
            this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
        }
    }
}
