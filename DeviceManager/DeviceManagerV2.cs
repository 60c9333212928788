/*
 * Runs the controller search window. The two network panels report what they find through events,
 * and each row of the list is keyed by network and name, with the last identity reply stored in
 * its Tag. Selecting a row, or a panel's own display event, sends the reply to
 * network_OnDisplayControllerDetails. That method closes the previous details screen and builds
 * one chosen by the reply's type and the network object's type. Identity replies from the Ethernet
 * network are also kept in ethernetControllers, which feeds the Ethernet list tab and is emptied
 * on every Ethernet search. Handlers that may be raised off the UI thread re-post themselves with
 * BeginInvoke before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Main window of the Device Manager. The left side holds the serial (RS485Control) and the
    /// Ethernet (EthernetControl) network panels, the search controls and the list of controllers
    /// found; the right side shows the screen that fits the selected controller's identity reply:
    /// StandardRS485Control for a serial controller, SDCard2Control for a controller that answers
    /// with identity blocks, Eth08Details for an Ethernet pixel controller. The Ethernet
    /// Controllers tab lists every Ethernet controller found.
    /// Standalone, the window opens its own networks; hosted (opened by the designer or the show
    /// player), it uses the networks configured in Manager.
    /// </summary>
    public class DeviceManagerV2 : Form
    {
        /// <summary>
        /// True when the window opened its own networks; a serial search is then named by COM port
        /// rather than by network id.
        /// </summary>
        private bool standalone;
        /// <summary>
        /// At most one details screen exists at a time; CloseDetails must run before it is replaced
        /// so that the screen's Close is called and the screen is disposed.
        /// </summary>
        private Control details;
        /// <summary>
        /// Keyed by controller name, so a repeated reply for the same controller replaces its entry
        /// instead of adding one.
        /// </summary>
        private readonly Dictionary<string, LorvoDex_v1.IEventIdentityResponse> ethernetControllers = new Dictionary<string, LorvoDex_v1.IEventIdentityResponse>();

        private SplitContainer splitMain;
        private SuperTabControl tcNetworks;
        private SuperTabControlPanel tpSerial;
        private SuperTabItem stiSerial;
        private SuperTabControlPanel tpEthernet;
        private SuperTabItem stiEthernet;
        private RS485Control rs485Control;
        private EthernetControl ethernetControl;
        private PanelEx pnSearch;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSearchType;
        private LabelX lbMaxId;
        private NumericUpDown nudMaxId;
        private ButtonX bnSearch;
        private ListView lvControllers;
        private ColumnHeader chNetwork;
        private ColumnHeader chController;
        private SuperTabControl tcDetails;
        private SuperTabControlPanel tpDetails;
        private SuperTabItem stiDetails;
        private SuperTabControlPanel tpEthernetList;
        private SuperTabItem stiEthernetList;
        private Panel pnDetails;
        private ControllerListViewEthernet controllerListViewEthernet;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lbStatus;
        private ToolStripStatusLabel lbProgress;

        public DeviceManagerV2(bool standalone)
        {
            this.standalone = standalone;
            InitializeComponent();

            // Both panels feed the same found and details handlers. Those handlers tell the
            // networks apart by the network text or by the protocol object's type.
            rs485Control.OnControllerFound += network_OnControllerFound;
            rs485Control.OnDisplayControllerDetails += network_OnDisplayControllerDetails;
            rs485Control.OnSearchProgress += rs485Control_OnSearchProgress;
            rs485Control.OnStatusMessage += rs485Control_OnStatusMessage;
            ethernetControl.OnControllerFound += network_OnControllerFound;
            ethernetControl.OnDisplayControllerDetails += network_OnDisplayControllerDetails;
            controllerListViewEthernet.OnRefreshList += controllerListViewEthernet_OnRefreshList;

            // Hosted, a network type with nothing configured in Manager has no tab.
            if (!rs485Control.Init(standalone))
                stiSerial.Visible = false;
            // Init returning false hides both Ethernet tabs, since the list tab is filled only
            // from Ethernet replies.
            if (!ethernetControl.Init(standalone))
            {
                stiEthernet.Visible = false;
                stiEthernetList.Visible = false;
            }
            // Moving from no selection to index 0 raises cbSearchType_SelectedIndexChanged, which
            // disables the highest-id box because only index 3 uses it.
            cbSearchType.SelectedIndex = 0;
            if (!stiSerial.Visible && !stiEthernet.Visible)
                lbStatus.Text = "No controller networks are configured.";
        }

        /// <summary>The screen shown for the selected controller, or null.</summary>
        internal Control DetailsControl { get { return details; } }

        internal RS485Control SerialPanel { get { return rs485Control; } }

        internal EthernetControl EthernetPanel { get { return ethernetControl; } }

        void rs485Control_OnStatusMessage(string status)
        {
            lbStatus.Text = status;
        }

        void rs485Control_OnSearchProgress(string network, string status)
        {
            // An empty status clears the progress text; otherwise it reads "network:status". The
            // search button comes back only when the serial panel reports no search in progress.
            lbProgress.Text = status == "" ? "" : network + ":" + status;
            bnSearch.Enabled = !rs485Control.SearchInProgress;
        }

        /// <summary>
        /// Lists a controller a network reports. clearExisting drops that network's earlier rows.
        /// </summary>
        void network_OnControllerFound(string network, string name, object info, bool clearExisting)
        {
            // Networks may raise this from another thread; the call is re-posted to the UI thread
            // with the same four arguments and handled there.
            if (InvokeRequired)
            {
                BeginInvoke(new RS485Control.ControllerFound(network_OnControllerFound), new object[] { network, name, info, clearExisting });
                return;
            }
            if (clearExisting)
            {
                // ToList copies the matches first, because items cannot be removed from the
                // collection while it is being enumerated.
                foreach (ListViewItem old in lvControllers.Items.Cast<ListViewItem>().Where(x => x.Text == network).ToList())
                    lvControllers.Items.Remove(old);
                // Clearing the dictionary here keeps the Ethernet list tab in step with the
                // Ethernet rows just removed.
                if (network == "Ethernet")
                    ethernetControllers.Clear();
            }

            // A row matches on both network and controller name (SubItems[1] is the Controller
            // column), so a controller reported again updates its row rather than adding a
            // duplicate.
            ListViewItem item = lvControllers.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == network && x.SubItems[1].Text == name);
            if (item == null)
            {
                item = lvControllers.Items.Add(network);
                item.SubItems.Add(name);
            }
            // A who's-online reply carries no identity; an earlier identity is kept.
            if (info != null)
                item.Tag = info;

            // Only identity replies from the Ethernet network reach the list tab, and the whole
            // tab is redrawn from the dictionary each time.
            if (network == "Ethernet" && info is LorvoDex_v1.IEventIdentityResponse)
            {
                ethernetControllers[name] = (LorvoDex_v1.IEventIdentityResponse)info;
                controllerListViewEthernet.ShowControllers(ethernetControllers.Values.ToList());
            }
            // The count covers rows from every network together.
            lbStatus.Text = lvControllers.Items.Count.ToString() + " controller(s) found.";
        }

        void controllerListViewEthernet_OnRefreshList(object sender)
        {
            ethernetControllers.Clear();
            controllerListViewEthernet.ClearControllers();
            ethernetControl.SearchNetwork();
        }

        private void lvControllers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvControllers.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvControllers.SelectedItems[0];
            // A row with no identity has no screen to show, so the selection is ignored.
            if (item.Tag == null)
                return;
            // The row's network text picks which protocol object is handed to the details screen.
            IProtocol net = item.Text == "Ethernet" ? (IProtocol)ethernetControl.Network : rs485Control.Network;
            network_OnDisplayControllerDetails(net, item.Tag);
        }

        /// <summary>
        /// Replaces the details screen with the one that fits the reply; a null reply clears it.
        /// </summary>
        void network_OnDisplayControllerDetails(IProtocol net, object info)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new RS485Control.DisplayControllerDetails(network_OnDisplayControllerDetails), new object[] { net, info });
                return;
            }
            // The old screen is closed even when the new reply fits no screen type, so a null or
            // unknown reply leaves the panel empty.
            CloseDetails();

            // The tests run in order. A serial identity needs a LorvoDex_v1 network, and any
            // EventIdentityResponceGeneric gets SDCard2Control with whatever network sent it. An
            // Ethernet identity needs a LorvoDex_v1_Ethernet network.
            if (info is LorvoDex_v1.EventIdentifyResponse && net is LorvoDex_v1)
                details = new StandardRS485Control((LorvoDex_v1)net, (LorvoDex_v1.EventIdentifyResponse)info);
            else if (info is EventIdentityResponceGeneric)
                details = new SDCard2Control(net, (EventIdentityResponceGeneric)info);
            else if (info is LorvoDex_v1_Ethernet.EventIdentifyResponse && net is LorvoDex_v1_Ethernet)
                details = new Eth08Details((LorvoDex_v1_Ethernet)net, (LorvoDex_v1_Ethernet.EventIdentifyResponse)info);

            if (details != null)
            {
                details.Dock = DockStyle.Fill;
                pnDetails.Controls.Add(details);
                tcDetails.SelectedTab = stiDetails;
                // The status line is filled only for replies that implement the shared identity
                // interface.
                var identity = info as LorvoDex_v1.IEventIdentityResponse;
                if (identity != null)
                    lbStatus.Text = "Controller " + identity.ControllerIdString + " " + identity.CtrlType + " " + identity.firmwareVer;
            }
        }

        private void CloseDetails()
        {
            if (details == null)
                return;
            // Each screen type has its own Close, so the cast picks the right one; a screen of any
            // other type is only removed and disposed.
            if (details is StandardRS485Control)
                ((StandardRS485Control)details).Close();
            else if (details is SDCard2Control)
                ((SDCard2Control)details).Close();
            else if (details is Eth08Details)
                ((Eth08Details)details).Close();
            pnDetails.Controls.Remove(details);
            details.Dispose();
            details = null;
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            // With the Ethernet tab selected, Search ignores the search type and rebuilds the
            // Ethernet list instead.
            if (tcNetworks.SelectedTab == stiEthernet)
            {
                controllerListViewEthernet_OnRefreshList(this);
                return;
            }
            if (rs485Control.Network == null)
            {
                lbStatus.Text = "Open a serial network before searching.";
                return;
            }
            // The order matches the combo entries, so SelectedIndex indexes this array directly.
            // The highest id is passed for every type, though its box is enabled only for the full
            // search.
            RS485Control.SearchType[] types = { RS485Control.SearchType.E_WHO_ONLINE_SMALL, RS485Control.SearchType.E_WHO_ONLINE_MED, RS485Control.SearchType.E_WHO_ONLINE_LARGE, RS485Control.SearchType.E_SEARCH };
            // Serial rows are dropped before a new serial search; Ethernet rows stay.
            foreach (ListViewItem old in lvControllers.Items.Cast<ListViewItem>().Where(x => x.Text != "Ethernet").ToList())
                lvControllers.Items.Remove(old);
            string network = standalone ? rs485Control.Network.ComPort : rs485Control.Network.NetworkId;
            rs485Control.SearchNetwork(network, types[cbSearchType.SelectedIndex], (int)nudMaxId.Value);
            bnSearch.Enabled = !rs485Control.SearchInProgress;
        }

        private void cbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudMaxId.Enabled = cbSearchType.SelectedIndex == 3;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Ethernet controllers are looked for at once, not only when their tab is opened.
            if (ethernetControl.Network != null)
                ethernetControl.SearchNetwork();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The details screen is closed before the networks it uses, and then each panel closes
            // its own network.
            CloseDetails();
            rs485Control.Close();
            ethernetControl.Close();
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.splitMain = new SplitContainer();
            this.tcNetworks = new SuperTabControl();
            this.tpSerial = new SuperTabControlPanel();
            this.stiSerial = new SuperTabItem();
            this.tpEthernet = new SuperTabControlPanel();
            this.stiEthernet = new SuperTabItem();
            this.rs485Control = new RS485Control();
            this.ethernetControl = new EthernetControl();
            this.pnSearch = new PanelEx();
            this.cbSearchType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lbMaxId = new LabelX();
            this.nudMaxId = new NumericUpDown();
            this.bnSearch = new ButtonX();
            this.lvControllers = new ListView();
            this.chNetwork = new ColumnHeader();
            this.chController = new ColumnHeader();
            this.tcDetails = new SuperTabControl();
            this.tpDetails = new SuperTabControlPanel();
            this.stiDetails = new SuperTabItem();
            this.tpEthernetList = new SuperTabControlPanel();
            this.stiEthernetList = new SuperTabItem();
            this.pnDetails = new Panel();
            this.controllerListViewEthernet = new ControllerListViewEthernet();
            this.statusStrip = new StatusStrip();
            this.lbStatus = new ToolStripStatusLabel();
            this.lbProgress = new ToolStripStatusLabel();
            this.SuspendLayout();
            // splitMain
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Size = new Size(1000, 640);
            this.splitMain.SplitterDistance = 300;
            this.splitMain.Panel1.Controls.Add(this.lvControllers);
            this.splitMain.Panel1.Controls.Add(this.pnSearch);
            this.splitMain.Panel1.Controls.Add(this.tcNetworks);
            this.splitMain.Panel2.Controls.Add(this.tcDetails);
            // tcNetworks: the serial and the Ethernet network panels
            this.tcNetworks.Dock = DockStyle.Top;
            this.tcNetworks.Height = 330;
            this.tcNetworks.Name = "tcNetworks";
            this.tcNetworks.Controls.Add(this.tpSerial);
            this.tcNetworks.Controls.Add(this.tpEthernet);
            this.tpSerial.Controls.Add(this.rs485Control);
            this.tpSerial.TabItem = this.stiSerial;
            this.stiSerial.AttachedControl = this.tpSerial;
            this.stiSerial.Name = "stiSerial";
            this.stiSerial.Text = "RS485";
            this.tpEthernet.Controls.Add(this.ethernetControl);
            this.tpEthernet.TabItem = this.stiEthernet;
            this.stiEthernet.AttachedControl = this.tpEthernet;
            this.stiEthernet.Name = "stiEthernet";
            this.stiEthernet.Text = "Ethernet";
            this.tcNetworks.Tabs.AddRange(new BaseItem[] { this.stiSerial, this.stiEthernet });
            this.rs485Control.Dock = DockStyle.Fill;
            this.rs485Control.Name = "rs485Control";
            this.ethernetControl.Dock = DockStyle.Fill;
            this.ethernetControl.Name = "ethernetControl";
            // pnSearch
            this.pnSearch.Dock = DockStyle.Top;
            this.pnSearch.Height = 64;
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Controls.Add(this.cbSearchType);
            this.pnSearch.Controls.Add(this.lbMaxId);
            this.pnSearch.Controls.Add(this.nudMaxId);
            this.pnSearch.Controls.Add(this.bnSearch);
            this.cbSearchType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSearchType.Items.AddRange(new object[] { "Fast search (small network)", "Fast search (medium network)", "Fast search (large network)", "Full search" });
            this.cbSearchType.Location = new Point(6, 6);
            this.cbSearchType.Name = "cbSearchType";
            this.cbSearchType.Size = new Size(190, 21);
            this.cbSearchType.SelectedIndexChanged += new EventHandler(this.cbSearchType_SelectedIndexChanged);
            this.lbMaxId.Location = new Point(6, 34);
            this.lbMaxId.Size = new Size(90, 20);
            this.lbMaxId.Text = "Highest Id";
            this.nudMaxId.Location = new Point(100, 34);
            this.nudMaxId.Maximum = 255;
            this.nudMaxId.Minimum = 1;
            this.nudMaxId.Value = 32;
            this.nudMaxId.Name = "nudMaxId";
            this.nudMaxId.Size = new Size(60, 20);
            this.bnSearch.Location = new Point(204, 4);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new Size(80, 26);
            this.bnSearch.Text = "Search";
            this.bnSearch.Click += new EventHandler(this.bnSearch_Click);
            // lvControllers: what the networks report
            this.lvControllers.Columns.AddRange(new ColumnHeader[] { this.chNetwork, this.chController });
            this.lvControllers.Dock = DockStyle.Fill;
            this.lvControllers.FullRowSelect = true;
            this.lvControllers.HideSelection = false;
            this.lvControllers.MultiSelect = false;
            this.lvControllers.Name = "lvControllers";
            this.lvControllers.View = View.Details;
            this.lvControllers.SelectedIndexChanged += new EventHandler(this.lvControllers_SelectedIndexChanged);
            this.chNetwork.Text = "Network";
            this.chNetwork.Width = 90;
            this.chController.Text = "Controller";
            this.chController.Width = 190;
            // tcDetails: the selected controller and the list of Ethernet controllers
            this.tcDetails.Dock = DockStyle.Fill;
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.Controls.Add(this.tpDetails);
            this.tcDetails.Controls.Add(this.tpEthernetList);
            this.tpDetails.Controls.Add(this.pnDetails);
            this.tpDetails.TabItem = this.stiDetails;
            this.stiDetails.AttachedControl = this.tpDetails;
            this.stiDetails.Name = "stiDetails";
            this.stiDetails.Text = "Controller";
            this.tpEthernetList.Controls.Add(this.controllerListViewEthernet);
            this.tpEthernetList.TabItem = this.stiEthernetList;
            this.stiEthernetList.AttachedControl = this.tpEthernetList;
            this.stiEthernetList.Name = "stiEthernetList";
            this.stiEthernetList.Text = "Ethernet Controllers";
            this.tcDetails.Tabs.AddRange(new BaseItem[] { this.stiDetails, this.stiEthernetList });
            this.pnDetails.AutoScroll = true;
            this.pnDetails.Dock = DockStyle.Fill;
            this.pnDetails.Name = "pnDetails";
            this.controllerListViewEthernet.Dock = DockStyle.Fill;
            this.controllerListViewEthernet.Name = "controllerListViewEthernet";
            // statusStrip
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Spring = true;
            this.lbStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lbProgress.Name = "lbProgress";
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lbStatus, this.lbProgress });
            this.statusStrip.Name = "statusStrip";
            // DeviceManagerV2
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 662);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.statusStrip);
            this.Name = "DeviceManagerV2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Device Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
