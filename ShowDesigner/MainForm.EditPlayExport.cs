/*
 * Routes the designer's ribbon and menu commands to the show form that is currently active, and
 * most handlers do nothing when GetActiveShowForm returns null. The playback items each work out a
 * start and end time in milliseconds from the show or one of its two grids and pass both to Play.
 * Import and the two exports share one pattern: a ProgressForm is shown, the main form is
 * disabled, and the long job runs on a BackgroundWorker while the UI thread polls it, so each
 * method returns only when the job has finished. Help and licence items start external processes
 * and show a message if that fails. The beat-insertion window is kept in a field, and its check
 * box is kept in step through the window's FormClosed event.
 */
using DevComponents.DotNetBar;
using LorvoDex;
using LorvoDex.Protocols;
using LorvoDex.RGB;
using LorvoDex.Show;
using LorvoDex.Visualisation;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// The beat-insertion window while it is open. The beat-window menu handler creates it, and
        /// sets the field back to null after closing and disposing it.
        /// </summary>
        InsertBeatForm insertBeatForm;

        #region Screen Menu
        /// <summary>
        /// Clears beats over the range named "CLEAR SCREEN" and leaves beatTypes at its default of
        /// ALL.
        /// </summary>
        private void screenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearBeats("CLEAR SCREEN");
        }
        /// <summary>
        /// Internal so other classes in the assembly can call it. The range string and beat-type
        /// filter go to the active show form unchanged, and nothing happens when no show form is
        /// open.
        /// </summary>
        internal void ClearBeats(string range, LorvoDex.Generic.EBeatType beatTypes = Generic.EBeatType.ALL)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.ClearBeats(range, beatTypes);
            }
        }

        /// <summary>
        /// The three top-grid zoom handlers and the three bottom-grid ones below differ only in
        /// which grid they zoom and which ZoomSettings value they pass.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.TopGridZoom(ZoomSettings.ZOOM_IN);
            }
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.TopGridZoom(ZoomSettings.ZOOM_OUT);
            }
        }

        private void resetToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.TopGridZoom(ZoomSettings.RESET_DEFAULT);
            }
        }

        private void zoomToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.BottomGridZoom(ZoomSettings.ZOOM_IN);
            }
        }

        private void zoomToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.BottomGridZoom(ZoomSettings.ZOOM_OUT);
            }
        }

        private void resetToDefaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.BottomGridZoom(ZoomSettings.RESET_DEFAULT);
            }
        }
        #endregion

        #region Playback
        /// <summary>
        /// Plays exactly what the top grid shows. For example, a screen starting at 5000 ms and
        /// lasting 8000 ms plays 5000 to 13000 ms.
        /// </summary>
        private void playScreenTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetScreenStartMs();
                int endMs = startms + showForm.GetScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        /// <summary>
        /// Same range calculation as the top-screen item, but using the bottom grid's start and
        /// duration.
        /// </summary>
        private void playScreenBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetBottomScreenStartMs();
                int endMs = startms + showForm.GetBottomScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        private void playFromScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetScreenStartMs();
                // Plays from the top screen's start to the end of the show. For example, a screen
                // starting at 10000 ms in a 60000 ms show plays 10000 to 60000 ms.
                int endMs = showForm.show.StartTime + showForm.show.Duration;
                Play(showForm, startms, endMs);
            }
        }

        /// <summary>
        /// Plays from the start of the show up to the end of the top screen. For example, a show
        /// starting at 0 with a screen at 20000 ms lasting 10000 ms plays 0 to 30000 ms.
        /// </summary>
        private void playToScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.show.StartTime;
                int endMs = showForm.GetScreenStartMs() + showForm.GetScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        /// <summary>
        /// Plays the whole show, from its StartTime through StartTime plus Duration.
        /// </summary>
        private void playAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.show.StartTime;
                int endMs = startms + showForm.show.Duration;
                Play(showForm, startms, endMs);
            }
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.Stop();
            }
        }
        #endregion

        #region File
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Edit Menu
        /// <summary>
        /// The edit handlers below each pass one command to the active show form, which acts on its
        /// own current selection.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.CutSelectedFromClipboard();
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.CopySelectedToClipboard();
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.PasteFromClipboard();
            }
        }

        /// <summary>
        /// Clear deletes the selected objects outright and does not go through the clipboard.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.DeleteSelectedObjects();
            }
        }

        private void shuffleRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.ShuffleRight();
            }
        }

        private void shuffleLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.ShuffleLeft();
            }
        }

        /// <summary>
        /// Starts beat insertion on the show form. The separate beat-insertion window is opened
        /// from beatInsertionWindowToolStripMenuItem_Click.
        /// </summary>
        private void insertBeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.InsertBeat();
            }
        }

        private void increaseDurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.IncreaseDuration();
            }
        }

        private void reduceDurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.ReduceDuration();
            }
        }

        private void propertiesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.ShowProperties();
            }
        }

        /// <summary>
        /// The button and PlayBottomScreen share one code path. PlayBottomScreen is internal so
        /// other classes in the assembly can start bottom-screen playback too.
        /// </summary>
        private void bnPlayBottomScreen_Click(object sender, EventArgs e)
        {
            PlayBottomScreen();
        }

        internal void PlayBottomScreen() 
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetBottomScreenStartMs();
                int endMs = startms + showForm.GetBottomScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        /// <summary>
        /// Computes the same bottom-screen range as PlayBottomScreen and hands it to Play.
        /// </summary>
        private void bnPlayBottomScreensSlow_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetBottomScreenStartMs();
                int endMs = startms + showForm.GetBottomScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        #endregion




        /// <summary>
        /// Shared click handler for every insert button, and the sender's identity picks the
        /// action. In INSERT mode the choice is only stored as the show form's InsertAction for
        /// later clicks on the grid. In every other mode doInsert applies it at once to the current
        /// selection. A sender that matches none of the buttons changes nothing.
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                if (showForm.EditMode == ShowForm.EditingMode.INSERT)
                {
                    if (sender == rbnOn)
                        showForm.InsertAction = ShowForm.InsertingAction.ON;
                    else if (sender == bnBrightness25)
                        showForm.InsertAction = ShowForm.InsertingAction.ON_25;
                    else if (sender == bnBrightness50)
                        showForm.InsertAction = ShowForm.InsertingAction.ON_50;
                    else if (sender == bnBrightness75)
                        showForm.InsertAction = ShowForm.InsertingAction.ON_75;
                    else if (sender == rbnFadeUp)
                        showForm.InsertAction = ShowForm.InsertingAction.FADE_UP;
                    else if (sender == rbnFadeDown)
                        showForm.InsertAction = ShowForm.InsertingAction.FADE_DOWN;
                    else if (sender == rbnFlicker)
                        showForm.InsertAction = ShowForm.InsertingAction.FLICKER;
                    else if (sender == rbnSparkle)
                        showForm.InsertAction = ShowForm.InsertingAction.SPARKLE;
                    else if (sender == rbnTwinkle)
                        showForm.InsertAction = ShowForm.InsertingAction.TWINKLE;
                    // Runs only after a stored choice, so the ribbon can show which insert action
                    // is now selected.
                    SetMenus();
                }
                else
                {
                    if (sender == rbnOn)
                        showForm.doInsert(ShowForm.InsertingAction.ON);
                    else if (sender == bnBrightness25)
                        showForm.doInsert(ShowForm.InsertingAction.ON_25);
                    else if (sender == bnBrightness50)
                        showForm.doInsert(ShowForm.InsertingAction.ON_50);
                    else if (sender == bnBrightness75)
                        showForm.doInsert(ShowForm.InsertingAction.ON_75);
                    else if (sender == rbnFadeUp)
                        showForm.doInsert(ShowForm.InsertingAction.FADE_UP);
                    else if (sender == rbnFadeDown)
                        showForm.doInsert(ShowForm.InsertingAction.FADE_DOWN);
                    else if (sender == rbnFlicker)
                        showForm.doInsert(ShowForm.InsertingAction.FLICKER);
                    else if (sender == rbnSparkle)
                        showForm.doInsert(ShowForm.InsertingAction.SPARKLE);
                    else if (sender == rbnTwinkle)
                        showForm.doInsert(ShowForm.InsertingAction.TWINKLE);
                }
            }
        }

        /// <summary>
        /// The sender picks the mode. SetModeMenu runs even when the sender matches none of the
        /// three buttons, so the ribbon still reflects the form's current mode.
        /// </summary>
        private void tsbEditMode_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                if (sender == rbnSelectionMode) showForm.EditMode = ShowForm.EditingMode.SELECTION;
                else if (sender == rbnEraseMode) showForm.EditMode = ShowForm.EditingMode.ERASE;
                else if (sender == rbnInsertMode) showForm.EditMode = ShowForm.EditingMode.INSERT;
                SetModeMenu(showForm);
            }
        }

        private void tsbSystemColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                // Color.FromName accepts any string. A name it does not know gives a colour whose
                // ARGB value is zero rather than an exception.
                showForm.CurrentColour = System.Drawing.Color.FromName(rcbSystemColours.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Runs the licence installer from the entry assembly's folder. Any failure to start it is
        /// swallowed, so the user sees no message.
        /// </summary>
        private void LicenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {                                

                System.Diagnostics.Process process;

                process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "InstallLicence.exe")
                            });
                // Exited is raised only when EnableRaisingEvents is true. Without this line the
                // licence info would not refresh after the installer closes.
                process.EnableRaisingEvents = true;
                process.Exited += new EventHandler(process_Exited);
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Called when the licence installer process ends, so a newly installed licence is picked
        /// up without restarting.
        /// </summary>
        void process_Exited(object sender, EventArgs e)
        {
            RefreshLicenceInfo();
        }

        private void viewToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each waveform check box drives one grid. Checked gives a SOLID waveform and unchecked
        /// gives NONE, and the sender decides which grid changes.
        /// </summary>
        private void waveFormToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                if (sender == rcbShowTopWaveform)
                    showForm.TopGridWaveGraphType = rcbShowTopWaveform.Checked ? LorvoDex.Wave.WaveGraphType.SOLID : LorvoDex.Wave.WaveGraphType.NONE;
                if (sender == rcbShowBottomWaveform)
                    showForm.BottomGridGraphType = rcbShowBottomWaveform.Checked ? LorvoDex.Wave.WaveGraphType.SOLID : LorvoDex.Wave.WaveGraphType.NONE;
            }
        }

        /// <summary>
        /// Uses the same bottom-screen range as the other bottom-screen play commands.
        /// </summary>
        private void playScreenSlowBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                int startms = showForm.GetBottomScreenStartMs();
                int endMs = startms + showForm.GetBottomScreenDurationMs();
                Play(showForm, startms, endMs);
            }
        }

        /// <summary>
        /// Plays on the given show form, and does nothing when there is none.
        /// </summary>
        private void Play(ShowForm showForm, int startms, int endMs)
        {
            if (showForm != null)
            {
                showForm.Play(startms, endMs);
            }
        }

        /// <summary>
        /// Lets the user pick an existing .sho show and copy its configuration into the active
        /// show.
        /// </summary>
        private void importConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {

                // Collapses the application menu first, so it does not stay open behind the file
                // dialog.
                this.applicationButton1.Expanded = false;
                System.Windows.Forms.OpenFileDialog ofDlg = new System.Windows.Forms.OpenFileDialog();
                ofDlg.Filter = "Light Shows|*.sho|All Files|*.*";
                ofDlg.Title = "Import Configuration from existing Show";
                ofDlg.CheckFileExists = true;
                if (ofDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Import(showForm, ofDlg);
                    // Runs after every OK, even if the import failed, because Import reports its
                    // own errors and always returns normally. The rows are rebuilt from whatever
                    // configuration the show now holds.
                    showForm.ReinitRows();
                }
            }
        }

        /// <summary>
        /// Runs child.import on a worker thread while a progress window is shown. The method
        /// returns only after the worker has finished, so callers can act on the imported data
        /// straight after it.
        /// </summary>
        private void Import(ShowForm child, System.Windows.Forms.OpenFileDialog dlg)
        {
            ProgressForm wait = new ProgressForm();
            try
            {                
                wait.Message = "Importing configuration";
                wait.Show();
                // Disabling the main form stops the user from starting other commands while
                // DoEvents below keeps processing messages.
                Enabled = false;

                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
                {
                    try
                    {
                        // The worker is passed in so import can call ReportProgress, which drives
                        // the ProgressChanged handler below.
                        child.import(dlg.FileName, bgWorker);
                    }
                    catch (Exception error)
                    {
                        MessageBoxEx.Show("Failed to Import- " + error.Message, "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Keeps the worker busy for half a second after the import ends, so the
                    // progress window stays up at least that long.
                    System.Threading.Thread.Sleep(500);
                };
                // Runs on the UI thread because the worker was started from it. One is taken off
                // every value above zero, so 100 is shown as 99 and 0 stays 0.
                bgWorker.ProgressChanged += (object sender, ProgressChangedEventArgs e) =>
                {
                    wait.CurrentValue = e.ProgressPercentage;
                    if (wait.CurrentValue > 0) wait.CurrentValue--;
                };
                bgWorker.RunWorkerAsync();

                // Polling instead of RunWorkerCompleted keeps this method synchronous. Sleeping
                // 100 ms and then calling DoEvents lets the progress window repaint and receive
                // ProgressChanged messages between checks.
                while (bgWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            catch (Exception error) 
            {
                MessageBoxEx.Show("Failed to Import- " + error.Message, "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs on success, error and early exit alike, so the progress window never stays
                // open and the main form is always enabled again.
                wait.Close();
                Enabled = true;
            }
        }

        private void selectByGridCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                // Copies the check box state to the show form, which then decides how grid
                // selection works.
                showForm.SelectByGrid = rcbSelectByGridCell.Checked;
            }
        }

        /// <summary>
        /// Turns the edit commands back on when the Edit drop-down closes, whatever state they were
        /// put in while it was open.
        /// </summary>
        void editToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            bnRedo.Enabled = true;
            bnRedo.Enabled = true;
            rbnCut.Enabled = true;
            rbnCopy.Enabled = true;
            bnClear.Enabled = true;
            rbnPaste.Enabled = true;
            bnProps.Enabled = true;
            rbnShuffleLeft.Enabled = true;
            rbnShuffleRight.Enabled = true;
            rbnIncreaseDuration.Enabled = true;
            rdbReduceDuration.Enabled = true;
        }

        /// <summary>
        /// Reopens the show-creation dialog on the existing show object. On OK the show form is
        /// initialised again and the menus refreshed, so edited settings such as duration or
        /// channels take effect.
        /// </summary>
        private void propertiesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                this.applicationButton1.Expanded = false;
                CreateShowForm createShow = new CreateShowForm(showForm.show);
                if (createShow.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    showForm.Initialise();
                    SetMenus();
                }
            }
        }

        /// <summary>
        /// EditVisualisationFilename returns true when a visualisation file was chosen. Only then
        /// is the visualisation toggle checked and the visualisation shown for this show.
        /// </summary>
        private void visualisationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                this.applicationButton1.Expanded = false;
                if (VisualisationForm.EditVisualisationFilename(showForm.show))
                {
                    this.applicationButton1.Expanded = false;
                    btiVisualisation.Checked = true;
                    ShowVisualisation(showForm);
                }
            }
        }

        /// <summary>
        /// Checks the configured networks for either LorvoDex protocol type. Finding either one is
        /// enough to open the device manager, and anything else gives a warning. Exceptions from
        /// the device manager dialog are swallowed.
        /// </summary>
        private void deviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IProtocol[] protocols = LorvoDex.Protocols.Manager.GetNetworks();

            bool bFoundEthernet = false;
            bool bFoundRFNetwork = false;
            foreach (IProtocol p in protocols)
            {
                if (p is LorvoDex_v1_Ethernet)
                    bFoundEthernet = true;
                else if (p is LorvoDex_v1)
                    bFoundRFNetwork = true;
            }
            if (bFoundEthernet == true || bFoundRFNetwork==true)
            {
                try
                {
                    LorvoDex.DeviceManager.DeviceManagerV2 devMgr = new LorvoDex.DeviceManager.DeviceManagerV2(false);
                    devMgr.ShowDialog();
                }
                catch
                {
                }
            }
            else
            {
                MessageBoxEx.Show("No LorvoDex network configured. Please create a network in the Configuration Editor.", "No Network", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The clicked item's Tag holds the sample show's file name. It is looked for first next to
        /// the executing assembly, then in the fixed install folder.
        /// </summary>
        private void SampleShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is DevComponents.DotNetBar.ButtonItem)
            {
                String filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ((DevComponents.DotNetBar.ButtonItem)sender).Tag.ToString());
                //Check if it exists in SL installation directory            
                if (!System.IO.File.Exists(filename))
                    filename = System.IO.Path.Combine("C:\\Program Files (x86)\\LorvoDex", ((DevComponents.DotNetBar.ButtonItem)sender).Tag.ToString());

                if (System.IO.File.Exists(filename))
                {
                   
                    // LoadShow may add a new child window. The matching window is then found by
                    // comparing each ShowForm's show filename with the path just loaded, and that
                    // window gets visualisation and playback.
                    if (LoadShow(filename, false) == true)
                    {
                        btiVisualisation.Checked = true;
                        foreach (Form form in MdiChildren)
                            if (form is ShowForm)
                            {
                                ShowForm showForm = form as ShowForm;
                                if (showForm.show.Filename == filename)
                                {
                                    ShowVisualisation(showForm);
                                    showForm.Play(0, 0);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Exports only if the licence allows the show's channel count. The suggested name is the
        /// show file's base name with .seq, for example "Xmas.sho" becomes "Xmas.seq".
        /// </summary>
        private void exportToSDCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                if (LicenceManager.ValidateChannels(showForm.show.CountChannels()))
                {
                    this.applicationButton1.Expanded = false;
                    System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
                    saveDlg.Filter = "SD Card Sequence|*.seq";
                    saveDlg.FileName = System.IO.Path.GetFileNameWithoutExtension(showForm.show.Filename) + ".seq";
                    if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (ExportToSDCard(showForm.show,saveDlg.FileName))
                        {
                            MessageBoxEx.Show("Export Completed", "Finished", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checked still holds its state from before this click. When it is unchecked, the window
        /// is opened at the mouse position and the box is checked, but only if a show form is
        /// active. When it is checked, an open window is closed, disposed and forgotten.
        /// </summary>
        private void beatInsertionWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rcbShowBeatWindow.Checked == false)
            {
                ShowForm showForm = GetActiveShowForm();
                if (showForm == null)
                {
                    rcbShowBeatWindow.Checked = false;
                }
                else
                {
                    rcbShowBeatWindow.Checked = true;
                    insertBeatForm = new InsertBeatForm(this,showForm.show);
                    insertBeatForm.Location = System.Windows.Forms.Cursor.Position;
                    // Lets the box be unchecked when the user closes the window directly rather
                    // than through the menu.
                    insertBeatForm.FormClosed += new FormClosedEventHandler(InsertBeatForm_FormClosed);
                    insertBeatForm.Show();
                }
            }
            else
            {
                if (insertBeatForm!=null)
                {
                    insertBeatForm.Close();
                    insertBeatForm.Dispose();
        
                    insertBeatForm = null;
                }
            }
        }

        /// <summary>
        /// Returns true only when the export finished with no error message. Errors from the
        /// worker, from setup or from ExportToSDCard's out parameter all end in errorMsg, which is
        /// shown once after the progress window has closed.
        /// </summary>
        private Boolean ExportToSDCard(LorvoDex.Show.Show show,string filename)
        {
            string errorMsg="";
            ProgressForm wait = new ProgressForm();
            try
            {
                //await rebuilt
                if (! BackgroundBuilder.WaitForRebuild(true,null))
                    return false;

                wait.Message = "Exporting...";
                wait.Show();
                Enabled = false;

                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
                {
                    try
                    {
                        // errorMsg is captured by the lambda. Setting it on the worker thread is
                        // seen by the UI thread after the polling loop ends.
                        show.ExportToSDCard(filename, out errorMsg, bgWorker);
                    }
                    catch (Exception error)
                    {
                        // For example, an exception with message "Access denied" leaves errorMsg
                        // as "Failed to Export- Access denied", which is then shown below.
                        errorMsg = "Failed to Export- " + error.Message;
                    }
                    System.Threading.Thread.Sleep(500);
                };
                bgWorker.ProgressChanged += (object sender, ProgressChangedEventArgs e) =>
                {
                    wait.CurrentValue = e.ProgressPercentage;
                    // Same progress display as Import: 100 is shown as 99, and 0 stays 0.
                    if (wait.CurrentValue > 0) wait.CurrentValue--;
                };
                bgWorker.RunWorkerAsync();

                while (bgWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            catch (Exception error)
            {
                errorMsg = "Failed to Export- " + error.Message;
            }
            finally
            {
                wait.Close();
                Enabled = true;
            }
            // An empty string means success, because every failure path above sets a non-empty
            // message.
            if (errorMsg  != "")
            {
                MessageBoxEx.Show(errorMsg, "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the result of show.ExportToShowPlayer. It returns false if the rebuild wait
        /// fails, if CanExport rejects the filename, or if the export throws, because exported is
        /// then never set.
        /// </summary>
        private Boolean ExportToShowPlayer(LorvoDex.Show.Show show, string filename)
        {
            Boolean exported = false;
            ProgressForm wait = new ProgressForm();
            try
            {
                //await rebuild
                if (!BackgroundBuilder.WaitForRebuild(true, null))
                    return false;

                //check filename extensions match
                if (!show.CanExport(filename))
                    return false;

                wait.Message = "Exporting...";
                wait.Show();
                Enabled = false;

                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
                {
                    try
                    {
                        // The third argument, 30, is passed straight through to the show's
                        // exporter.
                        exported = show.ExportToShowPlayer(filename, bgWorker, 30);
                    }
                    catch (Exception error)
                    {
                        MessageBoxEx.Show("Failed to Export- " + error.Message, "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    System.Threading.Thread.Sleep(500);
                };
                bgWorker.ProgressChanged += (object sender, ProgressChangedEventArgs e) =>
                {
                    wait.CurrentValue = e.ProgressPercentage;
                    // Same display rule as the other progress handlers, taken from the event
                    // value: 50 is shown as 49.
                    if (e.ProgressPercentage > 0) wait.CurrentValue = e.ProgressPercentage - 1;
                };
                bgWorker.RunWorkerAsync();

                while (bgWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            catch (Exception error)
            {
                MessageBoxEx.Show("Failed to Export- " + error.Message, "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The finally block also runs after the two early returns above, so the form is
                // always enabled again.
                wait.Close();
                Enabled = true;
            }
            return exported;
        }

        /// <summary>
        /// Keeps the menu check box in step when the beat-insertion window is closed by any means.
        /// </summary>
        private void InsertBeatForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            rcbShowBeatWindow.Checked = false;
        }

        /// <summary>
        /// Opens the address through the shell's default browser. If that fails, the address is
        /// shown so the user can type it in.
        /// </summary>
        private void viewOurWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.vendor.example'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/SynchronisedLighting_contact.aspx");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.vendor.example/SynchronisedLighting_contact.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The query string carries the escaped licensee name from the app setting and the string
        /// form of LicenceManager.Validate's result. Any exception while building or opening the
        /// address ends in the browser message.
        /// </summary>
        private void onlineManualsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string urlParams = "?user=" + System.Uri.EscapeDataString(ConfigurationManager.AppSettings["Licenced_toV3"]);
                urlParams += "&licenced=" + LicenceManager.Validate();
                System.Diagnostics.Process.Start("http://www.vendor.example/online_manuals.aspx" + urlParams);
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.vendor.example/online_manuals.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The Tag gives a manual file name under the "manuals" folder beside the executable.
        /// Process.Start opens it with its associated program, and any failure is reported as a
        /// missing manual.
        /// </summary>
        private void manuals_MenuItem_Click(object sender, EventArgs e)
        {
            if (sender is DevComponents.DotNetBar.ButtonItem)
            {
                var path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                path = System.IO.Path.Combine(path, "manuals\\" + ((DevComponents.DotNetBar.ButtonItem)sender).Tag);
                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch
                {
                    MessageBoxEx.Show("Manual was not found. There may be a problem with your installation of the software. Online manuals can be found at 'http://www.vendor.example/online_manuals.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Builds the same user and licence parameters as the online manuals item before opening
        /// the page.
        /// </summary>
        private void viewOnlineSequencesToolStripMenuItem_Click(object sender, EventArgs e)
        {          
            try
            {
                string urlParams = "?user=" + System.Uri.EscapeDataString(ConfigurationManager.AppSettings["Licenced_toV3"]);
                urlParams += "&licenced=" + LicenceManager.Validate();
                System.Diagnostics.Process.Start("http://www.vendor.example/online_manuals.aspx" + urlParams);
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.vendor.example'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }

        /// <summary>
        /// Follows the same steps as the SD card export, but with the .shp extension and
        /// ExportToShowPlayer.
        /// </summary>
        private void exportToShowPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                if (LicenceManager.ValidateChannels(showForm.show.CountChannels()))
                {
                    this.applicationButton1.Expanded = false;
                    System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
                    saveDlg.Filter = "Show Player|*.shp";
                    saveDlg.FileName = System.IO.Path.GetFileNameWithoutExtension(showForm.show.Filename) + ".shp";
                    if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (ExportToShowPlayer(showForm.show, saveDlg.FileName))
                        {
                            MessageBoxEx.Show("Export Completed", "Finished", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the show straight to a device through TransferShowForm, after checking the audio
        /// and the licence.
        /// </summary>
        private void bnExportDirect_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                //Verify its an uncompressed .wav file
                if (!String.IsNullOrEmpty(showForm.show.MediaFile))
                {
                    Boolean correctAudio = false;
                    // The extension test ignores case, so ".wav" and ".Wav" pass. The WAV header's
                    // compression code must then be 1, which is uncompressed PCM. A reader that
                    // throws leaves correctAudio false.
                    if (System.IO.Path.GetExtension(showForm.show.MediaFile).ToUpper() == ".WAV")
                    {
                        try
                        {
                            if (new LorvoDex.Wave.WaveReader(showForm.show.MediaFile).CompressionCode == 1)
                                correctAudio = true;
                        }
                        catch (Exception){}
                    }
                    if (!correctAudio)
                    {
                        MessageBoxEx.Show("Audio File must be an uncompressed PCM .wav file for the Show Player Device.", "Unsupported Audio format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
             
                if (LicenceManager.ValidateChannels(showForm.show.CountChannels()))
                {
                    this.applicationButton1.Expanded = false;
                    // Light control is switched on before the transfer dialog opens, and left on
                    // afterwards.
                    if (rswControlLights.Value == false)
                        rswControlLights.Value = true;

                    // ShowDialog is modal, so the handler waits here until the transfer window is
                    // closed.
                    Form transferForm = new LorvoDex.Show.TransferShowForm(showForm.show);
                    transferForm.StartPosition = FormStartPosition.CenterParent;
                    transferForm.ShowDialog();
                }
            }
        }
    }
}
