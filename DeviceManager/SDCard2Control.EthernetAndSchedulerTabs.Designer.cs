namespace LorvoDex.DeviceManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class SDCard2Control : UserControl
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceManager.SDCard2Control));
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 14;
            this.groupPanel4.Text = "MAC and Muticast";
            // ethernetMulticast
            this.ethernetMulticast.AutoOverwrite = true;
            this.ethernetMulticast.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ethernetMulticast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ethernetMulticast.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ethernetMulticast.ButtonFreeText.Visible = true;
            this.ethernetMulticast.Location = new System.Drawing.Point(69, 12);
            this.ethernetMulticast.Name = "ethernetMulticast";
            this.ethernetMulticast.Size = new System.Drawing.Size(121, 20);
            this.ethernetMulticast.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ethernetMulticast.TabIndex = 10;
            // labelX9
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(3, 38);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(60, 23);
            this.labelX9.TabIndex = 9;
            this.labelX9.Text = "MAC :";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // labelX11
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(3, 9);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 23);
            this.labelX11.TabIndex = 7;
            this.labelX11.Text = "Multicast :";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // tbEthernetMAC
            this.tbEthernetMAC.Border.Class = "TextBoxBorder";
            this.tbEthernetMAC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEthernetMAC.Location = new System.Drawing.Point(69, 38);
            this.tbEthernetMAC.Name = "tbEthernetMAC";
            this.tbEthernetMAC.PreventEnterBeep = true;
            this.tbEthernetMAC.Size = new System.Drawing.Size(121, 20);
            this.tbEthernetMAC.TabIndex = 8;
            // groupPanel5
            this.groupPanel5.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.groupPanel5.Controls.Add(this.ethernetDNS);
            this.groupPanel5.Controls.Add(this.labelX15);
            this.groupPanel5.Controls.Add(this.checkBoxX1);
            this.groupPanel5.Controls.Add(this.ethernetIp);
            this.groupPanel5.Controls.Add(this.labelX12);
            this.groupPanel5.Controls.Add(this.ethernetSubnet);
            this.groupPanel5.Controls.Add(this.labelX13);
            this.groupPanel5.Controls.Add(this.ethernetGateway);
            this.groupPanel5.Controls.Add(this.labelX14);
            this.groupPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel5.Location = new System.Drawing.Point(22, 38);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(217, 190);
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 13;
            this.groupPanel5.Text = "IP Settings";
            // ethernetDNS
            this.ethernetDNS.AutoOverwrite = true;
            this.ethernetDNS.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ethernetDNS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ethernetDNS.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ethernetDNS.ButtonFreeText.Visible = true;
            this.ethernetDNS.Location = new System.Drawing.Point(87, 119);
            this.ethernetDNS.Name = "ethernetDNS";
            this.ethernetDNS.Size = new System.Drawing.Size(121, 20);
            this.ethernetDNS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ethernetDNS.TabIndex = 8;
            // labelX15
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(6, 119);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(75, 23);
            this.labelX15.TabIndex = 7;
            this.labelX15.Text = "DNS :";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // checkBoxX1
            this.checkBoxX1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.Location = new System.Drawing.Point(87, 3);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(103, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            superTooltip1.SetSuperTooltip(this.checkBoxX1, new DevComponents.DotNetBar.SuperTooltipInfo("Use DHCP", "", resources.GetString("checkBoxX1.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxX1.TabIndex = 0;
            this.checkBoxX1.Text = "Use DHCP";
            this.checkBoxX1.Visible = false;
            // ethernetIp
            this.ethernetIp.AutoOverwrite = true;
            this.ethernetIp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ethernetIp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ethernetIp.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ethernetIp.ButtonFreeText.Visible = true;
            this.ethernetIp.Location = new System.Drawing.Point(87, 32);
            this.ethernetIp.Name = "ethernetIp";
            this.ethernetIp.Size = new System.Drawing.Size(121, 20);
            this.ethernetIp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ethernetIp.TabIndex = 1;
            // labelX12
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(6, 90);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(75, 23);
            this.labelX12.TabIndex = 6;
            this.labelX12.Text = "Gateway :";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // ethernetSubnet
            this.ethernetSubnet.AutoOverwrite = true;
            this.ethernetSubnet.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ethernetSubnet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ethernetSubnet.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ethernetSubnet.ButtonFreeText.Visible = true;
            this.ethernetSubnet.Location = new System.Drawing.Point(87, 64);
            this.ethernetSubnet.Name = "ethernetSubnet";
            this.ethernetSubnet.Size = new System.Drawing.Size(121, 20);
            this.ethernetSubnet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ethernetSubnet.TabIndex = 2;
            // labelX13
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(6, 61);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(75, 23);
            this.labelX13.TabIndex = 5;
            this.labelX13.Text = "Subnet :";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // ethernetGateway
            this.ethernetGateway.AutoOverwrite = true;
            this.ethernetGateway.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ethernetGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ethernetGateway.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ethernetGateway.ButtonFreeText.Visible = true;
            this.ethernetGateway.Location = new System.Drawing.Point(87, 93);
            this.ethernetGateway.Name = "ethernetGateway";
            this.ethernetGateway.Size = new System.Drawing.Size(121, 20);
            this.ethernetGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ethernetGateway.TabIndex = 3;
            // labelX14
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(6, 32);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(75, 23);
            this.labelX14.TabIndex = 4;
            this.labelX14.Text = "IP Address :";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // stiEthernet
            this.stiEthernet.AttachedControl = this.superTabControlPanel8;
            this.stiEthernet.GlobalItem = false;
            this.stiEthernet.Name = "stiEthernet";
            this.stiEthernet.Text = "Ethernet";
            this.stiEthernet.Visible = false;
            // superTabControlPanel9
            this.superTabControlPanel9.Controls.Add(this.pixelControl1);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.stiPixelControl;
            // pixelControl1
            this.pixelControl1.Location = new System.Drawing.Point(3, 0);
            this.pixelControl1.Name = "pixelControl1";
            this.pixelControl1.Size = new System.Drawing.Size(507, 314);
            this.pixelControl1.TabIndex = 0;
            // stiPixelControl
            this.stiPixelControl.AttachedControl = this.superTabControlPanel9;
            this.stiPixelControl.GlobalItem = false;
            this.stiPixelControl.Name = "stiPixelControl";
            this.stiPixelControl.Text = "Control";
            this.stiPixelControl.Visible = false;
            // superTabControlPanel10
            this.superTabControlPanel10.Controls.Add(this.internalClockControl1);
            this.superTabControlPanel10.Controls.Add(this.scheduleEditControl);
            this.superTabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel10.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel10.Name = "superTabControlPanel10";
            this.superTabControlPanel10.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel10.TabIndex = 0;
            this.superTabControlPanel10.TabItem = this.stiScheduler;
            // internalClockControl1
            this.internalClockControl1.BackColor = System.Drawing.Color.Transparent;
            this.internalClockControl1.Location = new System.Drawing.Point(3, 3);
            this.internalClockControl1.Name = "internalClockControl1";
            this.internalClockControl1.Size = new System.Drawing.Size(319, 84);
            this.internalClockControl1.TabIndex = 140;
            this.internalClockControl1.Visible = false;
            // scheduleEditControl
            this.scheduleEditControl.BackColor = System.Drawing.Color.Transparent;
            this.scheduleEditControl.Location = new System.Drawing.Point(3, 83);
            this.scheduleEditControl.Name = "scheduleEditControl";
            this.scheduleEditControl.Size = new System.Drawing.Size(809, 339);
            this.scheduleEditControl.TabIndex = 139;
            this.scheduleEditControl.Visible = false;
            // stiScheduler
            this.stiScheduler.AttachedControl = this.superTabControlPanel10;
            this.stiScheduler.GlobalItem = false;
            this.stiScheduler.Name = "stiScheduler";
            this.stiScheduler.Text = "Scheduler";
            this.stiScheduler.Visible = false;
            // superTabControlPanel11
            this.superTabControlPanel11.Controls.Add(this.gpFanSettings);
            this.superTabControlPanel11.Controls.Add(this.gbTemperature);
            this.superTabControlPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel11.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel11.Name = "superTabControlPanel11";
            this.superTabControlPanel11.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel11.TabIndex = 0;
            this.superTabControlPanel11.TabItem = this.stiTemperature;
            // gpFanSettings
            this.gpFanSettings.BackColor = System.Drawing.Color.Transparent;
            this.gpFanSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpFanSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.gpFanSettings.Controls.Add(this.nudShutdownTemp);
            this.gpFanSettings.Controls.Add(this.nudFanOnTemp);
            this.gpFanSettings.Controls.Add(this.lbFanTempLabel);
            this.gpFanSettings.Controls.Add(this.lbShutdownTempLabel);
            this.gpFanSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpFanSettings.Location = new System.Drawing.Point(242, 195);
            this.gpFanSettings.Name = "gpFanSettings";
            this.gpFanSettings.Size = new System.Drawing.Size(265, 100);
            this.gpFanSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFanSettings.Style.BackColorGradientAngle = 90;
            this.gpFanSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFanSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFanSettings.Style.BorderBottomWidth = 1;
            this.gpFanSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFanSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFanSettings.Style.BorderLeftWidth = 1;
            this.gpFanSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFanSettings.Style.BorderRightWidth = 1;
            this.gpFanSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFanSettings.Style.BorderTopWidth = 1;
            this.gpFanSettings.Style.CornerDiameter = 4;
            this.gpFanSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFanSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFanSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpFanSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpFanSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFanSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFanSettings.TabIndex = 1;
            this.gpFanSettings.Text = "Fan Settings";
            // nudShutdownTemp
            this.nudShutdownTemp.Location = new System.Drawing.Point(166, 42);
            this.nudShutdownTemp.Margin = new System.Windows.Forms.Padding(2);
            this.nudShutdownTemp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudShutdownTemp.Name = "nudShutdownTemp";
            this.nudShutdownTemp.Size = new System.Drawing.Size(47, 20);
            superTooltip1.SetSuperTooltip(this.nudShutdownTemp, new DevComponents.DotNetBar.SuperTooltipInfo("Shutdown Temperature", "", "If this temperature is reached the controller enters an overheat mode and turns " +
                        "all outputs Off. ", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.nudShutdownTemp.TabIndex = 101;
            this.nudShutdownTemp.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // nudFanOnTemp
            this.nudFanOnTemp.Location = new System.Drawing.Point(166, 18);
            this.nudFanOnTemp.Margin = new System.Windows.Forms.Padding(2);
            this.nudFanOnTemp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFanOnTemp.Name = "nudFanOnTemp";
            this.nudFanOnTemp.Size = new System.Drawing.Size(47, 20);
            superTooltip1.SetSuperTooltip(this.nudFanOnTemp, new DevComponents.DotNetBar.SuperTooltipInfo("Fan On Temperature", "", "Where an external fan is connected, this is the temperature at which the fan is" +
                        " turned on.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.nudFanOnTemp.TabIndex = 100;
            this.nudFanOnTemp.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.lbFanTempLabel.AutoSize = true;
            this.lbFanTempLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbFanTempLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFanTempLabel.Location = new System.Drawing.Point(31, 19);
            this.lbFanTempLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFanTempLabel.Name = "lbFanTempLabel";
            this.lbFanTempLabel.Size = new System.Drawing.Size(131, 15);
            this.lbFanTempLabel.TabIndex = 98;
            this.lbFanTempLabel.Text = "Fan On Temperature (°C):";
            this.lbShutdownTempLabel.AutoSize = true;
            this.lbShutdownTempLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbShutdownTempLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbShutdownTempLabel.Location = new System.Drawing.Point(19, 43);
            this.lbShutdownTempLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbShutdownTempLabel.Name = "lbShutdownTempLabel";
            this.lbShutdownTempLabel.Size = new System.Drawing.Size(143, 15);
            this.lbShutdownTempLabel.TabIndex = 99;
            this.lbShutdownTempLabel.Text = "Shutdown Temperature (°C):";
            // gbTemperature
            this.gbTemperature.BackColor = System.Drawing.Color.Transparent;
            this.gbTemperature.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbTemperature.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.gbTemperature.Controls.Add(this.lbMaxTemperature);
            this.gbTemperature.Controls.Add(this.labelX32);
            this.gbTemperature.Controls.Add(this.lbMinTemperature);
            this.gbTemperature.Controls.Add(this.labelX30);
            this.gbTemperature.Controls.Add(this.lbTemperature);
            this.gbTemperature.Controls.Add(this.lbTemperatureLabel);
            this.gbTemperature.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbTemperature.Location = new System.Drawing.Point(242, 48);
            this.gbTemperature.Name = "gbTemperature";
            this.gbTemperature.Size = new System.Drawing.Size(265, 117);
            this.gbTemperature.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbTemperature.Style.BackColorGradientAngle = 90;
            this.gbTemperature.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbTemperature.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTemperature.Style.BorderBottomWidth = 1;
            this.gbTemperature.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbTemperature.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTemperature.Style.BorderLeftWidth = 1;
            this.gbTemperature.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTemperature.Style.BorderRightWidth = 1;
            this.gbTemperature.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTemperature.Style.BorderTopWidth = 1;
            this.gbTemperature.Style.CornerDiameter = 4;
            this.gbTemperature.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbTemperature.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbTemperature.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbTemperature.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbTemperature.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTemperature.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTemperature.TabIndex = 0;
            this.gbTemperature.Text = "Controller Temperature";
            // lbMaxTemperature
            this.lbMaxTemperature.AutoSize = true;
            this.lbMaxTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxTemperature.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMaxTemperature.Location = new System.Drawing.Point(113, 63);
            this.lbMaxTemperature.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMaxTemperature.Name = "lbMaxTemperature";
            this.lbMaxTemperature.Size = new System.Drawing.Size(35, 15);
            superTooltip1.SetSuperTooltip(this.lbMaxTemperature, new DevComponents.DotNetBar.SuperTooltipInfo("Temperature", "", "Where the controller has a sensor built-in this shows the current temperature a" +
                        "long with the minimum and maximum temperates since last restarted.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbMaxTemperature.TabIndex = 101;
            this.lbMaxTemperature.Text = "?        ";
            // labelX32
            this.labelX32.AutoSize = true;
            this.labelX32.BackColor = System.Drawing.Color.Transparent;
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX32.Location = new System.Drawing.Point(14, 63);
            this.labelX32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(95, 15);
            this.labelX32.TabIndex = 100;
            this.labelX32.Text = "Max Temperature :";
            // lbMinTemperature
            this.lbMinTemperature.AutoSize = true;
            this.lbMinTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lbMinTemperature.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMinTemperature.Location = new System.Drawing.Point(113, 38);
            this.lbMinTemperature.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMinTemperature.Name = "lbMinTemperature";
            this.lbMinTemperature.Size = new System.Drawing.Size(35, 15);
            superTooltip1.SetSuperTooltip(this.lbMinTemperature, new DevComponents.DotNetBar.SuperTooltipInfo("Temperature", "", "Where the controller has a sensor built-in this shows the current temperature a" +
                        "long with the minimum and maximum temperates since last restarted.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbMinTemperature.TabIndex = 99;
            this.lbMinTemperature.Text = "?        ";
            // labelX30
            this.labelX30.AutoSize = true;
            this.labelX30.BackColor = System.Drawing.Color.Transparent;
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.Location = new System.Drawing.Point(17, 38);
            this.labelX30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(92, 15);
            this.labelX30.TabIndex = 98;
            this.labelX30.Text = "Min Temperature :";
            // lbTemperature
            this.lbTemperature.AutoSize = true;
            this.lbTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lbTemperature.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTemperature.Location = new System.Drawing.Point(113, 13);
            this.lbTemperature.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTemperature.Name = "lbTemperature";
            this.lbTemperature.Size = new System.Drawing.Size(35, 15);
            superTooltip1.SetSuperTooltip(this.lbTemperature, new DevComponents.DotNetBar.SuperTooltipInfo("Temperature", "", "Where the controller has a sensor built-in this shows the current temperature a" +
                        "long with the minimum and maximum temperates since last restarted.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbTemperature.TabIndex = 97;
            this.lbTemperature.Text = "?        ";
            this.lbTemperatureLabel.AutoSize = true;
            this.lbTemperatureLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbTemperatureLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTemperatureLabel.Location = new System.Drawing.Point(38, 13);
            this.lbTemperatureLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTemperatureLabel.Name = "lbTemperatureLabel";
            this.lbTemperatureLabel.Size = new System.Drawing.Size(71, 15);
            this.lbTemperatureLabel.TabIndex = 96;
            this.lbTemperatureLabel.Text = "Temperature :";
            // stiTemperature
            this.stiTemperature.AttachedControl = this.superTabControlPanel11;
            this.stiTemperature.GlobalItem = false;
            this.stiTemperature.Name = "stiTemperature";
            this.stiTemperature.Text = "Temperature";
            this.stiTemperature.Visible = false;
            // superTabControlPanel1
            this.superTabControlPanel1.Controls.Add(this.flowLayoutPanel1);
            this.superTabControlPanel1.Controls.Add(this.gpDiagnostics);
            this.superTabControlPanel1.Controls.Add(this.gpRS4852);
            this.superTabControlPanel1.Controls.Add(this.gpRS4851);
            this.superTabControlPanel1.Controls.Add(this.lblFirmwareUpdateMsg);
            this.superTabControlPanel1.Controls.Add(this.label8);
            this.superTabControlPanel1.Controls.Add(this.tbCtrlName);
            this.superTabControlPanel1.Controls.Add(this.lbCtlType);
            this.superTabControlPanel1.Controls.Add(this.lbCtrlName);
            this.superTabControlPanel1.Controls.Add(this.label10);
            this.superTabControlPanel1.Controls.Add(this.lbFirmware);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(812, 489);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // flowLayoutPanel1
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.gpSDCardStatus);
            this.flowLayoutPanel1.Controls.Add(this.gpShowPlayer);
            this.flowLayoutPanel1.Controls.Add(this.gpOptions1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(360, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(449, 378);
            this.flowLayoutPanel1.TabIndex = 142;
            // gpSDCardStatus
            this.gpSDCardStatus.BackColor = System.Drawing.Color.Transparent;
            this.gpSDCardStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpSDCardStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.gpSDCardStatus.Controls.Add(this.lbSDPresent);
            this.gpSDCardStatus.Controls.Add(this.labelX7);
            this.gpSDCardStatus.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpSDCardStatus.Location = new System.Drawing.Point(3, 3);
            this.gpSDCardStatus.Name = "gpSDCardStatus";
            this.gpSDCardStatus.Size = new System.Drawing.Size(312, 66);
            this.gpSDCardStatus.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpSDCardStatus.Style.BackColorGradientAngle = 90;
            this.gpSDCardStatus.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpSDCardStatus.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSDCardStatus.Style.BorderBottomWidth = 1;
            this.gpSDCardStatus.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpSDCardStatus.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSDCardStatus.Style.BorderLeftWidth = 1;
            this.gpSDCardStatus.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSDCardStatus.Style.BorderRightWidth = 1;
            this.gpSDCardStatus.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSDCardStatus.Style.BorderTopWidth = 1;
            this.gpSDCardStatus.Style.CornerDiameter = 4;
            this.gpSDCardStatus.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpSDCardStatus.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpSDCardStatus.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpSDCardStatus.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpSDCardStatus.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSDCardStatus.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSDCardStatus.TabIndex = 138;
            this.gpSDCardStatus.Text = "SD Card";
            this.gpSDCardStatus.Visible = false;
            // lbSDPresent
            this.lbSDPresent.AutoSize = true;
            this.lbSDPresent.BackColor = System.Drawing.Color.Transparent;
            this.lbSDPresent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSDPresent.Location = new System.Drawing.Point(86, 13);
            this.lbSDPresent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbSDPresent.Name = "lbSDPresent";
            this.lbSDPresent.Size = new System.Drawing.Size(99, 15);
            this.lbSDPresent.TabIndex = 139;
            this.lbSDPresent.Text = "Not Present            ";
            this.labelX7.AutoSize = true;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(29, 13);
            this.labelX7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(53, 15);
            this.labelX7.TabIndex = 138;
            this.labelX7.Text = "SD Card  :";
            // gpShowPlayer
            this.gpShowPlayer.BackColor = System.Drawing.Color.Transparent;
            this.gpShowPlayer.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpShowPlayer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.gpShowPlayer.Controls.Add(this.labelX16);
            this.gpShowPlayer.Controls.Add(this.cbShowPlayerMode);
            this.gpShowPlayer.Controls.Add(this.cbConsumeLocalEvents);
            this.gpShowPlayer.Controls.Add(this.intInterval);
            this.gpShowPlayer.Controls.Add(this.intNumShows);
            this.gpShowPlayer.Controls.Add(this.lbNumShows);
            this.gpShowPlayer.Controls.Add(this.lbInterval);
            this.gpShowPlayer.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpShowPlayer.Location = new System.Drawing.Point(3, 75);
            this.gpShowPlayer.Name = "gpShowPlayer";
            this.gpShowPlayer.Size = new System.Drawing.Size(312, 148);
            this.gpShowPlayer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpShowPlayer.Style.BackColorGradientAngle = 90;
            this.gpShowPlayer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpShowPlayer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowPlayer.Style.BorderBottomWidth = 1;
            this.gpShowPlayer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpShowPlayer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowPlayer.Style.BorderLeftWidth = 1;
            this.gpShowPlayer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowPlayer.Style.BorderRightWidth = 1;
            this.gpShowPlayer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowPlayer.Style.BorderTopWidth = 1;
            this.gpShowPlayer.Style.CornerDiameter = 4;
            this.gpShowPlayer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpShowPlayer.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpShowPlayer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpShowPlayer.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpShowPlayer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShowPlayer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShowPlayer.TabIndex = 137;
            this.gpShowPlayer.Text = "ShowPlayer";
            this.gpShowPlayer.Visible = false;
            // labelX16
            this.labelX16.AutoSize = true;
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(19, 11);
            this.labelX16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(67, 15);
            this.labelX16.TabIndex = 137;
            this.labelX16.Text = "Show Player:";
            // cbShowPlayerMode
            this.cbShowPlayerMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbShowPlayerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowPlayerMode.FormattingEnabled = true;
            this.cbShowPlayerMode.ItemHeight = 15;
            this.cbShowPlayerMode.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.cbiMusicPlayer,
            this.cbiShowSelector});
            this.cbShowPlayerMode.Location = new System.Drawing.Point(93, 11);
            this.cbShowPlayerMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowPlayerMode.Name = "cbShowPlayerMode";
            this.cbShowPlayerMode.Size = new System.Drawing.Size(190, 21);
            this.cbShowPlayerMode.TabIndex = 136;
            this.cbShowPlayerMode.SelectedIndexChanged += new System.EventHandler(this.cbShowPlayerMode_SelectedIndexChanged);
            // comboItem1
            this.comboItem1.Text = "Disabled (Slave Mode)";
            // comboItem2
            this.comboItem2.Text = "Play Shows Continually";
            // comboItem3
            this.comboItem3.Text = "Play Shows at Intervals";
            // comboItem4
            this.comboItem4.Text = "Play Show on Button Press";
            // cbiMusicPlayer
            this.cbiMusicPlayer.Text = "Music Player";
            // cbiShowSelector
            this.cbiShowSelector.Text = "Use Show Selector";
            // cbConsumeLocalEvents
            this.cbConsumeLocalEvents.AutoSize = true;
            this.cbConsumeLocalEvents.BackColor = System.Drawing.Color.Transparent;
            this.cbConsumeLocalEvents.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbConsumeLocalEvents.Location = new System.Drawing.Point(19, 106);
            this.cbConsumeLocalEvents.Name = "cbConsumeLocalEvents";
            this.cbConsumeLocalEvents.Size = new System.Drawing.Size(135, 15);
            superTooltip1.SetSuperTooltip(this.cbConsumeLocalEvents, new DevComponents.DotNetBar.SuperTooltipInfo("Consume Local Events (RS485)", "", "To reduce network traffic local events  are consumed and not broadcast down the n" +
                        "etwork to other controllers.\r\n(Master mode only) ", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbConsumeLocalEvents.TabIndex = 122;
            this.cbConsumeLocalEvents.Text = "Consume Local Events";
            this.intInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInterval.Location = new System.Drawing.Point(196, 39);
            this.intInterval.MaxValue = 255;
            this.intInterval.MinValue = 1;
            this.intInterval.Name = "intInterval";
            this.intInterval.ShowUpDown = true;
            this.intInterval.Size = new System.Drawing.Size(53, 20);
            this.intInterval.TabIndex = 129;
            this.intInterval.Value = 1;
            this.intInterval.Visible = false;
            this.intNumShows.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intNumShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intNumShows.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intNumShows.Location = new System.Drawing.Point(196, 65);
            this.intNumShows.MaxValue = 255;
            this.intNumShows.MinValue = 1;
            this.intNumShows.Name = "intNumShows";
            this.intNumShows.ShowUpDown = true;
            this.intNumShows.Size = new System.Drawing.Size(53, 20);
            this.intNumShows.TabIndex = 130;
            this.intNumShows.Value = 1;
            this.intNumShows.Visible = false;
            this.lbNumShows.AutoSize = true;
            this.lbNumShows.BackColor = System.Drawing.Color.Transparent;
            this.lbNumShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbNumShows.Location = new System.Drawing.Point(98, 68);
            this.lbNumShows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNumShows.Name = "lbNumShows";
            this.lbNumShows.Size = new System.Drawing.Size(93, 15);
            this.lbNumShows.TabIndex = 132;
            this.lbNumShows.Text = "Number to Shows:";
            this.lbNumShows.Visible = false;
            this.lbInterval.AutoSize = true;
            this.lbInterval.BackColor = System.Drawing.Color.Transparent;
            this.lbInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbInterval.Location = new System.Drawing.Point(88, 46);
            this.lbInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(100, 15);
            this.lbInterval.TabIndex = 131;
            this.lbInterval.Text = "Play Interval (Mins):";
            this.lbInterval.Visible = false;
            // gpOptions1
            this.gpOptions1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpOptions1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.gpOptions1.Controls.Add(this.cbOption1);
            this.gpOptions1.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpOptions1.Location = new System.Drawing.Point(3, 229);
            this.gpOptions1.Name = "gpOptions1";
            this.gpOptions1.Size = new System.Drawing.Size(312, 66);
            this.gpOptions1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpOptions1.Style.BackColorGradientAngle = 90;
            this.gpOptions1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpOptions1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOptions1.Style.BorderBottomWidth = 1;
            this.gpOptions1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpOptions1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOptions1.Style.BorderLeftWidth = 1;
            this.gpOptions1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOptions1.Style.BorderRightWidth = 1;
            this.gpOptions1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
        }
    }
}
