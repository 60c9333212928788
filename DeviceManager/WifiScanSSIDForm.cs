/*
 * Lists the WiFi access points a controller reports and returns the one picked plus the typed
 * password. The constructor subscribes to the scan-result event on the shared protocol object, and
 * loading the form starts the first scan. Results may arrive on another thread, so they are
 * marshalled to the UI thread before the list is refilled. Selecting a row enables OK, which
 * records the SSID, and closing the form removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Asks a serial controller to scan for WiFi access points, lists what it reports, and returns
    /// the chosen SSID and the password typed for it.
    /// </summary>
    public class WifiScanSSIDForm : Form
    {
        private LorvoDex_v1 net;
        private byte ctrlId;

        private ListBox lbAccessPoints;
        private ButtonX bnScan;
        private LabelX lbPassword;
        private TextBox tbPassword;
        private LabelX lbStatus;
        private ButtonX bnOK;
        private ButtonX bnCancel;

        public string SSID { get; private set; }
        /// <summary>
        /// Reads the text box on every access rather than keeping a copy, so the value follows
        /// whatever is typed.
        /// </summary>
        public string SSID_PWD { get { return tbPassword.Text; } }

        public WifiScanSSIDForm(LorvoDex_v1 net, byte ctrlId)
        {
            InitializeComponent();
            this.net = net;
            this.ctrlId = ctrlId;
            // Paired with the removal in OnFormClosed; both must use the same handler.
            net.WifiAccessPointScanResults += net_WifiAccessPointScanResults;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Scan();
        }

        private void Scan()
        {
            lbAccessPoints.Items.Clear();
            lbStatus.Text = "Scanning...";
            bnOK.Enabled = false;
            // Returns without results; the list is filled only when the scan-result event fires.
            net.WifiScanAP(ctrlId);
        }

        void net_WifiAccessPointScanResults(List<LorvoDex_v1.WifiAccessPoint> aps)
        {
            if (InvokeRequired)
            {
                // Queues this same handler on the UI thread with the same list, then returns, so
                // controls are only touched from that thread.
                BeginInvoke(new LorvoDex_v1.WifiAccessPointsReceived(net_WifiAccessPointScanResults), new object[] { aps });
                return;
            }
            lbAccessPoints.Items.Clear();
            foreach (var ap in aps)
                lbAccessPoints.Items.Add(new ApItem(ap));
            // With an empty list this shows "0 access point(s) found." and OK stays disabled.
            lbStatus.Text = aps.Count.ToString() + " access point(s) found.";
        }

        private void lbAccessPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK is enabled only while a row is selected; Scan disables it again.
            bnOK.Enabled = lbAccessPoints.SelectedItem != null;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            var item = lbAccessPoints.SelectedItem as ApItem;
            if (item == null)
                return;
            SSID = item.AccessPoint.SSID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Without this, the protocol object would keep a reference to the closed form and
            // later scans would update its disposed controls.
            net.WifiAccessPointScanResults -= net_WifiAccessPointScanResults;
            base.OnFormClosed(e);
        }

        /// <summary>List entry that shows the access point's description.</summary>
        private class ApItem
        {
            public LorvoDex_v1.WifiAccessPoint AccessPoint;
            public ApItem(LorvoDex_v1.WifiAccessPoint ap) { AccessPoint = ap; }
            public override string ToString() { return AccessPoint.Description; }
        }

        private void InitializeComponent()
        {
            this.lbAccessPoints = new ListBox();
            this.bnScan = new ButtonX();
            this.lbPassword = new LabelX();
            this.tbPassword = new TextBox();
            this.lbStatus = new LabelX();
            this.bnOK = new ButtonX();
            this.bnCancel = new ButtonX();
            this.SuspendLayout();
            this.lbAccessPoints.Location = new Point(12, 12);
            this.lbAccessPoints.Size = new Size(260, 150);
            this.lbAccessPoints.Name = "lbAccessPoints";
            this.lbAccessPoints.SelectedIndexChanged += new EventHandler(this.lbAccessPoints_SelectedIndexChanged);
            this.bnScan.Location = new Point(280, 12);
            this.bnScan.Size = new Size(75, 26);
            this.bnScan.Text = "Scan";
            this.bnScan.Click += (s, e) => Scan();
            this.lbPassword.Location = new Point(12, 172);
            this.lbPassword.Size = new Size(70, 20);
            this.lbPassword.Text = "Password";
            this.tbPassword.Location = new Point(85, 170);
            this.tbPassword.Size = new Size(187, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            this.lbStatus.Location = new Point(12, 198);
            this.lbStatus.Size = new Size(260, 20);
            this.lbStatus.Name = "lbStatus";
            this.bnOK.Location = new Point(199, 224);
            this.bnOK.Size = new Size(75, 26);
            this.bnOK.Text = "OK";
            this.bnOK.Enabled = false;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(280, 224);
            this.bnCancel.Size = new Size(75, 26);
            this.bnCancel.Text = "Cancel";
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(367, 260);
            this.Controls.Add(this.lbAccessPoints);
            this.Controls.Add(this.bnScan);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "WiFi Networks";
            this.ResumeLayout(false);
        }
    }
}
