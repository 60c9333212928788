/*
 * Plays a series of shows at fixed intervals counted from a daily start time, for example every 30
 * minutes from 09:00. GetNextStartTimeForInterval finds the next interval start. DoNext opens the
 * interval if that start fell within the past minute; otherwise it hands the time to the
 * controller, which raises OnNextShowDue then, and DoNext runs again. Within an open interval, the
 * finished handler plays ShowsPerInterval shows back to back, then signals IntervalStop and
 * schedules the next start. playedIntervalStart records the interval already played, so the same
 * start is not opened twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShowPlayer
{
    public class PeriodicMode : IOperatingMode
    {
        public int IntervalMins { get; set; }
        public int ShowsPerInterval { get; set; }
        public DateTime? ScheduledEndDateTime { get; set; }
        
        IShowController_Mode showController;
        PlayList playlist;
        DateTime startTime;
        int playedThisInterval;
        bool intervalActive;
        /// <summary>
        /// Start time of the last opened interval; GetNextStartTimeForInterval only returns times
        /// after it.
        /// </summary>
        DateTime playedIntervalStart;

        public PeriodicMode(List<string> filenames, int intervalMins, int ShowsPerInterval, DateTime startTime, bool shuffle, DateTime? scheduledEndTime)
        {
            try
            {
                this.IntervalMins = intervalMins;
                this.ShowsPerInterval = ShowsPerInterval;
                this.playedThisInterval = ShowsPerInterval;
                this.ScheduledEndDateTime = scheduledEndTime;
                this.startTime = startTime;
                playlist = new PlayList(filenames);
                if (shuffle)
                {
                    playlist.Shuffle();
                }
            }
            catch (Exception exp)
            {
            }
        }

        public void Start(IShowController_Mode showController)
        {
            this.showController = showController;
            try
            {
                showController.OnNextShowDue += showController_OnNextShowDue;
                showController.OnPlayingFinished += showController_OnPlayingFinished;
                DoNext();
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// remaining is now minus the start time, so it is positive once the start has passed.
        /// Example: a 10:00 start checked at 10:00:40 gives 40 seconds, which opens the interval;
        /// checked at 09:59:50 it gives -10 seconds, and the time is sent to the controller
        /// instead.
        /// </summary>
        void DoNext()
        {
            try
            {
                String desc;
                DateTime next = GetNextStartTimeForInterval(out desc);
                TimeSpan remaining = DateTime.Now - next;
                if (remaining.TotalSeconds > 0 && remaining.TotalSeconds < 60)
                {
                    this.showController.PlayEvents(Event.EEventType.IntervalStart);
                    this.intervalActive = true;
                    // Recording the start makes later lookups skip to the following interval, so a
                    // second call within the same minute does not reopen it.
                    this.playedIntervalStart = next;
                    String filename = this.playlist.GetNext();
                    playedThisInterval = 0;
                    showController.StartShow(filename);
                }
                else
                {
                    showController.SetNextShowDueTime(next, desc);
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Counts each finished show of an open interval. Outside an interval, a finish calls
        /// DoNext, which may open an interval that is due or reschedule.
        /// </summary>
        void showController_OnPlayingFinished()
        {
            try
            {
                if (this.intervalActive)
                {
                    this.playedThisInterval++;
                    if (this.playedThisInterval >= this.ShowsPerInterval)
                    {
                        //all shows played in series
                        this.showController.PlayEvents(Event.EEventType.IntervalStop);
                        this.intervalActive = false;
                        String desc = "";
                        DateTime next = this.GetNextStartTimeForInterval(out desc);
                        this.showController.SetNextShowDueTime(next, desc);
                    }
                    else
                    {
                        //start the next show in the series
                        String filename = this.playlist.GetNext();
                        this.showController.StartShow(filename);
                    }
                }
                else
                {
                    this.DoNext();
                }
            }
            catch (Exception exp)
            {

            }
        }

        void showController_OnNextShowDue()
        {
            DoNext();
        }

        public void Stop()
        {
            try
            {
                showController.OnNextShowDue -= showController_OnNextShowDue;
                showController.OnPlayingFinished -= showController_OnPlayingFinished;
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Example: start 09:00, IntervalMins 30, now 10:10:20 and no interval played yet. 09:00,
        /// 09:30 and 10:00 lie more than a minute back, so 10:30 is returned. Because minutes are
        /// truncated toward zero, a start just under a minute old, such as 10:00 at 10:00:40, is
        /// still returned. Only the time of day of startTime is used.
        /// </summary>
        DateTime GetNextStartTimeForInterval(out string showTypeDesc)
        {
            DateTime dt;
            try
            {
                showTypeDesc = "Next Show Starts";
                DateTime now = DateTime.Now;
                DateTime first = now.Date + startTime.TimeOfDay;
                // Steps forward from today's start time until not more than a minute in the past
                // and past the interval whose series was last played; an interval of zero or less
                // never ends this loop.
                while ((int)(first - now).TotalMinutes < 0 || first <= this.playedIntervalStart)
                {
                    first = first.AddMinutes(this.IntervalMins);
                }

                // Times at or after the schedule end are replaced by the end time and labeled
                // Schedule Ends.
                if ((this.ScheduledEndDateTime != null) && (first >= this.ScheduledEndDateTime))
                {
                    first = this.ScheduledEndDateTime.Value;
                    showTypeDesc = "Schedule Ends";
                }

                dt = first;
            }
            catch (Exception exp)
            {
                showTypeDesc = "";
                dt = DateTime.Now.AddMinutes(1);
            }

            return dt;
        }




        /// <summary>
        /// When nothing is playing and the controller's scheduled time is missing, more than a
        /// minute old, or not the computed next start, DoNext runs and true is returned. An
        /// exception also returns true.
        /// </summary>
        public bool Watchdog(bool showPlaying, DateTime? scheduled)
        {
            try
            {
                if (!showPlaying)
                {
                    String desc = "";
                    if (!(scheduled.HasValue && scheduled.HasValue && scheduled >= DateTime.Now.AddMinutes(-1) && scheduled == GetNextStartTimeForInterval(out desc)))
                    {
                        DoNext();
                        return true;
                    }
                }
                return false;
            }
            catch(Exception exp)
            {
                return true;
            }
        }
        /// <summary>
        /// Keeps the playlist's position, as PlayList.UpdateFiles does not reset it.
        /// </summary>
        public void UpdatePlaylist(List<String> files)
        {
            this.playlist.UpdateFiles(files);
        }
    }
}
