/*
 * Drives a ribbon-style editor window whose child windows each hold one light show. Menu handlers
 * find the active ShowForm, pass the command to it and keep the ribbon's enabled, checked and
 * visible states in step with it. Loading and saving run on a BackgroundWorker while the UI thread
 * waits in a loop that pumps messages and shows a progress or splash form. A recent-files list
 * held in MRUlist is read at start-up, moved and trimmed on every save and written to a file under
 * the user's application-data folder. Closing the window saves the settings, shuts the light
 * network down and closes the visualisation window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Visualisation;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows;
using LorvoDex.Protocols;
using System.Threading;
using LorvoDex.Wave;
using System.Media;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using Lorvodex.ImageLibrary;
using LorvoDex.Pixel2D;
using System.Security.Cryptography;
using DevComponents.DotNetBar.Controls;
using System.Numerics;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using LorvoDex;
using System.Management;
using Button = DevComponents.DotNetBar.ButtonX;
using DevComponents.DotNetBar.Rendering;
using LorvoDex.RGB;
using System.Net.Sockets;

namespace LorvoDex.Designer
{
    public partial class MainForm : RibbonForm
    {

        /// <summary>
        /// Copies the stored grid row heights, row limit and performance flag into their controls.
        /// Each assignment has its own try block, so one bad value does not stop the rest from
        /// loading. For example, a NumericUpDown throws ArgumentOutOfRangeException when given a
        /// value outside its Minimum..Maximum range.
        /// </summary>
        private void LoadSettingsTab()
        {
            try
            {
                nTopGridRowHeight.Value = Properties.Settings.Default.Grid1Height;

            }
            catch (Exception) { }
            try
            {
                nBotGridRowHeight.Value = Properties.Settings.Default.Grid2Height;
            }
            catch (Exception) { }
            try
            {

                nudMaxRows.Value = Properties.Settings.Default.GridRowLimit;
            }
            catch (Exception) { }
            try
            {
                cbHighPerformanceMode.Checked = Properties.Settings.Default.HighPerformanceMode;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The lights switch can only be turned on when at least one network is configured. This
        /// check is run again after the channel configuration dialog closes, because that dialog
        /// can add or remove networks.
        /// </summary>
        private void CheckNetworkDefined()
        {
            if (Manager.GetNetworks().Count() == 0)
            {
                rswControlLights.Enabled = false;
            }
            else 
            {
                rswControlLights.Enabled = true;
            }
        }

        private void RefreshLicenceInfo()
        {
            string type, licencedTo, expiryDate;
            // Both the backstage labels and the status bar labels are filled from the same three
            // values, so the two places always agree.
            LicenceManager.GetLicenceInfo(out type, out licencedTo, out expiryDate);
            lbLicenceType.Text = "   Licence Type: " + type;
            lbLicencedTo.Text = "   Licenced To: " + licencedTo;
            lbLicenceExpiry.Text = "   Licence Expiry: " + expiryDate;
            lbStatusLicencedTo.Text = licencedTo;
            lbStatusLicenceType.Text = type;
        }

        /// <summary>
        /// This event can be raised from a background thread. When it is, BeginInvoke moves the
        /// repaint onto the UI thread. Invalidate(true) also marks child controls for repainting,
        /// and Update paints them at once instead of waiting for the next message.
        /// </summary>
        void MainForm_BuildCompleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    this.Invalidate(true);
                    this.Update();
                }));
            }
            else
            {
                this.Invalidate(true);
                this.Update();
            }
        }
        /// <summary>
        /// Each pixel-effect ribbon button keeps the effect's name in its Tag. The handler does
        /// nothing if no show is active or the sender carries no Tag.
        /// </summary>
        private void rbPixelEffects_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null && (sender is ButtonItem) && ((ButtonItem)sender).Tag != null)
            {
                showForm.doInsertPixelEffect(((ButtonItem)sender).Tag.ToString());
            }
        }

        /// <summary>
        /// The key is the 16-byte MD5 hash of the UTF-8 key string, which TripleDES accepts as a
        /// two-part key. The text is encrypted as UTF-8 in ECB mode with PKCS7 padding, so the
        /// output is always a whole number of 8-byte blocks. The result is returned as Base64.
        /// </summary>
        private string Encrypt(string toEncrypt, string securityKey)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider() { Key = keyArray, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            string result = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            return result;
        }

        private void splashScreenFinished(object sender, EventArgs e)
        {
            // First Use 
            if (Properties.Settings.Default.FirstUse)
            {
                Properties.Settings.Default.FirstUse = false;
                Properties.Settings.Default.Save();
                string sampleShow = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Sample Shows\\Musical\\SugarPlum.sho");
                if (File.Exists(sampleShow))
                {
                    DialogResult response = MessageBoxEx.Show("Welcome to LorvoDex.\r\nWould you like to open one of the sample shows ?", "Open Sample Show", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (response == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The sample show is opened with a progress form rather than the splash
                        // screen. Once it loads, the visualisation toggle is set on and each child
                        // window holding that exact file shows its visualisation and starts
                        // playing from 0.
                        if (LoadShow(sampleShow, false))
                        {
                            btiVisualisation.Checked = true;

                            foreach (Form child in MdiChildren)
                            {
                                if (child is ShowForm)
                                {
                                    ShowForm showForm = child as ShowForm;
                                    if (showForm.show.Filename == sampleShow)
                                    {
                                        ShowVisualisation(showForm);
                                        showForm.Play(0, 0);
                                    }
                                }
                            }
                        }

                    }

                }
            }
        }

        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The quick-access toolbar layout is saved along with the other settings before the
            // network is saved and disconnected.
            Properties.Settings.Default.RibbonQuickAccessToolbar = ribbonControl1.QatLayout;
            Properties.Settings.Default.Save();

            Manager.SaveNetworkConfig();
            Manager.Disconnect();
            // Closing the visualisation window can be refused by that window. If the instance
            // still exists after Close, the main window's close is cancelled as well.
            if (VisualisationForm.Instance() != null)
            {
                VisualisationForm.Instance().Close();
                if (VisualisationForm.Instance() != null)
                {
                    e.Cancel = true;
                }
            }
            ConfigurationValidator.Close();
            BackgroundBuilder.Abort();

        }

        /// <summary>
        /// Builds MRUlist from Recent.dat, which holds one path per line. Lines are trimmed and
        /// blank lines are skipped. After that it decides whether anything opens at start-up.
        /// </summary>
        private void OpenMRUList()
        {
            MRUlist = new List<string>();
            MRUlist.Clear();
            try
            {
                // Favourite paths are stored as one setting joined by '?', a character that cannot
                // appear in a Windows path.
                string[] favoriteFiles = Properties.Settings.Default.FavFiles.Split(new char[] { '?' });
                string MruPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\Recent.dat");
                if (File.Exists(MruPath))
                {
                    StreamReader reader = new StreamReader(MruPath);
                    string filename;
                    while ((filename = reader.ReadLine()) != null)
                    {
                        filename = filename.Trim();
                        if (filename.Length > 0)
                        {
                            MRUlist.Add(filename);
                            pnlRecentFiles.Items.Add(CreateMruFileView(filename, favoriteFiles.Contains(filename)));
                        }
                    }
                    reader.Close();
                }
                bool showSplash = true; ;
                // GetCommandLineArgs also returns the program's own path, which does not end in
                // .sho and so is skipped. Every .sho argument that exists is opened, and if any of
                // them loads, the automatic open and the splash screen are both skipped.
                foreach (string param in Environment.GetCommandLineArgs())
                {

                    if (param.EndsWith(".sho") && File.Exists(param) && LoadShow(param, true))
                    {
                        showSplash = false;
                    }
                }
                if (showSplash)
                {
                    // Without a file from the command line, the most recent entry (index 0) is
                    // opened if auto-open is on and the list is not empty. Otherwise the splash
                    // screen is shown if that setting allows it.
                    if (Properties.Settings.Default.AutoOpenLastFile && MRUlist.Count > 0)
                    {
                        LoadShow(MRUlist[0], true);
                    }
                    else if (Properties.Settings.Default.ShowSplash)
                    {
                        splashScreen.Show();
                        splashScreen.FadeOut();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds one recent-file entry for the panel. The button text uses the menu library's
        /// markup to show the file name with its folder in grey on a second line. Tag keeps the
        /// full path, which RecentFile_click reads back.
        /// </summary>
        private BaseItem CreateMruFileView(string filename, bool favorite)
        {
            ItemDockContainer container = new ItemDockContainer();
            container.LastChildFill = true;
            ButtonItem button = new ButtonItem();
            button.ForeColor = Color.Black;
            button.ButtonStyle = eButtonStyle.ImageAndText;
            button.ImagePosition = eImagePosition.Left;
            button.Text = Path.GetFileName(filename) + "<br/><font color=\"Gray\">" + Path.GetDirectoryName(filename) + "</font>";
            button.Image = Properties.Resources.videoeffects_241;
            button.Tag = filename;
            container.SubItems.Add(button);
            return container;
        }

        /// <summary>
        /// Moves the path to the front of MRUlist, trims the list to the MostRecentFiles setting,
        /// then rebuilds the panel and rewrites Recent.dat. For example, with [A,B,C] and a limit
        /// of 2, saving B gives [B,A,C] and then [B,A].
        /// </summary>
        private void SaveRecentFile(String path)
        {
            // An empty path leaves the list alone but still rebuilds the panel and rewrites the
            // file. RecentFile_click uses this to save the list after removing an entry.
            if (path.Length > 0)
            {
                int p = MRUlist.FindIndex(str => str == path);
                if (p >= 0)
                {
                    MRUlist.RemoveAt(p);
                }
                MRUlist.Insert(0, path);
                while (MRUlist.Count > Properties.Settings.Default.MostRecentFiles)
                {
                    MRUlist.RemoveAt(MRUlist.Count - 1);
                }
            }
            pnlRecentFiles.Items.Clear();
            string[] favorites = Properties.Settings.Default.FavFiles.Split(new char[] { '?' });

            foreach (string filename in MRUlist)
            {
                pnlRecentFiles.Items.Add(CreateMruFileView(filename, favorites.Contains(filename)));
            }

            string MruPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\Recent.dat");
            // The application-data subfolder may not exist on first use, so it is created before
            // StreamWriter opens the file there.
            if (!Directory.Exists(Path.GetDirectoryName(MruPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(MruPath));
            }
            StreamWriter writer = new StreamWriter(MruPath);
            foreach (string filename in MRUlist)
            {

                writer.WriteLine(filename);
            }
            writer.Flush();
            writer.Close();
        }

        private void RecentFile_click(object sender, EventArgs e)
        {
            if (sender is ButtonItem)
            {
                ButtonItem file = sender as ButtonItem;
                // LoadShow reports its own error. If the file fails to load, its entry is removed
                // from the list and the shorter list is written back through SaveRecentFile("").
                if (file.Tag != null && !LoadShow(file.Tag.ToString()))
                {
                    MRUlist.Remove(file.Tag.ToString());
                    SaveRecentFile("");
                }
            }
        }

        /// <summary>
        /// When the active child changes, the ribbon is refreshed and the beat-insert window, if
        /// open, is given the new show, or null if no show window is active. The waveform boxes are
        /// checked only while the active show draws a waveform on that grid.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            SetMenus();
            ShowForm form = GetActiveShowForm();
            if (insertBeatForm != null)
            {
                insertBeatForm.ActiveShow(form == null ? null : form.show);
            }
            rcbShowTopWaveform.Checked = form == null ? false : form.TopGridWaveGraphType != LorvoDex.Wave.WaveGraphType.NONE;
            rcbShowBottomWaveform.Checked = form == null ? false : form.BottomGridGraphType != LorvoDex.Wave.WaveGraphType.NONE;
        }
        private void SetMenus()
        {

            // Every command that needs an open document is enabled only while some child window is
            // active.
            bnSaveAs.Enabled = this.ActiveMdiChild != null;
            bnSave.Enabled = this.ActiveMdiChild != null;
            bnClose.Enabled = this.ActiveMdiChild != null;
            bnConfigEditor.Enabled = this.ActiveMdiChild != null;
            bnProperties.Enabled = this.ActiveMdiChild != null;
            bnVisualisationFile.Enabled = this.ActiveMdiChild != null;
            stiExport.Enabled = this.ActiveMdiChild != null;
            bnImport.Enabled = this.ActiveMdiChild != null;
            ribbonPanel1.Enabled = this.ActiveMdiChild != null;
            ribbonPanel2.Enabled = this.ActiveMdiChild != null;
            ribbonPanel4.Enabled = this.ActiveMdiChild != null;
            ribbonPanel5.Enabled = this.ActiveMdiChild != null;
            // This can be null when no child is active or the active child is not a ShowForm. The
            // checkbox and mode updates below then clear their states instead of reading from a
            // show.
            ShowForm form = GetActiveShowForm();

            rcbShowTimeline.Checked = form != null && form.ShowTimeLine;
            rcbShowBeats.Checked = form != null && form.show.ShowBeats;

            SetModeMenu(form);

            if (form != null)
            {
                // The active show's drawing colour is set from the name picked in the
                // system-colours combo through Color.FromName.
                form.CurrentColour = Color.FromName(rcbSystemColours.SelectedItem.ToString());
                // Only two-screen shows display the top-screen playback and layout buttons and the
                // item-editing buttons. Other shows hide them and rename the bottom play button to
                // "Play Screen".
                if (form.show.ShowType == LorvoDex.Show.Show.EShowType.TWO_SCREEN)
                {
                    rbnPlayTopScreen.Enabled = true;
                    rbnPlayBottomScreen.Enabled = true;
                    rbnPlayBottomScreen.Text = "Play Bottom Screen";
                    rbLayoutTopScreen.Visible = true;
                    rbnPlayTopScreen.Visible = true;
                    rbnPlayBottomScreen.Visible = true;
                    rbnPlayBottomScreen.Text = "Play Bottom Screen";
                    bnAddDisplayItem.Visible = true;
                    bnAddPixelItem.Visible = true;
                    bnReorder.Visible = true;
                    bnAddAuxRow.Visible = true;
                    bnDeleteItem.Visible = true;
                    bnQuickAddDisplayItem.Visible = true;
                    bnAddTalkingFace.Visible = true;
                }
                else
                {
                    rbnPlayTopScreen.Visible = false;
                    rbnPlayBottomScreen.Visible = true;
                    rbnPlayBottomScreen.Text = "Play Screen";
                    rbLayoutTopScreen.Visible = false;
                    rbnPlayTopScreen.Visible = false;
                    rbnPlayBottomScreen.Text = "Play Screen";
                    bnAddDisplayItem.Visible = false;
                    bnAddPixelItem.Visible = false;
                    bnQuickAddDisplayItem.Visible = false;
                    bnAddTalkingFace.Visible = false;
                    bnReorder.Visible = false;
                    bnAddAuxRow.Visible = false;
                    bnDeleteItem.Visible = false;

                }
            }

            // Showing or hiding buttons changes the size of the ribbon groups, so the layout is
            // recalculated and repainted.
            ribbonControl1.RecalcLayout();
            ribbonControl1.PerformLayout();
            ribbonPanel1.PerformLayout();
            ribbonControl1.Invalidate(true);
        }

        /// <summary>
        /// Mirrors the child's editing state onto the ribbon. Each insert-action button is checked
        /// only when the mode is INSERT and the action matches, so in selection or erase mode all
        /// of them are cleared. With a null child every box is cleared.
        /// </summary>
        private void SetModeMenu(ShowForm child)
        {
            rbnSelectionMode.Checked = child != null && child.EditMode == ShowForm.EditingMode.SELECTION;
            rbnInsertMode.Checked = child != null && child.EditMode == ShowForm.EditingMode.INSERT;
            rbnEraseMode.Checked = child != null && child.EditMode == ShowForm.EditingMode.ERASE;
            rcbUseRightClick.Checked = child != null && child.InsertActionUseRightClick == true;
            rbnOn.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.ON);
            rbnFadeUp.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.FADE_UP);
            rbnFadeDown.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.FADE_DOWN);
            rbnFlicker.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.FLICKER);
            rbnSparkle.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.SPARKLE);
            rbnTwinkle.Checked = (child != null && child.EditMode == ShowForm.EditingMode.INSERT && child.InsertAction == ShowForm.InsertingAction.TWINKLE);
            rcbSelectByGridCell.Checked = (child != null && child.SelectByGrid == true);

        }

        private void file_new_Click(object sender, EventArgs e)
        {
            // Closes the application menu before the modal dialog opens. The new show opens
            // maximised and subscribed to selection changes, like a show loaded from disk.
            applicationButton1.Expanded = false;
            CreateShowForm createShow = new CreateShowForm();
            createShow.Owner = this;
            if (createShow.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ShowForm showForm = new ShowForm(createShow.show);
                showForm.MdiParent = this;
                showForm.WindowState = FormWindowState.Maximized;
                showForm.OnSelectionChanged += new EventHandler<SelectionInfo>(form_OnSelectionChanged);
                showForm.Show();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = this.ActiveMdiChild as ShowForm;

            if (form != null)
            {
                form.ShowProperties();
            }
        }

        private void channelConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                applicationButton1.Expanded = false;
                // The dialog is built with a Base64 token from Encrypt, made from a string that
                // includes the current day of the year.
                ChannelCongif config = new ChannelCongif(Encrypt("00000000-0000-0000-0000-000000000000," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "ENCRYPTION_KEY_PLACEHOLDER"));
                // A transaction is started on the show's control before the dialog can change the
                // configuration. After the dialog closes, the grid rows are rebuilt and the lights
                // switch is checked again.
                showForm.control.BeginTransaction();
                config.Initialise(showForm.show, showForm.control);
                config.ShowDialog();
                showForm.ReinitRows();
                CheckNetworkDefined();

            }
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            Play();
        }

        /// <summary>
        /// Plays the whole show, from StartTime to StartTime plus Duration. For example, a start of
        /// 5000 and a duration of 60000 plays from 5000 to 65000 ms.
        /// </summary>
        internal void Play()
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                int start = form.show.StartTime;
                int end = start + form.show.Duration;
                Play(form, start, end);
            }
        }


        private ShowForm GetActiveShowForm()
        {
            Form form = this.ActiveMdiChild;
            if (form is ShowForm)
            {
                return form as ShowForm;
            }
            return null;
        }

        private void playScreenButton_Click(object sender, EventArgs e)
        {
            PlayTopScreen();
        }

        /// <summary>
        /// Plays only the range the active window reports for its screen, from GetScreenStartMs to
        /// that value plus GetScreenDurationMs. Focus then goes back to the main window.
        /// </summary>
        internal void PlayTopScreen()
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                int start = form.GetScreenStartMs();
                int end = start + form.GetScreenDurationMs();
                Play(form, start, end);
                this.Focus();
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Forces a full garbage collection, then stops playback on the active show only.
            GC.Collect();
            Stop();
        }

        internal void Stop()
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.Stop();
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                applicationButton1.Expanded = false;
                SaveShow(form, false);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            applicationButton1.Expanded = false;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Light Shows|*.sho|All Files|*.*";
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadShow(dialog.FileName);
            }
        }

        /// <summary>
        /// Opens a .sho file and, on success, adds a maximised ShowForm for it. Returns whether the
        /// show opened. Any error, including an exception, shows one error box with the message.
        /// The caller is blocked until loading ends, but the UI keeps handling messages while it
        /// waits.
        /// </summary>
        private bool LoadShow(string filename, bool showSplash=false)
        {
            bool opened = false;
            string errorMessage = "";
            try
            {
                Form wait=null;
                // At start-up the splash screen serves as the wait form. Otherwise a progress form
                // from 0 to 100 is created.
                if (showSplash)
                {
                     wait = splashScreen;
                }
                else
                {
                    ProgressForm progressBar = new ProgressForm();
                    progressBar.Message = "Loading...";
                    progressBar.Maximum = 100;
                    wait = progressBar;
                }
                wait.Show();
                LorvoDex.Show.Show show = new LorvoDex.Show.Show();
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += delegate(object a, DoWorkEventArgs b)
                {
                    // Show.Open runs on a worker thread and reports progress through bgWorker. The
                    // 500 ms sleep keeps the worker busy a little longer after the file has
                    // opened.
                    opened = show.Open(filename, out errorMessage, bgWorker);
                    Thread.Sleep(500);
                };
                bgWorker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e)
                {
                    // ProgressChanged runs on the UI thread. The bar is set to the reported
                    // percentage and then one less when the percentage is above zero; for example,
                    // 50 ends as 49. The splash screen receives no progress.
                    if (wait is ProgressForm)
                    {
                        ((ProgressForm)wait).CurrentValue = e.ProgressPercentage;
                        if (e.ProgressPercentage > 0)
                        {
                            ((ProgressForm)wait).CurrentValue = e.ProgressPercentage - 1;
                        }
                    }
                };
                bgWorker.RunWorkerAsync();
                // Polls every 100 ms and calls DoEvents so that progress events and repaints are
                // processed. Other UI events can also run during this loop.
                while (bgWorker.IsBusy)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                GC.Collect();
                // The progress form is closed, while the splash screen is faded out.
                if (wait is ProgressForm)
                {
                    wait.Close();
                }
                else if (wait is LorvoDex.ShowDesigner.SplashScreen)
                {
                    ((LorvoDex.ShowDesigner.SplashScreen)wait).FadeOut();
                }
                if (opened)
                {
                    LicenceManager.ValidateChannels(show.CountChannels());
                    LicenceManager.ValidateDuration(show.Duration);
                    // A version of 0 or less skips the check. The running version is turned into a
                    // float from Major "." Minor using the invariant culture, so version 4.2
                    // becomes 4.2 whatever the regional settings are. A warning is shown only when
                    // the file's version is higher.
                    if (show.SavedWithSoftwareVersion > 0.0)
                    {
                        Version softwareVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        float softwareVersionFloat = float.Parse(softwareVersion.Major.ToString() + "." + softwareVersion.Minor.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        if (show.SavedWithSoftwareVersion > softwareVersionFloat)
                        {
                            MessageBoxEx.Show("You are opening a file that was saved with a newer version of the software.\r\r\n The show was saved with version " + show.SavedWithSoftwareVersion.ToString() + " but you are running version " + softwareVersionFloat.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    ShowForm showForm = new ShowForm(show);
                    showForm.MdiParent = this;
                    showForm.WindowState = FormWindowState.Maximized;
                    showForm.OnSelectionChanged += new EventHandler<SelectionInfo>(form_OnSelectionChanged);
                    showForm.Show();
                }
                else
                {
                    show = null;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                opened = false;
            }
            if (!opened)
            {
                MessageBoxEx.Show("Error Opening file - " + errorMessage, "File Open", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return opened;
        }

        /// <summary>
        /// Every row tool needs exactly one selected row. Its row type decides the rest. For
        /// example, one plain pixel row enables pixel effects, sweep, cycle, Morse code,
        /// transition, frame animation and pattern, but not lip sync or aux events. Animated image
        /// also needs a pixel grid.
        /// </summary>
        private void form_OnSelectionChanged(object sender, SelectionInfo e)
        {
            rbPixelEffects.Enabled = (e.rowsSelected == 1) && (e.isPixel || e.isAux);
            bnSweep.Enabled = (e.rowsSelected == 1) && (!e.isAux);
            bnCycle.Enabled = (e.rowsSelected == 1) && (!e.isAux);
            bnMorseCode.Enabled = (e.rowsSelected == 1) && (!e.isAux);
            bnTransition.Enabled = (e.rowsSelected == 1) && ((e.isPixel || e.isRGB));
            bnLipSync.Enabled = (e.rowsSelected == 1) && (!e.isPixel) && (!e.isAux);
            bnFrameAnimation.Enabled = (e.rowsSelected == 1) && (e.isPixel);
            bnPattern.Enabled = (e.rowsSelected == 1) && (e.isPixel || e.isRGB);
            bnAnimatedImage.Enabled = (e.rowsSelected == 1) && (e.isPixelGrid);
            bnAddAuxEvent.Enabled = (e.rowsSelected == 1) && (e.isAux);
        }

        private void purchaseUpgradeLicenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a web address opens the default browser. If that fails, the
                // same address is shown so the user can open it by hand.
                System.Diagnostics.Process.Start("http://www.lorvodex.example/software.aspx");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.lorvodex.example/software.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void visualisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the toggle first, then ShowVisualisation opens or closes the window to match.
            btiVisualisation.Checked = !btiVisualisation.Checked;
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                ShowVisualisation(form);
            }
        }

        /// <summary>
        /// Opens or closes the visualisation window to match the toggle. If Activate fails for this
        /// show, the window is closed and the toggle is cleared.
        /// </summary>
        private void ShowVisualisation(ShowForm child)
        {
            if (btiVisualisation.Checked)
            {
                VisualisationForm visData = VisualisationForm.CreateInstance();
                if (visData.Activate(child.show))
                {
                    visData.FormClosing += new FormClosingEventHandler(visualisation_FormClosing);
                    // The designer's player tells the visualisation when the show starts and stops.
                    ShowForm.Player.showStartingHandler -= visData.PlayBegin;
                    ShowForm.Player.showStartingHandler += visData.PlayBegin;
                    ShowForm.Player.showStoppingHandler -= visData.PlayEnd;
                    ShowForm.Player.showStoppingHandler += visData.PlayEnd;
                    visData.FormClosed += (s, e) => { ShowForm.Player.showStartingHandler -= visData.PlayBegin; ShowForm.Player.showStoppingHandler -= visData.PlayEnd; };
                }
                else
                {
                    visData.Close();
                    btiVisualisation.Checked = false;
                }
            }
            else
            {
                if (VisualisationForm.Instance() != null)
                {
                    VisualisationForm.Instance().Close();
                }
            }
        }

        /// <summary>
        /// Keeps the ribbon toggle in step when the user closes the visualisation window directly.
        /// </summary>
        void visualisation_FormClosing(object sender, FormClosingEventArgs e)
        {
            btiVisualisation.Checked = false;
        }

        /// <summary>
        /// Returns false on a null form, a failed licence check, a cancelled dialog or a failed
        /// background rebuild. Otherwise it saves on a worker thread and returns the result of
        /// Save. A successful save moves the file to the front of the recent list.
        /// </summary>
        public bool SaveShow(ShowForm showForm, bool displaySaveAsDialog)
        {
            bool ok = false;
            if (showForm == null)
            {
                return false;
            }
            if (!LicenceManager.ValidateChannels(showForm.show.CountChannels()))
            {
                return false;
            }
            if (!LicenceManager.ValidateDuration(showForm.show.Duration))
            {
                return false;
            }
            // Save As is forced when the show has no file name, is not a .sho file or its file no
            // longer exists on disk.
            if (showForm.show.Filename == null || showForm.show.Filename.Length == 0 || Path.GetExtension(showForm.show.Filename).ToLower() != ".sho" || !File.Exists(showForm.show.Filename))
            {
                displaySaveAsDialog = true;
            }
            if (displaySaveAsDialog)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Light Shows|*.sho";
                if (showForm.show.Filename != null && showForm.show.Filename.Length > 0)
                {
                    // The dialog suggests the current base name with a .sho extension. The chosen
                    // path becomes the show's file name and the window title.
                    dialog.FileName = Path.GetFileNameWithoutExtension(showForm.show.Filename) + ".sho";
                }
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                showForm.show.Filename = dialog.FileName;
                showForm.Text = Path.GetFileName(showForm.show.Filename);
            }
            // Any pending background rebuild must finish before the show's data is written.
            if (!BackgroundBuilder.WaitForRebuild(true))
            {
                return false;
            }
            ProgressForm wait = new ProgressForm();
            wait.Message = "Saving...";
            wait.Show();
            wait.Maximum = 100;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            // Uses the same worker, progress and message-pumping pattern as LoadShow, with a
            // progress form at 0..100.
            bgWorker.DoWork += delegate(object a, DoWorkEventArgs b)
            {
                ok = showForm.show.Save(bgWorker);
            };
            bgWorker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e)
            {
                wait.CurrentValue = e.ProgressPercentage;
                if (wait.CurrentValue > 0)
                {
                    wait.CurrentValue = wait.CurrentValue - 1;
                }
            };
            bgWorker.RunWorkerAsync();
            while (bgWorker.IsBusy)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }

            wait.Close();
            if (ok)
            {
                SaveRecentFile(showForm.show.Filename);
            }
            return ok;
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                applicationButton1.Expanded = false;
                SaveShow(form, true);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                applicationButton1.Expanded = false;
                form.Close();
            }
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.Undo();
            }
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.Redo();
            }
        }

        /// <summary>
        /// Stores the switch in the settings. Turning it on connects and then starts the validator,
        /// and turning it off stops the validator before disconnecting.
        /// </summary>
        private void controlLightsToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ControlLights = rswControlLights.Value;
            if (rswControlLights.Value == true)
            {
                Manager.Connect();
                ConfigurationValidator.Start();
            }
            else
            {
                ConfigurationValidator.Stop();
                Manager.Disconnect();
            }
        }

        /// <summary>
        /// Sets beat markers on or off for the active show and repaints its window and child
        /// controls.
        /// </summary>
        private void beatsToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.show.ShowBeats = rcbShowBeats.Checked;
                form.Invalidate(true);
            }
        }

        /// <summary>
        /// Clears every type of beat, passing "CLEAR ALL" as the text ClearBeats receives.
        /// </summary>
        private void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearBeats("CLEAR ALL", EBeatType.ALL);
        }

    }
}
