/*
 * A WinForms panel that attaches to one RS-485 controller network and lets the user query, ping,
 * reflash and search controllers on it. In standalone mode it opens a serial port itself, while in
 * network mode it borrows a network registered with Manager and tracks whether it opened it, so it
 * never closes one it did not open. A combo selection leads to Connect, which moves the response
 * handlers to the new network, and GetControllerInfo then starts a 500 ms timer and sends an
 * identity request. The reply is posted to the UI thread, where UpdateControllerInfo stops the
 * timer; if the timer ticks first, the controller is reported as not found. Init wires the combo
 * and timer events, and Close saves settings and releases the network.
 */
using DevComponents.DotNetBar.Controls;
using LorvoDex.Protocols;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Panel that holds at most one LorvoDex_v1 network at a time. In standalone mode it builds its
    /// own network from a serial port and baud rate. Otherwise it picks a configured network from
    /// Manager.
    /// </summary>
    public class RS485Control : UserControl
    {

        /// <summary>
        /// Null whenever no network could be opened.
        /// </summary>
        public LorvoDex_v1 Network { get { return net; } }

        /// <summary>
        /// The single network this panel talks to. Every Connect or network selection replaces it,
        /// and the response handlers are moved to the new instance.
        /// </summary>
        private LorvoDex_v1 net;

        /// <summary>
        /// Raised with the identity reply on success, and with null info when the request times
        /// out.
        /// </summary>
        public delegate void DisplayControllerDetails(IProtocol net, object info);
        public event DisplayControllerDetails OnDisplayControllerDetails;

        /// <summary>
        /// Raised for each controller a search reports and for each who's-online reply. Every call
        /// in this class passes false for clearExisting.
        /// </summary>
        public delegate void ControllerFound(string network,string name, object info, bool clearExisting);
        public event ControllerFound OnControllerFound;

        /// <summary>
        /// The network key is the COM port in standalone mode and the NetworkId otherwise. An empty
        /// status is sent when a search completes.
        /// </summary>
        public delegate void SearchProgress(string network,string status);
        public event SearchProgress OnSearchProgress;

        /// <summary>
        /// When nothing subscribes to this event, the same text goes to lbStatusLine.
        /// </summary>
        public delegate void StatusMessage(string status);
        public event StatusMessage OnStatusMessage;

        public delegate void PopulateComPortsDelegate(string comPort);

        /// <summary>
        /// Set when the ping button is clicked and read by PingReply to compute the round trip.
        /// </summary>
        DateTime PingRequestTime = new DateTime();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread. The reply handler also runs there
        /// through BeginInvoke, so the timeout and the reply never run at the same time.
        /// </summary>
        System.Windows.Forms.Timer RefreshTimeoutTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// True only when this control called Open on a Manager network that was closed. It decides
        /// whether the network is closed later. Standalone Connect does not set it, because
        /// standalone always closes its own port.
        /// </summary>
        private bool commsopened = false;
        /// <summary>
        /// Stays true until Init sets the mode.
        /// </summary>
        private bool standalone = true;

        private bool isLoading;
        private bool searchInProgress = false;
        /// <summary>
        /// The most recent identity reply. The firmware dialog reads it, and the timeout clears it.
        /// </summary>
        private LorvoDex_v1.IEventIdentityResponse info = null;
        private object searchObject = null;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lbStatusLine;
        private DevComponents.DotNetBar.Controls.GroupPanel gbSerial;
        private DevComponents.DotNetBar.LabelX lbFoundMsg;
        private DevComponents.DotNetBar.ButtonX bnRefreshPorts;
        private DevComponents.DotNetBar.LabelX lbPorts;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPortBaud;
        private DevComponents.DotNetBar.LabelX lbCtrl;
        private DevComponents.DotNetBar.LabelX lbPortBaud;
        private System.Windows.Forms.NumericUpDown nControllerId;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPorts;
        private DevComponents.DotNetBar.ButtonX bnRefresh;
        private DevComponents.DotNetBar.ButtonX bnFirmware;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;
        private DevComponents.DotNetBar.ButtonX bnPing;
        private DevComponents.Editors.ComboItem comboItem1;

        /// <summary>
        /// True from the moment a search starts until search_OnSearchComplete runs.
        /// </summary>
        internal bool SearchInProgress { get { return searchInProgress; } }

        public RS485Control()
        {
            InitializeComponent();
            // Clears the designer text, so no result is shown before the first request.
            lbFoundMsg.Text = "";
        }

        /// <summary>
        /// Each call adds another Tick and SelectedIndexChanged subscription. Calling it more than
        /// once makes those handlers fire more than once per event.
        /// </summary>
        public bool Init(bool standalone = true)
        {
            this.standalone = standalone;
            try
            {
                // NumericUpDown.Value throws for values outside 0–255. In that case the catch
                // keeps the designer defaults.
                nControllerId.Value = DeviceManager.Properties.Settings.Default.ControllerId;
                // The int is written as a plain number, for example 19200 becomes "19200", so it
                // can match an entry in the baud list.
                cbPortBaud.Text = Convert.ToString(DeviceManager.Properties.Settings.Default.BaudRate);
            }
            catch { }

            // If no identity reply arrives within 500 ms of a request, the tick reports the
            // controller as not found.
            RefreshTimeoutTimer.Interval = 500;
            RefreshTimeoutTimer.Tick += refreshTimeoutTimer_Tick;
        
            if (standalone)
            {
                // These are subscribed after the saved baud rate is applied, so restoring settings
                // does not connect. PopulateComPorts runs afterwards, and the port it selects does
                // trigger Connect.
                cbPortBaud.SelectedIndexChanged += cbPortBaud_SelectedIndexChanged;
                cbPorts.SelectedIndexChanged += cbPortBaud_SelectedIndexChanged;

                PopulateComPorts();
                bnRefreshPorts.Visible = true;
                return true;
            }
            else
            {
                PopulateConfiguredNetworks();
                bnRefreshPorts.Visible = false;
                cbPortBaud.Visible = false;
                lbPortBaud.Visible = false;
                lbPorts.Text = "Networks";

                // PopulateConfiguredNetworks selects nothing, so no network is opened until an
                // item is picked or OpenNetwork is called.
                cbPorts.SelectedIndexChanged += cbNetwork_SelectedIndexChanged;

                // Returns false when no LorvoDex_v1 network is configured.
                return cbPorts.Items.Count > 0 ? true : false;
            }

        }

        /// <summary>
        /// When comPort matches a list item, setting Text also changes the selection. That runs the
        /// SelectedIndexChanged handler wired in Init before the explicit Connect below.
        /// </summary>
        public void OpenNetwork(string comPort)
        {
            // When comPort is already selected, the current connection is kept as it is.
            if (cbPorts.Text != comPort)
            {
                cbPorts.Text = comPort;
                Connect();
            }
        }

        /// <summary>
        /// Used only in network mode. It swaps to the chosen Manager network and immediately asks
        /// the current controller id for its identity.
        /// </summary>
        void cbNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearControllerInfo();

            if (net != null)
            {
                // Removing a new delegate instance works because delegates compare by target and
                // method. This stops handlers from firing for the old network.
                net.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);

                // Only a network this control opened itself is closed. One already open in Manager
                // is left running for its other users.
                if (commsopened) net.Close();
            }

            // The list holds NetworkId strings from PopulateConfiguredNetworks. The "as" cast
            // gives null for any network that is not a LorvoDex_v1.
            net = Manager.GetNetwork(cbPorts.SelectedItem.ToString()) as LorvoDex_v1;

            var isOpen = false;
            commsopened = false;
            if (net != null)
            {
                if (!net.isOpen())
                {
                    // The flag marks that this control took ownership of opening the network.
                    commsopened = true;
                    net.Open();
                }

                // The state is read back after Open, so a network that fails to open ends up null
                // below.
                isOpen = net.isOpen();
            }

            if (isOpen)
            {
                net.PingResponse += new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse += new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);

                //Get controller info.
                Byte controller = (Byte)nControllerId.Value;
                GetControllerInfo(controller);
            }
            else
            {
                // Clearing net makes later requests skip it through their null checks.
                net = null;
            }

            nControllerId.Enabled = isOpen;

        }


        /// <summary>
        /// If Init's port selection already connected, this Connect closes and reopens the port
        /// with a freshly built security string before the first identity request.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            Connect();

            // In standalone mode, Connect returns early while either combo is empty. net then
            // stays null and no request is sent.
            if (net != null && net.isOpen())
            { 
                Byte controller = (Byte)nControllerId.Value; 
                GetControllerInfo(controller);
            }
        }

        /// <summary>
        /// Init shows this button only in standalone mode.
        /// </summary>
        private void bnRefreshPorts_Click(object sender, EventArgs e)
        {
            if (standalone) PopulateComPorts();
            else PopulateConfiguredNetworks();
        }

        /// <summary>
        /// The exact type comparison leaves out subclasses of LorvoDex_v1 as well as other
        /// protocols. Each item is the NetworkId that Manager.GetNetwork takes back later.
        /// </summary>
        public void PopulateConfiguredNetworks()
        {
            cbPorts.Items.Clear();

            foreach (var net in Manager.GetNetworks())
            {
                if (net.GetType() == typeof(LorvoDex_v1)) cbPorts.Items.Add(net.NetworkId);
            }
        }

        /// <summary>
        /// A port is selected, and so connected, only when at least one USB serial adapter is
        /// detected. Otherwise the list is filled but left unselected. comPortToSelect is likewise
        /// applied only in that case.
        /// </summary>
        public void PopulateComPorts(string comPortToSelect = "")
        {
            try
            {
                string comports = "";
                // Loop through the serial ports of this PC
                this.Cursor = Cursors.WaitCursor;
                
                if (OnStatusMessage != null) OnStatusMessage("Checking COM Ports - Please wait...");
                else lbStatusLine.Text = "Checking COM Ports - Please wait...";

                if (standalone)
                {
                    // This lists every serial port the system reports, adapter or not. The USB
                    // scan below only decides which one gets selected.
                    String[] ports = SerialPort.GetPortNames();
                    // Clearing the selection fires SelectedIndexChanged. Connect then returns
                    // early because cbPorts.Text is empty.
                    this.cbPorts.SelectedIndex = -1;
                    this.cbPorts.Items.Clear();
                    this.cbPorts.Items.AddRange(ports);
                }
                // The scan also runs in network mode, but only to report adapters. The selection
                // is left untouched.
                List<DeviceInfo> deviceList = GetUSBSerialDevices();
                if (deviceList != null && deviceList.Count > 0)
                {
                    foreach (var device in deviceList)
                    {
                        // The detected ports are joined into one line, for example "COM3, COM5".
                        if (comports.Length > 0) comports += ", ";
                            comports += device.ComPort;
                    }

                    if (comports.Length > 0)
                    {
                        if (OnStatusMessage != null) OnStatusMessage("USB Serial interface found :" + comports);
                        else lbStatusLine.Text = "USB Serial interface found :" + comports;
                    }

                    if (standalone)
                    {
                        // With no port requested, the first detected USB serial adapter is chosen.
                        if (comPortToSelect != "") cbPorts.Text = comPortToSelect;
                        else cbPorts.Text = deviceList[0].ComPort;
                    }
                    
                }
                // This is also reached when deviceList is null because WMI failed.
                if (comports.Length == 0)
                {
                    if (OnStatusMessage != null) OnStatusMessage("No USB Serial interfaces detected.");
                    else lbStatusLine.Text = "No USB Serial interfaces detected.";
                }


            }
            catch (Exception ex)
            {
                if (OnStatusMessage != null) OnStatusMessage("Could not autodetect USB Devices - " + ex.Message);
                else lbStatusLine.Text = "Could not autodetect USB Devices - " + ex.Message;
            }
            finally
            {
                // The cursor is restored even when detection throws.
                this.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// In standalone mode both the port and the baud combo are wired here, so changing either
        /// reconnects with the new pair.
        /// </summary>
        private void cbPortBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            Connect();

            //Get controller info.
            if (this.Visible)
            {
                if (net != null && net.isOpen())
                {
                    Byte controller = (Byte)nControllerId.Value;
                    GetControllerInfo(controller);
                }
            }

        }

        /// <summary>
        /// Tears down the current network and builds or fetches the one named by the combos. On
        /// success it subscribes the ping, identify and who's-online handlers, and on failure it
        /// leaves net null.
        /// </summary>
        private void Connect()
        {
            if (standalone)
            {
                // Both a port and a baud rate are needed. Otherwise any existing connection is
                // left untouched.
                if (cbPortBaud.Text.Length == 0 || cbPorts.Text.Length == 0) return;
            }

            // The old network is unsubscribed, and closed if this control opened it, before a new
            // one is made. A COM port can be held by only one open handle.
            if (net != null)
            {
                net.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
                net.WhosOnlineResponse -= new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse);
                // commsopened is not maintained in standalone mode, so there the standalone flag
                // alone makes the close unconditional.
                if (standalone || commsopened) net.Close();
                net = null;
            }

            bool isOpen;
            if (standalone)
            {
                // The day of year (1–366) is part of the encrypted value, so the string passed to
                // the network changes from day to day. It is rebuilt on every Connect.
                string devSecurity = Encrypt("<device-security-id>," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "<security-key>");
                // cbPortBaud is a DropDownList of numeric strings, so int.Parse only ever sees
                // those.
                net = new LorvoDex_v1("net1", int.Parse(cbPortBaud.Text), cbPorts.Text, devSecurity);
                net.Open();
            }
            else
            {
                // In network mode cbPorts.Text holds a NetworkId, not a port name.
                net = Manager.GetNetwork(cbPorts.Text) as LorvoDex_v1;
                // This is computed before Open, so it is true only when the network was closed
                // beforehand.
                commsopened = net != null && !net.isOpen();
                if (net != null) net.Open();
            }

            // Open is not relied on to throw, so the state is checked afterwards.
            isOpen = net != null && net.isOpen();

            if (isOpen)
            {
                net.PingResponse += new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse += new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
                // WhosOnlineResponse is wired here and after a search, but not by
                // cbNetwork_SelectedIndexChanged.
                net.WhosOnlineResponse += new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse);
            }
            else
            {
                net = null;
            }

            // The controller id can be edited only while a network is open.
            nControllerId.Enabled = isOpen;

        }

        private void net_WhosOnlineResponse(int ControllerId)
        {
            // Posts itself back onto the UI thread when raised from another thread.
            if (this.InvokeRequired)
            {
                // The posted call re-enters this method on the UI thread, where InvokeRequired is
                // false and the event is raised.
                BeginInvoke(new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse), new object[] { ControllerId });
                return;
            }

            // A who's-online reply carries only the id, so that id is used as the name and no info
            // is passed.
            if (OnControllerFound != null) OnControllerFound(cbPorts.Text, ControllerId.ToString(), null, false);
        }

        /// <summary>
        /// UpdateControllerInfo stops the timer when the reply arrives. If 500 ms pass first, the
        /// tick reports not found. A reply that arrives after the timeout still turns the label
        /// green.
        /// </summary>
        private void GetControllerInfo(byte controller)
        {
            ClearControllerInfo();

            // When net is null the timer still runs, and after 500 ms it reports the controller as
            // not found.
            RefreshTimeoutTimer.Start();
            if (net != null) net.IdentificationRequest(controller);
        }

        private void ClearControllerInfo()
        {
        }

        /// <summary>
        /// The key is the 16-byte MD5 hash of securityKey, which TripleDES uses as a two-key key.
        /// ECB with PKCS7 pads to whole 8-byte blocks: 20 bytes become 24, giving 32 Base64
        /// characters. With ECB and no IV, the same input and key always give the same output.
        /// </summary>
        private string Encrypt(string toEncrypt, string securityKey)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            // The whole input is encrypted in one call, including the final padded block.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }


        void net_IdentifyResponse(object sender, LorvoDex_v1.IEventIdentityResponse resp)
        {
            // BeginInvoke marshals the reply onto the UI thread. It throws if the control has no
            // window handle yet.
            this.BeginInvoke(new ControllerInfoDelegate(UpdateControllerInfo), new object[] { resp });
        }


        public delegate void voidDelegate();
        /// <summary>
        /// The controller id in the reply is not used, so any ping reply shows the same balloon.
        /// </summary>
        void net_PingResponse(int cId)
        {
            this.BeginInvoke(new voidDelegate(PingReply), new object[] {  });
        }

       
        private void refreshTimeoutTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes each request time out at most once.
            RefreshTimeoutTimer.Stop();

            bnRefresh.Enabled = true;
            lbFoundMsg.Text = "Controller not found.";
            lbFoundMsg.ForeColor = Color.Red;
            // With info null, the firmware dialog then opens with id 1 and empty name and version.
            info = null;
            // A null info tells listeners to clear their controller details.
            if (OnDisplayControllerDetails != null) OnDisplayControllerDetails(net, null);
        }


        /// <summary>
        /// Holds the Win32_PnPEntity properties read by GetUSBDevices. ComPort is set only for
        /// entries that pass its serial-adapter test.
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
        /// <summary>
        /// Returns null rather than an empty list when the WMI query fails, so callers must check
        /// for null.
        /// </summary>
        public static List<DeviceInfo> GetUSBSerialDevices()
        {
            try
            {
                // Only entries whose ComPort was filled in are kept, so the count equals the
                // number of matching adapters.
                return GetUSBDevices().Where(x => x.ComPort != null && x.ComPort.Length > 0).ToList();
            }
            catch(Exception)
            {
               return null;
            }
        }

        /// <summary>
        /// The text reads like "14:03:07 Controller OK (12.5ms)", with the elapsed time printed as
        /// a double.
        /// </summary>
        public void PingReply()
        {
            // PingRequestTime is set after the request is sent. The reply is queued on the UI
            // thread and cannot run before the click handler finishes, so the figure includes the
            // queue delay.
            string response = DateTime.Now.ToString("HH:mm:ss") + " Controller OK (" + (DateTime.Now - PingRequestTime).TotalMilliseconds.ToString() + "ms)";
            balloonTip1.SetBalloonCaption(bnPing, "Ping Reply from Controller");
            balloonTip1.SetBalloonText(bnPing, response);
            balloonTip1.AutoCloseTimeOut = 3;
            balloonTip1.ShowBalloon(this.bnPing);
            balloonTip1.ShowBalloonOnFocus = false;
            balloonTip1.Remove(this.bnPing);

        }

        public delegate void ControllerInfoDelegate(LorvoDex_v1.IEventIdentityResponse info);
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It stores the reply for the firmware dialog
        /// and ends the pending timeout.
        /// </summary>
        public void UpdateControllerInfo(LorvoDex_v1.IEventIdentityResponse info)
        {
            this.info = info;
            RefreshTimeoutTimer.Stop();
            lbFoundMsg.Text = "Controller found.";
            lbFoundMsg.ForeColor = Color.Green;

            // Only these two response types carry canUpgrade. Any other type leaves the button as
            // it was.
            if (info is EventIdentityResponceGeneric)
            {
                bnFirmware.Enabled = ((EventIdentityResponceGeneric)info).canUpgrade;
            }
            else if (info is LorvoDex_v1.EventIdentifyResponse)
            {
                bnFirmware.Enabled = ((LorvoDex_v1.EventIdentifyResponse)info).canUpgrade;
            }           
            if (OnDisplayControllerDetails != null) OnDisplayControllerDetails(net, info);
        }

        /// <summary>
        /// Any WMI failure propagates from here. GetUSBSerialDevices is the caller that turns it
        /// into null.
        /// </summary>
        public static List<DeviceInfo> GetUSBDevices()
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();

            ManagementObjectCollection collection;
            // This lists every Plug and Play entity. The filter below narrows it to serial
            // adapters.
            using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_PnPEntity"))
                collection = searcher.Get();

            foreach (var device in collection)
            {
                DeviceInfo d  = new DeviceInfo();
                d.DeviceID = (string)device.GetPropertyValue("DeviceID");
                d.PNPDeviceID = (string)device.GetPropertyValue("PNPDeviceID");
                d.Description = (string)device.GetPropertyValue("Description");
                d.Name = (string)device.GetPropertyValue("Name");
                d.Caption = (string)device.GetPropertyValue("Caption");
                d.Service = (string)device.GetPropertyValue("Service");

                // Devices that fail the test are still added, with ComPort left null.
                // GetUSBSerialDevices filters them out.
                if ((d.Description != null && d.Service != null && d.Caption != null) &&
                (d.Description.Contains("Serial") && d.Service == "FTSER2K" && d.Caption.Contains("(COM")))
                {
                    // "USB Serial Port (COM5)" becomes "(COM5)" and then "COM5". LastIndexOf takes
                    // the trailing port even if the name contains an earlier "(COM".
                    d.ComPort = d.Caption.Substring(d.Caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                }
                devices.Add(d);
            }
            collection.Dispose();
            return devices;
        }

        /// <summary>
        /// Detaches the ping and identify handlers. In standalone mode it then saves the port, baud
        /// and id and closes the port. If cbPortBaud is empty, int.Parse throws, and the catch
        /// skips the remaining saves and the Close.
        /// </summary>
        public void Close()
        {
            if (net != null)
            {
                net.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                net.IdentifyResponse -= new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
            }

            if (standalone)
            {
                try
                {
                    //Save port settings.
                    DeviceManager.Properties.Settings.Default.ComPort = cbPorts.Text;
                    DeviceManager.Properties.Settings.Default.BaudRate = int.Parse(cbPortBaud.Text);
                    DeviceManager.Properties.Settings.Default.ControllerId = (Byte)nControllerId.Value;
                    DeviceManager.Properties.Settings.Default.Save();
                    if(net != null) net.Close();
                }
                catch { }
            }
            else
            {
                // Closes only a network this control opened.
                if(net != null && commsopened) net.Close();
            }
        }


        /// <summary>
        /// Re-sends the identity request for the id currently shown.
        /// </summary>
        private void nControllerId_ValueChanged(object sender, EventArgs e)
        {
            // This is wired to the Click of nControllerId and of bnRefresh, not to ValueChanged.
            Byte controller = (Byte)nControllerId.Value;
            GetControllerInfo(controller);
        }

        private void bnPing_Click(object sender, EventArgs e)
        {
            Byte controller = (Byte)nControllerId.Value;
            if (net != null) net.PingRequest(controller);
            PingRequestTime = DateTime.Now;
        }

        /// <summary>
        /// Opens the firmware dialog modally for the controller from the last identity reply. net
        /// is passed as it stands and may be null.
        /// </summary>
        private void bnFirmware_Click(object sender, EventArgs e)
        {
            string ctrlName = "";
            string firmware = "";
            int ctrlId = 1;
            if (info != null)
            {
                // ctrlId stays 1 when no identity has been received.
                ctrlId = (byte)info.ctrlId;
                ctrlName = info.CtrlType;
                firmware = info.firmwareVer;
            }
            FirmwareUpdate x = new FirmwareUpdate(net,ctrlId.ToString(),ctrlName,firmware);
            x.ShowDialog();
        }

        
        

        /// <summary>
        /// The three who's-online values pick the Small, Medium or Long delay setting, and E_SEARCH
        /// runs a standard search up to maxId.
        /// </summary>
        public enum SearchType { E_WHO_ONLINE_SMALL, E_WHO_ONLINE_MED, E_WHO_ONLINE_LARGE, E_SEARCH };
        /// <summary>
        /// Ignored while a search is running. maxId is used only by E_SEARCH. The three
        /// who's-online types differ only in the delay setting they pass.
        /// </summary>
        public void SearchNetwork(string network, SearchType searchType, int maxId)
        {
            if (!searchInProgress)
            {
                // Setting Text can fire the selection handler wired in Init before the explicit
                // Connect. In standalone mode network is a port name, otherwise a NetworkId.
                cbPorts.Text = network;
                Connect();

                // If Connect failed, no search starts and searchInProgress stays false.
                if (net != null)
                {
                    // The panel's handlers are detached during the search and reattached in
                    // search_OnSearchComplete.
                    net.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                    net.IdentifyResponse -= new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
                    net.WhosOnlineResponse -= new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse);

                    switch (searchType)
                    {
                        case SearchType.E_WHO_ONLINE_SMALL:
                            {
                                // The delay comes from the saved settings, and only the delay
                                // differs between the three who's-online cases.
                                RS485SFastSearch search = new RS485SFastSearch(net, LorvoDex.DeviceManager.Properties.Settings.Default.WhosOnlineSmallDelay);
                                search.OnSearchProgress += new RS485SFastSearch.SearchProgress(search_OnSearchProgress);
                                search.OnControllerFound += new RS485SFastSearch.ControllerFound(search_OnControllerFound);
                                search.OnSearchComplete += new RS485SFastSearch.SearchComplete(search_OnSearchComplete);
                                // The flag is set before StartSearch, so a completion raised
                                // during StartSearch still clears it.
                                searchInProgress = true;
                                searchObject = search;
                                search.StartSearch();
                            }
                            break;
                        case SearchType.E_WHO_ONLINE_MED:
                            {
                                RS485SFastSearch search = new RS485SFastSearch(net, LorvoDex.DeviceManager.Properties.Settings.Default.WhosOnlineMediumDelay);
                                search.OnSearchProgress += new RS485SFastSearch.SearchProgress(search_OnSearchProgress);
                                search.OnControllerFound += new RS485SFastSearch.ControllerFound(search_OnControllerFound);
                                search.OnSearchComplete += new RS485SFastSearch.SearchComplete(search_OnSearchComplete);
                                searchInProgress = true;
                                searchObject = search;
                                search.StartSearch();
                            }
                            break;
                        case SearchType.E_WHO_ONLINE_LARGE:
                            {
                                RS485SFastSearch search = new RS485SFastSearch(net, LorvoDex.DeviceManager.Properties.Settings.Default.WhosOnlineLongDelay);
                                search.OnSearchProgress += new RS485SFastSearch.SearchProgress(search_OnSearchProgress);
                                search.OnControllerFound += new RS485SFastSearch.ControllerFound(search_OnControllerFound);
                                search.OnSearchComplete += new RS485SFastSearch.SearchComplete(search_OnSearchComplete);
                                searchInProgress = true;
                                searchObject = search;
                                search.StartSearch();
                            }
                            break;

                        case SearchType.E_SEARCH: //Search for controllers.
                            {

                                // maxId is passed to the standard search as its upper id.
                                RS485StandardSearch search = new RS485StandardSearch(net, maxId);
                                search.OnSearchProgress += new RS485StandardSearch.SearchProgress(search_OnSearchProgress);
                                search.OnControllerFound += new RS485StandardSearch.ControllerFound(search_OnControllerFound);
                                search.OnSearchComplete += new RS485StandardSearch.SearchComplete(search_OnSearchComplete);

                                searchInProgress = true;
                                searchObject = search;
                                search.StartSearch();
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The list of controllers is not read here, because each controller was already reported
        /// through search_OnControllerFound.
        /// </summary>
        private void search_OnSearchComplete(List<LorvoDex_v1.IEventIdentityResponse> controllers)
        {
            searchInProgress = false;
            // With net null the handlers cannot be reattached, but the flag is already cleared so
            // another search may start.
            if (net == null) return;
            // An empty status clears the progress text for this network.
            if (OnSearchProgress != null) BeginInvoke(new SearchProgress(OnSearchProgress), new object[] { standalone ? net.ComPort : net.NetworkId, "" });
            // Any existing copies are removed first, so after completion there is exactly one of
            // each.
            net.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
            net.IdentifyResponse -= new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
            net.WhosOnlineResponse -= new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse);
            net.PingResponse += new LorvoDex_v1.PingResponseReceived(net_PingResponse);
            net.IdentifyResponse += new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
            net.WhosOnlineResponse += new LorvoDex_v1.WhosOnlineResponceRecieved(net_WhosOnlineResponse);
        }

        /// <summary>
        /// BeginInvoke posts the progress to the UI thread, for example id 12 gives " Searching
        /// 12".
        /// </summary>
        private void search_OnSearchProgress(int searchingId)
        {
            // An id of 0 shows "Searching" with no number.
            if (OnSearchProgress != null) BeginInvoke(new SearchProgress(OnSearchProgress), new object[] { standalone ? net.ComPort : net.NetworkId, " Searching " + (searchingId > 0 ? searchingId.ToString() : "") });
        }

        /// <summary>
        /// Unlike progress, this event is raised directly, so subscribers run on whichever thread
        /// the search raised it from.
        /// </summary>
        private void search_OnControllerFound(LorvoDex_v1.IEventIdentityResponse info)
        {
            // The name reads as "id-name (type)", for example "5-Name (Type)".
            if (OnControllerFound != null) OnControllerFound(standalone ? net.ComPort : net.NetworkId, info.ctrlId.ToString() + "-" + info.CtrlName + " (" + info.CtrlType + ")", info, false);
        }

        /// <summary>
        /// Only the designer container is disposed. The network is released by Close, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both combos are DropDownList, so Text can only hold a listed value.
        /// nControllerId runs 0–255 and starts at 1. Its Click event and the Refresh button's Click
        /// both go to nControllerId_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbStatusLine = new DevComponents.DotNetBar.LabelX();
            this.gbSerial = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbFoundMsg = new DevComponents.DotNetBar.LabelX();
            this.bnRefreshPorts = new DevComponents.DotNetBar.ButtonX();
            this.lbPorts = new DevComponents.DotNetBar.LabelX();
            this.cbPortBaud = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lbCtrl = new DevComponents.DotNetBar.LabelX();
            this.lbPortBaud = new DevComponents.DotNetBar.LabelX();
            this.nControllerId = new System.Windows.Forms.NumericUpDown();
            this.cbPorts = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.bnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.bnFirmware = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnPing = new DevComponents.DotNetBar.ButtonX();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.gbSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbStatusLine
            // 
            this.lbStatusLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusLine.BackColor = System.Drawing.Color.Transparent;
            this.lbStatusLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStatusLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatusLine.ForeColor = System.Drawing.Color.Red;
            this.lbStatusLine.Location = new System.Drawing.Point(0, 229);
            this.lbStatusLine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbStatusLine.Name = "lbStatusLine";
            this.lbStatusLine.Size = new System.Drawing.Size(224, 56);
            this.lbStatusLine.TabIndex = 70;
            this.lbStatusLine.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lbStatusLine.WordWrap = true;
            // 
            // gbSerial
            // 
            this.gbSerial.BackColor = System.Drawing.Color.Transparent;
            this.gbSerial.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbSerial.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbSerial.Controls.Add(this.lbFoundMsg);
            this.gbSerial.Controls.Add(this.bnRefreshPorts);
            this.gbSerial.Controls.Add(this.lbPorts);
            this.gbSerial.Controls.Add(this.cbPortBaud);
            this.gbSerial.Controls.Add(this.lbCtrl);
            this.gbSerial.Controls.Add(this.lbPortBaud);
            this.gbSerial.Controls.Add(this.nControllerId);
            this.gbSerial.Controls.Add(this.cbPorts);
            this.gbSerial.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbSerial.Location = new System.Drawing.Point(13, 15);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(203, 171);
            this.gbSerial.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbSerial.Style.BackColorGradientAngle = 90;
            this.gbSerial.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbSerial.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSerial.Style.BorderBottomWidth = 1;
            this.gbSerial.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbSerial.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSerial.Style.BorderLeftWidth = 1;
            this.gbSerial.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSerial.Style.BorderRightWidth = 1;
            this.gbSerial.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSerial.Style.BorderTopWidth = 1;
            this.gbSerial.Style.CornerDiameter = 4;
            this.gbSerial.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbSerial.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbSerial.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbSerial.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbSerial.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbSerial.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbSerial.TabIndex = 73;
            this.gbSerial.Text = "Controller Selection";
            // 
            // lbFoundMsg
            // 
            this.lbFoundMsg.AutoSize = true;
            this.lbFoundMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbFoundMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFoundMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFoundMsg.ForeColor = System.Drawing.Color.Red;
            this.lbFoundMsg.Location = new System.Drawing.Point(18, 102);
            this.lbFoundMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFoundMsg.Name = "lbFoundMsg";
            this.lbFoundMsg.Size = new System.Drawing.Size(143, 21);
            this.lbFoundMsg.TabIndex = 53;
            this.lbFoundMsg.Text = "Controller not found";
            // 
            // bnRefreshPorts
            // 
            this.bnRefreshPorts.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRefreshPorts.Location = new System.Drawing.Point(85, 125);
            this.bnRefreshPorts.Margin = new System.Windows.Forms.Padding(2);
            this.bnRefreshPorts.Name = "bnRefreshPorts";
            this.bnRefreshPorts.Size = new System.Drawing.Size(95, 23);
            this.bnRefreshPorts.TabIndex = 52;
            this.bnRefreshPorts.Text = "Refresh Ports";
            this.bnRefreshPorts.Visible = false;
            this.bnRefreshPorts.Click += new System.EventHandler(this.bnRefreshPorts_Click);
            // 
            // lbPorts
            // 
            this.lbPorts.AutoSize = true;
            this.lbPorts.BackColor = System.Drawing.Color.Transparent;
            this.lbPorts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbPorts.Location = new System.Drawing.Point(18, 15);
            this.lbPorts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPorts.Name = "lbPorts";
            this.lbPorts.Size = new System.Drawing.Size(54, 15);
            this.lbPorts.TabIndex = 33;
            this.lbPorts.Text = "Serial Port";
            // 
            // cbPortBaud
            // 
            this.cbPortBaud.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPortBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortBaud.FormattingEnabled = true;
            this.cbPortBaud.ItemHeight = 15;
            this.cbPortBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "250000",
            "500000",
            "1000000",
            "2000000",
            "3000000"});
            this.cbPortBaud.Location = new System.Drawing.Point(85, 39);
            this.cbPortBaud.Margin = new System.Windows.Forms.Padding(2);
            this.cbPortBaud.Name = "cbPortBaud";
            this.cbPortBaud.Size = new System.Drawing.Size(92, 21);
            this.cbPortBaud.TabIndex = 50;
            // 
            // lbCtrl
            // 
            this.lbCtrl.AutoSize = true;
            this.lbCtrl.BackColor = System.Drawing.Color.Transparent;
            this.lbCtrl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCtrl.Location = new System.Drawing.Point(17, 69);
            this.lbCtrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtrl.Name = "lbCtrl";
            this.lbCtrl.Size = new System.Drawing.Size(62, 15);
            this.lbCtrl.TabIndex = 1;
            this.lbCtrl.Text = "Controller Id";
            // 
            // lbPortBaud
            // 
            this.lbPortBaud.AutoSize = true;
            this.lbPortBaud.BackColor = System.Drawing.Color.Transparent;
            this.lbPortBaud.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbPortBaud.Location = new System.Drawing.Point(18, 41);
            this.lbPortBaud.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPortBaud.Name = "lbPortBaud";
            this.lbPortBaud.Size = new System.Drawing.Size(60, 15);
            this.lbPortBaud.TabIndex = 51;
            this.lbPortBaud.Text = "Baud Rate ";
            // 
            // nControllerId
            // 
            this.nControllerId.Location = new System.Drawing.Point(85, 67);
            this.nControllerId.Margin = new System.Windows.Forms.Padding(2);
            this.nControllerId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nControllerId.Name = "nControllerId";
            this.nControllerId.Size = new System.Drawing.Size(46, 20);
            this.nControllerId.TabIndex = 18;
            this.nControllerId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nControllerId.Click += new System.EventHandler(this.nControllerId_ValueChanged);
            // 
            // cbPorts
            // 
            this.cbPorts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPorts.FormattingEnabled = true;
            this.cbPorts.ItemHeight = 15;
            this.cbPorts.Location = new System.Drawing.Point(85, 13);
            this.cbPorts.Margin = new System.Windows.Forms.Padding(2);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(92, 21);
            this.cbPorts.TabIndex = 34;
            // 
            // bnRefresh
            // 
            this.bnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRefresh.Location = new System.Drawing.Point(87, 191);
            this.bnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(60, 36);
            this.bnRefresh.TabIndex = 71;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.Click += new System.EventHandler(this.nControllerId_ValueChanged);
            // 
            // bnFirmware
            // 
            this.bnFirmware.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnFirmware.Location = new System.Drawing.Point(13, 191);
            this.bnFirmware.Margin = new System.Windows.Forms.Padding(2);
            this.bnFirmware.Name = "bnFirmware";
            this.bnFirmware.Size = new System.Drawing.Size(60, 36);
            this.bnFirmware.TabIndex = 72;
            this.bnFirmware.Text = "Update Firmware";
            this.bnFirmware.Click += new System.EventHandler(this.bnFirmware_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnPing);
            this.panelEx1.Controls.Add(this.gbSerial);
            this.panelEx1.Controls.Add(this.lbStatusLine);
            this.panelEx1.Controls.Add(this.bnFirmware);
            this.panelEx1.Controls.Add(this.bnRefresh);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(226, 344);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 74;
            // 
            // bnPing
            // 
            this.bnPing.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPing.Location = new System.Drawing.Point(156, 191);
            this.bnPing.Margin = new System.Windows.Forms.Padding(2);
            this.bnPing.Name = "bnPing";
            this.bnPing.Size = new System.Drawing.Size(60, 36);
            this.bnPing.TabIndex = 74;
            this.bnPing.Text = "Ping";
            this.bnPing.Click += new System.EventHandler(this.bnPing_Click);
            // 
            // RS485Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "RS485Control";
            this.Size = new System.Drawing.Size(226, 344);
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
