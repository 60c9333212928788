/*
 * A WinForms user control that shows a device's identity response across tabbed panels. Each
 * private DisplayDetails overload takes one kind of identity data block, copies its values into
 * the matching controls, and then makes that block's tab or group visible. Tabs and groups for
 * blocks that never arrive are not shown by these methods. The fields info, net and deviceId are
 * shared state: the ShowPlayer, Outputs and Clock overloads read them, so they must be set before
 * those blocks are displayed. Several overloads catch exceptions around single assignments so that
 * one out-of-range value does not stop the rest of the block from being shown.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Protocols;
using LorvoDex.DeviceManager.Controls;
using LorvoDex.DeviceManager.DeviceScreens;




namespace LorvoDex.DeviceManager
    {
    public partial class SDCard2Control : UserControl
        {
        /// <summary>
        /// Full identity response. The ShowPlayer overload searches its dataBlocks and the Clock
        /// overload reads its ctrlId, so it must be non-null before either runs.
        /// </summary>
        private EventIdentityResponceGeneric info;
        private string deviceId;
        /// <summary>
        /// Protocol connection. The Outputs overload checks it for the LorvoDex_v1 type, and the
        /// Clock overload passes it on to the clock control.
        /// </summary>
        private IProtocol net;
        private string[] fileTransfers;
        private int fileTransferIdx;

        private IContainer components;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem stiControl;
        private LabelX lblFirmwareUpdateMsg;
        private TextBox tbCtrlName;
        private LabelX lbCtrlName;
        private ButtonX bnSaveConfig;
        private ComboBoxEx cbBaudRate1;
        private LabelX lbBaud;
        private LabelX lbFirmware;
        private LabelX label10;
        private LabelX lbCtlType;
        private LabelX label8;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem stiWifi;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem stiVirtualOutputs;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabItem stiPixels;
        private NumericUpDown nudPixelsPerOutput;
        private LabelX lbPixeltype;
        private NumericUpDown nudLedsPerPixel;
        private LabelX lblPixelsPerChannel;
        private LabelX lbNumChannels;
        private ComboBoxEx cbxPixelType;
        private LabelX label6;
        private NumericUpDown nudVirtualChannels;
        private NumericUpDown nudVirtualPixelsPerChannel;
        private LabelX lbVirtualPixelsPerChannel;
        private LabelX lbVirtualMapped;
        private LabelX lbVirtualChannels;
        private NumericUpDown nudVirtualStart;
        private ComboBoxEx cbVitualMapped;
        private LabelX lbVirtualDeviceId;
        private LabelX lbVirtualStart;
        private NumericUpDown nudVirtualDeviceId;
        private ListView lvVirtualOutputs;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private LabelX label21;
        private LabelX labelX1;
        private IntegerInput intDeviceId1;
        private LabelX label9;
        private Button bnDeleteSequence;
        private Button bnAddSequence;
        private ListBox lbPlaylist;
        private LabelX label11;
        private ComboBoxEx cbSdMode;
        private GroupPanel gbVirtualSettings;
        private GroupPanel gbOutputSettings;
        private SuperTooltip superTooltip1;
        private GroupPanel groupPanel2;
        private ButtonX bnScanSSID;
        private LabelX labelX5;
        private TextBoxX tbSSID;
        private GroupPanel groupPanel1;
        private CheckBoxX cbUseDHCP;
        private IpAddressInput ipAddress;
        private LabelX labelX4;
        private IpAddressInput ipSubnet;
        private LabelX labelX3;
        private IpAddressInput ipGateway;
        private LabelX labelX2;
        private LabelX labelX6;
        private TextBoxX tbMAC;
        private LabelX labelX8;
        private LabelX lbWifiStationStatus;
        private GroupPanel groupPanel3;
        private LabelX labelX10;
        private TextBoxX tbMulticast;
        private TextBoxX tbSequenceFile;
        private TextBoxX tbAudioFile;
        private ButtonX bnPlaySequence;
        private ButtonX bnPlayAudio;
        private ButtonX bnStopPlaying;
        private CheckBoxX cbConsumeLocalEvents;
        private CheckBoxX cbWifiEnabled;
        private LabelX labelX16;
        private ComboBoxEx cbShowPlayerMode;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private IntegerInput intInterval;
        private LabelX lbNumShows;
        private LabelX lbInterval;
        private IntegerInput intNumShows;
        private GroupPanel gpRS4852;
        private TextBoxX tbOverrunErrors2;
        private TextBoxX tbFrameErrors2;
        private TextBoxX tbChecksumErrors2;
        private LabelX labelX21;
        private LabelX labelX22;
        private LabelX labelX23;
        private ComboBoxEx cbBaudRate2;
        private LabelX labelX24;
        private IntegerInput intDeviceId2;
        private LabelX labelX25;
        private GroupPanel gpRS4851;
        private TextBoxX tbOverrunErrors1;
        private TextBoxX tbFrameErrors1;
        private TextBoxX tbChecksumErrors1;
        private LabelX labelX20;
        private LabelX labelX19;
        private LabelX labelX18;
        private GroupPanel gpShowPlayer;
        private ComboItem comboItem4;
        private ChannelControl channelControl1;
        private ComboItem cbiMusicPlayer;
        private SuperTabControlPanel superTabControlPanel4;
        private ListView lvSDCardFiles;
        private SuperTabItem stiSDCard;
        private ButtonX bnOpenSDCard;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ImageList imageListSmall;
        private ImageList imageListLarge;
        private ButtonX bnSendToSDCard;
        private ButtonX bnDelete;
        private GroupPanel gpSDCardStatus;
        private LabelX lbSDPresent;
        private LabelX labelX7;
        private CheckBoxX cbxHighSpeed;
        private ButtonX bnGetFromSDCard;
        private ButtonX btxCommsTest;
        private ButtonX btxLCDSettingsTest;
        private ComboItem cbiShowSelector;
        private GroupPanel gpDiagnostics;
        private SuperTabControlPanel superTabControlPanel8;
        private GroupPanel groupPanel4;
        private IpAddressInput ethernetMulticast;
        private LabelX labelX9;
        private LabelX labelX11;
        private TextBoxX tbEthernetMAC;
        private GroupPanel groupPanel5;
        private IpAddressInput ethernetDNS;
        private LabelX labelX15;
        private CheckBoxX checkBoxX1;
        private IpAddressInput ethernetIp;
        private LabelX labelX12;
        private IpAddressInput ethernetSubnet;
        private LabelX labelX13;
        private IpAddressInput ethernetGateway;
        private LabelX labelX14;
        private SuperTabItem stiEthernet;
        private SuperTabControlPanel superTabControlPanel9;
        private SuperTabItem stiPixelControl;
        private PixelControl pixelControl1;
        private GroupPanel groupPanel6;
        private DataGridView dgvOutputSettings;
        private LabelX labelX26;
        private DataGridViewLabelXColumn ColOutput;
        private DataGridViewComboBoxExColumn colRGBOrder;
        private GroupPanel groupPanel7;
        private LabelX lbMaxRefreshRate;
        private LabelX lbMinRefreshRate;
        private LabelX lbRefreshRate;
        private LabelX labelX29;
        private LabelX labelX28;
        private LabelX labelX27;
        private SuperTabControlPanel superTabControlPanel10;
        private SuperTabItem stiScheduler;
        private ScheduleEditControl scheduleEditControl;
        private InternalClockControl internalClockControl1;
        private SuperTabControlPanel superTabControlPanel11;
        private GroupPanel gpFanSettings;
        private GroupPanel gbTemperature;
        private SuperTabItem stiTemperature;
        private SuperTooltip superTooltip2;
        private NumericUpDown nudShutdownTemp;
        private NumericUpDown nudFanOnTemp;
        private LabelX lbFanTempLabel;
        private LabelX lbShutdownTempLabel;
        private LabelX lbMaxTemperature;
        private LabelX labelX32;
        private LabelX lbMinTemperature;
        private LabelX labelX30;
        private LabelX lbTemperature;
        private LabelX lbTemperatureLabel;
        private GroupPanel gpOptions1;
        private ComboBoxEx cbOption1;
        private FlowLayoutPanel flowLayoutPanel1;
        private NumericUpDown nudPixelOutputs;
        private LabelX lbMaxPixels;
        private LabelX lbLicencedPixels;
        private LabelX labelX31;
        private LabelX labelX17;
        private ButtonX bnRegister;
        private ButtonX bnReset;
        private ButtonX bnFactoryReset;
        private SuperTabControlPanel superTabControlPanel12;
        private DataGridView dgvDutyLimits;
        private SuperTabItem stiLimits;
        private LabelX labelX34;
        private DataGridViewLabelXColumn dataGridViewLabelXColumn1;
        private DataGridViewIntegerInputColumn colPercentLimit;

        public SDCard2Control()
            {
            InitializeComponent();
            // Read once when the control is constructed, so changing the setting later does not
            // change an existing control.
            gpDiagnostics.Visible = Properties.Settings.Default.Diagnostics;
            }

        private bool isLoading = true;
        private string newSSID = "";
        private string newSSIDPWD = "";

        /// <summary>
        /// One try block covers all four assignments. If the device id is rejected by the
        /// IntegerInput, the catch skips the name, type and firmware lines, and those controls keep
        /// their previous text.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Identity data)
            {
            try
                {
                intDeviceId1.Value = data.controllerId;
                tbCtrlName.Text = data.controllerName;
                lbCtlType.Text = data.controllerType;
                lbFirmware.Text = data.firmwareVersion;
                }
            catch
                {
                }
            }

        /// <summary>
        /// Only port ids 1 and 2 are shown; any other internalPortId is ignored and no group
        /// becomes visible. Port 1 writes to the same intDeviceId1 control as the Identity block,
        /// so whichever block is displayed last sets the value that shows.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_RS485 data)
            {
            if (data.internalPortId == 1)
                {
                // The baud rate is used as a position in the combo list, so the device's numbering
                // must match the order of the items. An index outside the list throws
                // ArgumentOutOfRangeException, which is swallowed, and the previous selection
                // stays.
                try
                    {
                    cbBaudRate1.SelectedIndex = data.baudRate;
                    }
                catch
                    {
                    }
                try
                    {
                    intDeviceId1.Value = data.controllerId;
                    }
                catch
                    {
                    }
                // The counters are shown as plain text. The group becomes visible only once data
                // for its port has arrived.
                tbChecksumErrors1.Text = data.checksumErrors.ToString();
                tbFrameErrors1.Text = data.framingErrors.ToString();
                tbOverrunErrors1.Text = data.overrunErrors.ToString();
                gpRS4851.Visible = true;
                }
            else if (data.internalPortId == 2)
                {
                try
                    {
                    cbBaudRate2.SelectedIndex = data.baudRate;
                    }
                catch
                    {
                    }
                try
                    {
                    intDeviceId2.Value = data.controllerId;
                    }
                catch
                    {
                    }
                tbChecksumErrors2.Text = data.checksumErrors.ToString();
                tbFrameErrors2.Text = data.framingErrors.ToString();
                tbOverrunErrors2.Text = data.overrunErrors.ToString();
                gpRS4852.Visible = true;
                }
            }

        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput data, EventIdentityResponceGeneric.IdentityBlock_SupportedPixelTypes supportedPixels)
            {
            try
                {
                // The combo is bound to the device's own list of pixel types. The pixelType value
                // is then used as a position in that list, and only after a bounds check, so an
                // unknown type leaves the selection unchanged.
                cbxPixelType.DataSource = supportedPixels.PixelTypes;
                if (data.pixelType >= 0 && data.pixelType < cbxPixelType.Items.Count)
                    cbxPixelType.SelectedIndex = data.pixelType;

                try
                    {
                    // Maximum is set before Value because NumericUpDown rejects a Value outside
                    // Minimum..Maximum. For example, with maxPixels 680 and pixelsPerOutput 700,
                    // the second assignment throws, the catch swallows it, and the old value
                    // stays.
                    nudPixelsPerOutput.Maximum = data.maxPixels;
                    }
                catch
                    {
                    }
                try
                    {
                    nudPixelsPerOutput.Value = data.pixelsPerOutput;
                    }
                catch
                    {
                    }

                // These assignments have no try of their own. A failure here jumps to the outer
                // catch, which skips the labels, the output grid and making stiPixels visible.
                nudLedsPerPixel.Maximum = data.maxLedsPerPixel;
                nudLedsPerPixel.Value = data.ledsPerPixel;
                lbRefreshRate.Text = data.refreshRate.ToString() + " Hz";
                lbMinRefreshRate.Text = data.minRefreshRate.ToString() + " Hz";
                lbMaxRefreshRate.Text = data.maxRefreshRate.ToString() + " Hz";
                lbMaxPixels.Text = data.maxPixels.ToString();
                lbLicencedPixels.Text = data.licencedPixels.ToString();

                // The maximum is raised here, before the later Value assignment, for the same
                // range reason as the pixels-per-output field.
                nudPixelOutputs.Maximum = data.maxOutputs;

                // The device's rgbFormat code is used as a position in this list, so the order is
                // fixed: 0 is RGB, 1 RBG, 2 GRB, 3 BRG, 4 GBR and 5 BGR. These items are appended
                // on each call and are not cleared first.
                colRGBOrder.Items.Add("RGB");
                colRGBOrder.Items.Add("RBG");
                colRGBOrder.Items.Add("GRB");
                colRGBOrder.Items.Add("BRG");
                colRGBOrder.Items.Add("GBR");
                colRGBOrder.Items.Add("BGR");

                // Rows are addressed as Rows[i] right after being added, which holds only when the
                // grid starts empty. The output column counts up from outputStartIdx. For example,
                // a start of 1 with 4 outputs gives 1, 2, 3, 4. If rgbFormat has fewer entries
                // than numberOfOutputs, the indexing throws and the outer catch ends the method.
                for (int i = 0; i < data.numberOfOutputs; i++)
                    {
                    this.dgvOutputSettings.Rows.Add();
                    this.dgvOutputSettings.Rows[i].Cells[0].Value = (data.outputStartIdx + i).ToString();

                    // A format code beyond the list leaves the order cell blank and does not raise
                    // an error.
                    if ((int)data.rgbFormat[i] < colRGBOrder.Items.Count)
                        this.dgvOutputSettings.Rows[i].Cells[1].Value = colRGBOrder.Items[(int)data.rgbFormat[i]].ToString();
                    }
                try
                    {
                    nudPixelOutputs.Value = data.numberOfOutputs;
                    }
                catch
                    {
                    }
                stiPixels.Visible = true;
                }
            catch (Exception)
                {
                }
            }


        /// <summary>
        /// Channel control is available only over the LorvoDex_v1 protocol; other protocols leave
        /// the tab hidden. deviceId must parse as an integer, or int.Parse throws a FormatException
        /// that is not caught here.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Outputs data)
            {
            if (net is LorvoDex_v1)
                {
                channelControl1.InitControl((LorvoDex_v1)net, int.Parse(deviceId), data);
                stiControl.Visible = true;
                }
            }
        /// <summary>
        /// The SD tab is shown whether or not a card is present. Only the status text differs
        /// between the two cases.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_SDCardStatus data)
            {
            if (data.cardInserted)
                {
                lbSDPresent.Text = "Card Present";
                stiSDCard.Visible = true;
                }
            else
                {
                lbSDPresent.Text = "Card Removed";
                stiSDCard.Visible = true;
                }

            gpSDCardStatus.Visible = true;
            }

        /// <summary>
        /// The schedule editor does its own parsing of the block. This overload only reveals the
        /// tab and hands the data over.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Schedule data)
            {
            stiScheduler.Visible = true;
            scheduleEditControl.DisplayDetails(data);
            }


        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_ShowPlayer data)
            {
            // Unsupported modes are removed before the selection is made. Removing an item shifts
            // the positions of any items after it, so data.mode selects by position in the reduced
            // list. A mode beyond that list throws here, and nothing in this method catches it.
            if (!data.supportsAudio)
                cbShowPlayerMode.Items.Remove(cbiMusicPlayer);

            if (!data.supportsShowSelector)
                cbShowPlayerMode.Items.Remove(cbiShowSelector);

            // The option to consume local events is hidden unless the same identity response also
            // contains an RS485 block. This reads info, so info and its dataBlocks must already be
            // set.
            if (!info.dataBlocks.Any(x => x is EventIdentityResponceGeneric.IdentityBlock_RS485))
                this.cbConsumeLocalEvents.Visible = false;

            cbShowPlayerMode.SelectedIndex = (int)data.mode;
            intInterval.Value = (int)data.interval;
            intNumShows.Value = (int)data.numToPlay;
            cbConsumeLocalEvents.Checked = data.consumeLocalEvents;
            gpShowPlayer.Visible = true;
            }


        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_VirtualOutput data)
            {
            // Two empty subitems are added first so that SubItems[1] and SubItems[2] exist before
            // they are written below.
            ListViewItem item = new ListViewItem();
            item.SubItems.Add("");
            item.SubItems.Add("");

            // The list shows the id plus one, so id 0 appears as "1". The "ID :" column shows the
            // raw id.
            item.Text = (data.virtualOutputId + 1).ToString();

            // A mapped output of 0 means the virtual output is disabled. The range text shows the
            // start address and then the channel count, not an end address. For example, output 3
            // starting at 1 with 170 channels reads "Output 3 ( 1 - 170 )".
            if (data.mappedOutputId == 0)
                {
                item.SubItems[1].Text = "Disabled";
                item.SubItems[2].Text = "";
                }
            else
                {
                item.SubItems[1].Text = "Output " + data.mappedOutputId.ToString() + " ( " + data.startAddress.ToString() + " - " + data.numOfChannels.ToString() + " )";
                item.SubItems[2].Text = "ID : " + data.virtualOutputId.ToString();
                }

            // Each call appends one row. Rows from earlier displays are not removed here.
            lvVirtualOutputs.Items.Add(item);
            stiVirtualOutputs.Visible = true;
            }

        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Ethernet data)
            {
            // The address fields are converted to dotted text with the block's own helpers, and
            // the MAC is converted with MACToString.
            ethernetIp.Value = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(data.IPAddress);

            ethernetGateway.Value = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(data.Gateway);
            ethernetMulticast.Value = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(data.Multicast);
            ethernetSubnet.Value = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(data.Subnet);
            ethernetDNS.Value = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(data.DNS);
            tbEthernetMAC.Text = EventIdentityResponceGeneric.IdentityBlock_Ethernet.MACToString(data.MAC);

            stiEthernet.Visible = true;

            }

        /// <summary>
        /// The Clock block shares the scheduler tab with the Schedule block. Either block alone is
        /// enough to make the tab visible.
        /// </summary>
        private void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Clock data)
            {
            stiScheduler.Visible = true;

            // The clock control is given the protocol, the controller id from info and the string
            // deviceId. This lets it communicate with the device itself rather than only
            // displaying the block.
            internalClockControl1.DisplayDetails(net, info.ctrlId, deviceId, data);
            }
        }
    }
