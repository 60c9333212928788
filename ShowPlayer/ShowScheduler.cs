/*
 * Decides which schedule slot drives the player and swaps the controller's operating mode to
 * match. Init supplies the controller and project. EnableScheduler turns checking on or off, and
 * CheckSchedules activates the first enabled slot covering now, deactivates the others and builds
 * the slot's mode through ModeFactory. The Active flag on each Schedule is the shared state: it is
 * set and cleared here, read back to find the active slot, and reported through
 * OnActiveScheduleChanged. Activations, deactivations and blanking are all held back while a show
 * plays.
 */
using System;
using System.Linq;

namespace ShowPlayer
{
    /// <summary>
    /// Switches operating modes as timetable slots begin and end, while the scheduler is enabled.
    /// </summary>
    public class ShowScheduler
    {
        /// <summary>
        /// Stays false until EnableScheduler(true); while it is false, CheckSchedules does nothing
        /// and IsTimeWithinActiveSchedule returns false.
        /// </summary>
        private bool schedulerActive = false;
        /// <summary>
        /// Holds the result of the last check: the first slot in project order whose Active flag is
        /// set.
        /// </summary>
        private Schedule activeSchedule = null;
        public delegate void ActiveScheduleChanged(Schedule s, bool active);
        /// <summary>
        /// Raised with true after a slot's mode is built, and with false when a slot's Active flag
        /// is cleared.
        /// </summary>
        public event ActiveScheduleChanged OnActiveScheduleChanged;
        ShowController showController;
        ShowProject showProject;
        public bool IsSchedulerActive()
        {
            return schedulerActive;
        }

        public ShowScheduler()
        {

        }

        /// <summary>
        /// Has to run before CheckSchedules or EnableScheduler can reach the controller and
        /// project.
        /// </summary>
        public void Init(ShowController showController, ShowProject showProject)
        {

            try
            {
                this.showController = showController;
                this.showProject = showProject;
             }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// isPlayingShow holds back activations, deactivations and blanking, but not the choice of
        /// which slot counts as current.
        /// </summary>
        public void CheckSchedules(bool isPlayingShow)
        {
            try
            {
                if (schedulerActive)
                {
                    if (showProject.Schedules != null)
                    {
                        // Holds the list's lock for the whole pass, so other code that locks the
                        // same list waits until the pass ends.
                        lock (showProject.Schedules)
                        {
                            Schedule currentSchedule = null;
                            foreach (Schedule s in showProject.Schedules)
                            {
                                // The first enabled slot covering now wins; later overlapping
                                // slots are deactivated.
                                if (currentSchedule == null && s.Enabled && s.inScheduledTime())
                                {
                                    // Mode changes wait until no show is playing, so a running
                                    // show is never cut off by a slot change.
                                    if (!s.Active && !isPlayingShow)
                                    {
                                        ActivateSchedule(s);
                                        currentSchedule = s;
                                    }
                                    else
                                    {
                                        // The slot is already active or blocked by a playing show,
                                        // but it still counts as current, which stops any later
                                        // slot from being activated on this pass.
                                        currentSchedule = s;
                                    }
                                }
                                else
                                {
                                    // Reached by disabled slots, by slots outside their time, and
                                    // by every slot after the current one.
                                    if (s.Active && !isPlayingShow)
                                    {
                                        DeactivateSchedule(s);
                                    }
                                }
                            }
                            // Read back from the flags rather than taken from currentSchedule:
                            // while a show plays, a new slot may be current but not yet active, so
                            // this can still be the older slot.
                            activeSchedule = showProject.Schedules.Where(x => x.Active == true).FirstOrDefault();
                            // With no active slot and nothing playing, the current mode is
                            // cleared.
                            if (activeSchedule == null && !isPlayingShow)
                            {
                                // Changes mode only when one is set, so repeated empty checks
                                // don't keep calling ChangeMode.
                                if (showController.CurrentMode != null)
                                {
                                    //This will cause it to be blank
                                    showController.ChangeMode(null, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Clears the given slot's Active flag if it is set. The next CheckSchedules then rebuilds
        /// the slot's mode if the slot still covers now and no show is playing.
        /// </summary>
        public void UpdateSchedule(Schedule activeSchedule, IOperatingMode activeMode, bool showPlaying)
        {
            try
            {
                if (activeSchedule == null || !activeSchedule.Active)
                {
                    return;
                }

                DeactivateSchedule(activeSchedule);
            }
            catch(Exception exp)
            {

            }
        }

        /// <summary>
        /// Active is set before the mode is built, and any exception clears it so a later check
        /// tries again. An action that matches no branch leaves the mode unchanged but still marks
        /// the slot active.
        /// </summary>
        private void ActivateSchedule(Schedule s)
        {
            try
            {
                s.Active = true;
                if (s.Action == Schedule.EScheduleAction.CONTINUOUS)
                {
                    IOperatingMode mode = ModeFactory.PlayContinuous(s.ShowFilenames, s.ShufflePlaylistOnStart);
                    showController.ChangeMode(mode, true);
                }
                else if (s.Action == Schedule.EScheduleAction.PERIODIC)
                {
                    // A show count of 0 means one series plays every file once; the interval grid
                    // starts at today's start time.
                    IOperatingMode mode = ModeFactory.PlayPeriodic(s.ShowFilenames, s.ShowInterval, s.ShowCount == 0 ? s.ShowFilenames.Count : s.ShowCount, DateTime.Now.Date.AddHours(s.StartTime.Hour).AddMinutes(s.StartTime.Minute), s.ShufflePlaylistOnStart, s.ScheduledEndDateTime);
                    this.showController.ChangeMode(mode, true);
                }
                else if (s.Action ==  Schedule.EScheduleAction.INTERACTIVE)
                {
                    // Is null without a licence, and ChangeMode then leaves the player blank.
                    IOperatingMode mode = ModeFactory.PlayInteractive();
                    this.showController.ChangeMode(mode, true);
                }
                else if (s.Action == Schedule.EScheduleAction.CUSTOM_HOURLY)
                {
                    IOperatingMode mode = ModeFactory.PlayCustomHourly(s.ShowFilenames, s.Events, s.ScheduledEndDateTime);
                    showController.ChangeMode(mode, true);
                }
                else if (s.Action == Schedule.EScheduleAction.CONTINUOUS_WITH_REQUESTS)
                {
                    IOperatingMode mode = ModeFactory.PlayContinuousWithRequests(s.ShowFilenames, s.ShufflePlaylistOnStart);
                    this.showController.ChangeMode(mode, true);
                }

                // Listeners are told about activation even if the mode came back null.
                if (OnActiveScheduleChanged != null)
                {
                    this.OnActiveScheduleChanged(s, true);
                }
            }
            catch (Exception exp)
            {
                s.Active = false;
            }
        }

        /// <summary>
        /// Only clears the flag and notifies listeners; the running mode stays in place until
        /// CheckSchedules finds no active slot and blanks it.
        /// </summary>
        private void DeactivateSchedule(Schedule s)
        {
            try
            {
                s.Active = false;

                if (OnActiveScheduleChanged != null)
                {
                    this.OnActiveScheduleChanged(s, false);
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// True only while the scheduler is on and the first active slot reports the given time as
        /// inside it. Any exception during the check, including having no active slot, gives false.
        /// </summary>
        public bool IsTimeWithinActiveSchedule(DateTime next)
        {
            try
            {
                if (this.schedulerActive)
                {
                    Schedule active = this.showProject.Schedules.Where(x => x.Active == true).FirstOrDefault();
                    if(active.inScheduledTime(next))
                    {
                        return true;
                    }
                }
            }
            catch(Exception exp)
            {
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the requested state equals the current one. Disabling clears every
        /// Active flag, notifying listeners for each, before the mode is dropped.
        /// </summary>
        public void EnableScheduler(bool enabled)
        {
            try
            {
                lock (this)
                {
                    if (this.schedulerActive != enabled)
                    {
                        this.schedulerActive = enabled;
                        if (!enabled)
                        {
                            if (showProject != null)
                            {
                                foreach (Schedule s in showProject.Schedules)
                                {
                                    if (s.Active)
                                    {
                                        DeactivateSchedule(s);
                                    }
                                }
                            }
                        }
                        // Enabling or disabling both clear the current mode; on enabling, the next
                        // check picks the mode for the current slot.
                        showController.ChangeMode(null, true); //cancel current mode
                    }
                }
            }
            catch (Exception exp)
            {
                
            }
        }
    }
}
