/*
 * Builds the settings and test panel for one controller on an RS485 link from its identify reply,
 * and sends the user's changes back through the shared protocol object. The constructor fills the
 * controls from the reply's type, firmware, error counters and packed Config bytes. It shows or
 * hides groups and tabs by controller type and device type, and subscribes to curve events only
 * for DC24C. For DC24C, OnLoad starts a chain of curve requests in which each reply asks for the
 * next one, ending with the output-to-curve mapping, and saving runs the same kind of chain
 * through save replies. The save button packs the controls back into the same Config byte layout
 * the constructor reads, and Close removes the event handlers and stops the test timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LorvoDex.DeviceManager
{
    public partial class StandardRS485Control : UserControl
    {
        /// <summary>
        /// Identify reply the panel was built from; its ctrlId addresses every command, and later
        /// callbacks compare against its type and firmware.
        /// </summary>
        private LorvoDex.Protocols.LorvoDex_v1.EventIdentifyResponse info;
        /// <summary>
        /// Protocol object that may be shared with other screens; handlers added to its curve
        /// events in the constructor are removed only in Close.
        /// </summary>
        private LorvoDex.Protocols.LorvoDex_v1 net;
        /// <summary>
        /// Started before each curve save step and stopped when the mapping save reply arrives at
        /// the end of the chain.
        /// </summary>
        private System.Windows.Forms.Timer timeoutTimer;
        /// <summary>
        /// Stopped in Close when it exists.
        /// </summary>
        private System.Windows.Forms.Timer TestCycleTimer;
        private System.ComponentModel.IContainer components;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem superTabItem2;
        private LabelX lblFirmwareUpdateMsg;
        private ComboBoxEx cbStandalone;
        private LabelX lbStandAlone;
        private TextBox tbCtrlName;
        private LabelX lbCtrlName;
        private LabelX lbOutputs;
        private NumericUpDown nOutputsPerChannel;
        private NumericUpDown nNoOfChannels;
        private LabelX label15;
        private LabelX label4;
        private LabelX label1;
        private NumericUpDown nChangedControllerId;
        private ButtonX bnSaveConfig;
        private ComboBoxEx cbBaudrate;
        private LabelX lbBaud;
        private LabelX label9;
        private LabelX lbOverrunErrors;
        private LabelX lbFramingErrors;
        private LabelX lbChecksumErrors;
        private LabelX label14;
        private LabelX label13;
        private LabelX label12;
        private LabelX lbFirmware;
        private LabelX label10;
        private LabelX lbCtlType;
        private LabelX label8;
        private ButtonX bnOn;
        private ButtonX bnOff;
        private ButtonX bnEffect;
        private LabelX label7;
        private NumericUpDown nEffectSpeed;
        private ButtonX bnFadeDown;
        private CheckBoxX cbFadeEffect;
        private LabelX label3;
        private NumericUpDown nFadeSecs;
        private ButtonX bnFadeUp;
        private LabelX label18;
        private LabelX label17;
        private LabelX label16;
        private LabelX lbBlue;
        private TrackBar tbBlue;
        private LabelX lbGreen;
        private TrackBar tbGreen;
        private NumericUpDown nRGBChannel;
        private LabelX lbRed;
        private TrackBar tbRed;
        private LabelX label2;
        private GroupPanel gbFade;
        private GroupPanel gbBrightness;
        private GroupPanel gbEffect;
        private GroupPanel gbRGBBrightness;
        private FlowLayoutPanel flbCheckboxContainer;
        private ButtonX bnClearAll;
        private ButtonX bnCheckAll;
        private DevComponents.Instrumentation.GaugeControl gaugeControl1;
        private LabelX lbBrightness;
        private GroupPanel gbChannels;
        private LabelX labelX1;
        private CheckBoxX rbTwinkle;
        private CheckBoxX rbSparkle;
        private CheckBoxX rbFlicker;
        private NumericUpDown nudShutdownTemp;
        private NumericUpDown nudFanOnTemp;
        private LabelX lbShutdownTempLabel;
        private LabelX lbFanTempLabel;
        private LabelX lbTemperature;
        private SuperTooltip superTooltip1;
        private LabelX lbTemperatureLabel;
        private NumericUpDown nudDMX;
        private LabelX lbDMX;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabItem stiBrightnessCurves;
        private FadeCurve fadeCurve1;
        private FadeCurve fadeCurve4;
        private FadeCurve fadeCurve3;
        private FadeCurve fadeCurve2;
        private ButtonX bnSaveCurves;
        private LabelX labelX7;
        private LabelX labelX6;
        private LabelX labelX5;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX2;
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn colOutput;
        private DataGridViewComboBoxExColumn colCurve;
        private SplitContainer splitContainer1;
        private PanelEx panelEx2;
        private PanelEx panelEx1;
        private LabelX labelX8;
        private ButtonX bnLoadCurves;
        private GroupPanel gbTest;
        private ButtonX bnStartTest;
        private SuperTabControlPanel superTabControlPanel4;
        private LabelX labelX11;
        private LabelX labelX10;
        private LabelX labelX9;
        private NumericUpDown nudLimitB;
        private DataGridViewX dataGridViewX2;
        private NumericUpDown nudLimitA;
        private SuperTabItem stiLimits;
        private ButtonX bnSaveConfig2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewComboBoxExColumn colLimit;
        private GroupPanel gpDiagnostics;
        private ButtonX bnCommsTest;
        private ButtonX bnDefaultBrightness;
        private ButtonX bnCalibrateTemperature;

        private int TestCycleChannel = 1;
        private int TestCyclePhase = 1;

        /// <summary>
        /// Builds the controls and applies the diagnostics setting only; net and info are not set
        /// by this constructor.
        /// </summary>
        public StandardRS485Control()
        {
            InitializeComponent();
            gpDiagnostics.Visible = Properties.Settings.Default.Diagnostics;
        }

        /// <summary>
        /// Copies the identify reply into the controls, then decides by controller type and device
        /// type which groups, tabs and fields are shown. Several Config bytes mean different things
        /// per controller type, so each block below reads only the indices that type uses.
        /// </summary>
        public StandardRS485Control(LorvoDex.Protocols.LorvoDex_v1 net, LorvoDex.Protocols.LorvoDex_v1.EventIdentifyResponse info)
        {
            InitializeComponent();

            gpDiagnostics.Visible = Properties.Settings.Default.Diagnostics;

            this.net = net;
            this.info = info;

            // Ids outside 1 to 255 leave the designer's value in the new-address box.
            if (info.ctrlId > 0 && info.ctrlId <= 255)
            {
                this.nChangedControllerId.Value = info.ctrlId;
            }

            this.lbCtlType.Text = info.CtrlType;
            this.lbFirmware.Text = info.firmwareVer;

            // Stays 0 when parsing fails, so the DC08A limits check below (fwVer > 1.5) is false
            // and that tab stays hidden. For example "V1.6" drops the leading V and parses as 1.6
            // with the invariant culture, so the decimal point is always '.'.
            float fwVer = 0;

            // An empty firmware string throws on the index and a non-numeric one throws in Parse;
            // both are caught and leave fwVer at 0.
            try
            {
                if(info.firmwareVer[0] == 'V' || info.firmwareVer[0] == 'v')
                {
                    fwVer = float.Parse( info.firmwareVer.Substring(1).ToString(), System.Globalization.CultureInfo.InvariantCulture );
                }
                else
                {
                    fwVer = float.Parse(info.firmwareVer, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {

            }

            // For BASIC devices the counters are shown as N/A instead of being read from info.
            if (info.DeviceType == "BASIC")
            {
                this.lbChecksumErrors.Text = "N/A";
                this.lbFramingErrors.Text = "N/A";
                this.lbOverrunErrors.Text = "N/A";
            }
            else
            {
                this.lbChecksumErrors.Text = info.checksumErrors.ToString();
                this.lbFramingErrors.Text = info.framingErrors.ToString();
                this.lbOverrunErrors.Text = info.overrunErrors.ToString();
            }

            // Only these controller types get the standalone-mode selector; AC08A gets it for any
            // firmware string other than exactly "V1.01".
            if (info.CtrlType == "DC24C" || info.CtrlType == "RL03A" || info.CtrlType == "DC08A" || info.CtrlType == "DC03A-V2" || info.CtrlType == "DC04HP" || (info.CtrlType == "AC08A" && info.firmwareVer != "V1.01"))
            {
                lbStandAlone.Visible = true;
                cbStandalone.Visible = true;
                cbStandalone.Items.Clear();
                cbStandalone.Items.Add("All Off");
                cbStandalone.Items.Add("All On");

                // Items are ordered All Off, All On, then one per sequence, so an item's index
                // equals the standalone code stored in Config[4]. A negative AvailableSequences
                // adds three sequence items, and zero adds none.
                for (int i = 1; i <= (info.AvailableSequences < 0 ? 3 : info.AvailableSequences); i++) // If < 0, no info has been reported so just add 3
                    cbStandalone.Items.Add("Sequence " + i);

                // Play All is appended last, and only when the device reports sequences.
                if (info.AvailableSequences > 0)
                    cbStandalone.Items.Add("Play All Sequences");

                // Config[4] of 255 selects the last item, Play All. With 2 sequences the items are
                // All Off, All On, Sequence 1, Sequence 2, Play All, and a Config[4] of 3 selects
                // Sequence 2. When there are no sequences, 255 fails the range check and nothing
                // is selected.
                if(info.Config[4] == 255 && info.AvailableSequences > 0)
                    cbStandalone.SelectedIndex = cbStandalone.Items.Count - 1;
                else if (info.Config[4] >= 0 && info.Config[4] < cbStandalone.Items.Count)
                    cbStandalone.SelectedIndex = info.Config[4];
            }
            else
            {
                lbStandAlone.Visible = false;
                cbStandalone.Visible = false;
            }

            this.nChangedControllerId.Visible = true;

            this.lbOutputs.Text = info.Outputs.ToString();
            this.lbOutputs.Visible = true;

            // Config[1] is used directly as the baud combo index; out-of-range values leave the
            // combo unselected. Saving writes SelectedIndex back into the same byte.
            if (info.Config[1] >= 0 && info.Config[1] < cbBaudrate.Items.Count)
            {
                cbBaudrate.SelectedIndex = info.Config[1];
            }
            else
            {
                cbBaudrate.SelectedIndex = -1;
            }
            // Hiding the combo by setting does not stop its SelectedIndex from being written on
            // save.
            cbBaudrate.Visible = LorvoDex.DeviceManager.Properties.Settings.Default.BaudRateEnabled;

            // Maximum is set before Value so a Config[2] up to the output count is accepted;
            // larger stored values leave the box at its previous value.
            this.nNoOfChannels.Maximum = info.Outputs;
            if (info.Config[2] <= this.nNoOfChannels.Maximum)
            {
                this.nNoOfChannels.Value = info.Config[2];
            }
            this.nNoOfChannels.Visible = true;

            this.nOutputsPerChannel.Maximum = info.Outputs;
            if (info.Config[3] <= this.nOutputsPerChannel.Maximum)
            {
                this.nOutputsPerChannel.Value = info.Config[3];
            }
            this.nOutputsPerChannel.Visible = true;

            // RGB devices edit the channel layout and use the RGB brightness group in place of the
            // per-output brightness, channel, fade, effect and test groups.
            bool IsRGBControl = info.DeviceType == "RGB" ? true : false;

            nOutputsPerChannel.Enabled = IsRGBControl;
            nNoOfChannels.Enabled = IsRGBControl;
            // Groups that send output commands are disabled when the device reports zero outputs.
            gbBrightness.Enabled = !IsRGBControl && this.nNoOfChannels.Maximum > 0;
            gbBrightness.Visible = !IsRGBControl;
            gbChannels.Enabled = !IsRGBControl && this.nNoOfChannels.Maximum > 0;
            gbChannels.Visible = !IsRGBControl;
            gbFade.Visible = !IsRGBControl;
            gbEffect.Visible = !IsRGBControl;
            gbTest.Visible = !IsRGBControl;
            gbRGBBrightness.Visible = IsRGBControl;
            gbRGBBrightness.Enabled =  IsRGBControl && this.nNoOfChannels.Maximum > 0;

            // Places the RGB group where the hidden channel group sits.
            gbRGBBrightness.Location = gbChannels.Location;

            gbFade.Enabled = this.nNoOfChannels.Maximum > 0;
            gbEffect.Enabled = this.nNoOfChannels.Maximum > 0;

            // A null name makes the box read-only, and save later uses that flag to send an
            // 11-byte config without a name instead of a 21-byte one.
            if (info.CtrlName != null)
            {
                tbCtrlName.Text = info.CtrlName;
                tbCtrlName.ReadOnly = false;
            }
            else
            {
                tbCtrlName.Text = "";
                tbCtrlName.ReadOnly = true;
            }
            tbCtrlName.Visible = true;
            lbCtrlName.Visible = true;

            if (info.Temperature != null)
            {
                // Shown as, for example, "35°C (20°C - 50°C)" from the current, minimum and
                // maximum readings.
                lbTemperature.Text = info.Temperature + "°C (" + info.MinTemperature + "°C - " + info.MaxTemperature + "°C)";
                lbTemperature.Visible = true;
                lbTemperatureLabel.Visible = true;
            }
            else
            {
                lbTemperature.Visible = false;
                lbTemperatureLabel.Visible = false;
            }

            // For DC24C, Config[5] and Config[6] hold the fan-on and shutdown temperatures and
            // Config[7..8] a 16-bit DMX value, high byte first.
            if (info.CtrlType == "DC24C")
            {
                lbFanTempLabel.Visible = true;
                nudFanOnTemp.Visible = true;

                // NumericUpDown throws when a value is outside its range; the catch leaves the box
                // at its previous value.
                try
                {
                    nudFanOnTemp.Value = info.Config[5];
                }
                catch
                {
                }

                lbShutdownTempLabel.Visible = true;
                nudShutdownTemp.Visible = true;

                try
                {
                    nudShutdownTemp.Value = info.Config[6];
                }
                catch
                {
                }

                nudDMX.Visible = true;
                lbDMX.Visible = true;
                try
                {
                    // Config[7] of 1 and Config[8] of 2 give 256 + 2 = 258.
                    nudDMX.Value = (info.Config[7] << 8) + info.Config[8];
                }
                catch
                {
                }
            }
            else
            {
                lbFanTempLabel.Visible = false;
                nudFanOnTemp.Visible = false;

                lbShutdownTempLabel.Visible = false;
                nudShutdownTemp.Visible = false;
                nudDMX.Visible = false;
                lbDMX.Visible = false;
            }

            // Up to 32 outputs get one checkbox each; 33 or more get a single numeric output
            // selector, which changes how ChannelsSelected counts.
            if(!IsRGBControl)
            {
                if (info.Outputs < (int)33)
                {
                    CreateCheckBoxes(info.Outputs);
                }
                else
                {
                    CreateOutputSelection(info.Outputs);
                }
            }

            // DC24C has 24 outputs, each mapped to a curve. Rows start as Linear and are
            // overwritten when the mapping reply arrives. The handlers are subscribed only here,
            // so for other types the removals in Close have nothing to remove.
            if (info.CtrlType == "DC24C")
            {
                for (int i = 1; i <= 24; i++)
                {
                    dataGridViewX1.Rows.Add( new object[] { "Output " + i.ToString("00"), "Linear"  } );
                }

                stiBrightnessCurves.Visible = true;
                net.CurveDataReply += net_CurveDataReply;
                net.CurveMappingReply += net_CurveMappingReply;
                net.CurveDataSaveReply += net_CurveDataSaveReply;
                net.CurveMappingSaveReply += net_CurveMappingSaveReply;
            }
            else
                stiBrightnessCurves.Visible = false;

            // DC08A above firmware 1.5 uses Config[5] and Config[6] as two limit percentages,
            // replaced by 100 when outside 0 to 100. Config[7] and Config[8] are bitmasks of the
            // outputs on Limit A and Limit B.
            if (info.CtrlType == "DC08A" && fwVer > 1.5)
            {
                try
                {
                    nudLimitA.Value = (info.Config[5] < 0 || info.Config[5] > 100) ? 100 : info.Config[5];
                }
                catch
                {
                }

                try
                {
                    nudLimitB.Value = (info.Config[6] < 0 || info.Config[6] > 100) ? 100 : info.Config[6];
                }
                catch
                {
                }

                for (int i = 1; i <= 8; ++i)
                {
                    // Bit 0 is Output 01. Config[7] = 0x05 puts outputs 1 and 3 on Limit A. An
                    // output set in both masks shows Limit A because that bit is tested first.
                    if( ((info.Config[7] >> (i - 1)) & 1) > 0 )
                    {
                        dataGridViewX2.Rows.Add(new object[] { "Output " + i.ToString("00"), "Limit A" });
                    }
                    else if (((info.Config[8] >> (i - 1)) & 1) > 0)
                    {
                        dataGridViewX2.Rows.Add(new object[] { "Output " + i.ToString("00"), "Limit B" });
                    }
                    else
                    {
                        dataGridViewX2.Rows.Add(new object[] { "Output " + i.ToString("00"), "Unlimited" });
                    }
                }

                stiLimits.Visible = true;
            }
            else
            {
                stiLimits.Visible = false;
            }

            // The check runs in the background and reports through UpdateCheckCompleted, which may
            // be called on another thread.
            if (info.canUpgrade)
                FirmwareUpdate.CheckForUpdateInBackground(info.CtrlType, info.firmwareVer, UpdateCheckCompleted);
            else
                this.lblFirmwareUpdateMsg.Text = "";

            // Starts disabled after the fields are filled, so only a later user change such as a
            // baud selection enables saving.
            this.bnSaveConfig.Enabled = false;
        }

        /// <summary>
        /// When called off the UI thread, it re-posts itself with the same arguments through
        /// BeginInvoke and does nothing else. On the UI thread it ignores results whose type or
        /// firmware differ from the current info, so a late reply for another device doesn't change
        /// this label. Exceptions, for example from a disposed control, are swallowed.
        /// </summary>
        void UpdateCheckCompleted(string controllerType, string FirmwareVersion, bool updateAvailable, string version)
        {
            try
            {
            if (this.InvokeRequired == true)
                this.BeginInvoke(new FirmwareUpdate.CheckCompleted(UpdateCheckCompleted), new object[] { controllerType, FirmwareVersion, updateAvailable, version });
            else if (info != null && info.CtrlType == controllerType && info.firmwareVer == FirmwareVersion)
            {
                    if (updateAvailable)
                    {
                        this.lblFirmwareUpdateMsg.ForeColor = System.Drawing.Color.Red;
                        this.lblFirmwareUpdateMsg.Text = "New firmware V" + version + " is available for this device.";
                        this.lblFirmwareUpdateMsg.Visible = true;
                    }
                    else
                    {
                        this.lblFirmwareUpdateMsg.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.lblFirmwareUpdateMsg.Text = "This device has the latest firmware installed";
                        this.lblFirmwareUpdateMsg.Visible = true;

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts the curve read chain at curve 1 only when the curves tab is shown, which is only
        /// for DC24C; net_CurveDataReply requests the rest.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (stiBrightnessCurves.Visible)
            {
                net.RequestCurveData((byte)info.ctrlId, 1);
            }
        }

        /// <summary>
        /// Last step of the save chain. Invoke runs the body on the UI thread and blocks the caller
        /// until it finishes. It stops the timeout, restores both curve buttons and the cursor,
        /// then reports success.
        /// </summary>
        void net_CurveMappingSaveReply(byte deviceId)
        {
            this.Invoke( new MethodInvoker( () => {
                timeoutTimer.Stop();
                bnSaveCurves.Text = "Save Curves";
                bnSaveCurves.Enabled = true;
                this.bnLoadCurves.Enabled = true;
                this.Cursor = Cursors.Default;

                MessageBoxEx.Show("Curve Data Saved to the controller.", "Save Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);

            } ) );
        }

        /// <summary>
        /// Each save reply for curve n sends curve n+1, and the reply for curve 4 sends the output
        /// mapping, whose reply ends in net_CurveMappingSaveReply. The timeout timer is restarted
        /// on every step.
        /// </summary>
        void net_CurveDataSaveReply(byte deviceId, byte curveId)
        {
            // The reply arrives on the port's thread; the timer belongs to the screen's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new LorvoDex.Protocols.LorvoDex_v1.CurveDataSaveResponse(net_CurveDataSaveReply), deviceId, curveId);
                return;
            }
            timeoutTimer.Start();
            if (curveId == 1)
            {
                byte[] points = fadeCurve2.GetPoints();
                net.SaveCurveData(deviceId, 2, points);
            }
            else if (curveId == 2)
            {
                byte[] points = fadeCurve3.GetPoints();
                net.SaveCurveData(deviceId, 3, points);
            }
            else if (curveId == 3)
            {
                byte[] points = fadeCurve4.GetPoints();
                net.SaveCurveData(deviceId, 4, points);
            }
            else if (curveId == 4)
            {
                List<byte> mapping = new List<byte>();
                for (int i = 0; i < 24; ++i)
                {
                    // Each output's byte is the position of its row's text in the column's item
                    // list; a row showing the third item sends 2.
                    int value = (int)colCurve.Items.IndexOf( dataGridViewX1.Rows[i].Cells[1].Value  );
                    mapping.Add( (byte)value );
                }

                net.SaveCurveMapping(deviceId, mapping.ToArray());
            }
        }

        /// <summary>
        /// Each data byte indexes colCurve.Items and is applied to rows in order from Output 01. A
        /// reply longer than the 24 rows, or an index past the item list, throws here. The grid is
        /// enabled only once the mapping has loaded.
        /// </summary>
        void net_CurveMappingReply(byte deviceId, byte[] data)
        {
            int cnt = 0;
            foreach (byte point in data)
            {
                dataGridViewX1.Rows[cnt++].Cells[1].Value = colCurve.Items[(int)point];
            }
            dataGridViewX1.Enabled = true;
        }

        /// <summary>
        /// Read chain matching the save chain: the next curve is requested before the current one
        /// is drawn, and curve 4's reply requests the mapping, which net_CurveMappingReply applies
        /// to the grid.
        /// </summary>
        void net_CurveDataReply(byte deviceId, byte curveId, byte[] data)
        {
            if (    curveId == 1    )
            {
                net.RequestCurveData(deviceId, 2);
                fadeCurve1.SetPoints(data);
            }
            else if (curveId == 2)
            {
                net.RequestCurveData(deviceId, 3);
                fadeCurve2.SetPoints(data);
            }
            else if (curveId == 3)
            {
                net.RequestCurveData(deviceId, 4);
                fadeCurve3.SetPoints(data);
            }
            else if (curveId == 4)
            {
                net.RequestCurveMapping(deviceId);
                fadeCurve4.SetPoints(data);
            }
        }

        /// <summary>
        /// Removes this panel's handlers from the shared protocol object so later replies no longer
        /// reach it, stops the test timer and hides the panel.
        /// </summary>
        public void Close()
        {
            net.CurveDataReply -= net_CurveDataReply;
            net.CurveMappingReply -= net_CurveMappingReply;
            net.CurveDataSaveReply -= net_CurveDataSaveReply;
            net.CurveMappingSaveReply -= net_CurveMappingSaveReply;

            if (TestCycleTimer != null)
            {
                TestCycleTimer.Stop();
            }

            this.Visible = false;
        }

        /// <summary>
        /// Any baud change enables saving.
        /// </summary>
        private void cbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnSaveConfig.Enabled = true;
        }

        private void bnSaveConfig_Click(object sender, EventArgs e)
        {
            // Rejects when channels times outputs per channel exceeds the reported output
            // count. With 8 outputs, 2 channels of 4 (8) passes and 4 channels of 4 (16)
            // is refused.
            if ((int)nOutputsPerChannel.Value * (int)nNoOfChannels.Value > int.Parse(lbOutputs.Text))
            {
                MessageBox.Show("Device only supports " + lbOutputs.Text + " outputs. Please reduce 'Channels' and/or 'Outputs per Channel'.", "Invalid number of channels", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // BASIC devices are sent only the current id, the new address and the baud index.
            if (info.DeviceType == "BASIC")
            {
                byte ctrlId = (byte)info.ctrlId;
                byte ctrlNewAddress = byte.Parse(nChangedControllerId.Text);
                byte baudRate = (byte)cbBaudrate.SelectedIndex;

                net.ReconfigureBasic(ctrlId, ctrlNewAddress, baudRate);
            }
            else
            {
                byte ctrlId = (byte)info.ctrlId;
                byte ctrlNewAddress = byte.Parse(nChangedControllerId.Text);

                byte[] ControllerConfig;

                // Bytes 0 to 10 carry settings; when the device supports a name, 10 more bytes (11
                // to 20) carry it.
                if (tbCtrlName.ReadOnly == true)
                    ControllerConfig = new byte[11];
                else
                    ControllerConfig = new byte[21];

                ControllerConfig[0] = (byte)nChangedControllerId.Value;
                ControllerConfig[1] = (byte)cbBaudrate.SelectedIndex;
                ControllerConfig[2] = (byte)nNoOfChannels.Value;
                ControllerConfig[3] = (byte)nOutputsPerChannel.Value;
                if (cbStandalone.Visible == true)
                {
                    // Mirrors the constructor: Play All is stored as 255, and every other mode is
                    // stored as its item index.
                    if (cbStandalone.Text == "Play All Sequences")
                        ControllerConfig[4] = 255;
                    else
                        ControllerConfig[4] = (byte)cbStandalone.SelectedIndex;
                }
                // Inverse of the constructor's bit reading, over the first 8 rows. Item index 1
                // sets the output's bit in byte 7 and index 2 sets it in byte 8. Rows 1 and 3 on
                // index 1 give byte 7 = 1 + 4 = 5.
                if (stiLimits.Visible == true)
                {
                    ControllerConfig[5] = (byte)nudLimitA.Value;
                    ControllerConfig[6] = (byte)nudLimitB.Value;
                    ControllerConfig[7] = 0;
                    ControllerConfig[8] = 0;

                    for (int i = 0; i < 8;++i )
                    {
                        int limit = colLimit.Items.IndexOf(dataGridViewX2.Rows[i].Cells[1].Value);

                        if (limit == 1)
                        {
                            ControllerConfig[7] += (byte)(1 << i);
                        }
                        else if (limit == 2)
                        {
                            ControllerConfig[8] += (byte)(1 << i);
                        }
                    }
                }
                else
                {
                    // DC24C fields; for types without them, bytes 5 to 8 stay 0.
                    if (nudFanOnTemp.Visible == true)
                        ControllerConfig[5] = (byte)nudFanOnTemp.Value;
                    if (nudShutdownTemp.Visible == true)
                        ControllerConfig[6] = (byte)nudShutdownTemp.Value;
                    if (nudDMX.Visible == true)
                    {
                        // Split high byte first, so 258 is sent as 1 and 2, matching the
                        // constructor's read.
                        ControllerConfig[7] = (byte)((int)nudDMX.Value >> 8);
                        ControllerConfig[8] = (byte)((int)nudDMX.Value & 0x00ff);
                    }
                }
                if (tbCtrlName.ReadOnly == false)
                {
                    // Names are cut to 10 characters, each stored as the low byte of the char, and
                    // shorter names are padded with 0.
                    for (int i = 0; i < 10; i++)
                    {
                        if (tbCtrlName.Text.Length > i)
                            ControllerConfig[11 + i] = (byte)tbCtrlName.Text[i];
                        else
                            ControllerConfig[11 + i] = 0;
                    }
                }

                net.Reconfigure(ctrlId, ControllerConfig);
            }

            // Shown after the command is handed to net, whether or not the device applied it.
            MessageBox.Show("Setting saved to controller. You may need to power controller OFF and ON for changes to take effect.", "Config Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the container with one checkbox per output. Text is a two-digit number such as
        /// "07" for output 7, and Tag holds the zero-based output index, 6 in that case.
        /// </summary>
        private void CreateCheckBoxes(int num)
        {
            this.flbCheckboxContainer.Controls.Clear();

            for (byte i = 1; i <= num; i++)
            {
                CheckBoxX cb = new CheckBoxX();
                cb.Name = "chChannel" + i.ToString();
                cb.Text = String.Format("{0,2:00}", i);
                cb.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
                cb.Visible = true;
                cb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                cb.Location = new System.Drawing.Point(3, 3);
                cb.Size = new System.Drawing.Size(100, 23);
                cb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                cb.TabIndex = i;
                cb.Tag = (byte)(i - 1);
                cb.AutoSize = true;
                this.flbCheckboxContainer.Controls.Add(cb);
            }

            // The check-all and clear-all buttons only apply to checkbox selection, so they are
            // shown here and hidden by CreateOutputSelection.
            bnCheckAll.Visible = true;
            bnClearAll.Visible = true;
        }

        /// <summary>
        /// Used for 33 or more outputs. It replaces the checkboxes with one selector ranging from 0
        /// to the output count.
        /// </summary>
        private void CreateOutputSelection(int num)
        {
            this.flbCheckboxContainer.Controls.Clear();

            NumericUpDown nudChannel = new NumericUpDown();
            nudChannel.Name = "nudChannel";
            nudChannel.Minimum = 0;
            nudChannel.Maximum = num;

            this.flbCheckboxContainer.Controls.Add(nudChannel);

            bnCheckAll.Visible = false;
            bnClearAll.Visible = false;
        }

        /// <summary>
        /// Picks the brightness command from the selection. With none selected, nothing is sent.
        /// With one, ChannelSelected gives the output, and -1 means all. When the count equals the
        /// output count, BrightnessAll is used. Otherwise the mask's length picks the one-byte,
        /// two-byte or multi-byte form. The numeric selector always counts as one, so it takes the
        /// single path.
        /// </summary>
        private void SendBrightness(byte brightness)
        {
            string addr = info.ctrlId.ToString();

            int numSelected = ChannelsSelected();

            if (numSelected == 0)
            {
                return;
            }

            if (numSelected == 1)
            {
                int channelSelected = ChannelSelected();
                if ( channelSelected==-1 )
                {
                    net.BrightnessAll(addr, brightness);
                }
                else
                {
                    net.BrightnessSingle(addr, channelSelected, brightness);
                }
            }
            else if (numSelected == info.Outputs)
            {
                net.BrightnessAll(addr, brightness);
            }
            else
            {
                byte[] channels = ChannelMask();
                if (channels.Length == 1)
                {
                    net.BrightnessLoByte(addr, channels[0], brightness);
                }
                else if (channels.Length == 2)
                {
                    net.BrightnessDoubleByte(addr, channels[0], channels[1], brightness);
                }
                else
                {
                    net.BrightnessMultiByte(addr, (byte)0, channels, brightness);
                }
            }
        }

        /// <summary>
        /// Counts checked checkboxes in the container. If a numeric selector is present it returns
        /// 1 at once, since that mode addresses one output at a time.
        /// </summary>
        public int ChannelsSelected()
        {
            int count = 0;
            foreach (Control control in this.flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX)
                {
                    if (((CheckBoxX)control).Checked == true)
                    {
                        count++;
                    }
                }
                else if (control is NumericUpDown)
                {
                    return 1;
                }
            }
            return count;
        }
    }
}
