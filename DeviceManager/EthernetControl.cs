/*
 * A user control that finds controllers on an Ethernet network, lists them by IP address and name,
 * and can start a firmware update or a static address change for one of them. Init must run first:
 * it either creates and opens its own LorvoDex_v1_Ethernet or borrows the first Ethernet network
 * that Manager holds, then subscribes to both identify reply events. Identification requests come
 * from loading, Refresh, SearchNetwork or a forced address. Each reply is queued onto the UI
 * thread, merged into the list by IP string and passed on through OnControllerFound. Selecting a
 * row raises OnDisplayControllerDetails and sets the firmware target; Close unsubscribes, and
 * closes the network only if this control opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using LorvoDex.Protocols;
using System.ServiceModel.Channels;
using System.Threading;
using System.ServiceModel;

namespace LorvoDex.DeviceManager
{
    public class EthernetControl : UserControl
    {
        #region Member Vars
        /// <summary>
        /// Network used for every request; it stays null until Init assigns it, and it also stays
        /// null in embedded mode when Manager has no Ethernet network, in which case the request
        /// calls are skipped.
        /// </summary>
        private LorvoDex_v1_Ethernet net;
        private DateTime PingRequestTime;
        private RgbPattern1 pattern;
        /// <summary>
        /// Firmware update target: selecting a row sets one of identifyResp and identifyRespGeneric
        /// and clears the other, while replies that arrive with nothing selected overwrite
        /// whichever type they carry.
        /// </summary>
        private LorvoDex_v1_Ethernet.EventIdentifyResponse identifyResp;
        private LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse identifyRespGeneric;
        /// <summary>
        /// True only when this control called Open itself, so Close leaves a network opened
        /// elsewhere running.
        /// </summary>
        bool comsOpened = false;
        public LorvoDex_v1_Ethernet Network { get { return net; } }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX bnRefresh;
        private DevComponents.DotNetBar.ButtonX bnEthUpdateFirmware;
        private System.Windows.Forms.ListView lvControllerList;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chCtrlName;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnForceAddress;

        public EthernetControl()
        {
            InitializeComponent();

            // Inside the designer the constructor stops here, so no protocol objects are built at
            // design time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            pattern = new RgbPattern1(net);
        }

        private bool standalone = true;
        /// <summary>
        /// Stays true until the first OnControllerFound call after the list is reset, so
        /// subscribers are told to drop their old entries once per search.
        /// </summary>
        private bool clearList = true;
        /// <summary>
        /// Initialise the network
        /// </summary>
        /// <param name="standalone">true if tool is standalone, false if part of another process</param>
        internal bool Init(bool standalone)
        {
            this.standalone = standalone;
            if (standalone)
            {
                // The token combines a fixed identifier, the current day of the year (1 to 366)
                // and a suffix, so its encrypted form changes from day to day.
                string key = Encrypt("00000000-0000-0000-0000-000000000000," + 
                                     DateTime.Now.DayOfYear.ToString() + ",SPARE", "SECURITY_KEY_PLACEHOLDER");
                net = new LorvoDex_v1_Ethernet("net1", key);
                net.Open();
                // Both reply types are handled; a network can raise either the Ethernet-specific
                // or the generic identity response.
                net.IdentifyResponse += new LorvoDex_v1_Ethernet.IdentifyResponceRecieved(net_IdentifyResponse);
                net.IdentifyResponseGeneric += new LorvoDex_v1_Ethernet.IdentifyResponceGenericRecieved(net_IdentifyResponseGeneric);
              
                // In standalone mode this control always owns the network, so Close will close it.
                comsOpened = true;
                return true;
            }
            // Embedded mode borrows the first Ethernet network from Manager instead of creating
            // one.
            net = Manager.GetNetworks().Where(x => x is LorvoDex_v1_Ethernet).FirstOrDefault() as LorvoDex_v1_Ethernet;
            if (net != null)
            {
                // A network that is already open belongs to someone else, so comsOpened stays
                // false and Close will not shut it.
                if (!net.isOpen())
                {
                    net.Open();
                    comsOpened = true;
                }
                else
                    comsOpened = false;
                net.IdentifyResponse += new LorvoDex_v1_Ethernet.IdentifyResponceRecieved(net_IdentifyResponse);
                net.IdentifyResponseGeneric += new LorvoDex_v1_Ethernet.IdentifyResponceGenericRecieved(net_IdentifyResponseGeneric);
            }
            // Reports failure when no Ethernet network was found or it could not be opened.
            return net != null && net.isOpen();
        }

        public void Close()
        {
            if (net != null)
            {
                // A newly created delegate still removes the handler added in Init, because
                // delegate equality compares the target and the method.
                net.IdentifyResponse -= new LorvoDex_v1_Ethernet.IdentifyResponceRecieved(net_IdentifyResponse);
                net.IdentifyResponseGeneric -= new LorvoDex_v1_Ethernet.IdentifyResponceGenericRecieved(net_IdentifyResponseGeneric);
            }
            if ((net != null) && comsOpened)
            {
                net.Close();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Discovery starts as soon as the control loads, provided Init has already set the
            // network.
            if (net != null)
                net.IdentificationRequest("");
        }

        /// <summary>
        /// Encrypts UTF-8 text with TripleDES in ECB mode and PKCS7 padding and returns it as
        /// Base64; the key is the 16-byte MD5 hash of securityKey, which TripleDES accepts as a
        /// two-part key.
        /// </summary>
        private string Encrypt(string toEncrypt, string securityKey)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            keyArray = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            md5.Clear();

            TripleDESCryptoServiceProvider tDes = new TripleDESCryptoServiceProvider();
            tDes.Key = keyArray;
            tDes.Mode = CipherMode.ECB;
            tDes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cryptoTransform = tDes.CreateEncryptor();
            byte[] resultArray =
              cryptoTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);

            tDes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
      

        /// <summary>
        /// Replies can arrive off the UI thread, so both steps are posted through BeginInvoke. They
        /// run in order: first the reply becomes the firmware target if no row is selected, then
        /// the list is updated.
        /// </summary>
        void net_IdentifyResponse(object sender, LorvoDex_v1_Ethernet.EventIdentifyResponse resp)
        {
            this.BeginInvoke(new MethodInvoker(delegate { if (lvControllerList.SelectedItems.Count == 0) identifyResp = resp; }));
            this.BeginInvoke(new ControllerInfoDelegate(UpdateControllerInfo), resp);
        }

        void net_IdentifyResponseGeneric(object sender, LorvoDex_v1.IEventIdentityResponse resp)
        {
            this.BeginInvoke(new MethodInvoker(delegate { if (lvControllerList.SelectedItems.Count == 0) identifyRespGeneric = resp; }));
            this.BeginInvoke(new ControllerInfoDelegate(UpdateControllerInfo), resp);
        }

        public void UpdateControllerInfo(LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse resp)
        {
            // The Ethernet-specific reply carries its address directly; a generic reply is listed
            // only if one of its data blocks is an Ethernet block.
            if (resp is LorvoDex_v1_Ethernet.EventIdentifyResponse)
            {
                var info = resp as LorvoDex_v1_Ethernet.EventIdentifyResponse;
                // Items.Find matches the item's Name key, which Add sets to the IP string, so a
                // repeated reply from the same address updates its row instead of adding another
                // one.
                ListViewItem[] item = lvControllerList.Items.Find(info.IPDetails.Address.ToString(), true);
                if (item.Length > 0)
                {
                    item[0].SubItems[0].Text = info.IPDetails.Address.ToString();
                    item[0].SubItems[1].Text = info.CtrlName;
                    item[0].Tag = info;
                }
                else
                {
                    ListViewItem lvItem = lvControllerList.Items.Add(info.IPDetails.Address.ToString(), info.IPDetails.Address.ToString(), 0);
                    lvItem.SubItems.Add(info.CtrlName);
                    // A controller answered, so the manual Force Address option is hidden until
                    // the next Refresh or search.
                    bnForceAddress.Visible = false;
                    lvItem.Tag = info;
                }

                if (OnControllerFound != null)
                {
                    // The first notification after a reset carries clearExisting true; later ones
                    // carry false so subscribers append. The flag only drops when someone is
                    // subscribed.
                    OnControllerFound("Ethernet", info.IPDetails.Address.ToString(), info, clearList);
                    clearList = false;
                }
                return;
            }
            if (resp is EventIdentityResponceGeneric)
            {
                var info = resp as EventIdentityResponceGeneric;
                //is there an ethernet block in this response
                var wifi = (EventIdentityResponceGeneric.IdentityBlock_Ethernet)info.dataBlocks.Where(
                    x => x is EventIdentityResponceGeneric.IdentityBlock_Ethernet).FirstOrDefault();
                if (wifi != null)
                {
                    // The IP text built here is used both as the row key and as the name passed to
                    // OnControllerFound.
                    string ipString = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(wifi.IPAddress);
                    ListViewItem[] item = lvControllerList.Items.Find(ipString, true);
                    if (item.Length > 0)
                    {
                        item[0].SubItems[0].Text = ipString;
                        item[0].SubItems[1].Text = info.CtrlName;
                        item[0].Tag = info;
                        bnForceAddress.Visible = false;
                    }
                    else
                    {
                        ListViewItem lvItem = lvControllerList.Items.Add(EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(wifi.IPAddress), EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(wifi.IPAddress), 0);
                        lvItem.SubItems.Add(info.CtrlName);
                        bnForceAddress.Visible = false; 
                        lvItem.Tag = info;
                    }

                    if (OnControllerFound != null)
                    {
                        OnControllerFound("Ethernet", EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(wifi.IPAddress), info, clearList);
                        clearList = false;
                    }
                }
            }

         }
      
        /// <summary>
        /// Resets the list and the clearExisting flag, shows Force Address again and re-queries;
        /// rows come back as replies arrive.
        /// </summary>
        private void bnRefresh_Click(object sender, EventArgs e)
        {
            lvControllerList.Items.Clear();
            bnForceAddress.Visible = true;
            clearList = true;
            if (net != null)
                net.IdentificationRequest("");
        }

        /// <summary>
        /// Raised once per reply with the network name "Ethernet", the IP string, the reply object
        /// and whether earlier entries should be cleared.
        /// </summary>
        public delegate void ControllerFound(string network, string name, object info, bool clearExisting);
        public event ControllerFound OnControllerFound;     // Event fired when a controller is found
        public delegate void voidDelegate();
        public delegate void ControllerInfoDelegate(LorvoDex_v1.IEventIdentityResponse resp);
        public delegate void DisplayControllerDetails(IProtocol net, object info);
       public event DisplayControllerDetails OnDisplayControllerDetails;

       /// <summary>
       /// Every row Tag comes from UpdateControllerInfo and holds one of two reply types, so
       /// anything that is not the Ethernet-specific one is cast to the generic type.
       /// </summary>
       private void lvControllerList_SelectedIndexChanged(object sender, EventArgs e)
       {
           if (lvControllerList.SelectedItems.Count > 0)
           {
               if (lvControllerList.SelectedItems[0].Tag is LorvoDex_v1_Ethernet.EventIdentifyResponse)
               {
                   identifyResp = lvControllerList.SelectedItems[0].Tag as LorvoDex_v1_Ethernet.EventIdentifyResponse;
                   identifyRespGeneric = null;
                   if (OnDisplayControllerDetails != null)
                       OnDisplayControllerDetails(net, identifyResp);
               }
               else
               {
                   identifyRespGeneric = (EventIdentityResponceGeneric)lvControllerList.SelectedItems[0].Tag;
                   identifyResp = null;
                   if (OnDisplayControllerDetails != null)
                       OnDisplayControllerDetails(net, identifyRespGeneric);
               }
           }
       }

        /// <summary>
        /// Unlike Refresh, this leaves clearList as it is, so the next OnControllerFound only asks
        /// for a clear if one is still pending.
        /// </summary>
        internal void SearchNetwork()
        {
            bnForceAddress.Visible = true;
            lvControllerList.Items.Clear();
            if (net != null)
                net.IdentificationRequest("");
        }

        /// <summary>
        /// Every reply received while no row is selected also sets identifyResp or
        /// identifyRespGeneric. Without a selection, the most recent responder is the target. With
        /// no reply at all, the defaults below are used.
        /// </summary>
        private void bnEthUpdateFirmware_Click(object sender, EventArgs e)
        {
            string ipAddress = "192.168.168.130";
            string name = "";
            string version = "V1.0";
            if (identifyResp != null)
            {
                ipAddress = identifyResp.IPAddress[0] + "." + identifyResp.IPAddress[1] + "." + identifyResp.IPAddress[2] + "." + identifyResp.IPAddress[3];
                name = identifyResp.CtrlModel;
                version = identifyResp.firmwareVer;
            }
            else
                if (identifyRespGeneric != null)
            {
                // For generic replies the controller id string is passed as the address.
                ipAddress = identifyRespGeneric.ControllerIdString;
                name = identifyRespGeneric.CtrlType;
                version = identifyRespGeneric.firmwareVer;
            }

            // FirmwareUpdate receives the shared network and runs as a modal dialog, so this
            // control waits until it closes.
            FirmwareUpdate f = new FirmwareUpdate(net, ipAddress, name, version);
            f.ShowDialog();
        }

        private void bnForceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                ForceIPAddress f = new ForceIPAddress();
                f.StartPosition = FormStartPosition.CenterParent;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string[] ips = f.IpAddress.Split('.');
                    string[] ipm = f.IpMask.Split('.');
                    // Only dotted inputs with exactly four parts in both the address and the mask
                    // are sent. A part outside 0–255 or a non-numeric part makes byte.Parse throw
                    // before ForceAddressStatic runs, and the catch below handles it.
                    if ((ips.Count() == 4) && (ipm.Count() == 4))
                    {
                        net.ForceAddressStatic(byte.Parse(ips[0]),
                                          byte.Parse(ips[1]),
                                          byte.Parse(ips[2]),
                                          byte.Parse(ips[3]),
                                          byte.Parse(ipm[0]),
                                          byte.Parse(ipm[1]),
                                          byte.Parse(ipm[2]),
                                          byte.Parse(ipm[3]));

                        // Waits 3 ms after sending the static address, then clears the list and
                        // asks every controller to identify again, so the new address can show up.
                        Thread.Sleep(3);
                        lvControllerList.Items.Clear();
                        clearList = true;
                        net.IdentificationRequest("");
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the list fills the panel above a row of three buttons, all anchored to the
        /// bottom-left corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.bnEthUpdateFirmware = new DevComponents.DotNetBar.ButtonX();
            this.lvControllerList = new System.Windows.Forms.ListView();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chCtrlName = new System.Windows.Forms.ColumnHeader();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnForceAddress = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnRefresh
            // 
            this.bnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnRefresh.Location = new System.Drawing.Point(124, 318);
            this.bnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(77, 36);
            this.bnRefresh.TabIndex = 72;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // bnEthUpdateFirmware
            // 
            this.bnEthUpdateFirmware.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnEthUpdateFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnEthUpdateFirmware.Location = new System.Drawing.Point(3, 318);
            this.bnEthUpdateFirmware.Margin = new System.Windows.Forms.Padding(2);
            this.bnEthUpdateFirmware.Name = "bnEthUpdateFirmware";
            this.bnEthUpdateFirmware.Size = new System.Drawing.Size(60, 36);
            this.bnEthUpdateFirmware.TabIndex = 73;
            this.bnEthUpdateFirmware.Text = "Update Firmware";
            this.bnEthUpdateFirmware.Click += new System.EventHandler(this.bnEthUpdateFirmware_Click);
            // 
            // lvControllerList
            // 
            this.lvControllerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvControllerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAddress,
            this.chCtrlName});
            this.lvControllerList.FullRowSelect = true;
            this.lvControllerList.HideSelection = false;
            this.lvControllerList.Location = new System.Drawing.Point(3, 3);
            this.lvControllerList.Name = "lvControllerList";
            this.lvControllerList.Size = new System.Drawing.Size(196, 310);
            this.lvControllerList.TabIndex = 71;
            this.lvControllerList.UseCompatibleStateImageBehavior = false;
            this.lvControllerList.View = System.Windows.Forms.View.Details;
            this.lvControllerList.SelectedIndexChanged += new System.EventHandler(this.lvControllerList_SelectedIndexChanged);
            // 
            // chAddress
            // 
            this.chAddress.Text = "IP Address";
            this.chAddress.Width = 120;
            // 
            // chCtrlName
            // 
            this.chCtrlName.Text = "Name";
            this.chCtrlName.Width = 121;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnForceAddress);
            this.panelEx1.Controls.Add(this.lvControllerList);
            this.panelEx1.Controls.Add(this.bnRefresh);
            this.panelEx1.Controls.Add(this.bnEthUpdateFirmware);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(202, 390);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 74;
            this.panelEx1.Text = "panelEx1";
            // 
            // bnForceAddress
            // 
            this.bnForceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnForceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnForceAddress.Location = new System.Drawing.Point(67, 318);
            this.bnForceAddress.Margin = new System.Windows.Forms.Padding(2);
            this.bnForceAddress.Name = "bnForceAddress";
            this.bnForceAddress.Size = new System.Drawing.Size(53, 36);
            this.bnForceAddress.TabIndex = 74;
            this.bnForceAddress.Text = "Force Address";
            this.bnForceAddress.Click += new System.EventHandler(this.bnForceAddress_Click);
            // 
            // EthernetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "EthernetControl";
            this.Size = new System.Drawing.Size(202, 390);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
