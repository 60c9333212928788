/*
 * Gathers what a licence registration needs and hands it to LicenceDetailsForm, which checks the
 * key and sends the allocation. The controller's identity comes in through the constructor. The
 * two register buttons differ only in the key they pass on: an empty one for online, or the typed
 * one for offline. An invalid result puts its error text in the red status line, and an OK from
 * the details dialog closes this form with OK.
 */
using LorvoDex.Protocols;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Registers a controller's licensed pixels. Online registration asks the licence web service
    /// for the key (an e-mail address identifies the owner); offline registration takes a key the
    /// user was given. Either way LicenceDetailsForm checks the key and sends the allocation to the
    /// controller. A refusal or failure is shown in the status line and the form stays open.
    /// </summary>
    internal class DeviceRegistrationForm : Form
    {
        LorvoDex_v1_Ethernet net;
        string ipAddress;
        string controllerType;
        string firmwareVersion;
        uint serialNo;

        private Label lbSerial;
        private Label lbEmail;
        private TextBox tbEmail;
        private Label lbKey;
        private TextBox tbLicenceKey;
        private Button bnOnline;
        private Button bnOffline;
        private Button bnCancel;
        private Label lbStatus;

        internal DeviceRegistrationForm(LorvoDex_v1_Ethernet net, string ipAddress, string controllerType, string firmwareVersion, uint serialNo)
        {
            InitializeComponent();
            this.net = net;
            this.ipAddress = ipAddress;
            this.controllerType = controllerType;
            this.firmwareVersion = firmwareVersion;
            this.serialNo = serialNo;
            lbSerial.Text = controllerType + "  Serial No. " + serialNo.ToString() + "  (" + ipAddress + ")";
        }

        /// <summary>The last refusal or error shown to the user.</summary>
        internal string StatusText { get { return lbStatus.Text; } }

        private void bnOnline_Click(object sender, EventArgs e)
        {
            // Online needs an e-mail address; the key box is ignored and an empty key is passed
            // on.
            if (tbEmail.Text.Trim() == "")
            {
                ShowStatus("Please enter your e-mail address for online registration.");
                return;
            }
            Register("", tbEmail.Text.Trim());
        }

        private void bnOffline_Click(object sender, EventArgs e)
        {
            if (tbLicenceKey.Text.Trim() == "")
            {
                ShowStatus("Please enter the licence key for offline registration.");
                return;
            }
            // Offline needs the key; the e-mail is passed as well, even when it is empty.
            Register(tbLicenceKey.Text.Trim(), tbEmail.Text.Trim());
        }

        private void Register(string licenceKey, string email)
        {
            // The wait cursor covers only the constructor, because the details form's isValid is
            // read straight after it is built.
            this.Cursor = Cursors.WaitCursor;
            LicenceDetailsForm details = new LicenceDetailsForm(net, ipAddress, licenceKey, controllerType, firmwareVersion, email, serialNo);
            this.Cursor = Cursors.Default;
            // An invalid result is disposed without being shown, and this form stays open so the
            // user can correct the entry and try again.
            if (!details.isValid)
            {
                ShowStatus(details.errorText);
                details.Dispose();
                return;
            }
            details.StartPosition = FormStartPosition.CenterParent;
            // Any dialog result other than OK leaves this form open for another attempt.
            if (details.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void ShowStatus(string text)
        {
            lbStatus.ForeColor = Color.Red;
            lbStatus.Text = text;
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbSerial = new Label();
            this.lbEmail = new Label();
            this.tbEmail = new TextBox();
            this.lbKey = new Label();
            this.tbLicenceKey = new TextBox();
            this.bnOnline = new Button();
            this.bnOffline = new Button();
            this.bnCancel = new Button();
            this.lbStatus = new Label();
            this.SuspendLayout();
            this.lbSerial.Location = new Point(12, 12);
            this.lbSerial.Size = new Size(400, 18);
            this.lbEmail.Location = new Point(12, 42);
            this.lbEmail.Size = new Size(90, 18);
            this.lbEmail.Text = "E-mail :";
            this.tbEmail.Location = new Point(105, 39);
            this.tbEmail.Size = new Size(300, 20);
            this.tbEmail.Name = "tbEmail";
            this.lbKey.Location = new Point(12, 72);
            this.lbKey.Size = new Size(90, 18);
            this.lbKey.Text = "Licence Key :";
            this.tbLicenceKey.Location = new Point(105, 69);
            this.tbLicenceKey.Size = new Size(300, 20);
            this.tbLicenceKey.Name = "tbLicenceKey";
            this.bnOnline.Location = new Point(12, 104);
            this.bnOnline.Size = new Size(125, 30);
            this.bnOnline.Name = "bnOnline";
            this.bnOnline.Text = "Register Online";
            this.bnOnline.Click += new EventHandler(this.bnOnline_Click);
            this.bnOffline.Location = new Point(145, 104);
            this.bnOffline.Size = new Size(125, 30);
            this.bnOffline.Name = "bnOffline";
            this.bnOffline.Text = "Register Offline";
            this.bnOffline.Click += new EventHandler(this.bnOffline_Click);
            this.bnCancel.Location = new Point(330, 104);
            this.bnCancel.Size = new Size(75, 30);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.Click += new EventHandler(this.bnCancel_Click);
            this.lbStatus.Location = new Point(12, 142);
            this.lbStatus.Size = new Size(400, 44);
            this.lbStatus.Name = "lbStatus";
            this.ClientSize = new Size(420, 192);
            this.Controls.Add(this.lbSerial);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbKey);
            this.Controls.Add(this.tbLicenceKey);
            this.Controls.Add(this.bnOnline);
            this.Controls.Add(this.bnOffline);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.lbStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device Registration";
            this.ResumeLayout(false);
        }
    }
}
