/*
 * Exports a show to a .shp file and sends it to a controller over a configured serial or Ethernet
 * network, optionally sending the show's music file too. Choosing a network runs Connect, which
 * opens it, subscribes to its identify and SD-card file-list replies, and asks the controller to
 * identify itself. The identify reply may trigger a file-list query for the music file; either
 * reply ends in DisplayInfo, which enables Download through UpdateControllerText on the UI thread.
 * Download exports to a temporary file and opens a SendFileForm, whose completion callback chains
 * the music file and an optional show start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using LorvoDex.RGB;
using System.Collections.Generic;
using System.Linq;

namespace LorvoDex.Show
{
    public partial class TransferShowForm : System.Windows.Forms.Form
    {
        Show show;
        private LorvoDex.Protocols.IProtocol net;
        /// <summary>
        /// Controller id taken from the last accepted identity reply; it is the target for both the
        /// file transfer and StartSequence.
        /// </summary>
        private string deviceId;
        /// <summary>
        /// Signature used to re-post UpdateControllerText onto the UI thread.
        /// </summary>
        private delegate void updatedelegatestring(string text, bool canDownload);
        /// <summary>
        /// Last identity reply; DisplayInfo reads it, so DisplayInfo must only run after a reply
        /// has been stored here.
        /// </summary>
        private LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse info;
        /// <summary>
        /// True when the controller lacks the music file or holds one of a different size;
        /// UpdateControllerText then forces the music checkbox on and locks it.
        /// </summary>
        private bool downloadAudio;
        /// <summary>
        /// Counts transfer stages: 1 while the .shp file is sent, 2 once the music file has been
        /// queued. Download resets it on each run.
        /// </summary>
        private int downloadStep = 1;

        public TransferShowForm(Show show)
        {
            // PopulateConfiguredNetworks selects the first entry, which raises
            // SelectedIndexChanged and so runs Connect while the form is still being built.
            InitializeComponent();
            this.show = show;
            PopulateConfiguredNetworks();

            this.FormClosing += new FormClosingEventHandler(TransferShowForm_FormClosing);
        }

        void TransferShowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handlers so replies from the network no longer reach this form after it
            // closes. The network itself is not closed here.
            if (net is LorvoDex_v1)
            {
                ((LorvoDex_v1)net).IdentifyResponse -= net_IdentifyResponse;
            }
            else if (net is LorvoDex_v1_Ethernet)
            {
                ((LorvoDex_v1_Ethernet)net).IdentifyResponseGeneric -= net_IdentifyResponse;
            }

            if (net is ISDCardDevice)
            {
                ((ISDCardDevice)net).SDCard_RequestFilesResponse -= net_SDCard_RequestFilesResponse;
            }
        }

        /// <summary>
        /// Lists networks by exact type match, so only these two protocol classes appear. With no
        /// such network nothing is selected and no connection is attempted.
        /// </summary>
        public void PopulateConfiguredNetworks()
        {
            cbPorts.Items.Clear();
            List<IProtocol> networks = Manager.GetNetworks().ToList();

            foreach (IProtocol proto in networks)
            {
                if (proto.GetType() == typeof(LorvoDex_v1))
                    cbPorts.Items.Add(proto.NetworkId);
                else
                    if (proto.GetType() == typeof(LorvoDex_v1_Ethernet))
                        cbPorts.Items.Add(proto.NetworkId);
            }

            if (cbPorts.Items.Count > 0)
                cbPorts.SelectedIndex = 0;

        }

        private void Connect()
        {
            // Download stays disabled until a fresh identity reply arrives.
            bnDownload.Enabled = false;

            // Before switching networks, the old one is detached and closed so its late replies
            // cannot update this form.
            if (net != null)
            {
                if (net is LorvoDex_v1)
                {
                    ((LorvoDex_v1)net).IdentifyResponse -= net_IdentifyResponse;
                }
                else if (net is LorvoDex_v1_Ethernet)
                {
                    ((LorvoDex_v1_Ethernet)net).IdentifyResponseGeneric -= net_IdentifyResponse;
                }

                if (net is ISDCardDevice)
                {
                    ((ISDCardDevice)net).SDCard_RequestFilesResponse -= net_SDCard_RequestFilesResponse;
                }

                net.Close();
                net = null;
            }

            bool opened = false;
            // The combo shows NetworkId values, so its text is the key passed to the manager.
            net = LorvoDex.Protocols.Manager.GetNetwork(cbPorts.Text);

            if (net is LorvoDex_v1)
            {
                LorvoDex_v1 slnet = net as LorvoDex_v1;

                if (slnet != null)
                {
                    tbIPAddress.Visible = false;
                    nControllerId.Visible = true;

                    // If opening fails, net is set to null, so later type checks in the handlers
                    // do nothing.
                    if (!slnet.isOpen())
                        slnet.Open();

                    opened = slnet.isOpen();

                    if (opened)
                    {
                        slnet.IdentifyResponse += new LorvoDex_v1.IdentifyResponceRecieved(net_IdentifyResponse);
                        slnet.SDCard_RequestFilesResponse += new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse);
                        // The serial network identifies a controller by the numeric id, which is
                        // why only the id box is shown for it.
                        slnet.IdentificationRequest((byte)nControllerId.Value);
                    }
                    else
                        net = null;
                }
            }
            else if (net is LorvoDex_v1_Ethernet)
            {
                LorvoDex_v1_Ethernet enet = net as LorvoDex_v1_Ethernet;

                if (enet != null)
                {
                    tbIPAddress.Visible = true;
                    nControllerId.Visible = false;

                    if (!enet.isOpen())
                        enet.Open();

                    opened = enet.isOpen();

                    if (opened)
                    {
                        enet.SDCard_RequestFilesResponse += new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse);
                        enet.IdentifyResponseGeneric += new LorvoDex_v1_Ethernet.IdentifyResponceGenericRecieved(net_IdentifyResponse);
                        // The Ethernet network identifies a controller by the IP text instead of a
                        // numeric id.
                        enet.IdentificationRequest(tbIPAddress.Text);
                    }
                    else
                        net = null;
                }
            }

            // Follows whether the network opened, even in the Ethernet branch where the box is
            // hidden.
            nControllerId.Enabled = opened;
        }

        /// <summary>
        /// Reply to the file-list query for the show's music file. An empty name means no match, so
        /// the music must be sent.
        /// </summary>
        private void net_SDCard_RequestFilesResponse(string deviceId, string filename, byte attribs, ulong fileSize, ulong timestamp)
        {
            if (String.IsNullOrEmpty(filename))
                downloadAudio = true;
            else
            {
                FileInfo fi = new FileInfo(show.MediaFile);

                // Local and remote sizes may differ by up to 10 bytes and still count as the same
                // file: 1,000,000 local against 999,995 remote gives 5, no resend; against 999,980
                // it gives 20, resend.
                long diff = fi.Length - ((long)fileSize);

                if (diff > 10 || diff < -10)
                    downloadAudio = true;
                else
                    downloadAudio = false;
            }

            DisplayInfo();
        }

        void net_IdentifyResponse(object sender, LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse evt)
        {
            // Stored first because DisplayInfo, reached from here or from the file-list reply,
            // reads it.
            info = evt;

            if (evt.CtrlType == "SP10")
            {
                if (String.IsNullOrEmpty(show.MediaFile))
                {
                    downloadAudio = false;
                    DisplayInfo();
                } else
                {
                // For SP10 the music file's name is looked up in the card's root; DisplayInfo then
                // waits for the file-list reply. If the network has no SD-card interface no query
                // is sent and the label is left unchanged.
                string filename = Path.GetFileName(show.MediaFile);

                if (net is LorvoDex.Protocols.ISDCardDevice)
                    ((LorvoDex.Protocols.ISDCardDevice)net).SDCard_RequestFiles(evt.ctrlId.ToString(), "/", filename);

                    downloadAudio = false;
                }
            }
            else if (evt.CtrlType == "SL-8000")
            {
                if (String.IsNullOrEmpty(show.MediaFile))
                {
                    downloadAudio = false;
                    DisplayInfo();
                }
                else
                {
                    string filename = Path.GetFileName(show.MediaFile);

                    // SL-8000 is addressed by its id string rather than the numeric id used for
                    // SP10.
                    if (net is LorvoDex.Protocols.ISDCardDevice)
                        ((LorvoDex.Protocols.ISDCardDevice)net).SDCard_RequestFiles(evt.ControllerIdString.ToString(), "/", filename);
                    downloadAudio = false;
                }
            }
            else if (evt.CtrlType == "SL-4000E")
            {
                if (String.IsNullOrEmpty(show.MediaFile))
                {
                    downloadAudio = false;
                    DisplayInfo();
                }
                else
                {
                    // SL-4000E cannot take music, so a show with a media file keeps Download
                    // disabled.
                    UpdateControllerText("Cannot download Music to this Device", false);
                    downloadAudio = false;
                }
            }
            else
                DisplayInfo();
        }

        /// <summary>
        /// Only SP10, SL-4000E and SL-8000 enable Download; any other type is reported as
        /// unsupported. deviceId is recorded only for the supported types.
        /// </summary>
        private void DisplayInfo()
        {
            string txt = "";
            txt = info.CtrlType.ToString() + " controller found" + System.Environment.NewLine;
            txt += "Controller Id:" + info.ControllerIdString + System.Environment.NewLine;

            if (info.CtrlType == "SP10" || info.CtrlType == "SL-4000E" || info.CtrlType == "SL-8000")
            {
                txt += "Ready do Download";

                deviceId = info.ControllerIdString;
                UpdateControllerText(txt, true);                
            }
            else
            {
                txt += "Cannot download to this Device";
                UpdateControllerText(txt, false);                
            }
        }

        private void UpdateControllerText(string text, bool canDownload)
        {
            // Replies can arrive off the UI thread; BeginInvoke queues the same call on it without
            // waiting.
            if (this.InvokeRequired)
                this.BeginInvoke(new updatedelegatestring(UpdateControllerText), new object[] { text, canDownload });
            else
            {
                lbControllerInfo.Text = text;

                if (canDownload)
                {
                    lbControllerInfo.ForeColor = Color.DarkGreen;

                    if (downloadAudio)
                    {
                        cbxDownloadAudio.Checked = true;
                        cbxDownloadAudio.Enabled = false;
                    }
                    else
                    {
                        // When the controller already has a matching file, the box is cleared but
                        // left enabled so the user can still force a resend.
                        cbxDownloadAudio.Enabled = true;
                        cbxDownloadAudio.Checked = false;
                    }
                }
                else
                    lbControllerInfo.ForeColor = Color.Red;

                bnDownload.Enabled = canDownload;
            }
        }

        private void Download()
        {
            downloadStep = 1;
            string folder = null;
            string filename = "";

            // A failure getting the temp path falls through to the save dialog below, the same as
            // a missing folder.
            try
            {
                folder = Path.GetTempPath();
            } catch
            {

            }

            if (String.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                dlgSave.Filter = "Show Player|*.shp";
                dlgSave.FileName = Path.GetFileNameWithoutExtension(show.Filename) + ".shp";

                if (dlgSave.ShowDialog() != DialogResult.OK)
                    return;

                filename = dlgSave.FileName;
            } else
            {
                // The name comes from the show file without its extension, e.g. "Xmas" becomes
                // "Xmas.shp"; sendFile_TransferCompleted rebuilds this name to start the show.
                filename = Path.Combine(folder, Path.GetFileNameWithoutExtension(show.Filename) + ".shp");
            }


            // CanExport can stop the download before anything is written or sent.
            if (!show.CanExport(filename))
                return;

            show.ExportToShowPlayer(filename, null, 30);

            LorvoDex.Protocols.SendFileForm frm = new LorvoDex.Protocols.SendFileForm(net as LorvoDex.Protocols.ISDCardDevice, deviceId, cbxHighSpeed.Checked);
            frm.StartPosition = FormStartPosition.CenterParent;

            frm.TransferCompleted += new SendFileForm.TransferComplete(sendFile_TransferCompleted);
            // The transfer is started before ShowDialog, which blocks until the transfer form
            // closes.
            frm.SendFile(filename);

            DialogResult result = frm.ShowDialog();
            // The exported file is deleted once the dialog closes, whatever the result; an OK
            // result also closes this form.
            File.Delete(filename);

            if (result == DialogResult.OK)
                this.Close();
        }

        /// <summary>
        /// Called by SendFileForm after each file; returning false keeps the dialog open for the
        /// file just queued, true ends the sequence.
        /// </summary>
        private bool sendFile_TransferCompleted(SendFileForm frm, string filename)
        {
            // After the .shp file, the music file is sent only if the box is checked and the show
            // has one; the second call then falls to the else branch.
            if (downloadStep == 1 && cbxDownloadAudio.Checked && (!String.IsNullOrEmpty(show.MediaFile)))
            {
                downloadStep++;
                frm.SendFile(show.MediaFile);
                return false;
            }
            else
            {
                // Starting the show needs the network to support ISDShowPlayer; the name passed
                // must match the one Download exported.
                if (cbxAutoPlay.Checked)
                    if (net is LorvoDex.Protocols.ISDShowPlayer)
                        ((LorvoDex.Protocols.ISDShowPlayer)net).StartSequence(deviceId, Path.GetFileNameWithoutExtension(show.Filename) + ".shp");
            }

            return true;
        }

        private void cbPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Shared by the id box and the IP text box, so every keystroke in the IP box disables
        /// Download and sends a new identification request.
        /// </summary>
        private void nControllerId_ValueChanged(object sender, EventArgs e)
        {
            UpdateControllerText("No Controller Found", false);

            if (net is LorvoDex_v1)
                ((LorvoDex_v1)net).IdentificationRequest((byte)nControllerId.Value);
            else if (net is LorvoDex_v1_Ethernet)
                ((LorvoDex_v1_Ethernet)net).IdentificationRequest(tbIPAddress.Text);
        }

        private void bnDownload_Click(object sender, EventArgs e)
        {
            Download();
        }


    }
}
