/*
 * Hosts the project's list of show files in a grid and the buttons that add, remove, play and stop
 * them. Assigning ShowProject wraps the project's ShowDetails list in a BindingList that feeds the
 * grid, so changes made directly on that list must be followed by ResetBindings to reach the grid.
 * Assigning ShowController provides the object that plays and stops shows and subscribes to the
 * client handler's play-state event, which switches the Play and Stop buttons. The checkbox writes
 * CloseCommsAfterShow back to the project, and the loading flag keeps that write from happening
 * while the project is being shown.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;
using LorvoDex.Show;
using System.ComponentModel;
using System.IO;

namespace ShowPlayer
{
    public partial class ShowListControl : UserControl
    {
        /// <summary>
        /// Wraps project.ShowDetails, so the grid shows the same items that the add and remove
        /// handlers change on the project.
        /// </summary>
        BindingList<ShowDetails> bindingList;
        ShowProject project;
        ShowController showController = null;
        /// <summary>
        /// True only inside the ShowProject setter, so the checkbox handler can tell a load from a
        /// user click.
        /// </summary>
        bool loading = false;

        public ShowProject ShowProject
        {
            get { return project; }
            set
            {
                // A null assignment is ignored, so the control keeps showing the previous project.
                if (value != null)
                {
                    loading = true;
                    project = value;
                    bindingList = new BindingList<ShowDetails>(project.ShowDetails);
                    dataGridView1.DataSource = bindingList;
                    // These names come from the columns that AutoGenerateColumns makes from
                    // ShowDetails properties; setting DataSource must come first or the lookups
                    // find no columns.
                    dataGridView1.Columns["Filename"].ReadOnly = true;
                    dataGridView1.Columns["Duration"].ReadOnly = true;

                    dataGridView1.Columns["Line1"].Visible = false;
                    dataGridView1.Columns["Line2"].Visible = false;

                    // Setting Checked raises CheckValueChanged; loading is still true here, so the
                    // handler does not write the value back or open or close comms.
                    cbCloseComms.Checked = project.CloseCommsAfterShow;
                    loading = false;
                }
            }
        }

        public ShowController ShowController
        {
            get { return showController; }

            set
            {
                // Clearing the controller unsubscribes from play-state changes and resets the
                // buttons to the idle state, with Play on and Stop off.
                if (value == null)
                {
                    if (MainForm.Instance != null && MainForm.Instance.clienthandler != null)
                    {
                        MainForm.Instance.clienthandler.OnPlayStateChanged -= clienthandler_OnPlayStateChanged;
                    }
                    showController = value;
                    this.bnStop.Enabled = false;
                    this.bnPlayManual.Enabled = true;
                }
                else
                {
                    showController = value;
                    // hook into the change interactive state event so buttons go off when Pause pressed outside this control            
                    MainForm.Instance.clienthandler.OnPlayStateChanged += clienthandler_OnPlayStateChanged;
                }
            }
        }

        /// <summary>
        /// Invoke runs the update on the thread that owns the control, as WinForms requires for
        /// touching controls, and blocks the caller until it is done.
        /// </summary>
        void clienthandler_OnPlayStateChanged(EInteractivePlayState state)
        {
            this.Invoke(new MethodInvoker(
                delegate
                {
                    // Paused is tested as a flag bit. When it is set, Play is disabled and Stop
                    // enabled; in any other state Play is enabled and Stop disabled.
                    bool paused = (state & EInteractivePlayState.Paused) > 0;
                    bnPlayManual.Enabled = !paused;
                    bnStop.Enabled = paused;
                }
               ));
        }

       public ShowListControl()
        {
            InitializeComponent();
            dataGridView1.AutoGenerateColumns = true;
        }

        private void bnAddShow_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Show Files |*.sho;*.shp|All Files|*.*";
            // A file counts as already present only when its path string matches an existing
            // Filename exactly.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // See if its there already
                foreach (ShowDetails sd in project.ShowDetails)
                {
                    if (sd.Filename == dlg.FileName)
                    {
                        MessageBoxEx.Show("Project already contains this show.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // add the new file
                if (System.IO.Path.GetExtension(dlg.FileName).ToLower() == ".sho")
                {
                    Show show = new Show();
                    string reason = "";
                    // On failure, reason holds the text shown in the error box below.
                    if (show.Open(dlg.FileName, out reason, null))
                    {
                        if (show.ContainsSuppressedEvents)
                        {
                            // Cancel drops the add; OK adds the show even though some of its
                            // events will not play.
                            if (MessageBoxEx.Show("This show contains Pixel Effects with Suppressed Events so some effects will not be played.\n\n Please use the Show Designer to export the show for Show Player and load the resulting .shp file into the Show Player. ", "Some events will not play", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                return;
                        }

                        ShowDetails newShow = new ShowDetails();
                        newShow.Filename = dlg.FileName;
                        // Whole seconds only: 125,500 ms gives 125 s, then 2 min and 5 s, so
                        // 00:02:05. TimeSpan carries minutes past 59 into hours, so 75 minutes
                        // shows as 1:15:00.
                        int nSecs = show.Duration / 1000;
                        int nMins = nSecs / 60;
                        nSecs = nSecs % 60;
                        newShow.Duration = new TimeSpan(0, nMins, nSecs);
                        newShow.Artist = show.Artist;

                        // A show with no name is listed under its file name without the extension.
                        if (show.Name == null || show.Name.Length == 0)
                        {
                            newShow.Title = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
                        }
                        else
                        {
                            newShow.Title = show.Name;
                        }
                        ShowProject.ShowDetails.Add(newShow);
                        // The item was added to the wrapped list, not through bindingList, so no
                        // change event fired; this makes the grid reload.
                        bindingList.ResetBindings();
                        ShowProject.Modified = true;
                    }
                    else
                    {
                        MessageBoxEx.Show("Failed to open show -" + reason, "Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (System.IO.Path.GetExtension(dlg.FileName).ToLower() == ".shp")
                {
                    // new style formatted show
                    PlayerFormattedShow show = new PlayerFormattedShow(dlg.FileName);
                    ShowDetails newShow = new ShowDetails();
                    newShow.Filename = dlg.FileName;
                    int nSecs = show.Duration / 1000;
                    int nMins = nSecs / 60;
                    nSecs = nSecs % 60;
                    newShow.Duration = new TimeSpan(0, nMins, nSecs);
                    newShow.Artist = show.Artist;

                    if (show.Name == null || show.Name.Length == 0)
                    {
                        newShow.Title = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
                    }
                    else
                    {
                        newShow.Title = show.Name;
                    }
                    ShowProject.ShowDetails.Add(newShow);
                    bindingList.ResetBindings();
                    ShowProject.Modified = true;
                }
            }
        }

        private void bnRemoveShow_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    if (MessageBoxEx.Show("Are you sure you want to remove the selected show ? ", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // MultiSelect is off, so this loop sees at most one row.
                        foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                        {
                            // just remove from list, don't delete the file
                            try
                            {
                                // remove from playlist and schedules first
                                string showToRemove = ((ShowDetails)row.DataBoundItem).Filename;
                                // The filename is taken out of the manual playlist and every
                                // schedule before the details go, so none of them still names a
                                // show that is no longer listed.
                                if (project.ManualPlaylist.Contains(showToRemove))
                                {
                                    project.ManualPlaylist.Remove(showToRemove);
                                }
                                foreach (Schedule schedule in project.Schedules)
                                {
                                    if (schedule.ShowFilenames != null && schedule.ShowFilenames.Contains(showToRemove))
                                    {
                                        schedule.ShowFilenames.Remove(showToRemove);
                                    }
                                }
                                ShowProject.ShowDetails.Remove((ShowDetails)row.DataBoundItem);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        bindingList.ResetBindings();
                        ShowProject.Modified = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Nothing happens without a controller. A show already playing blocks a new start, and a
        /// show starts only when exactly one row is selected.
        /// </summary>
        private void bnPlayManual_Click(object sender, EventArgs e)
        {
            if (showController != null)
            {
                if (showController.isPlaying())
                {
                    MessageBoxEx.Show("A Show is already playing. Please wait for the show to finish or use the 'STOP' button.", "Show is playing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (dataGridView1.SelectedRows.Count == 1)
                {
                    showController.StartShow(((ShowDetails)dataGridView1.SelectedRows[0].DataBoundItem).Filename);
                }
            }
        }

        private void bnStop_Click(object sender, EventArgs e)
        {
            if (showController != null)
            {
                showController.StopShow();
            }

        }


        /// <summary>
        /// Runs on every CheckValueChanged, including the ones raised when this method sets Checked
        /// itself.
        /// </summary>
        private void cbCloseComms_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading && ShowProject != null)
            {
                // cannot have interactive idle and this

                if (ShowProject.InteractiveIdleEnabled && cbCloseComms.Checked)
                {
                    MessageBoxEx.Show("You cannot run Idle Sequences and Device standalone sequences together.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unchecking re-enters this handler, which then saves false if the project had
                    // true.
                    cbCloseComms.Checked = false;
                    return;
                }

                if (ShowProject.CloseCommsAfterShow != cbCloseComms.Checked)
                {
                    ShowProject.CloseCommsAfterShow = cbCloseComms.Checked;

                    // Comms are opened or closed at once only when no schedule is running;
                    // otherwise only the project setting changes here.
                    if (showController != null && !showController.showScheduler.IsSchedulerActive())
                    {
                        if (ShowProject.CloseCommsAfterShow)
                        {
                            showController.CloseComms();
                        }
                        else
                        {
                            showController.OpenComms(false);
                        }
                    }
                }
            }

            // Also applies during loading, when the block above is skipped: the box is unchecked,
            // and that re-entry is still under loading, so the project value is not changed.
            if (ShowProject != null && ShowProject.InteractiveIdleEnabled && cbCloseComms.Checked)
            {
                cbCloseComms.Checked = false; // can't do both so turn it off
            }

        }

        private void ShowListControl_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the global renderer is not an Office 2007 renderer; the grid
                // then keeps its current background colour.
                DevComponents.DotNetBar.Rendering.Office2007Renderer r1 = (DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer;
                DevComponents.DotNetBar.Rendering.Office2007ColorTable t = r1.ColorTable;
                dataGridView1.BackgroundColor = t.Form.BackColor;
            }
            catch
            {
                
            }
        }
    }
}
