/*
 * Looks up the newest firmware for one controller type on an update service and hands a chosen
 * firmware file to the matching flashing form. On load, the dialog queries the service on a
 * thread-pool thread through GetLatestVersion. It marshals the answer to ShowLatest, which stores
 * the file name in latestFile and enables the download button. Downloading fetches that file into
 * the temp folder, or the user picks a local file instead; both paths end in StartUpdate.
 * CheckForUpdateInBackground runs the same query and the IsNewer comparison without any form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Firmware update of one controller. Asks the firmware update service (address in the
    /// FirmwareUpdateUrl setting) for the latest firmware of the controller type, and gets the
    /// firmware file either from that service or from a local .hex/.ehex file. The file is then
    /// flashed with FirmwareForm (serial) or FirmwareFormEthernet (Ethernet).
    /// The service keeps, per controller type, a text file "&lt;type&gt;.txt" whose first line is
    /// the latest version and whose second line is the name of its firmware file.
    /// </summary>
    public class FirmwareUpdate : Form
    {
        /// <summary>
        /// updateAvailable is the IsNewer result, and version is the service's latest version with
        /// any leading V removed.
        /// </summary>
        public delegate void CheckCompleted(string controllerType, string FirmwareVersion, bool updateAvailable, string version);

        private IProtocol net;
        private string controllerId;
        private string controllerType;
        private string firmwareVersion;
        /// <summary>
        /// The file name from the service answer, or null when the answer had no second line;
        /// bnDownload_Click downloads this name.
        /// </summary>
        private string latestFile;

        private LabelX lbType;
        private LabelX lbCurrent;
        private LabelX lbLatest;
        private ButtonX bnDownload;
        private ButtonX bnLocalFile;
        private ButtonX bnCancel;

        /// <summary>
        /// controllerId is the serial controller id, or the IP address of an Ethernet controller.
        /// </summary>
        public FirmwareUpdate(IProtocol net, string controllerId, string controllerType, string firmwareVersion)
        {
            InitializeComponent();
            this.net = net;
            this.controllerId = controllerId;
            // Null becomes an empty string, so OnLoad's unknown-type check and the labels need no
            // null handling.
            this.controllerType = controllerType ?? "";
            this.firmwareVersion = firmwareVersion ?? "";
            lbType.Text = "Controller: " + (this.controllerType == "" ? "unknown" : this.controllerType) + "  (" + controllerId + ")";
            lbCurrent.Text = "Installed firmware: " + this.firmwareVersion;
        }

        /// <summary>The text of the latest-version line (what the update service answered).</summary>
        internal string LatestText { get { return lbLatest.Text; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no type there is nothing to ask for, so download stays disabled and only a
            // local file can be used.
            if (controllerType == "")
            {
                lbLatest.Text = "Controller type unknown: choose a firmware file.";
                return;
            }
            lbLatest.Text = "Checking for updates...";
            // The web request runs off the UI thread so the dialog stays responsive, and the
            // result comes back through BeginInvoke.
            ThreadPool.QueueUserWorkItem(delegate
            {
                string file;
                string latest = GetLatestVersion(controllerType, out file);
                // BeginInvoke throws InvalidOperationException when the form's handle is gone, for
                // example if the dialog closed before the answer arrived; the result is then
                // dropped.
                try { BeginInvoke(new Action(() => ShowLatest(latest, file))); }
                catch (InvalidOperationException) { }
            });
        }

        private void ShowLatest(string latest, string file)
        {
            if (latest == null)
            {
                lbLatest.Text = "The firmware update service could not be reached.";
                return;
            }
            latestFile = file;
            // Download is possible only when the service named a file, even if the version line
            // was read.
            bnDownload.Enabled = file != null;
            // Example: latest "1.10" against installed "V1.9" parses to 1.10 and 1.9, and minor 10
            // > 9, so this reports a new version.
            if (IsNewer(latest, firmwareVersion))
                lbLatest.Text = "New firmware V" + latest + " is available for this device.";
            else
                lbLatest.Text = "Latest firmware V" + latest + " is installed.";
        }

        /// <summary>
        /// Asks the update service on a worker thread; the callback runs on that thread and only
        /// when the service answered.
        /// </summary>
        public static void CheckForUpdateInBackground(string controllerType, string firmwareVersion, CheckCompleted callback)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                string file;
                string latest = GetLatestVersion(controllerType, out file);
                if (latest != null && callback != null)
                    callback(controllerType, firmwareVersion, IsNewer(latest, firmwareVersion), latest);
            });
        }

        /// <summary>The latest version the service names for the type, or null without an answer.</summary>
        internal static string GetLatestVersion(string controllerType, out string file)
        {
            // Set before the try so that every failure path returns with file null.
            file = null;
            try
            {
                using (WebClient web = new WebClient())
                {
                    // Splitting on both \r and \n with empty entries removed handles CRLF and LF
                    // and skips blank lines, so the "second line" is the second non-blank one.
                    string[] lines = web.DownloadString(ServiceUrl(controllerType + ".txt")).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length == 0)
                        return null;
                    if (lines.Length > 1)
                        file = lines[1].Trim();
                    // " V1.05" becomes "1.05"; the text is not validated here, and IsNewer treats
                    // an unparsable value as not newer.
                    return lines[0].Trim().TrimStart('V', 'v');
                }
            }
            catch (Exception)
            {
                // Any failure, such as no network, an HTTP error or a bad setting, gives null,
                // which callers treat as no answer.
                return null;
            }
        }

        private static string ServiceUrl(string name)
        {
            string baseUrl = Properties.Settings.Default.FirmwareUpdateUrl;
            // A base without a trailing slash gets one, so the name is appended as a new path
            // segment.
            if (!baseUrl.EndsWith("/"))
                baseUrl += "/";
            // Escaping keeps the name as one segment; spaces and slashes in it are
            // percent-encoded.
            return baseUrl + Uri.EscapeDataString(name);
        }

        /// <summary>Compares versions such as "V1.05" numerically; a leading V is ignored.</summary>
        internal static bool IsNewer(string latest, string current)
        {
            Version l, c;
            // An unparsable latest version is never offered as an update.
            if (!TryVersion(latest, out l))
                return false;
            // An unparsable or empty installed version counts as older than any valid latest
            // version.
            if (!TryVersion(current, out c))
                return true;
            return l > c;
        }

        private static bool TryVersion(string text, out Version version)
        {
            version = null;
            if (text == null)
                return false;
            text = text.Trim().TrimStart('V', 'v');
            // Version.TryParse needs at least two parts, so "2" is tried as "2.0".
            if (!text.Contains("."))
                text += ".0";
            return Version.TryParse(text, out version);
        }

        private void bnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Only the file-name part is kept, so the download lands directly in the temp
                // folder under that name.
                string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(latestFile));
                using (WebClient web = new WebClient())
                    web.DownloadFile(ServiceUrl(latestFile), path);
                this.Cursor = Cursors.Default;
                StartUpdate(path);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("The firmware could not be downloaded. " + ex.Message, "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bnLocalFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Firmware files (*.hex;*.ehex)|*.hex;*.ehex|All files (*.*)|*.*";
            // Cancelling the file dialog leaves this dialog open.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                StartUpdate(dlg.FileName);
        }

        /// <summary>Opens the flashing form that fits the network with the chosen file.</summary>
        private void StartUpdate(string filename)
        {
            // This dialog is hidden while the flashing form runs modally, then closes with OK
            // whatever the flashing form did.
            this.Hide();
            if (net is LorvoDex_v1_Ethernet)
            {
                FirmwareFormEthernet form = new FirmwareFormEthernet(net as LorvoDex_v1_Ethernet, controllerType, firmwareVersion, controllerId, filename);
                form.ShowDialog();
            }
            else
            {
                byte id;
                // An id that does not parse as 0–255 leaves id at 0.
                byte.TryParse(controllerId, out id);
                FirmwareForm form = new FirmwareForm(net as LorvoDex_v1, id, controllerType, firmwareVersion, filename);
                form.ShowDialog();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Download starts disabled until ShowLatest enables it; Cancel is the CancelButton, so
        /// Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbType = new LabelX();
            this.lbCurrent = new LabelX();
            this.lbLatest = new LabelX();
            this.bnDownload = new ButtonX();
            this.bnLocalFile = new ButtonX();
            this.bnCancel = new ButtonX();
            this.SuspendLayout();
            this.lbType.Location = new Point(12, 12);
            this.lbType.Size = new Size(380, 20);
            this.lbCurrent.Location = new Point(12, 36);
            this.lbCurrent.Size = new Size(380, 20);
            this.lbLatest.Location = new Point(12, 60);
            this.lbLatest.Size = new Size(380, 20);
            this.lbLatest.Name = "lbLatest";
            this.bnDownload.Enabled = false;
            this.bnDownload.Location = new Point(12, 92);
            this.bnDownload.Size = new Size(140, 28);
            this.bnDownload.Name = "bnDownload";
            this.bnDownload.Text = "Download and Update";
            this.bnDownload.Click += new EventHandler(this.bnDownload_Click);
            this.bnLocalFile.Location = new Point(158, 92);
            this.bnLocalFile.Size = new Size(140, 28);
            this.bnLocalFile.Name = "bnLocalFile";
            this.bnLocalFile.Text = "Update from File...";
            this.bnLocalFile.Click += new EventHandler(this.bnLocalFile_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(317, 92);
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.Text = "Cancel";
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(404, 132);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.lbCurrent);
            this.Controls.Add(this.lbLatest);
            this.Controls.Add(this.bnDownload);
            this.Controls.Add(this.bnLocalFile);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this.ResumeLayout(false);
        }
    }
}
