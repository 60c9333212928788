/*
 * Lets a user pick a controller on a serial port or on an existing network, read its identity and
 * configuration, change its settings and send it brightness, fade and effect commands. The
 * parameterless constructor works on its own: it lists the serial ports, restores saved settings,
 * opens its own LorvoDex_v1 connection in Connect and saves settings again on close. The other
 * constructor only lists the LorvoDex_v1 networks it is given and opens one if it is not already
 * open. Either way, GetControllerInfo sends an identification request and starts a 500 ms timer.
 * The reply arrives through an event, is moved to the UI thread with BeginInvoke, stops the timer
 * and fills the form from the `info` snapshot. The command handlers then read the channel
 * checkboxes and that snapshot to decide which protocol call to make.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    public partial class DeviceManagerForm : Form
    {
        /// <summary>
        /// The connection in use, replaced by Connect or cbNetwork_SelectedIndexChanged and set to
        /// null when opening fails. The ping and identify handlers are attached only while it is
        /// open, and are detached before it is replaced.
        /// </summary>
        LorvoDex.Protocols.LorvoDex_v1 net;
        /// <summary>
        /// Set in bnPing_Click just after the request goes out, and read by PingReply to show the
        /// round trip in milliseconds.
        /// </summary>
        DateTime PingRequestTime;
        /// <summary>
        /// In hosted mode, true only when this form opened the network itself, so that the form
        /// closes only what it opened.
        /// </summary>
        bool commsopened;
        /// <summary>
        /// One-shot timeout for identification. GetControllerInfo starts it, and
        /// UpdateControllerInfo or its own Tick stops it.
        /// </summary>
        System.Windows.Forms.Timer RefreshTimeoutTimer = new Timer();
        const int WM_DEVICECHANGE = 0x219;//House keeping messages
        const int DBT_DEVICEARRIVAL = 0x8000; // system detected a new device
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004; // device is gone
        const int DBT_DEVTYP_VOLUME = 0x00000002;// drive type is logical volume
        const int DBT_DEVTYP_PORT = 0x00000003;

        /// <summary>
        /// Latest identify reply, null until the first one arrives. ChannelMask, SendBrightness and
        /// bnSaveConfig_Click read Outputs and DeviceType from it. ClearControllerInfo does not
        /// reset it.
        /// </summary>
        LorvoDex.Protocols.LorvoDex_v1.EventIdentifyResponse info;
        /// <summary>
        /// True for the self-contained constructor and false for the hosted one. It decides whether
        /// the port list is rebuilt and whether settings are saved on close.
        /// </summary>
        bool standalone = true;

        public DeviceManagerForm()
        {
            InitializeComponent();

            standalone = true;
            PopulateComPorts("");
            // Each baud-rate control is shown only when the BaudRateEnabled setting is on.
            cbPortBaud.Visible = Properties.Settings.Default.BaudRateEnabled;
            cbBaudrate.Visible = Properties.Settings.Default.BaudRateEnabled;
            lbPortBaud.Visible = Properties.Settings.Default.BaudRateEnabled;
            lbBaud.Visible = Properties.Settings.Default.BaudRateEnabled;

            ClearControllerInfo();
            // Setting a NumericUpDown value outside its 0–255 range throws, so a bad stored value
            // is ignored and the designer defaults stay.
            try
            {
                this.nControllerId.Value = Properties.Settings.Default.ControllerId;
                cbPortBaud.Text = Properties.Settings.Default.BaudRate.ToString();
            }
            catch { }

            // The change handlers are attached only after the stored values are restored, so
            // restoring does not trigger Connect. The single explicit Connect call below does the
            // first connection.
            cbPortBaud.SelectedIndexChanged += cbPortBaud_SelectedIndexChanged;
            cbPorts.SelectedIndexChanged += cbPortBaud_SelectedIndexChanged;

            if (cbPorts.Items.Count == 0)
                bnSearch.Enabled = false;

            cbEffect.SelectedIndex = 0;

            // 500 ms is how long a controller has to answer an identification request before it is
            // shown as not found.
            this.RefreshTimeoutTimer.Interval = 500;//0.5 seconds to refresh info
            this.RefreshTimeoutTimer.Tick += refreshTimeoutTimer_Tick;

            // Connect returns at once if no port or no baud rate is selected, so the form can open
            // without a connection.
            Connect();
            bnRefreshPorts.Visible = true;
        }

        /// <summary>
        /// Hosted mode. The port combo lists network ids instead of serial ports, and selecting one
        /// goes through cbNetwork_SelectedIndexChanged.
        /// </summary>
        public DeviceManagerForm(LorvoDex.Protocols.IProtocol[] prots)
        {
            InitializeComponent();

            standalone = false;

            gbInfo.Enabled = false;
            this.nControllerId.Enabled = false;
            this.bnSearch.Enabled = false;
            cbPorts.SelectedIndexChanged += cbNetwork_SelectedIndexChanged;

            cbEffect.SelectedIndex = 0;
            this.RefreshTimeoutTimer.Interval = 500;//0.5 seconds to refresh info
            this.RefreshTimeoutTimer.Tick += refreshTimeoutTimer_Tick;

            ClearControllerInfo();
            // With standalone false, this only updates the status line and leaves cbPorts
            // untouched, so the network ids added next are the only items.
            PopulateComPorts("");

            // The exact type comparison leaves out any network whose runtime type is not exactly
            // LorvoDex_v1, including derived types.
            foreach (Protocols.IProtocol prot in prots)
                if (prot.GetType() == typeof(LorvoDex.Protocols.LorvoDex_v1))
                    cbPorts.Items.Add(prot.NetworkId);

            // The handler is already attached, so selecting index 0 opens the first network
            // straight away.
            if (cbPorts.Items.Count > 0)
            {
                cbPorts.SelectedIndex = 0;
            }
            else bnSearch.Enabled = false;

            this.lbPorts.Text = "Networks";

            this.cbPortBaud.Visible = false;
            this.lbPortBaud.Visible = false;
        }

        /// <summary>
        /// Switches to the selected network: it detaches from the previous one (closing it only if
        /// this form opened it), looks up the new one by name, opens it if needed and asks the
        /// controller to identify itself.
        /// </summary>
        private void cbNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearControllerInfo();

            if (net != null)
            {
                net.PingResponse -= new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);

                if (commsopened)
                    net.Close();
            }

            // The `as` cast yields null when the named network is missing or is not a LorvoDex_v1,
            // and the form then stays disabled.
            net = Protocols.Manager.GetNetwork(cbPorts.SelectedItem.ToString()) as LorvoDex.Protocols.LorvoDex_v1;

            bool isOpen = false;
            commsopened = false;

            if (net != null)
            {
                // commsopened records that this form did the opening, so Form1_FormClosing and the
                // next switch close only what they opened.
                if (!net.isOpen())
                {
                    commsopened = true;
                    net.Open();
                }

                isOpen = net.isOpen();
            }

            if (isOpen)
            {
                net.PingResponse += new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse += new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);

                //now find out info about the controller
                GetControllerInfo();
            }
            else
            {
                net = null;
            }

            gbInfo.Enabled = isOpen;
            this.nControllerId.Enabled = isOpen;
            this.bnSearch.Enabled = isOpen;
        }


        /// <summary>
        /// Runs only when no identify reply arrived within the interval. It shows "not found" and
        /// disables every command group, but leaves Refresh usable.
        /// </summary>
        void refreshTimeoutTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here keeps the timer one-shot; without it the Tick would repeat every 500
            // ms.
            RefreshTimeoutTimer.Stop();

            bnRefresh.Enabled = true;
            lbNotFound.Visible = true;
            gbBrightness.Enabled = false;
            gbRGBBrightness.Enabled = false;
            gbFade.Enabled = false;
            gbEffect.Enabled = false;
        }

        /// <summary>
        /// Shared by the port and baud combos: any change reconnects with the new pair.
        /// </summary>
        private void cbPortBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbInfo.Enabled = cbPorts.SelectedIndex >= 0;
            if (cbPorts.SelectedIndex < 0)
            {
                gbBrightness.Enabled = false;
                gbEffect.Enabled = false;
                gbFade.Enabled = false;
            }

            Connect();
        }

        /// <summary>
        /// Tears down any current connection and builds a new one from the selected port and baud
        /// rate. It wires the reply events only if the port opened, and enables the settings group,
        /// the id box and Search to match.
        /// </summary>
        private void Connect()
        {
            if (cbPortBaud.Text.Length == 0 || cbPorts.Text.Length == 0)
                return;

            ClearControllerInfo();

            //already got a protocol so Close it
            if (net != null)
            {
                net.PingResponse -= new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
                net.Close();
                net = null;
            }

            // Joins a fixed first field, the current day of the year (32 on 1 February) and a last
            // field with commas, then encrypts the result. The token passed to the protocol
            // therefore changes from day to day.
            string encrypt = Encrypt("APP-ID-PLACEHOLDER," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "SECURITY-KEY-PLACEHOLDER");
            // cbPortBaud is a drop-down list of numeric strings, and the length check above makes
            // sure it is not empty, so int.Parse gets a number.
            net = new LorvoDex.Protocols.LorvoDex_v1("net1", int.Parse(cbPortBaud.Text), cbPorts.Text, encrypt);
            net.Open();
            bool isOpen = net.isOpen();

            if (isOpen)
            {
                net.PingResponse += new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse += new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);

                //now find out info about the controller
                GetControllerInfo();
            }
            else
            {
                net = null;
            }

            gbInfo.Enabled = isOpen;
            this.nControllerId.Enabled = isOpen;
            this.bnSearch.Enabled = isOpen;
            return;
        }

        /// <summary>
        /// Hashes securityKey with MD5 to get a 16-byte key, which Triple DES takes as a two-part
        /// key. It encrypts the UTF-8 bytes in ECB mode with PKCS7 padding and returns Base64. For
        /// example, a 30-byte input pads to 32 bytes and gives 44 Base64 characters.
        /// </summary>
        private string Encrypt(string toEncrypt, string securityKey)
        {
            byte[] keyArray;

            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public delegate void ControllerInfoDelegate(LorvoDex.Protocols.LorvoDex_v1.EventIdentifyResponse info);
        /// <summary>
        /// The protocol raises this event, and BeginInvoke queues UpdateControllerInfo on the UI
        /// thread without blocking the sender.
        /// </summary>
        void net_IdentifyResponse(object sender, LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse resp)
        {
            BeginInvoke(new ControllerInfoDelegate(this.UpdateControllerInfo), resp);
        }

        public delegate void voidDelegate();
        /// <summary>
        /// The controller id in the reply is not checked; any ping reply updates the label.
        /// </summary>
        void net_PingResponse(int cId)
        {
            BeginInvoke(new voidDelegate(this.PingReply));
        }

        public void PingReply()
        {
            // The elapsed time runs from the send in bnPing_Click until this queued call runs, so
            // it includes any delay on the UI thread.
            this.lbPingSent.Text = DateTime.Now.ToString("HH:mm:ss") + " Controller OK (" + (DateTime.Now - PingRequestTime).TotalMilliseconds.ToString() + "ms)";
        }

        /// <summary>
        /// Copies an identify reply into the form. It stops the timeout, fills the labels and
        /// editors, picks the mono or RGB control group from DeviceType, sizes the channel
        /// checkboxes to Outputs and starts a firmware update check. Save is disabled again at the
        /// end, because setting the editors fires the handler that enables it.
        /// </summary>
        public void UpdateControllerInfo(LorvoDex.Protocols.LorvoDex_v1.EventIdentifyResponse info)
        {
            this.info = info;

            this.RefreshTimeoutTimer.Stop();
            lbNotFound.Visible = false;
            // nChangedControllerId accepts only 1–255, so an id outside that range leaves the box
            // at its previous value.
            if (info.ctrlId > 0 && info.ctrlId <= 255)
                nChangedControllerId.Value = info.ctrlId;

            lbCtlType.Text = info.CtrlType;
            lbFirmware.Text = info.firmwareVer;

            // A BASIC device reports no line error counters.
            if (info.DeviceType == "BASIC")
            {
                lbChecksumErrors.Text = "N/A";
                lbFramingErrors.Text = "N/A";
                lbOverrunErrors.Text = "N/A";
            }
            else
            {
                lbChecksumErrors.Text = info.checksumErrors.ToString();
                lbFramingErrors.Text = info.framingErrors.ToString();
                lbOverrunErrors.Text = info.overrunErrors.ToString();
            }

            // Only these controller types get a stand-alone mode list. The list is All Off, All
            // On, one entry per sequence (3 when AvailableSequences is negative) and "Play All
            // Sequences" when there is at least one sequence. With 5 sequences that makes 8 items.
            if (info.CtrlType == "RL03A" || info.CtrlType == "DC08A" || info.CtrlType == "DC03A-V2" || (info.CtrlType == "AC08A" && info.firmwareVer != "V1.01"))
            {

                this.lbStandAlone.Visible = true;
                this.cbStandalone.Visible = true;
                cbStandalone.Items.Clear();
                cbStandalone.Items.Add("All Off");
                cbStandalone.Items.Add("All On");
                for (int i = 0; i < (info.AvailableSequences < 0 ? 3 : info.AvailableSequences); i++)
                    cbStandalone.Items.Add("Sequence " + (i + 1).ToString());
                if (info.AvailableSequences > 0) cbStandalone.Items.Add("Play All Sequences");

                // Config[4] holds 255 for "play all", which is the last item. Any other value in
                // range is used directly as the list index.
                if (info.Config[4] == 255 && info.AvailableSequences > 0) cbStandalone.SelectedIndex = cbStandalone.Items.Count - 1;
                else if (info.Config[4] >= 0 && info.Config[4] < cbStandalone.Items.Count) cbStandalone.SelectedIndex = info.Config[4];
            }
            else
            {
                this.lbStandAlone.Visible = false;
                this.cbStandalone.Visible = false;
            }

            nChangedControllerId.Visible = true;
            lbOutputs.Text = info.Outputs.ToString();
            lbOutputs.Visible = true;

            // Config[1] is an index into the same baud-rate list as cbBaudrate. A value out of
            // range clears the selection.
            if (info.Config[1] >= 0 && info.Config[1] < cbBaudrate.Items.Count)
                cbBaudrate.SelectedIndex = info.Config[1];
            else
                cbBaudrate.SelectedIndex = -1;

            this.cbBaudrate.Visible = Properties.Settings.Default.BaudRateEnabled;

            // Maximum is raised or lowered before Value is assigned, and Value is set only when it
            // fits under it, because assigning a value above Maximum throws.
            nNoOfChannels.Maximum = info.Outputs;
            if (nNoOfChannels.Maximum >= info.Config[2])
                nNoOfChannels.Value = info.Config[2];
            nNoOfChannels.Visible = true;

            nOutputsPerChannel.Maximum = info.Outputs;
            if (nOutputsPerChannel.Maximum >= info.Config[3])
                nOutputsPerChannel.Value = info.Config[3];
            nOutputsPerChannel.Visible = true;

            // Only RGB devices let the channel layout be edited, and they use the red/green/blue
            // sliders instead of the per-output checkboxes.
            bool RGB = (info.DeviceType == "RGB");
            nOutputsPerChannel.Enabled = RGB;
            nNoOfChannels.Enabled = RGB;

            bnSaveConfig.Enabled = false;

            // With zero outputs, every command group stays disabled.
            gbBrightness.Enabled = (!RGB) && (nNoOfChannels.Maximum > 0);
            gbBrightness.Visible = !RGB;

            gbRGBBrightness.Visible = RGB;
            gbRGBBrightness.Enabled = RGB && (nNoOfChannels.Maximum > 0);

            gbFade.Enabled = (nNoOfChannels.Maximum > 0);

            gbEffect.Enabled = (nNoOfChannels.Maximum > 0);

            // A null name means the device has no name field. The box becomes read-only, and
            // bnSaveConfig_Click then sends the shorter 11-byte configuration.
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

            bnFirmware.Visible = info.canUpgrade;

            // One checkbox for each reported output, up to 16. For example, an 8-output device
            // shows checkboxes 1–8 and hides 9–16.
            cbChan1.Visible = info.Outputs >= 1;
            cbChan2.Visible = info.Outputs >= 2;
            cbChan3.Visible = info.Outputs >= 3;
            cbChan4.Visible = info.Outputs >= 4;
            cbChan5.Visible = info.Outputs >= 5;
            cbChan6.Visible = info.Outputs >= 6;
            cbChan7.Visible = info.Outputs >= 7;
            cbChan8.Visible = info.Outputs >= 8;
            cbChan9.Visible = info.Outputs >= 9;
            cbChan10.Visible = info.Outputs >= 10;
            cbChan11.Visible = info.Outputs >= 11;
            cbChan12.Visible = info.Outputs >= 12;
            cbChan13.Visible = info.Outputs >= 13;
            cbChan14.Visible = info.Outputs >= 14;
            cbChan15.Visible = info.Outputs >= 15;
            cbChan16.Visible = info.Outputs >= 16;

            lblFirmwareUpdateMsg.Text = "";
            // The result comes back through UpdateCheckCompleted, possibly on another thread and
            // after another controller has been selected.
            FirmwareUpdate.CheckForUpdateInBackground(info.CtrlType, info.firmwareVer, UpdateCheckCompleted);
        }

        /// <summary>
        /// Handles the firmware check result. Called off the UI thread, it queues itself back onto
        /// the UI thread. It shows the result only when the type and firmware still match the
        /// controller on screen, so a late answer for a previous controller is dropped.
        /// </summary>
        void UpdateCheckCompleted(string controllerType, string FirmwareVersion, bool updateAvailable, string version)
        {
            try
            {
                if (InvokeRequired)
                    BeginInvoke(new FirmwareUpdate.CheckCompleted(UpdateCheckCompleted), new object[] { controllerType, FirmwareVersion, updateAvailable, version });
                else if (info != null && info.CtrlType == controllerType && info.firmwareVer == FirmwareVersion)
                {
                    if (updateAvailable)
                    {
                        lblFirmwareUpdateMsg.ForeColor = Color.Red;
                        lblFirmwareUpdateMsg.Text = "New firmware V" + version + " is available for this device.";
                        lblFirmwareUpdateMsg.Visible = true;
                    }
                    else
                    {
                        lblFirmwareUpdateMsg.ForeColor = Color.Black;
                        lblFirmwareUpdateMsg.Text = "This device has the latest firmware installed";
                        lblFirmwareUpdateMsg.Visible = true;
                    }
                }
            }
            catch { }
        }

        private void bnPing_Click(object sender, EventArgs e)
        {
            // The ping goes to the id in the selection box, not to the id shown in the settings
            // group.
            byte id = (byte)nControllerId.Value;
            net.PingRequest(id);
            PingRequestTime = DateTime.Now;
            this.lbPingSent.Text = "";
        }

        /// <summary>
        /// Builds the output bitmask: output n sets bit n−1 of byte (n−1)/8. It uses one byte for
        /// up to 8 outputs and two bytes otherwise. For example, with 16 outputs and checkboxes 1,
        /// 3 and 10 ticked, it gives {0x05, 0x02}.
        /// </summary>
        byte[] ChannelMask()
        {
            byte[] data;

            if (info.Outputs <= 8)
                data = new byte[1];
            else
                data = new byte[2];

            for (int i = 0; i < data.Length; i++)
                data[i] = 0;

            if (cbChan1.Checked) data[0] |= 1;
            if (cbChan2.Checked) data[0] |= 2;
            if (cbChan3.Checked) data[0] |= 4;
            if (cbChan4.Checked) data[0] |= 8;
            if (cbChan5.Checked) data[0] |= 16;
            if (cbChan6.Checked) data[0] |= 32;
            if (cbChan7.Checked) data[0] |= 64;
            if (cbChan8.Checked) data[0] |= 128;

            // The second byte exists only for controllers with more than 8 outputs.
            if (data.Length > 1)
            {
                if (cbChan9.Checked) data[1] |= 1;
                if (cbChan10.Checked) data[1] |= 2;
                if (cbChan11.Checked) data[1] |= 4;
                if (cbChan12.Checked) data[1] |= 8;
                if (cbChan13.Checked) data[1] |= 16;
                if (cbChan14.Checked) data[1] |= 32;
                if (cbChan15.Checked) data[1] |= 64;
                if (cbChan16.Checked) data[1] |= 128;
            }

            return data;
        }

        /// <summary>
        /// Counts all 16 checkboxes, hidden ones included.
        /// </summary>
        public int ChannelsSelected()
        {
            int count = 0;
            if (cbChan1.Checked) count++;
            if (cbChan2.Checked) count++;
            if (cbChan3.Checked) count++;
            if (cbChan4.Checked) count++;
            if (cbChan5.Checked) count++;
            if (cbChan6.Checked) count++;
            if (cbChan7.Checked) count++;
            if (cbChan8.Checked) count++;

            if (cbChan9.Checked) count++;
            if (cbChan10.Checked) count++;
            if (cbChan11.Checked) count++;
            if (cbChan12.Checked) count++;
            if (cbChan13.Checked) count++;
            if (cbChan14.Checked) count++;
            if (cbChan15.Checked) count++;
            if (cbChan16.Checked) count++;

            return count;
        }

        /// <summary>
        /// Returns the zero-based index of the first ticked output, or 0 when none is ticked.
        /// Callers use it only when exactly one is ticked.
        /// </summary>
        public byte ChannelSelected()
        {
            if (cbChan1.Checked) return 0;
            if (cbChan2.Checked) return 1;
            if (cbChan3.Checked) return 2;
            if (cbChan4.Checked) return 3;
            if (cbChan5.Checked) return 4;
            if (cbChan6.Checked) return 5;
            if (cbChan7.Checked) return 6;
            if (cbChan8.Checked) return 7;
            if (cbChan9.Checked) return 8;
            if (cbChan10.Checked) return 9;
            if (cbChan11.Checked) return 10;
            if (cbChan12.Checked) return 11;
            if (cbChan13.Checked) return 12;
            if (cbChan14.Checked) return 13;
            if (cbChan15.Checked) return 14;
            if (cbChan16.Checked) return 15;

            return 0;
        }

        /// <summary>
        /// Every slider movement sends a command at once, so dragging the slider sends a stream of
        /// brightness updates.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            byte brightness = (byte)tbBrightness.Value;
            lbBrightness.Text = tbBrightness.Value.ToString();

            SendBrightness(brightness);
        }

        /// <summary>
        /// Sends one brightness to the ticked outputs using the narrowest command. None ticked
        /// sends nothing; one uses the single-channel call; all outputs use the broadcast call;
        /// otherwise it sends the mask. For example, outputs 2 and 5 on an 8-output device send the
        /// one-byte mask 0x12.
        /// </summary>
        void SendBrightness(byte brightness)
        {
            string cId = nControllerId.Value.ToString();
            int count = ChannelsSelected();

            if (count == 0)
                return;

            if (count == 1)
                net.BrightnessSingle(cId, ChannelSelected(), brightness);
            else if (count == info.Outputs)
                net.BrightnessAll(cId, brightness);
            else
            {
                byte[] mask = ChannelMask();

                if (mask.Length == 1)
                    net.BrightnessLoByte(cId, mask[0], brightness);

                if (mask.Length == 2)
                    net.BrightnessDoubleByte(cId, mask[0], mask[1], brightness);

                if (mask.Length == 4)
                    net.BrightnessMultiByte(cId, 0, mask, brightness);
            }
        }

        private void bnOn_Click(object sender, EventArgs e)
        {
            SendBrightness(255);
        }


        private void bnOff_Click(object sender, EventArgs e)
        {
            SendBrightness(0);
        }

        private void bnFade_Click(object sender, EventArgs e)
        {
            string cId = nControllerId.Value.ToString();
            // Despite its name, this holds milliseconds: 2.5 in the seconds box becomes 2500.
            double secs = (double)(nFadeSecs.Value * 1000);
            // The mono group is visible only for non-RGB devices, so this chooses between
            // per-output fades and RGB fades.
            if (gbBrightness.Visible)
            {
                byte from = 0;
                byte to = 0;

                // Fade up goes from 0 to the slider value, and fade down goes from the slider
                // value to 0.
                if (sender == bnFadeUp)
                {
                    from = 0;
                    to = (byte)tbBrightness.Value;
                }
                else
                {
                    from = (byte)tbBrightness.Value;
                    to = 0;
                }

                int count = ChannelsSelected();
                if (count == 0)
                    return;

                if (cbFadeEffect.Checked)
                {
                    // Effect types are numbered from 1 in combo order: Flicker 1, Sparkle 2,
                    // Twinkle 3.
                    byte type = (byte)(cbEffect.SelectedIndex + 1);
                    byte speed = (byte)nEffectSpeed.Value;

                    if (count == 1)
                        net.FadeSingleWithEffect(cId, ChannelSelected(), from, to, secs, type, speed);
                    else if (count == info.Outputs)
                        net.FadeAllWithEffect(cId, from, to, secs, type, speed);
                    else
                    {
                        byte[] mask = ChannelMask();

                        if (mask.Length == 1)
                            net.FadeLoByteWithEffect(cId, mask[0], from, to, secs, type, speed);

                        if (mask.Length == 2)
                            net.FadeDoubleByteWithEffect(cId, mask[0], mask[1], from, to, secs, type, speed);
                    }
                }
                else
                {
                    if (count == 1)
                        net.Fade(cId, ChannelSelected(), from, to, secs);
                    else if (count == info.Outputs)
                        net.FadeAll(cId,  from, to, secs);
                    else
                    {
                        byte[] mask = ChannelMask();

                        if (mask.Length == 1)
                            net.FadeLoByte(cId, mask[0],from, to, secs);

                        if (mask.Length == 2)
                            net.FadeDoubleByte(cId, mask[0], mask[1],from, to, secs);
                    }
                }
            }
            else
            {
                Boolean isFadeUp = true;
                if (sender == bnFadeDown) isFadeUp = false;
                // RGB channel 0 addresses every channel at once.
                if (nRGBChannel.Value == 0)
                    net.FadeRGBAll(cId, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, (byte)0, secs, isFadeUp);
                else
                    net.FadeRGBSingle(cId, (int)(byte)nRGBChannel.Value, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, (byte)0, secs, isFadeUp);
            }
        }

        /// <summary>
        /// Starts the selected effect at the mono slider's brightness, choosing single, all or
        /// masked addressing as SendBrightness does.
        /// </summary>
        private void bnEffect_Click(object sender, EventArgs e)
        {
            string cId = nControllerId.Value.ToString();
            byte brightness = (byte)tbBrightness.Value;
            byte type = (byte)(cbEffect.SelectedIndex + 1);
            byte speed = (byte)nEffectSpeed.Value;
            int count = ChannelsSelected();

            if (count == 0)
                return;

            if (count == 1)
                net.EffectSingle(cId, ChannelSelected(), brightness, type, speed);
            else if (count == info.Outputs)
                net.EffectAll(cId, brightness, type, speed);
            else
            {
                byte[] mask = ChannelMask();

                if (mask.Length == 1)
                    net.EffectLoByte(cId, mask[0], brightness, type, speed);

                if (mask.Length == 2)
                    net.EffectDoubleByte(cId, mask[0], mask[1], brightness, type, speed);
            }
        }

        /// <summary>
        /// Each change of the id re-queries the controller, so scrolling through ids sends one
        /// identification request per value.
        /// </summary>
        private void nControllerId_ValueChanged(object sender, EventArgs e)
        {
            GetControllerInfo();
        }

        /// <summary>
        /// Clears the display, starts the timeout and asks the selected id to identify itself. When
        /// there is no connection, nothing is sent and the timer later shows "not found".
        /// </summary>
        private void GetControllerInfo()
        {
            ClearControllerInfo();

            RefreshTimeoutTimer.Start();//check for timeout - ie not found

            byte id = (byte)nControllerId.Value;
            if (net != null)
                net.IdentificationRequest(id);
        }


        /// <summary>
        /// Blanks and hides the per-controller fields while a reply is pending. It does not touch
        /// `info` or the enabled state of the command groups.
        /// </summary>
        private void ClearControllerInfo()
        {
            lbPingSent.Text = "";
            nChangedControllerId.Visible = false;
            cbBaudrate.Visible = false;
            lbCtlType.Text = "";
            lbFirmware.Text = "";
            lbChecksumErrors.Text = "";
            lbFramingErrors.Text = "";
            lbOverrunErrors.Text = "";

            lbNotFound.Visible = false;
            this.bnSaveConfig.Enabled = false;

            lbOutputs.Visible = false;
            nOutputsPerChannel.Visible = false;
            nNoOfChannels.Visible = false;

            this.tbCtrlName.Visible = false;

            this.cbStandalone.Visible = false;
            this.lbStandAlone.Visible = false;

            lblFirmwareUpdateMsg.Text = "";
        }

        /// <summary>
        /// Detaches this form's handlers from the connection. In stand-alone mode it then saves the
        /// port, baud rate and id and closes the port. Any failure, such as an empty baud text
        /// making int.Parse throw, skips the remaining steps. In hosted mode it closes only a
        /// network this form opened.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (net != null)
            {
                net.PingResponse -= new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
            }

            if (standalone)
            {
                try
                {
                    Properties.Settings.Default.ComPort = cbPorts.Text;
                    Properties.Settings.Default.BaudRate = int.Parse(cbPortBaud.Text);
                    Properties.Settings.Default.ControllerId = (byte)nControllerId.Value;
                    Properties.Settings.Default.Save();
                    if (net != null)
                        net.Close();
                }
                catch { }
            }
            else if (net != null && commsopened) net.Close();
        }

        /// <summary>
        /// Shared by every settings editor, so any edit enables Save.
        /// </summary>
        private void cbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnSaveConfig.Enabled = true;
        }

        /// <summary>
        /// Writes the edited settings to the controller addressed by the selection box, then asks
        /// it to identify itself again to show the result.
        /// </summary>
        private void bnSaveConfig_Click(object sender, EventArgs e)
        {
            // Channels times outputs per channel may be at most the reported outputs: with 8
            // outputs, 2 × 4 = 8 passes and 4 × 4 = 16 is refused.
            if (nOutputsPerChannel.Value * nNoOfChannels.Value > int.Parse(this.lbOutputs.Text))
            {
                System.Windows.Forms.MessageBox.Show("Device only supports " + lbOutputs.Text + " outputs. Please reduce 'Channels' and/or 'Outputs per Channel'.", "Invalid number of channels", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // BASIC devices take only a new id and a baud index, passed as separate arguments.
            if (info.DeviceType == "BASIC")
            {
                byte cId = (byte)nControllerId.Value;
                // byte.Parse on the control's text reads the value the user typed, which the
                // NumericUpDown keeps within 1–255.
                byte cIDNew = byte.Parse(nChangedControllerId.Text);

                net.ReconfigureBasic(cId, cIDNew, (byte)cbBaudrate.SelectedIndex);
            }
            else
            {
                byte cId = (byte)nControllerId.Value;
                byte cIDNew = byte.Parse(nChangedControllerId.Text);

                byte[] data;
                // Layout: [0] new id, [1] baud index, [2] channels, [3] outputs per channel, [4]
                // stand-alone mode, [5–10] left zero, and [11–20] the name when the device has
                // one. An index of −1 (nothing selected) becomes 255 after the byte cast.
                if (tbCtrlName.ReadOnly)
                {
                    data = new byte[11];
                }
                else
                {
                    data = new byte[21];
                }

                data[0] = (byte)nChangedControllerId.Value;
                data[1] = (byte)cbBaudrate.SelectedIndex;
                data[2] = (byte)nNoOfChannels.Value;
                data[3] = (byte)nOutputsPerChannel.Value;

                if (cbStandalone.Visible)
                {
                    if (cbStandalone.Text == "Play All Sequences")
                        data[4] = 255;
                    else
                        data[4] = (byte)cbStandalone.SelectedIndex;
                }

                if (!tbCtrlName.ReadOnly)
                {
                    // The name is stored as up to 10 single bytes, each the low 8 bits of a
                    // character, padded with zeros. For example, "Porch" fills bytes 11–15 and
                    // leaves 16–20 zero.
                    for (int i = 0; i < 10; i++)
                    {
                        if (i < tbCtrlName.Text.Length)
                            data[11 + i] = (byte)tbCtrlName.Text[i];
                        else
                            data[11 + i] = 0;
                    }
                }

                net.Reconfigure(cId, data);
            }

            System.Windows.Forms.MessageBox.Show("Setting saved to controller. You may need to power controller OFF and ON for changes to take effect.", "Config Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);

            GetControllerInfo();//refresh info after config changed
        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            GetControllerInfo();//refresh info
        }

        /// <summary>
        /// Loads a default speed for each effect: 2 for Flicker, 43 for Sparkle and Twinkle.
        /// </summary>
        private void cbEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbEffect.SelectedIndex == 0) //flicker
                nEffectSpeed.Value = 2;
            else if (cbEffect.SelectedIndex == 1) //sparkle
                nEffectSpeed.Value = 43;
            else if (cbEffect.SelectedIndex == 2)
                nEffectSpeed.Value = 43;
        }

        /// <summary>
        /// Updates the label of the slider that moved, then sends all three current colour values.
        /// RGB channel 0 addresses every channel.
        /// </summary>
        private void RGBtrackbar_ValueChanged(object sender, EventArgs e)
        {
            if (sender == tbRed) { lbRed.Text = tbRed.Value.ToString(); }
            else if (sender == tbGreen) { lbGreen.Text = tbGreen.Value.ToString(); }
            else if (sender == tbBlue) { lbBlue.Text = tbBlue.Value.ToString(); }

            byte red = (byte)tbRed.Value;
            byte green = (byte)tbGreen.Value;
            byte blue = (byte)tbBlue.Value;

            string cId = nControllerId.Value.ToString();

            if (nRGBChannel.Value == 0)
                net.BrightnessRGBAll(cId, red, green, blue, -1);
            else
                net.BrightnessRGBSingle(cId, (int)nRGBChannel.Value, red, green, blue, -1);
        }

        private void test()
        {
            byte red = (byte)tbRed.Value;
            byte green = (byte)tbGreen.Value;
            byte blue = (byte)tbBlue.Value;

            string cId = nControllerId.Value.ToString();

            byte[] mask = new byte[20];

            for (int i = 0; i < 160; i++)
            {
                int b = i / 8;
                int bit = i % 8;

                mask[b] = (byte)(1 << bit);

                net.BrightnessRGBMulti(cId, red, green, blue, mask, 0);
                net.BrightnessRGBMulti(cId, 0, 0, 0, mask, 0);

                mask[b] = 0;
            }


        }

        private void test2()
        {
            byte red = (byte)tbRed.Value;
            byte green = (byte)tbGreen.Value;
            byte blue = (byte)tbBlue.Value;
            string cId = nControllerId.Value.ToString();

            byte[] maskRed = new byte[20];
            byte[] maskGreen = new byte[20];
            byte[] maskBlue = new byte[20];

            for (int i = 0; i < maskRed.Length; i++)
            {
                maskRed[i] = 0x49;
                maskGreen[i] = 0x92;
                maskBlue[i] = 0x24;
            }

            for (int i = 0; i < 50; i++)
            {
                net.BrightnessRGBMulti(cId, 255, 0, 0, maskRed, 0);
                net.BrightnessRGBMulti(cId, 0, 255, 0, maskGreen, 0);
                net.BrightnessRGBMulti(cId, 0, 0, 255, maskBlue, 0);
                System.Threading.Thread.Sleep(100);

                net.BrightnessRGBMulti(cId, 0, 255, 0, maskRed, 0);
                net.BrightnessRGBMulti(cId, 0, 0, 255, maskGreen, 0);
                net.BrightnessRGBMulti(cId, 255, 0, 0, maskBlue, 0);
                System.Threading.Thread.Sleep(100);
                
                net.BrightnessRGBMulti(cId, 0, 0, 255, maskRed, 0);
                net.BrightnessRGBMulti(cId, 255, 0, 0, maskGreen, 0);
                net.BrightnessRGBMulti(cId, 0, 255, 0, maskBlue, 0);
                System.Threading.Thread.Sleep(100);
                
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            test2();
        }

        /// <summary>
        /// Opens the firmware dialog for the last identified controller. With no reply yet, it uses
        /// id 1, an empty type and "V1.0".
        /// </summary>
        private void bnFirmware_Click(object sender, EventArgs e)
        {
            string controllerType = "";
            string ctrlFirmwareVersion = "V1.0";
            int id = 1;

            if (info != null)
            {
                id = (byte)info.ctrlId;
                controllerType = info.CtrlType;
                ctrlFirmwareVersion = info.firmwareVer;
            }

            FirmwareUpdate fw = new FirmwareUpdate(net, id.ToString(), controllerType, ctrlFirmwareVersion);
            fw.ShowDialog();
        }

        /// <summary>
        /// Detaches this form's reply handlers while the modal search dialog uses the same
        /// connection, so the search traffic does not update this form. They are attached again
        /// once the dialog closes.
        /// </summary>
        private void bnSearch_Click(object sender, EventArgs e)
        {
            if (net == null)
                return;

            SearchNetworkForm frm = new SearchNetworkForm();
            frm.network = net;

            net.PingResponse -= new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
            net.IdentifyResponse -= new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
            frm.ShowDialog();

            net.PingResponse += new LorvoDex.Protocols.LorvoDex_v1.PingResponseReceived(net_PingResponse);
            net.IdentifyResponse += new LorvoDex.Protocols.LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
        }

        private void bnRefreshPorts_Click(object sender, EventArgs e)
        {
            PopulateComPorts("");
        }

        /// <summary>
        /// Shows on the status line which USB serial interfaces are found. In stand-alone mode it
        /// also rebuilds the port list from all serial ports and selects comPortToSelect, or else
        /// the first USB port found. Once the handlers are attached, that selection raises
        /// SelectedIndexChanged and reconnects. The wait cursor is always restored in finally.
        /// </summary>
        private void PopulateComPorts(string comPortToSelect = "")
        {
            try
            {
                string s = "";
                this.Cursor = Cursors.WaitCursor;
                lbStatusLine.Text = "Checking COM Ports - Please wait...";

                if (standalone)
                {
                    // Clearing the selection before clearing the items keeps a stale index from
                    // pointing into the new list.
                    cbPorts.SelectedIndex = -1;
                    cbPorts.Items.Clear();
                    cbPorts.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                }

                List<DeviceInfo> USBDevs = GetUSBSerialDevices();

                if (USBDevs != null && USBDevs.Count > 0)
                {
                    foreach (DeviceInfo l in USBDevs)
                    {
                        if (s.Length > 0) s += ", ";
                        s += l.ComPort;
                    }

                    if (s.Length > 0)
                        lbStatusLine.Text = "USB Serial interface found :" + s;

                    if (standalone)
                    {
                        if (comPortToSelect != "")
                            cbPorts.Text = comPortToSelect;
                        else
                            cbPorts.Text = USBDevs[0].ComPort;
                    }

                }

                if (s.Length == 0)
                    lbStatusLine.Text = "No USB Serial interfaces detected.";

            }
            catch (Exception ex)
            {
                lbStatusLine.Text = "Could not autodetect USB Devices - " + ex.Message;

            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
            return;

        }

        /// <summary>
        /// The base handler runs first so normal processing is unchanged. Port changes are handled
        /// by queuing PopulateComPorts, which rebuilds the list after this message returns.
        /// </summary>
        protected override void WndProc(ref Message m) //to detext USB changes, Arrival and removal will send a message
        {
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE)
            {
                int wParam = (int)m.WParam;
                switch (wParam)
                {
                    case DBT_DEVICEARRIVAL:
                        // The broadcast header holds the size at offset 0 and the device type at
                        // offset 4.
                        int devType = Marshal.ReadInt32(m.LParam, 4);
                        if (devType == DBT_DEVTYP_PORT)
                        {
                            // For a port broadcast, the port name string starts at offset 12,
                            // after the size, type and reserved fields. It is passed on so the
                            // port that just arrived gets selected.
                            string comPort = Marshal.PtrToStringAuto((IntPtr)((long)m.LParam + 12));
                            this.BeginInvoke(new PopulateComPortsDelegate(PopulateComPorts), new Object[] { comPort });
                        }
                        return;
                    case DBT_DEVICEREMOVECOMPLETE:
                        // After a removal, no port name is available, so the list is rebuilt with
                        // the first USB port preferred.
                        BeginInvoke(new PopulateComPortsDelegate(PopulateComPorts), new Object[] { "" });
                        return;
                }
            }

        }

        public delegate void PopulateComPortsDelegate(string comPort);
        /// <summary>
        /// Keeps only entries for which a COM port could be worked out. It returns null on any
        /// failure, which PopulateComPorts treats the same as finding none.
        /// </summary>
        public static List<DeviceInfo> GetUSBSerialDevices()
        {
            try
            {
                return GetUSBDevices().Where(x => (x.ComPort != null && x.ComPort.Length > 0)).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads every Plug and Play entity through WMI. ComPort is filled only when the
        /// description contains "Serial", the service is "FTSER2K" and the caption contains "(COM".
        /// For example, the caption "USB Serial Port (COM7)" gives "COM7". Every entity is
        /// returned, matched or not.
        /// </summary>
        public static List<DeviceInfo> GetUSBDevices()
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();

            ManagementObjectCollection collection;
            using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_PnPEntity"))
            {
                collection = searcher.Get();
            }

            foreach (var device in collection)
            {
                var d = new DeviceInfo();

                d.DeviceID = (string)device.GetPropertyValue("DeviceID");
                d.PNPDeviceID = (string)device.GetPropertyValue("PNPDeviceID");
                d.Description = (string)device.GetPropertyValue("Description");
                d.Name = (string)device.GetPropertyValue("Name");
                d.Caption = (string)device.GetPropertyValue("Caption");
                d.Service = (string)device.GetPropertyValue("Service");
                if (d.Description != null && d.Service != null && d.Caption != null
                        && d.Description.Contains("Serial") && d.Service == "FTSER2K" && d.Caption.Contains("(COM"))
                    d.ComPort = d.Caption.Substring(d.Caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);

                devices.Add(d);
            }

            collection.Dispose();

            return devices;
        }

        /// <summary>
        /// One WMI Plug and Play entry; ComPort stays null unless GetUSBDevices recognised the
        /// entry as a serial port.
        /// </summary>
        public class DeviceInfo
        {
            public string Name { get; set; }
            public string DeviceID { get; set; }
            public string PNPDeviceID { get; set; }
            public string Description { get; set; }
            public string Caption { get; set; }
            public string Service { get; set; }
            public string ComPort { get; set; }
        }
    }
}
