/*
 * Runs the signed-in session against the Show Builder service through the wrapper: the show list
 * loads when the window opens, and the wrapper disconnects whenever it closes. Every toolbar
 * action goes through AddButton, which turns any exception into an error message. Every service
 * answer goes through Check, which puts its message in the status bar, warns on failure and tells
 * the caller whether to go on. Each list row carries its ShowInterface in Tag, which Selected
 * reads back for building and checking out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorvoDex.ShowBuilderClient.ShowBuilderWebService;

namespace LorvoDex.ShowBuilderClient
{
    /// <summary>
    /// The client's main window: lists the user's shows on the Show Builder service, reviews and
    /// uploads the layout, requests builds, checks built shows out and hands them to OnOpenShow.
    /// The show passed in (null when run on its own) is the source of the layout.
    /// </summary>
    public class MainScreen : Form
    {
        /// <summary>
        /// Raised once for each file path that a check out returns.
        /// </summary>
        public event OpenShowHandler OnOpenShow;

        private WebServiceWrapper wrapper;
        private LorvoDex.Show.Show show;
        private ListView lvShows = new ListView();
        private ToolStrip toolStrip = new ToolStrip();
        private StatusStrip statusStrip = new StatusStrip();
        private ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();

        public MainScreen(WebServiceWrapper wrapper, LorvoDex.Show.Show show)
        {
            this.wrapper = wrapper;
            this.show = show;
            InitializeComponent();
            Load += delegate { RefreshShows(); };
            FormClosed += delegate { wrapper.Disconnect(); };
        }

        private void InitializeComponent()
        {
            Text = "Show Builder - " + wrapper.Username;
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterScreen;
            lvShows.Dock = DockStyle.Fill;
            lvShows.View = View.Details;
            lvShows.FullRowSelect = true;
            lvShows.HideSelection = false;
            foreach (string c in new string[] { "Title", "File", "Build", "Updated", "Checked Out", "Version" })
                lvShows.Columns.Add(c, c == "Title" || c == "File" ? 180 : 90);
            AddButton("Refresh", delegate { RefreshShows(); });
            AddButton("Review Layout", delegate { ReviewLayout(); });
            AddButton("Build", delegate { RequestBuild(); });
            AddButton("Check Out && Open", delegate { CheckoutAndOpen(); });
            AddButton("Change Password", delegate { ChangePassword(); });
            AddButton("Log Out", delegate { wrapper.Disconnect(); Close(); });
            statusStrip.Items.Add(lblStatus);
            Controls.Add(lvShows);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
        }

        private void AddButton(string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text);
            // Spaces and the ampersand are dropped from the name, so Check Out && Open becomes
            // bnCheckOutOpen; the doubled ampersand shows as one in the button text.
            b.Name = "bn" + text.Replace(" ", "").Replace("&", "");
            b.Click += delegate(object sender, EventArgs e)
            {
                try
                {
                    click(sender, e);
                }
                catch (Exception x)
                {
                    MessageBox.Show("The Show Builder service could not be reached.\n" + x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            toolStrip.Items.Add(b);
        }

        private bool Check(ResponseCode rc)
        {
            // The status bar shows the message even for OK.
            lblStatus.Text = WebServiceWrapper.Message(rc);
            if (rc != ResponseCode.OK)
                MessageBox.Show(WebServiceWrapper.Message(rc), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return rc == ResponseCode.OK;
        }

        private void RefreshShows()
        {
            ResponseCode rc;
            ShowInterface[] shows = wrapper.GetAvailableShows(out rc);
            // The list is cleared and refilled before the response code is checked.
            lvShows.Items.Clear();
            foreach (ShowInterface s in shows)
            {
                ListViewItem li = new ListViewItem(new string[] { s.title, s.filename, s.build.ToString(),
                    s.build > 0 ? s.updated.ToString("g") : "", s.checkedOut ? "Yes" : "No", s.version.ToString() });
                li.Tag = s;
                lvShows.Items.Add(li);
            }
            Check(rc);
        }

        private List<ShowInterface> Selected()
        {
            List<ShowInterface> l = new List<ShowInterface>();
            foreach (ListViewItem li in lvShows.SelectedItems)
                l.Add((ShowInterface)li.Tag);
            // An empty list both warns the user and makes callers do nothing.
            if (l.Count == 0)
                MessageBox.Show("Please select a show first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return l;
        }

        /// <summary>
        /// The layout comes from the show given, else from the service's copy, else from a show
        /// file the user picks. After review (and the wizard) it is uploaded.
        /// </summary>
        private void ReviewLayout()
        {
            // This upload name is used unless the layout came from a picked file, in which case
            // that file's name is used.
            string filename = "Layout.ldf";
            string layout = null;
            ResponseCode rc = ResponseCode.OK;
            if (show != null)
                layout = show.toLayoutXML();
            else
                layout = wrapper.GetDefinition(out rc);
            // A null or empty layout from the show or from the service falls back to asking for a
            // show file.
            if (string.IsNullOrEmpty(layout))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Choose the show whose layout is to be uploaded";
                ofd.Filter = "Show files (*.sho)|*.sho|All files (*.*)|*.*";
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                LorvoDex.Show.Show s = new LorvoDex.Show.Show();
                string err;
                if (!s.Open(ofd.FileName, out err))
                {
                    MessageBox.Show(err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                layout = s.toLayoutXML();
                filename = Path.GetFileName(ofd.FileName);
            }
            using (LayoutReview1 review = new LayoutReview1(layout))
            {
                // The reviewed LDF text is uploaded only when the review closes with OK; the &&
                // stops the upload otherwise.
                if (review.ShowDialog(this) == DialogResult.OK && Check(wrapper.UploadDefinition(filename, review.LDF)))
                    lblStatus.Text = "Layout uploaded";
            }
        }

        private void RequestBuild()
        {
            // Stops at the first refused request, skipping the refresh; the list is refreshed only
            // when every request succeeded.
            foreach (ShowInterface s in Selected())
                if (!Check(wrapper.BuildRequest(s.id)))
                    return;
            RefreshShows();
        }

        private void CheckoutAndOpen()
        {
            List<ShowInterface> shows = Selected();
            if (shows.Count == 0)
                return;
            ResponseCode rc;
            // Files go to a LorvoDex\Show Builder folder under the user's documents.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "LorvoDex", "Show Builder");
            List<string> files = wrapper.Checkout(shows.ToArray(), folder, out rc);
            if (!Check(rc))
                return;
            // Refreshing first updates the Checked Out column before the shows are opened.
            RefreshShows();
            foreach (string f in files)
            {
                lblStatus.Text = "Opening " + f;
                if (OnOpenShow != null)
                    OnOpenShow(f);
            }
        }

        private void ChangePassword()
        {
            using (FieldsForm f = new FieldsForm("Show Builder - Change Password", "*Old password", "*New password", "*Confirm password"))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                // A mismatch only warns; the dialog is not shown again, so the user starts over
                // from the button.
                if (f.Values[1] != f.Values[2])
                    MessageBox.Show("The new passwords do not match.", f.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Check(wrapper.ChangePassword(f.Values[0], f.Values[1])))
                    lblStatus.Text = "Password changed";
            }
        }
    }
}
