/*
 * Lets the user pick how shows are played and applies that choice to the show controller. Init
 * preselects the mode from the controller's state and copies the project's saved playlist and
 * periodic settings into the form. Changing the mode selection shows or hides the controls that
 * mode needs, and the playlist button edits only the form's copy of the playlist. OK checks the
 * choice, then either enables the scheduler or disables it and builds the matching operating mode.
 * The combo box index is the mode code everywhere: 0 scheduler, 1 continuous, 2 periodic, 3
 * manual, 4 interactive, 5 continuous with requests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ShowPlayer
{
    public partial class ChangeModeForm : System.Windows.Forms.Form
    {
        private ShowProject showProject;
        private ShowController showController;
        private List<String> playlist;

        /// <summary>
        /// Indexed directly by cbMode.SelectedIndex, so the order and count (six) must match the
        /// combo box items added by InitializeComponent.
        /// </summary>
        private string[] modeDesc = {"The scheduler is used to determine the play mode",
                              "Shows are played continually. Select the shows to be played in the playlist",
                              "Shows are played at intervals. e.g. a 30 Minute interval will play on the hour and half hour",
                              "Shows are played manually from the Shows Tab", 
                              "Shows can be selected from the Show Player or Mobile App" ,
                              "Shows play continually, but the next show can be selected from the Mobile App"};

        #region "Form Code"
        public ChangeModeForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Call before showing the form; the handlers use both references set here.
        /// </summary>
        public void Init(ShowProject showProject, ShowController showController)
        {
            this.showProject = showProject;
            this.showController = showController;

            // Setting SelectedIndex raises cbMode_SelectedIndexChanged, which sets the description
            // and control visibility for that mode.
            if (showController.showScheduler.IsSchedulerActive()) cbMode.SelectedIndex = 0;
            else
            {
                if (showController.CurrentMode is ContinuousMode) cbMode.SelectedIndex = 1;
                else if (showController.CurrentMode is PeriodicMode) cbMode.SelectedIndex = 2;
                // This check runs after the first pair, so index 5 or 4 overrides an index set
                // just above. A mode matching none of the checks, including a null CurrentMode,
                // falls through to index 3, manual.
                if (showController.CurrentMode is ContinuousModeRequestNext) cbMode.SelectedIndex = 5;
                else if (showController.CurrentMode is InteractiveMode) cbMode.SelectedIndex = 4;
                else if (!(showController.CurrentMode is ContinuousMode) && !(showController.CurrentMode is PeriodicMode)) cbMode.SelectedIndex = 3;
            }

            // With no project, playlist stays null, and OK then refuses the playlist-based modes
            // as empty.
            if (showProject != null)
            {
                // A copy, so edits from the playlist editor stay out of the project until OK
                // stores them.
                playlist = new List<string>(showProject.ManualPlaylist);
                // The project's saved values must fit the ranges set in the designer (interval 1
                // to 60, shows at least 1), or the NumericUpDown setter throws.
                nInterval.Value = showProject.ManualPeriodicInterval;
                nNoOfShows.Value = showProject.ManualPeriodocShows;
            }

        }

        #region "Event Handlers"
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The interval and shows-per-interval controls only apply to periodic mode, index
                // 2.
                lbInterval.Visible = cbMode.SelectedIndex == 2;
                lbNoOfShows.Visible = cbMode.SelectedIndex == 2;
                nInterval.Visible = cbMode.SelectedIndex == 2;
                nNoOfShows.Visible = cbMode.SelectedIndex == 2;
                if (cbMode.SelectedIndex >= 0 && cbMode.SelectedIndex < modeDesc.Length)
                {
                    lbDesc.Text = modeDesc[cbMode.SelectedIndex];
                }
                else
                {
                    lbDesc.Text = "";
                }
                // The playlist button is shown for the three modes that play from the playlist:
                // continuous, periodic and continuous with requests.
                bnManualPlaylist.Visible = cbMode.SelectedIndex == 2 || cbMode.SelectedIndex == 1 || cbMode.SelectedIndex == 5;
            }
            catch (Exception )
            {
            }
        }



        private void bnOK_Click(object sender, EventArgs e)
        {

            // Each check that fails returns before any change, so the dialog stays open for the
            // user to correct the choice.
            if (cbMode.SelectedIndex == 1 || cbMode.SelectedIndex == 2 || cbMode.SelectedIndex == 5)
            {
                if (playlist == null || playlist.Count == 0)
                {
                    MessageBoxEx.Show("Your playlist is empty! Please add shows to your playlist", "Nothing to Play", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (cbMode.SelectedIndex == 0)
            {
                if (showProject == null || showProject.Schedules == null || showProject.Schedules.Count == 0)
                {
                    // Any answer other than Yes, including Cancel, returns with nothing changed.
                    if (MessageBoxEx.Show("You have not created any Schedules. Nothing for the scheduler to do." + Environment.NewLine +
                        "Are you sure you wish to use the Scheduler?", "No Schedules", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                }
            }

            if (cbMode.SelectedIndex == 0)
            {
                showController.showScheduler.EnableScheduler(true);
            }
            else
            {
                showController.showScheduler.EnableScheduler(false);
                if (cbMode.SelectedIndex == 1)
                {
                    // This compares references. Because Init stored a copy, the edited list
                    // replaces the project's list and the project is marked modified.
                    if (showProject.ManualPlaylist != playlist)
                    {
                        showProject.ManualPlaylist = playlist;
                        showProject.Modified = true;
                    }
                    IOperatingMode m = ModeFactory.PlayContinuous(playlist, false);

                    showController.ChangeMode(m, true);
                }
                else if (cbMode.SelectedIndex == 2)
                {
                    if (showProject.ManualPlaylist != playlist)
                    {
                        showProject.ManualPlaylist = playlist;
                        showProject.Modified = true;
                    }
                    // Built from the playlist, the interval in minutes, the shows per interval and
                    // today's date.
                    IOperatingMode m = ModeFactory.PlayPeriodic(playlist, (int)nInterval.Value, (int)nNoOfShows.Value, DateTime.Now.Date, true, null);
                    showController.ChangeMode(m, true);
                    // The periodic settings are saved to the project after the mode change, so
                    // Init shows them the next time the dialog opens.
                    showProject.ManualPeriodicInterval = (int)nInterval.Value;
                    showProject.ManualPeriodocShows = (int)nNoOfShows.Value;

                }
                else if (cbMode.SelectedIndex == 3)
                {
                    // Index 3 (manual) passes a null mode, which matches how Init maps a null
                    // CurrentMode back to index 3.
                    showController.ChangeMode(null, true);
                }
                else if (cbMode.SelectedIndex == 4)
                {
                    IOperatingMode m = ModeFactory.PlayInteractive();
                    showController.ChangeMode(m, true);
                }
                else if (cbMode.SelectedIndex == 5)
                {
                    if (showProject.ManualPlaylist != playlist)
                    {
                        showProject.ManualPlaylist = playlist;
                        showProject.Modified = true;
                    }
                    IOperatingMode m = ModeFactory.PlayContinuousWithRequests(playlist, false);

                    showController.ChangeMode(m, true);
                }
            }
            this.Close();
        }

        private void ManualPlaylist_Click(object sender, EventArgs e)
        {
            ShowSelectForm f = new ShowSelectForm();
            f.StartPosition = FormStartPosition.CenterParent;
            // The selector gets every show in the project plus the details for the current
            // playlist entries.
            f.Init(showProject.ShowDetails, showProject.GetShowDetails(playlist));
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The list is cleared and refilled in place, so the form keeps the same list
                // object. If the selector is cancelled, the playlist is left as it was.
                playlist.Clear();

                foreach (ShowDetails sd in f.GetPlaylist())
                {
                    playlist.Add(sd.Filename);
                }
            }
        }

        #endregion

        /// <summary>
        /// Controls created and laid out by InitializeComponent in the designer part of this class.
        /// </summary>
        private ButtonX bnCancel;
        private ButtonX bnOK;
        private System.Windows.Forms.NumericUpDown nNoOfShows;
        private LabelX lbNoOfShows;
        private System.Windows.Forms.NumericUpDown nInterval;
        private LabelX lbInterval;
        private LabelX label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMode;
        private ButtonX bnManualPlaylist;
        private DevComponents.DotNetBar.PanelEx panelEx1;

        private LabelX lbDesc;
    }
}
