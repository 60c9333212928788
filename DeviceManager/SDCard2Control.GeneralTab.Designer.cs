  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.ServiceModel;
  using DevComponents.DotNetBar;
  namespace LorvoDex.DeviceManager
  {
      public partial class SDCard2Control : System.Windows.Forms.UserControl
      {
          #region Generated Code
          /// <summary> 
          /// Required method for Designer support - do not modify 
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponentPart4()
          {
              this.gpOptions1.Style.BorderTopWidth = 1;
              this.gpOptions1.Style.CornerDiameter = 4;
              this.gpOptions1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
              this.gpOptions1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
              this.gpOptions1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.gpOptions1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
              this.gpOptions1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpOptions1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpOptions1.TabIndex = 141;
              this.gpOptions1.Text = "Option 1";
              this.gpOptions1.Visible = false;
              // cbOption1
              this.cbOption1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
              this.cbOption1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
              this.cbOption1.FormattingEnabled = true;
              this.cbOption1.ItemHeight = 15;
              this.cbOption1.Location = new System.Drawing.Point(10, 13);
              this.cbOption1.Margin = new System.Windows.Forms.Padding(2);
              this.cbOption1.Name = "cbOption1";
              this.cbOption1.Size = new System.Drawing.Size(283, 21);
              this.cbOption1.TabIndex = 137;
              // gpDiagnostics
              this.gpDiagnostics.CanvasColor = System.Drawing.SystemColors.Control;
              this.gpDiagnostics.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.gpDiagnostics.Controls.Add(this.btxLCDSettingsTest);
              this.gpDiagnostics.Controls.Add(this.btxCommsTest);
              this.gpDiagnostics.DisabledBackColor = System.Drawing.Color.Empty;
              this.gpDiagnostics.Location = new System.Drawing.Point(360, 387);
              this.gpDiagnostics.Name = "gpDiagnostics";
              this.gpDiagnostics.Size = new System.Drawing.Size(312, 66);
              this.gpDiagnostics.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
              this.gpDiagnostics.Style.BackColorGradientAngle = 90;
              this.gpDiagnostics.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
              this.gpDiagnostics.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpDiagnostics.Style.BorderBottomWidth = 1;
              this.gpDiagnostics.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.gpDiagnostics.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpDiagnostics.Style.BorderLeftWidth = 1;
              this.gpDiagnostics.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpDiagnostics.Style.BorderRightWidth = 1;
              this.gpDiagnostics.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpDiagnostics.Style.BorderTopWidth = 1;
              this.gpDiagnostics.Style.CornerDiameter = 4;
              this.gpDiagnostics.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
              this.gpDiagnostics.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
              this.gpDiagnostics.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.gpDiagnostics.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
              this.gpDiagnostics.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpDiagnostics.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpDiagnostics.TabIndex = 140;
              this.gpDiagnostics.Text = "Diagnostics";
              this.gpDiagnostics.Visible = false;
              // btxLCDSettingsTest
              this.btxLCDSettingsTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
              this.btxLCDSettingsTest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
              this.btxLCDSettingsTest.Location = new System.Drawing.Point(10, 6);
              this.btxLCDSettingsTest.Name = "btxLCDSettingsTest";
              this.btxLCDSettingsTest.Size = new System.Drawing.Size(75, 36);
              this.btxLCDSettingsTest.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
              this.btxLCDSettingsTest.TabIndex = 141;
              this.btxLCDSettingsTest.Text = "LCD Settings Test";
              this.btxLCDSettingsTest.Tooltip = "Updates the controller time to match that of the computer.";
              this.btxLCDSettingsTest.Click += new System.EventHandler(this.btxLCDSettingsTest_Click);
              // btxCommsTest
              this.btxCommsTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
              this.btxCommsTest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
              this.btxCommsTest.Location = new System.Drawing.Point(91, 6);
              this.btxCommsTest.Name = "btxCommsTest";
              this.btxCommsTest.Size = new System.Drawing.Size(75, 36);
              this.btxCommsTest.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
              this.btxCommsTest.TabIndex = 140;
              this.btxCommsTest.Text = "Comms Test";
              this.btxCommsTest.Tooltip = "Updates the controller time to match that of the computer.";
              this.btxCommsTest.Click += new System.EventHandler(this.btxCommsTest_Click);
              // gpRS4852
              this.gpRS4852.CanvasColor = System.Drawing.SystemColors.Control;
              this.gpRS4852.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.gpRS4852.Controls.Add(this.tbOverrunErrors2);
              this.gpRS4852.Controls.Add(this.tbFrameErrors2);
              this.gpRS4852.Controls.Add(this.tbChecksumErrors2);
              this.gpRS4852.Controls.Add(this.labelX21);
              this.gpRS4852.Controls.Add(this.labelX22);
              this.gpRS4852.Controls.Add(this.labelX23);
              this.gpRS4852.Controls.Add(this.cbBaudRate2);
              this.gpRS4852.Controls.Add(this.labelX24);
              this.gpRS4852.Controls.Add(this.intDeviceId2);
              this.gpRS4852.Controls.Add(this.labelX25);
              this.gpRS4852.DisabledBackColor = System.Drawing.Color.Empty;
              this.gpRS4852.Location = new System.Drawing.Point(42, 230);
              this.gpRS4852.Name = "gpRS4852";
              this.gpRS4852.Size = new System.Drawing.Size(303, 152);
              this.gpRS4852.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
              this.gpRS4852.Style.BackColorGradientAngle = 90;
              this.gpRS4852.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
              this.gpRS4852.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4852.Style.BorderBottomWidth = 1;
              this.gpRS4852.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.gpRS4852.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4852.Style.BorderLeftWidth = 1;
              this.gpRS4852.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4852.Style.BorderRightWidth = 1;
              this.gpRS4852.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4852.Style.BorderTopWidth = 1;
              this.gpRS4852.Style.CornerDiameter = 4;
              this.gpRS4852.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
              this.gpRS4852.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
              this.gpRS4852.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.gpRS4852.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
              this.gpRS4852.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpRS4852.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpRS4852.TabIndex = 135;
              this.gpRS4852.Text = "RS485 Port 2";
              this.gpRS4852.Visible = false;
              // tbOverrunErrors2
              this.tbOverrunErrors2.Border.Class = "TextBoxBorder";
              this.tbOverrunErrors2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbOverrunErrors2.Location = new System.Drawing.Point(106, 106);
              this.tbOverrunErrors2.Name = "tbOverrunErrors2";
              this.tbOverrunErrors2.PreventEnterBeep = true;
              this.tbOverrunErrors2.ReadOnly = true;
              this.tbOverrunErrors2.Size = new System.Drawing.Size(67, 20);
              this.tbOverrunErrors2.TabIndex = 127;
              // tbFrameErrors2
              this.tbFrameErrors2.Border.Class = "TextBoxBorder";
              this.tbFrameErrors2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbFrameErrors2.Location = new System.Drawing.Point(107, 80);
              this.tbFrameErrors2.Name = "tbFrameErrors2";
              this.tbFrameErrors2.PreventEnterBeep = true;
              this.tbFrameErrors2.ReadOnly = true;
              this.tbFrameErrors2.Size = new System.Drawing.Size(67, 20);
              this.tbFrameErrors2.TabIndex = 126;
              // tbChecksumErrors2
              this.tbChecksumErrors2.Border.Class = "TextBoxBorder";
              this.tbChecksumErrors2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbChecksumErrors2.Location = new System.Drawing.Point(106, 54);
              this.tbChecksumErrors2.Name = "tbChecksumErrors2";
              this.tbChecksumErrors2.PreventEnterBeep = true;
              this.tbChecksumErrors2.ReadOnly = true;
              this.tbChecksumErrors2.Size = new System.Drawing.Size(67, 20);
              this.tbChecksumErrors2.TabIndex = 125;
              // labelX21
              this.labelX21.AutoSize = true;
              this.labelX21.BackColor = System.Drawing.Color.Transparent;
              this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX21.Location = new System.Drawing.Point(20, 107);
              this.labelX21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX21.Name = "labelX21";
              this.labelX21.Size = new System.Drawing.Size(81, 15);
              this.labelX21.TabIndex = 124;
              this.labelX21.Text = "Overrun Errors :";
              // labelX22
              this.labelX22.AutoSize = true;
              this.labelX22.BackColor = System.Drawing.Color.Transparent;
              this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX22.Location = new System.Drawing.Point(28, 81);
              this.labelX22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX22.Name = "labelX22";
              this.labelX22.Size = new System.Drawing.Size(73, 15);
              this.labelX22.TabIndex = 123;
              this.labelX22.Text = "Frame Errors :";
              // labelX23
              this.labelX23.AutoSize = true;
              this.labelX23.BackColor = System.Drawing.Color.Transparent;
              this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX23.Location = new System.Drawing.Point(8, 55);
              this.labelX23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX23.Name = "labelX23";
              this.labelX23.Size = new System.Drawing.Size(93, 15);
              this.labelX23.TabIndex = 122;
              this.labelX23.Text = "Checksum Errors :";
              // cbBaudRate2
              this.cbBaudRate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
              this.cbBaudRate2.FormattingEnabled = true;
              this.cbBaudRate2.ItemHeight = 15;
              this.cbBaudRate2.Items.AddRange(new object[] {
                      "9600",
                      "19200",
                      "38400",
                      "57600",
                      "115200",
                      "250000",
                      "500000",
                      "1000000",
                      "2000000"});
              this.cbBaudRate2.Location = new System.Drawing.Point(107, 2);
              this.cbBaudRate2.Margin = new System.Windows.Forms.Padding(2);
              this.cbBaudRate2.Name = "cbBaudRate2";
              this.cbBaudRate2.Size = new System.Drawing.Size(73, 21);
              this.cbBaudRate2.TabIndex = 35;
              // labelX24
              this.labelX24.AutoSize = true;
              this.labelX24.BackColor = System.Drawing.Color.Transparent;
              this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX24.Location = new System.Drawing.Point(41, 2);
              this.labelX24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX24.Name = "labelX24";
              this.labelX24.Size = new System.Drawing.Size(60, 15);
              this.labelX24.TabIndex = 49;
              this.labelX24.Text = "Baud Rate :";
              // intDeviceId2
              this.intDeviceId2.BackgroundStyle.Class = "DateTimeInputBackground";
              this.intDeviceId2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.intDeviceId2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
              this.intDeviceId2.Location = new System.Drawing.Point(107, 28);
              this.intDeviceId2.MaxValue = 255;
              this.intDeviceId2.MinValue = 1;
              this.intDeviceId2.Name = "intDeviceId2";
              this.intDeviceId2.ShowUpDown = true;
              this.intDeviceId2.Size = new System.Drawing.Size(53, 20);
              this.intDeviceId2.TabIndex = 120;
              this.intDeviceId2.Value = 1;
              // labelX25
              this.labelX25.AutoSize = true;
              this.labelX25.BackColor = System.Drawing.Color.Transparent;
              this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX25.Location = new System.Drawing.Point(47, 28);
              this.labelX25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX25.Name = "labelX25";
              this.labelX25.Size = new System.Drawing.Size(54, 15);
              this.labelX25.TabIndex = 121;
              this.labelX25.Text = "Device Id :";
              // gpRS4851
              this.gpRS4851.BackColor = System.Drawing.Color.Transparent;
              this.gpRS4851.CanvasColor = System.Drawing.SystemColors.Control;
              this.gpRS4851.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.gpRS4851.Controls.Add(this.tbOverrunErrors1);
              this.gpRS4851.Controls.Add(this.tbFrameErrors1);
              this.gpRS4851.Controls.Add(this.tbChecksumErrors1);
              this.gpRS4851.Controls.Add(this.labelX20);
              this.gpRS4851.Controls.Add(this.labelX19);
              this.gpRS4851.Controls.Add(this.labelX18);
              this.gpRS4851.Controls.Add(this.cbBaudRate1);
              this.gpRS4851.Controls.Add(this.lbBaud);
              this.gpRS4851.Controls.Add(this.intDeviceId1);
              this.gpRS4851.Controls.Add(this.labelX1);
              this.gpRS4851.DisabledBackColor = System.Drawing.Color.Empty;
              this.gpRS4851.Location = new System.Drawing.Point(42, 76);
              this.gpRS4851.Name = "gpRS4851";
              this.gpRS4851.Size = new System.Drawing.Size(303, 148);
              this.gpRS4851.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
              this.gpRS4851.Style.BackColorGradientAngle = 90;
              this.gpRS4851.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
              this.gpRS4851.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4851.Style.BorderBottomWidth = 1;
              this.gpRS4851.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.gpRS4851.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4851.Style.BorderLeftWidth = 1;
              this.gpRS4851.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4851.Style.BorderRightWidth = 1;
              this.gpRS4851.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
              this.gpRS4851.Style.BorderTopWidth = 1;
              this.gpRS4851.Style.CornerDiameter = 4;
              this.gpRS4851.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
              this.gpRS4851.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
              this.gpRS4851.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.gpRS4851.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
              this.gpRS4851.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpRS4851.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.gpRS4851.TabIndex = 134;
              this.gpRS4851.Text = "RS485 Port 1";
              this.gpRS4851.Visible = false;
              // tbOverrunErrors1
              this.tbOverrunErrors1.Border.Class = "TextBoxBorder";
              this.tbOverrunErrors1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbOverrunErrors1.Location = new System.Drawing.Point(107, 106);
              this.tbOverrunErrors1.Name = "tbOverrunErrors1";
              this.tbOverrunErrors1.PreventEnterBeep = true;
              this.tbOverrunErrors1.ReadOnly = true;
              this.tbOverrunErrors1.Size = new System.Drawing.Size(67, 20);
              this.tbOverrunErrors1.TabIndex = 127;
              // tbFrameErrors1
              this.tbFrameErrors1.Border.Class = "TextBoxBorder";
              this.tbFrameErrors1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbFrameErrors1.Location = new System.Drawing.Point(108, 80);
              this.tbFrameErrors1.Name = "tbFrameErrors1";
              this.tbFrameErrors1.PreventEnterBeep = true;
              this.tbFrameErrors1.ReadOnly = true;
              this.tbFrameErrors1.Size = new System.Drawing.Size(67, 20);
              this.tbFrameErrors1.TabIndex = 126;
              // tbChecksumErrors1
              this.tbChecksumErrors1.Border.Class = "TextBoxBorder";
              this.tbChecksumErrors1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.tbChecksumErrors1.Location = new System.Drawing.Point(107, 54);
              this.tbChecksumErrors1.Name = "tbChecksumErrors1";
              this.tbChecksumErrors1.PreventEnterBeep = true;
              this.tbChecksumErrors1.ReadOnly = true;
              this.tbChecksumErrors1.Size = new System.Drawing.Size(67, 20);
              this.tbChecksumErrors1.TabIndex = 125;
              // labelX20
              this.labelX20.AutoSize = true;
              this.labelX20.BackColor = System.Drawing.Color.Transparent;
              this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX20.Location = new System.Drawing.Point(21, 107);
              this.labelX20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX20.Name = "labelX20";
              this.labelX20.Size = new System.Drawing.Size(81, 15);
              this.labelX20.TabIndex = 124;
              this.labelX20.Text = "Overrun Errors :";
              // labelX19
              this.labelX19.AutoSize = true;
              this.labelX19.BackColor = System.Drawing.Color.Transparent;
              this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX19.Location = new System.Drawing.Point(29, 81);
              this.labelX19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX19.Name = "labelX19";
              this.labelX19.Size = new System.Drawing.Size(73, 15);
              this.labelX19.TabIndex = 123;
              this.labelX19.Text = "Frame Errors :";
              // labelX18
              this.labelX18.AutoSize = true;
              this.labelX18.BackColor = System.Drawing.Color.Transparent;
              this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX18.Location = new System.Drawing.Point(9, 55);
              this.labelX18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX18.Name = "labelX18";
              this.labelX18.Size = new System.Drawing.Size(93, 15);
              this.labelX18.TabIndex = 122;
              this.labelX18.Text = "Checksum Errors :";
              // cbBaudRate1
              this.cbBaudRate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
              this.cbBaudRate1.FormattingEnabled = true;
              this.cbBaudRate1.ItemHeight = 15;
              this.cbBaudRate1.Items.AddRange(new object[] {
                      "9600",
                      "19200",
                      "38400",
                      "57600",
                      "115200",
                      "250000",
                      "500000",
                      "1000000",
                      "2000000"});
              this.cbBaudRate1.Location = new System.Drawing.Point(108, 2);
              this.cbBaudRate1.Margin = new System.Windows.Forms.Padding(2);
              this.cbBaudRate1.Name = "cbBaudRate1";
              this.cbBaudRate1.Size = new System.Drawing.Size(73, 21);
              this.cbBaudRate1.TabIndex = 35;
              this.cbBaudRate1.SelectedIndexChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
              // lbBaud
              this.lbBaud.AutoSize = true;
              this.lbBaud.BackColor = System.Drawing.Color.Transparent;
              this.lbBaud.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.lbBaud.Location = new System.Drawing.Point(42, 2);
              this.lbBaud.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.lbBaud.Name = "lbBaud";
              this.lbBaud.Size = new System.Drawing.Size(60, 15);
              this.lbBaud.TabIndex = 49;
              this.lbBaud.Text = "Baud Rate :";
              // intDeviceId1
              this.intDeviceId1.BackgroundStyle.Class = "DateTimeInputBackground";
              this.intDeviceId1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.intDeviceId1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
              this.intDeviceId1.Location = new System.Drawing.Point(108, 28);
              this.intDeviceId1.MaxValue = 255;
              this.intDeviceId1.MinValue = 1;
              this.intDeviceId1.Name = "intDeviceId1";
              this.intDeviceId1.ShowUpDown = true;
              this.intDeviceId1.Size = new System.Drawing.Size(53, 20);
              this.intDeviceId1.TabIndex = 120;
              this.intDeviceId1.Value = 1;
              // labelX1
              this.labelX1.AutoSize = true;
              this.labelX1.BackColor = System.Drawing.Color.Transparent;
              this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.labelX1.Location = new System.Drawing.Point(48, 28);
              this.labelX1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.labelX1.Name = "labelX1";
              this.labelX1.Size = new System.Drawing.Size(54, 15);
              this.labelX1.TabIndex = 121;
              this.labelX1.Text = "Device Id :";
              // lblFirmwareUpdateMsg
              this.lblFirmwareUpdateMsg.AutoSize = true;
              this.lblFirmwareUpdateMsg.BackColor = System.Drawing.Color.Transparent;
              this.lblFirmwareUpdateMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.lblFirmwareUpdateMsg.Location = new System.Drawing.Point(42, 394);
              this.lblFirmwareUpdateMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.lblFirmwareUpdateMsg.Name = "lblFirmwareUpdateMsg";
              this.lblFirmwareUpdateMsg.Size = new System.Drawing.Size(265, 15);
              this.lblFirmwareUpdateMsg.TabIndex = 86;
              this.lblFirmwareUpdateMsg.Text = "A Firmware update (V1.01) is available for this device.";
              // label8
              this.label8.AutoSize = true;
              this.label8.BackColor = System.Drawing.Color.Transparent;
              this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.label8.Location = new System.Drawing.Point(53, 38);
              this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.label8.Name = "label8";
              this.label8.Size = new System.Drawing.Size(84, 15);
              this.label8.TabIndex = 35;
              this.label8.Text = "Controller Type :";
              // tbCtrlName
              this.tbCtrlName.Location = new System.Drawing.Point(154, 17);
              this.tbCtrlName.MaxLength = 20;
              this.tbCtrlName.Name = "tbCtrlName";
              this.tbCtrlName.Size = new System.Drawing.Size(128, 20);
              this.tbCtrlName.TabIndex = 57;
              this.tbCtrlName.TextChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
              // lbCtlType
              this.lbCtlType.AutoSize = true;
              this.lbCtlType.BackColor = System.Drawing.Color.Transparent;
              this.lbCtlType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.lbCtlType.Location = new System.Drawing.Point(155, 40);
              this.lbCtlType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.lbCtlType.Name = "lbCtlType";
              this.lbCtlType.Size = new System.Drawing.Size(61, 15);
              this.lbCtlType.TabIndex = 36;
              this.lbCtlType.Text = "?                 ";
              // lbCtrlName
              this.lbCtrlName.AutoSize = true;
              this.lbCtrlName.BackColor = System.Drawing.Color.Transparent;
              this.lbCtrlName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.lbCtrlName.Location = new System.Drawing.Point(48, 20);
              this.lbCtrlName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.lbCtrlName.Name = "lbCtrlName";
              this.lbCtrlName.Size = new System.Drawing.Size(89, 15);
              this.lbCtrlName.TabIndex = 56;
              this.lbCtrlName.Text = "Controller Name :";
              // label10
              this.label10.AutoSize = true;
              this.label10.BackColor = System.Drawing.Color.Transparent;
              this.label10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.label10.Location = new System.Drawing.Point(42, 58);
              this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.label10.Name = "label10";
              this.label10.Size = new System.Drawing.Size(95, 15);
              this.label10.TabIndex = 37;
              this.label10.Text = "Firmware Version :";
              // lbFirmware
              this.lbFirmware.AutoSize = true;
              this.lbFirmware.BackColor = System.Drawing.Color.Transparent;
              this.lbFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.lbFirmware.Location = new System.Drawing.Point(155, 58);
              this.lbFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
              this.lbFirmware.Name = "lbFirmware";
              this.lbFirmware.Size = new System.Drawing.Size(26, 15);
              this.lbFirmware.TabIndex = 38;
              this.lbFirmware.Text = "?     ";
              // superTabItem1
              this.superTabItem1.AttachedControl = this.superTabControlPanel1;
              this.superTabItem1.GlobalItem = false;
              this.superTabItem1.Name = "superTabItem1";
              this.superTabItem1.Text = "Settings";
              // bnSaveConfig
              this.bnSaveConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
              this.bnSaveConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
              this.bnSaveConfig.Location = new System.Drawing.Point(2, 519);
              this.bnSaveConfig.Margin = new System.Windows.Forms.Padding(2);
              this.bnSaveConfig.Name = "bnSaveConfig";
              this.bnSaveConfig.Size = new System.Drawing.Size(60, 21);
              this.bnSaveConfig.TabIndex = 22;
              this.bnSaveConfig.Text = "Save";
              this.bnSaveConfig.Click += new System.EventHandler(this.bnSaveConfig_Click);
              // superTooltip1
              this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
              this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
              // superTooltip2
              this.superTooltip2.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
              this.superTooltip2.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
              // bnReset
              this.bnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
              this.bnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
              this.bnReset.Location = new System.Drawing.Point(672, 519);
              this.bnReset.Margin = new System.Windows.Forms.Padding(2);
              this.bnReset.Name = "bnReset";
              this.bnReset.Size = new System.Drawing.Size(65, 34);
              this.bnReset.TabIndex = 137;
              this.bnReset.Text = "Reboot Device";
              this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
              // bnFactoryReset
              this.bnFactoryReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
              this.bnFactoryReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
              this.bnFactoryReset.Location = new System.Drawing.Point(741, 519);
              this.bnFactoryReset.Margin = new System.Windows.Forms.Padding(2);
              this.bnFactoryReset.Name = "bnFactoryReset";
              this.bnFactoryReset.Size = new System.Drawing.Size(67, 34);
              this.bnFactoryReset.TabIndex = 138;
              this.bnFactoryReset.Text = "Factory Reset";
              this.bnFactoryReset.Click += new System.EventHandler(this.bnFactoryReset_Click);
              // dataGridViewLabelXColumn1
              this.dataGridViewLabelXColumn1.HeaderText = "Output";
              this.dataGridViewLabelXColumn1.Name = "dataGridViewLabelXColumn1";
              this.dataGridViewLabelXColumn1.ReadOnly = true;
              // colPercentLimit
              this.colPercentLimit.BackgroundStyle.Class = "DataGridViewNumericBorder";
              this.colPercentLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.colPercentLimit.HeaderText = "Limit (%)";
              this.colPercentLimit.MaxInputLength = 3;
              this.colPercentLimit.MaxValue = 100;
              this.colPercentLimit.MinValue = 0;
              this.colPercentLimit.Name = "colPercentLimit";
              // SDCard2Control
              this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
              this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
              this.Controls.Add(this.bnReset);
              this.Controls.Add(this.bnFactoryReset);
              this.Controls.Add(this.superTabControl1);
              this.Controls.Add(this.bnSaveConfig);
              this.Name = "SDCard2Control";
              this.Size = new System.Drawing.Size(812, 591);
              ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
              this.superTabControl1.ResumeLayout(false);
              this.superTabControlPanel3.ResumeLayout(false);
              this.groupPanel7.ResumeLayout(false);
              this.groupPanel7.PerformLayout();
              this.groupPanel6.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.dgvOutputSettings)).EndInit();
              this.gbOutputSettings.ResumeLayout(false);
              this.gbOutputSettings.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.nudPixelOutputs)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudPixelsPerOutput)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudLedsPerPixel)).EndInit();
              this.superTabControlPanel12.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.dgvDutyLimits)).EndInit();
              this.superTabControlPanel5.ResumeLayout(false);
              this.superTabControlPanel5.PerformLayout();
              this.gbVirtualSettings.ResumeLayout(false);
              this.gbVirtualSettings.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.nudVirtualChannels)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudVirtualPixelsPerChannel)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudVirtualDeviceId)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudVirtualStart)).EndInit();
              this.superTabControlPanel6.ResumeLayout(false);
              this.groupPanel3.ResumeLayout(false);
              this.groupPanel2.ResumeLayout(false);
              this.groupPanel1.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.ipAddress)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.ipSubnet)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.ipGateway)).EndInit();
              this.superTabControlPanel7.ResumeLayout(false);
              this.superTabControlPanel7.PerformLayout();
              this.superTabControlPanel2.ResumeLayout(false);
              this.superTabControlPanel4.ResumeLayout(false);
              this.superTabControlPanel8.ResumeLayout(false);
              this.groupPanel4.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.ethernetMulticast)).EndInit();
              this.groupPanel5.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.ethernetDNS)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.ethernetIp)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.ethernetSubnet)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.ethernetGateway)).EndInit();
              this.superTabControlPanel9.ResumeLayout(false);
              this.superTabControlPanel10.ResumeLayout(false);
              this.superTabControlPanel11.ResumeLayout(false);
              this.gpFanSettings.ResumeLayout(false);
              this.gpFanSettings.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.nudShutdownTemp)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.nudFanOnTemp)).EndInit();
              this.gbTemperature.ResumeLayout(false);
              this.gbTemperature.PerformLayout();
              this.superTabControlPanel1.ResumeLayout(false);
              this.superTabControlPanel1.PerformLayout();
              this.flowLayoutPanel1.ResumeLayout(false);
              this.gpSDCardStatus.ResumeLayout(false);
              this.gpSDCardStatus.PerformLayout();
              this.gpShowPlayer.ResumeLayout(false);
              this.gpShowPlayer.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.intInterval)).EndInit();
              ((System.ComponentModel.ISupportInitialize)(this.intNumShows)).EndInit();
              this.gpOptions1.ResumeLayout(false);
              this.gpDiagnostics.ResumeLayout(false);
              this.gpRS4852.ResumeLayout(false);
              this.gpRS4852.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.intDeviceId2)).EndInit();
              this.gpRS4851.ResumeLayout(false);
              this.gpRS4851.PerformLayout();
              ((System.ComponentModel.ISupportInitialize)(this.intDeviceId1)).EndInit();
              this.ResumeLayout(false);
          }
          #endregion
      }
  }
