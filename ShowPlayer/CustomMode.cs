/*
 * Runs an hourly schedule of timed events, each tied to a minute past the hour, over a playlist of
 * shows. Start subscribes to the controller's due and finished events and checks right away for
 * events due this minute. Due events are run by PlayCustomScheduleTimedEvents; otherwise the next
 * event's time goes to the controller through SetNextShowDueTime, and the controller raises
 * OnNextShowDue at that time. A play event opens an interval in which ShowsPerInterval shows play
 * back to back, counted in playedThisInterval by the finished handler, after which IntervalStop
 * events run and the schedule moves on. Any computed due time at or after ScheduledEndDateTime is
 * replaced by that end time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ShowPlayer
{
    public class CustomMode : IOperatingMode
    {
        public List<Event> Events;
        public List<String> filenames;
        PlayList playlist;
        IShowController_Mode showController;

        /// <summary>
        /// Number of shows the current interval plays, taken from the play event that opened it.
        /// </summary>
        int ShowsPerInterval;
        bool intervalStarted;
        int playedThisInterval;
        /// <summary>
        /// Truncated to whole minutes so it can be compared with the current minute; until first
        /// set it holds DateTime's default value.
        /// </summary>
        DateTime lastDueMinute;

        public DateTime? ScheduledEndDateTime { get; set; }

        /// <summary>
        /// Keeps the files list itself as filenames and builds the playlist over it, so a later
        /// restart by a PlayFirstShowEvent starts from this same list.
        /// </summary>
        public CustomMode(List<string> files, List<Event> events, DateTime? scheduledEndTime)
        {
            try
            {
                this.ScheduledEndDateTime = scheduledEndTime;
                filenames = files;
                this.Events = events;
                playlist = new PlayList(files);
            }
            catch (Exception exp)
            {
            }
        }

        public void Start(IShowController_Mode showController)
        {
            try
            {
                this.showController = showController;
                showController.OnPlayingFinished += showController_OnPlayingFinished;
                showController.OnNextShowDue += showController_OnNextShowDue;
                // Checks at once for events due in the current minute instead of waiting for the
                // controller's first due event.
                showController_OnNextShowDue();
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Raised by the controller at the due time set earlier. If the minute has nothing to run,
        /// or its events were already taken this minute, the next event time is scheduled instead.
        /// </summary>
        void showController_OnNextShowDue()
        {
            try
            {
                List<Event> events = this.GetEventsDueNow();
                if (events != null && events.Count() > 0)
                {
                    // Reset before the interval starts so the finished handler counts from zero.
                    this.playedThisInterval = 0;
                    this.PlayCustomScheduleTimedEvents(events);
                }
                else
                {
                    this.ScheduleNextEvent();
                }
            }
            catch (Exception exp)
            {
            }
        }


        private void showController_OnPlayingFinished()
        {
            try
            {
                // Nothing happens here when no interval is open; the next step then comes only
                // from the due event or the watchdog.
                if (this.intervalStarted)
                {
                    this.playedThisInterval++;

                    // Example: with NumberOfShowsToPlay 3, the first show's finish makes the count
                    // 1, the second 2 and the third 3, which closes the interval after three
                    // shows.
                    if (this.playedThisInterval >= this.ShowsPerInterval)
                    {
                        //all shows played in series
                        this.showController.PlayEvents(Event.EEventType.IntervalStop);
                        this.intervalStarted = false;
                        // An event may have come due while the series was playing. GetEventsDueNow
                        // still returns it if the current minute matches and the event was not
                        // already taken in this minute.
                        List<Event> newEvents = this.GetEventsDueNow();
                        //maybe another show should start immediately
                        if (newEvents != null && newEvents.Count() > 0)
                        {
                            this.playedThisInterval = 0;
                            this.PlayCustomScheduleTimedEvents(newEvents);
                        }
                        else
                        {
                            this.ScheduleNextEvent();
                        }
                    }
                    else
                    {
                        //start the next show in the series
                         String file = this.playlist.GetNext();
                         this.showController.StartShow(file);
                    }
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// When nothing is playing, re-sends the next due time unless the controller already holds
        /// it: scheduled must be set, no more than a minute old, and equal to the computed time.
        /// Returns true when it re-sent the time. Exceptions are rethrown to the caller.
        /// </summary>
        public bool Watchdog(bool showPlaying, DateTime? scheduled)
        {
            try
            {
                if (!showPlaying)
                {
                    String desc;
                    DateTime nextShowTime = GetNextScheduledEventTime(out desc);
                    
                    if (!(scheduled.HasValue && scheduled.HasValue && scheduled >= DateTime.Now.AddMinutes(-1) && scheduled == nextShowTime))
                    {
                        this.showController.SetNextShowDueTime(nextShowTime, desc);
                        return true;
                    }
                }
                return false;
            }
            catch(Exception exp)
            {
                throw;
            }
        }

        void ScheduleNextEvent()
        {
            String desc = "";
            DateTime nextShowTime = GetNextScheduledEventTime(out desc);
            this.showController.SetNextShowDueTime(nextShowTime, desc);
        }
        /// <summary>
        /// Turns the next event's minute into a point in time in the current hour, moving it into
        /// the next hour if that moment has passed. With no event, the minute after now is used.
        /// Example: at 10:59:20 with no events, minutesPast is 0, giving 10:00, which is before now
        /// and becomes 11:00. If anything throws, such as a minute outside 0 to 59 in the DateTime
        /// constructor, the result is one minute from now with an empty description.
        /// </summary>
        DateTime GetNextScheduledEventTime(out string showTypeDesc)
        {
            DateTime dt;
            try
            {
                Event next = GetNextEvent();
                DateTime now = DateTime.Now;
                showTypeDesc = "";
                int minutesPast = 0;
                if (next != null)
                {
                    minutesPast = next.MinutesPast;
                    // The description is chosen by event type and shown with the due time; a type
                    // not listed here gets Next Action.
                    if (next is DisplayMessageEvent || next is AudioEvent)
                    {
                        showTypeDesc = "Announcement";
                    }
                    else if (next is PlayFirstShowEvent)
                    {
                        showTypeDesc = "First Show Starts";
                    }
                    else if (next is PlayShowEvent || next is PlayNextShowEvent)
                    {
                        showTypeDesc = "Next Show Starts";
                    }
                    else
                    {
                        showTypeDesc = "Next Action";
                    }
                }
                else
                {
                    minutesPast = now.AddMinutes(1).Minute;
                }

                dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, minutesPast, 0);
                if (dt < now)
                {
                    dt = dt.AddHours(1);
                }

                // The end time replaces any computed time that reaches or passes it, so the
                // controller is woken at the schedule end.
                if ((this.ScheduledEndDateTime != null) && (dt >= this.ScheduledEndDateTime))
                {
                    dt = this.ScheduledEndDateTime.Value;
                    showTypeDesc = "Schedule Ends";
                }
            }
            catch (Exception exp)
            {
                showTypeDesc = "";
                dt = DateTime.Now.AddMinutes(1);
            }

            return dt;
        }

        public void Stop()
        {
            try
            {
                showController.OnPlayingFinished -= showController_OnPlayingFinished;
                showController.OnNextShowDue -= showController_OnNextShowDue;
            }
            catch (Exception exp)
            {
            }
        }

        internal List<Event> GetEventsDueNow()
        {
            try
            {
                if (this.Events == null || this.Events.Count == 0)
                {
                    return new List<Event>();
                }

                // Due means the event's minute equals the current minute, so an event is only
                // caught within its own minute, and only once in it.
                DateTime now = DateTime.Now;
                DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                // Only enabled events of type Timed are returned. MinutesPast is matched against
                // the minute alone, so an event comes due once every hour.
                List<Event> due = this.Events.Where(ev => ev.MinutesPast == now.Minute && ev.Enabled && ev.EventType == Event.EEventType.Timed && minute != this.lastDueMinute).ToList();
                if (due.Count > 0)
                {
                    // Recorded only when events are returned, so a second call in the same minute
                    // gets an empty list.
                    this.lastDueMinute = minute;
                }
                return due;
            }
            catch (Exception exp)
            {
            }
            return new List<Event>();
        }

        /// <summary>
        /// Returns null when there are no events or no enabled timed ones. An event whose minute
        /// equals the current minute is skipped by the first query and can only be picked through
        /// the wrap to the next hour.
        /// </summary>
        internal Event GetNextEvent()
        {
            Event ev;
            try
            {
                if (this.Events == null || this.Events.Count == 0)
                {
                    ev = null;
                }
                else
                {
                    // Picks the soonest enabled timed event later in this hour; if none, wraps to
                    // the earliest enabled timed event for next hour.
                    Event next = this.Events.Where(ev2 => ev2.MinutesPast > DateTime.Now.Minute && ev2.Enabled && ev2.EventType == Event.EEventType.Timed).OrderBy(ev2 => ev2.MinutesPast).FirstOrDefault();
                    if (next == null)
                    {
                        next = this.Events.Where(ev2 => ev2.Enabled && ev2.EventType == Event.EEventType.Timed).OrderBy(ev2 => ev2.MinutesPast).FirstOrDefault();
                    }
                    ev = next;
                }
            }
            catch (Exception exp)
            {
                ev = null;
            }
            return ev;
        }

        /// <summary>
        /// Runs the due events in list order, each in its own try so that one failing event does
        /// not stop the rest. Each play-type event overwrites ShowsPerInterval and starts a show,
        /// so if several come due in one minute, the last one's count is the one used.
        /// </summary>
        private void PlayCustomScheduleTimedEvents(List<Event> events)
        {
            try
            {
                foreach (Event ev in events)
                {
                    try
                    {
                        // PlayNextShowEvent continues the current playlist where it left off.
                        if (ev is PlayNextShowEvent)
                        {
                            this.ShowsPerInterval = ((PlayNextShowEvent)ev).NumberOfShowsToPlay;
                            String filename = this.playlist.GetNext();
                            this.showController.PlayEvents(Event.EEventType.IntervalStart);
                            this.intervalStarted = true;
                            this.showController.StartShow(filename);
                        }
                        else if (ev is PlayFirstShowEvent)
                        {
                            //restart the sequence
                            this.playlist = new PlayList(filenames);

                            this.ShowsPerInterval = ((PlayFirstShowEvent)ev).NumberOfShowsToPlay;
                            String filename =  this.playlist.GetNext();
                            this.showController.PlayEvents(Event.EEventType.IntervalStart);
                            this.intervalStarted = true;
                            this.showController.StartShow(filename);
                        }
                        else if (ev is PlayShowEvent)
                        {
                            PlayShowEvent playEvent = ev as PlayShowEvent;
                            // PlayShowEvent plays its own file list. The playlist stays replaced
                            // after the interval, so a later PlayNextShowEvent continues in this
                            // list.
                            this.playlist = new PlayList(playEvent.ShowFiles);
                            if (playEvent.PlayRandom)
                            {
                                this.playlist.Shuffle();
                            }

                            this.ShowsPerInterval = playEvent.NumberOfShowsToPlay;
                            String filename = this.playlist.GetNext();
                            this.showController.PlayEvents( Event.EEventType.IntervalStart);
                            this.intervalStarted = true;
                            this.showController.StartShow(filename);
                        }
                        else
                        {
                            // Any other event type runs itself through PlayEvent.
                            ev.PlayEvent();
                        }
                    }
                    catch (Exception exp) { }
                }
                //no show started, so wait for the next event
                if (!this.intervalStarted)
                {
                    this.ScheduleNextEvent();
                }
            }
            catch (Exception exp)
            {
            }
        }
        /// <summary>
        /// Also replaces filenames so a later PlayFirstShowEvent restarts from the new list. A
        /// playlist built by a PlayShowEvent is switched to these files too.
        /// </summary>
        public void UpdatePlaylist(List<String> files)
        {
            this.filenames = files;
            this.playlist.UpdateFiles(files);
        }
    }
}
