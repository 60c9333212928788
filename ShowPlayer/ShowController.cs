using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using LorvoDex.Show;
using System.Reflection;

namespace ShowPlayer
{
    public class ShowController : IShowController_Mode, 
                                  IShowController_Client 
    {
        //-----------------------------------------------
        // Public EVENTS
        //-----------------------------------------------
        public event UserRequest        OnUserRequest;
        public event NextShowDue        OnNextShowDue;
        public event IdlePlaying        OnIdlePlaying;
        public event PlayingFinished    OnPlayingFinished;
        public event ShowPlayingElapsed OnShowPlayingElapsed;
        public event ShowStarting       OnShowStarting;
        public event CommsStarting      OnCommsStartring;
        public event EventsPlaying      OnEventsPlaying;
        public event CountdownToNextShow OnCountdownToNextShow;
        public event ModeChanged        OnModeChanged;

        //-----------------------------------------------
        // Private members
        //-----------------------------------------------
        private IOperatingMode OperatingMode;

        public enum EPlayState
        { 
            STOPPED      = 0,  // Playing Stopped
            PLAYING_SHOW = 1,
            PLAYING_IDLE = 2
        }
        public ShowScheduler            showScheduler;  
        private DateTime?               nextShowDueTime;
        private string                  nextShowTypeDesc;

        internal ShowProject            showProject;
        internal LorvoDex.Show.ShowPlayer showPlayer;
        private ShowDetails             currentShow = null;
        private EPlayState              playState = EPlayState.STOPPED;

        private int                     oldSecs = -1;
        private int                     idleSequenceIndex = 0;
        private Timer                   checkTimer;
        private int                     watchdogCounter;
        private bool                    canStartIdle = true;

        //-----------------------------------------------
        // Constructors
        //-----------------------------------------------
        public ShowController()
        {
            // Create a player object to hadle idle showss and user shows and register the optional event handlers
            showPlayer = new LorvoDex.Show.ShowPlayer();
            showPlayer.showElapsedHandler  += new LorvoDex.Show.ShowPlayer.ShowElapsedHandler(showPlayer_showElapsedHandler);
            showPlayer.showStartingHandler += new LorvoDex.Show.ShowPlayer.ShowStartingHandler(showPlayer_showStartingHandler);
            showPlayer.showStoppingHandler += new LorvoDex.Show.ShowPlayer.ShowStoppedHandler(showPlayer_showStoppingHandler);
            
            // Setup a timer to check if we need to start showss
            checkTimer = new Timer();
            checkTimer.Interval = 1000;
            checkTimer.Enabled = false;
            checkTimer.Tick += new EventHandler(checkTimer_Tick);

        }

        //-----------------------------------------------
        // Check for show to start and also check if we
        // need to change players
        //-----------------------------------------------
        private void checkTimer_Tick(object sender, EventArgs e)
        {
            // The tick body and the player's stop callback both lock on the timer object, so a
            // show ending cannot change the play state halfway through a tick's checks.
            lock (checkTimer)
            {
                // Every failure in a tick is swallowed so that the timer keeps firing on later
                // ticks.
                try
                {
                    // Nothing is scheduled, started or checked by the watchdog while a real show
                    // plays. Those checks run again once the stop callback sets the state back to
                    // STOPPED.
                    if (playState != EPlayState.PLAYING_SHOW)
                    {
                        // Check if we need to change players
                        if (showScheduler.IsSchedulerActive())
                            showScheduler.CheckSchedules(playState == EPlayState.PLAYING_SHOW);

                        // If the interactive idle option is on, then see if we need to start 
                        // the next idle sequence in the list
                        if (playState != EPlayState.PLAYING_IDLE &&
                            showProject.InteractiveIdleEnabled &&
                            showProject.InteractiveIdleSequences.Count() > 0)
                        {
                            // This runs only when nothing is playing, since StartNextIdleSequence
                            // itself requires STOPPED. Each call moves to the next idle sequence
                            // in the list.
                            StartNextIdleSequence();
                        }


                        // If we know the next show to be played, then count down to it and start it when ready
                        // In any case if there is a show count down just call the callback function to update 
                        // the countdown timer
                        DateTime now = DateTime.Now;
                        // The time is read once into now, so the remaining time and the due check
                        // in this tick both use the same instant.
                        if (nextShowDueTime.HasValue)
                        {
                            TimeSpan timeToGo = nextShowDueTime.Value - now;

                            // This calls back out to ask if the show should start. If TRUE, then the next user selected
                            // show is started. This is called when the next schedule is due
                            if (nextShowDueTime.HasValue && (nextShowDueTime <= now))
                            { 
                                // The due time is cleared before OnNextShowDue is raised, so the
                                // event fires once per due time. A handler that sets a new due
                                // time through SetNextShowDueTime is not overwritten here.
                                nextShowDueTime = null;
                                if (OnNextShowDue != null)
                                    OnNextShowDue();
                            }

                            // This calls back to update the Idle screen count down timer before the 
                            // next show is due
                            else if (playState != EPlayState.PLAYING_IDLE)
                            {
                                // The countdown is raised only while no idle plays. During idle
                                // playback the remaining time goes out through OnIdlePlaying in
                                // the elapsed callback instead.
                                if (OnCountdownToNextShow != null)
                                    OnCountdownToNextShow(timeToGo, nextShowTypeDesc);
                            }

                        }

                        // Only perform watchdog about every 30 ticks.
                        // Watchdog will try to fix any operational issues if it can
                        if (watchdogCounter++ > 30)
                        {
                            // The counter is tested before it is incremented, so the watchdog runs
                            // on the 32nd tick after each reset. At the 1000 ms interval that is
                            // about every 32 seconds.
                            watchdogCounter = 0;

                            if (CurrentMode != null)
                            {
                                // Watchdog is passed false for the first argument and the current
                                // due time, which is null once a due show has been raised or no
                                // show is scheduled.
                                if (CurrentMode.Watchdog(false, nextShowDueTime))
                                    Trace.TraceInformation("Watchdog found an issue");
                            }


                        }

                    }

                }
                catch 
                { 
                    
                }

            }
        }

        //-----------------------------------------------
        // Initialise
        //-----------------------------------------------
        public void Init(ShowProject showProject, ShowScheduler showSheduler)
        {
            try
            {
                this.showProject = showProject;
                // The timer runs only while a project is set. The tick reads showProject and
                // showScheduler without null checks, so both must be given before the timer is
                // enabled.
                showScheduler = showSheduler;
                if (showProject != null)
                    checkTimer.Enabled = true;
                else
                    checkTimer.Enabled = false;


            }
            catch (Exception) { }
        }

        //----------------------------------
        public bool isPlaying()
        {
            // Only PLAYING_SHOW counts as playing here. Idle sequences do not.
            return playState == EPlayState.PLAYING_SHOW;
        }

        public IOperatingMode CurrentMode
        {
            get { return OperatingMode; }
        }

        //--------------------------------------------------------
        // Set the time at which to start the next show.
        //--------------------------------------------------------
        public void SetNextShowDueTime(DateTime? time, string showTypeDesc)
        {

            try
            {
                // A null time clears the countdown. The value is stored even when it is already in
                // the past, and the next tick then raises OnNextShowDue.
                this.nextShowDueTime = time;
                this.nextShowTypeDesc = showTypeDesc;

                if (time.HasValue && time.Value > System.DateTime.Now)
                {
                    // Comms are closed only for a due time in the future, and only when idle
                    // sequences will not need the networks until then.
                    if (showProject.CloseCommsAfterShow && showProject.InteractiveIdleEnabled == false)
                        CloseComms();
                }
            }
            catch (Exception) { }
        }

        //--------------------------------------------------------
        // Close the whole Show Player down
        //--------------------------------------------------------
        public void Close()
        {
            try
            {
                // The mode is stopped first and then dropped, so the watchdog and the mode change
                // events no longer see it. StopShow then ends whatever the player is running.
                if (OperatingMode != null)
                    OperatingMode.Stop();

                nextShowDueTime = null;
                OperatingMode = null;
                StopShow();

            }
            catch (Exception) { }
        }

        //--------------------------------------------------------
        // Change to a different top level operating mode
        //--------------------------------------------------------
        public void ChangeMode(IOperatingMode newMode, bool triggerEvents = true)
        {
            try
            {
                // Stop and close current mode
                IOperatingMode oldMode = OperatingMode;
                // The old mode is always stopped before anything else, even when newMode is the
                // same object.
                if (oldMode != null)
                    oldMode.Stop();

                // Open the comms when going to inactive mode
                if (newMode == null)
                    OpenComms();

                // Inactive events
                if (triggerEvents && newMode == null && oldMode != null)
                    PlayEvents(Event.EEventType.Inactive);

                // Any countdown from the old mode is dropped. The new mode's Start may set a fresh
                // due time.
                nextShowDueTime = null;

                // Change mode
                OperatingMode = newMode;

               // Active events
                if (triggerEvents && oldMode == null && newMode != null)
                    PlayEvents(Event.EEventType.Active);

                // Start new mode
                if (newMode != null)
                    newMode.Start(this);

                // ChangeMode(null) on an uninitialised controller fails here on the null
                // scheduler. The outer catch swallows the failure, but the mode has already been
                // changed by then.
                if (OnModeChanged != null)
                    OnModeChanged(oldMode, newMode, showScheduler.IsSchedulerActive(), playState == EPlayState.PLAYING_SHOW );
            }
            catch (Exception) { }

        }

        //--------------------------------------------------------
        // The show player has stopped playing - so reset state
        //--------------------------------------------------------
        void showPlayer_showStoppingHandler()
        {
            try
            {
                // The same lock as the tick, so the change to STOPPED and the schedule check
                // cannot interleave with a tick.
                lock (checkTimer)
                {
                    // Switch out of show mode if it was active
                    SetPlayState(EPlayState.STOPPED);

                    // Whilst we've been playing a show trigger any schedule midshow changes
                    if (showScheduler.IsSchedulerActive())
                        showScheduler.CheckSchedules(false);

                    if (OnPlayingFinished != null)
                        OnPlayingFinished();

                }
            }
            catch (Exception) { }
        }

        //--------------------------------------------------------
        // The show player is about to start a show, so populate the
        // show details that we passed into the player, with the extra
        // details retrieved from the show itself.
        // i.e. ShowDetails is populated in PlayShow() or PlayIdleSequence()!
        //--------------------------------------------------------
        void showPlayer_showStartingHandler(IShow show)
        {
            try
            {
                if (OnShowStarting != null)
                    OnShowStarting(playState == EPlayState.PLAYING_IDLE, show);

                // The show has started, so idle may be started again.
                // Each time the player has ended, the play state is changed by the player 
                // callback to EPlayState.STOPPED
                canStartIdle = true;

            }
            catch (Exception) { }
        }

        //--------------------------------------------------------------
        // Callback that gets called approx once a second to update the 
        // elapsed time of the show being played
        //--------------------------------------------------------------
        void showPlayer_showElapsedHandler(int elapsedMs)
        {
            try
            {
                // The player may report several times within one second. Only the first report in
                // each new whole second raises an event. Example: 125400 ms gives 125 s, which is
                // 2 min 5 s.
                int elapsedSecs = elapsedMs / 1000;
                if (elapsedSecs == oldSecs)
                    return;

                // oldSecs starts at -1 so that second 0 is not skipped as a repeat. Second 0 is
                // still filtered out by the TotalSeconds check below.
                oldSecs = elapsedSecs;

                int elapsedMins = elapsedSecs / 60;

                elapsedSecs %= 60;

                TimeSpan elapsedTime = new TimeSpan(0, elapsedMins, elapsedSecs);

                if (elapsedTime.TotalSeconds > 0 )
                {
                    if ( playState == EPlayState.PLAYING_IDLE )
                    {
                        // The time left to the next show is computed from the current clock on
                        // each report. It turns negative if the due time passes while the idle
                        // sequence plays.
                        if (nextShowDueTime.HasValue)
                        {
                            if (OnIdlePlaying != null)
                                OnIdlePlaying(currentShow, elapsedTime, nextShowDueTime.Value - System.DateTime.Now, nextShowTypeDesc);
                        }
                        else
                        {
                            if (OnIdlePlaying != null)
                                OnIdlePlaying(currentShow, elapsedTime, null, null);
                        }
                    }
                    else
                    {
                        // Notify client of progress
                        if (OnShowPlayingElapsed != null)
                            OnShowPlayingElapsed(currentShow, elapsedTime);
                    }
                }
            }
            catch (Exception) { }
        }


        //-------------------------------------------------------------
        // Set the play mode -SHOW or IDLE - handles events and LED outputs
        //-------------------------------------------------------------
        private void SetPlayState(EPlayState newPlayState, bool triggerEvents = true)
        {
            try
            {
                // Setting the same state twice does nothing. The event, the LEDs-off step and the
                // show events happen only on a real change.
                if (playState != newPlayState)
                {
                    EPlayState oldPlayState = playState;
                    playState = newPlayState;

                    // Notify client of mode change
                    if (OnModeChanged != null)
                        OnModeChanged(CurrentMode, CurrentMode, showScheduler.IsSchedulerActive(), playState == EPlayState.PLAYING_SHOW);

                    // Make sure old show is not current anymore
                    currentShow = null;

                    // Shutoff all the LEDs to avoid any condition where out of date LEDs might
                    // be latched on
                    Manager.AllOff();

                    // Play Post Show events if we were just in a show
                    if ( triggerEvents && oldPlayState == EPlayState.PLAYING_SHOW)
                        PlayEvents(Event.EEventType.PostShow);

                    // Play PreShow events
                    if (triggerEvents && newPlayState == EPlayState.PLAYING_SHOW)
                        PlayEvents(Event.EEventType.PreShow);

                    // A good time to GC the app
                    System.GC.Collect();

                }

            }
            catch (Exception) { }
        }

        //--------------------
        // Play a show
        //--------------------
        public void StartShow(string filename)
        {
            try
            {
                // All show starts are moved onto the UI thread, because the settle wait pumps the
                // Windows message loop and the player is driven from the form.
                if (MainForm.Instance.InvokeRequired)
                {
                    MainForm.Instance.BeginInvoke(new MethodInvoker(() => { StartShow(filename); }));
                    return;
                }

                if (string.IsNullOrEmpty(filename))
                    return;
             
                if ( playState != EPlayState.PLAYING_SHOW)
                {
                    if ( playState == EPlayState.PLAYING_IDLE)
                    {
                        // Stopping the idle sequence raises the stop callback, which sets the
                        // state to STOPPED. Clearing the flag here blocks another idle start until
                        // the requested show begins.
                        canStartIdle = false;

                        // This will stop the idle and the player will generate a callback which then
                        // sets playstate to EPlayState.STOPPED
                        StopShow();
                    }

                    // Backup for testing, try to find the show requested file. First look in the same dir as the project
                    // file, then the same dir as the EXE
                    if (!File.Exists(filename))
                    {
                        string name = Path.GetFileName(filename);

                        List<string> checkDirs = new List<string>();
                        if (showProject!=null && showProject.Filename!=null)
                            checkDirs.Add(Path.GetDirectoryName(showProject.Filename));

                        // CodeBase is a URI string, not a plain path, so the folder taken from it
                        // may not match a real directory on disk.
                        checkDirs.Add(Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().CodeBase));

                        foreach (string dir in checkDirs)
                        {
                            string checkFile = Path.Combine(dir, name);
                            if (File.Exists(checkFile))
                            {
                                filename = checkFile;
                                break;
                            }
                        }
                    }

                    // Because we are about to play our first show, we need to open the comms port
                    // and wait for it to settle. This wait is important as it allows the unit to start
                    // and register itself plus process any default data first.
                    if (filename != "" && File.Exists(filename))
                    {
                        // The state becomes PLAYING_SHOW before the comms wait. The message loop
                        // runs during that wait, and any tick in that time already skips idle and
                        // scheduling.
                        SetPlayState( EPlayState.PLAYING_SHOW);

                        // Passing true waits 2 seconds, but only when a LorvoDex_v1 port was
                        // actually opened just now.
                        OpenComms(true);

                        if (Path.GetExtension(filename).ToLower() == ".sho")
                        {
                            LorvoDex.Show.Show show = new LorvoDex.Show.Show();

                            // Get details of the show to play - localize this show in the processing dir too
                            currentShow = showProject.GetShowDetails(filename);

                            string errMsg = "";
                 
                            // If the show fails to open, no stop callback follows, so the state is
                            // set back to STOPPED here.
                            if (!show.Open(filename, out errMsg))
                            {
                                SetPlayState(EPlayState.STOPPED);
                                MessageBoxEx.Show("Failed to open show -" + errMsg, "Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // In case this is a raw show file, e.g. dragged, create a holding bit of info to play it 
                                if ( currentShow==null)
                                {
                                    currentShow = new ShowDetails();
                                    currentShow.Artist = show.Artist;
                                    currentShow.Title  = show.Name;
                                    currentShow.Filename = Path.GetFileName(filename);
                                    if (string.IsNullOrEmpty(currentShow.Title))
                                        currentShow.Title = currentShow.Filename;
                                }

                                // Process event callback (showPlyer_ElapsedEvent) will update the
                                // current exec position of the show being played.
                                showPlayer.Play(show, 0, 0, 1000, true);
                            }

                        }
                        else if (Path.GetExtension(filename).ToLower() == ".shp")
                        {
                            // Start playing the show by opening the file and submitting it to the player
                            PlayerFormattedShow shp = new PlayerFormattedShow(filename);

                            // Get extra detalis of the show
                            currentShow = showProject.GetShowDetails(filename);

                            // Process event callback (showPlyer_ElapsedEvent) will update the
                            // current exec position of the show being played.
                            showPlayer.Play( shp, 0, 0, 1000, true);

                        }


                    }


                }

            }
            catch (Exception) { }

        }

        //--------------------
        // Stop playing a show
        //--------------------
        public void StopShow()
        {
            // An idle sequence is stopped with false and a show with true. The meaning of that
            // flag lies inside the player.
            if (playState == EPlayState.PLAYING_IDLE)
                showPlayer.Stop(false);
            else
                showPlayer.Stop(true);
        }

        //--------------------
        // Play the next idle
        //--------------------
        public void StartNextIdleSequence()
        {
            try
            {
                // Only start the next idle if interactive idle is enabled, and we're not currently
                // playing an idle or a show. We can only run idle modes in interactive idle
                if (playState == EPlayState.STOPPED && showProject.InteractiveIdleEnabled)
               {
                    if ( (OperatingMode  is InteractiveMode) ||
                          OperatingMode  is PeriodicMode     ||
                          OperatingMode  is CustomMode
                       )
                    {

                        if (showProject.InteractiveIdleSequences.Count > 0)
                        {

                            // The index is incremented after use, so the first call plays entry 0,
                            // then wraps round. It is also reset whenever the list shrinks below it.
                            if (idleSequenceIndex >= showProject.InteractiveIdleSequences.Count)
                                idleSequenceIndex = 0;

                            string filename = showProject.InteractiveIdleSequences[idleSequenceIndex++];

                            // A missing or empty entry is skipped for this tick. The index has
                            // still moved on, so the next tick tries the following entry.
                            if (filename != "" && File.Exists(filename))
                            {
                                if (Path.GetExtension(filename).ToLower() == ".sho" )
                                {
                                    LorvoDex.Show.Show show = new LorvoDex.Show.Show();

                                    string errMsg = "";
                                    if (!show.Open(filename, out errMsg))
                                        MainForm.DisplayAlert("\uf06a", eDesktopAlertColor.BlueSky, "Failed to open idle sequence -" + errMsg);
                                    else
                                    {
                                        // Comms are opened without the settle wait so that idle
                                        // playback starts straight away.
                                        OpenComms();

                                        // Indicate what we are currently playing
                                        SetPlayState(EPlayState.PLAYING_IDLE);

                                        // Process event callback (showPlyer_ElapsedEvent) will update the
                                        // current exec position of the idle show being played.
                                        showPlayer.Play(show, 0, 0, 1000, true);
                                    }
                                }
                                else if (Path.GetExtension(filename).ToLower() == ".shp")
                                {
                                    OpenComms();

                                    PlayerFormattedShow shp = new PlayerFormattedShow(filename);

                                    // Indicate what we are currently playing
                                    SetPlayState(EPlayState.PLAYING_IDLE);

                                    // Tell the player to play the show
                                    // Process event callback (showPlyer_ElapsedEvent) will update the
                                    // current exec position of the idle show being played.
                                    showPlayer.Play(shp, 0, 0, 1000, true);

                                }


                            }

                        }



                    }
                }


            }
            catch (Exception) { }
        }

        //----------------------------------------
        // Run any events that match the event type
        //----------------------------------------
        public void PlayEvents(Event.EEventType eventType)
        {
            try 
            {
                if (showProject != null)
                {
                    // The matches are copied to a list first, so the count check and the loop both
                    // see the same set.
                    List<Event> events = showProject.Events.Where(x => x.EventType == eventType).ToList();

                    if (events.Count > 0)
                    {
                        // OnEventsPlaying is raised once, before the first event, and only if at
                        // least one event matches.
                        if (OnEventsPlaying != null)
                            OnEventsPlaying();
                    }

                    foreach (Event evt in events)
                    {
                        // Each event is caught on its own, so one failing event does not stop the
                        // rest.
                        try
                        {
                            evt.PlayEvent();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception) { }

        }

        //----------------------------------------------------------
        // Open the comms ports, and optionally wait to allow to settle
        //----------------------------------------------------------
        internal void OpenComms(bool waitForSettle = false)
        {
            try
            {
                bool opened = false;
                foreach (IProtocol dm in Manager.GetNetworks())
                {
                    try
                    {
                        // For LorvoDex_v1, Open is called only when the port is closed, and
                        // only these ports count as opened for the settle wait. Every other
                        // protocol is opened on every call.
                        if (dm is LorvoDex_v1)
                        {
                            if (!((LorvoDex_v1)dm).isOpen())
                            {
                                dm.Open();
                                opened = true;

                            }
                        }
                        else
                            dm.Open();
                    }
                    catch { }
                }

                if (waitForSettle && opened)
                {
                    if (OnCommsStartring != null) 
                        OnCommsStartring();

                    // Wait for comms to settle
                    WaitNSeconds(2);
                }

            }
            catch { }
        }

        //-----------------------
        // Wait N secs
        //-----------------------
        void WaitNSeconds(int seconds)
        {
            try
            {
                if (seconds < 1)
                    return;

                // This wait keeps the UI responsive by pumping messages, so timer ticks and player
                // callbacks can run inside it.
                DateTime later = DateTime.Now.AddSeconds(seconds);
                while (DateTime.Now < later)
                {
                    System.Threading.Thread.Sleep(1);

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception) { }
        }

        //-------------------------------------
        // Close the comms ports
        //-------------------------------------
        internal void CloseComms()
        {
            try
            {
                foreach (IProtocol dm in Manager.GetNetworks())
                {
                    if (dm is LorvoDex_v1 )
                    {
                        // Leave the com port that the show selector is on open
                        // if the show selector is enabled
                        if (((LorvoDex_v1)dm).ComPort == showProject.ShowSelectorNetwork &&
                            showProject.ShowSelectorEnabled)
                            continue;
                    }

                    try
                    {
                        dm.Close();
                    }
                    catch { }
                }
            }
            catch (Exception) { }
        }


        //========================================================
        // User Request of a new show
        //========================================================
        public void UserShowRequest(UserRequestEventArgs args)
        {
            if (OnUserRequest != null)
            {
                // Some error checking
                if (showProject != null &&
                    showProject.ShowDetails != null &&
                    args.requestedShowIndex < showProject.ShowDetails.Count())
                {
                    string showFilename = showProject.ShowDetails[args.requestedShowIndex].Filename;

                    // Message the user
                    MainForm.DisplayAlert("\uf0015", eDesktopAlertColor.Lime, 
                        "<b>Request for Show:</b><br/>" + 
                        (args.requestedShowIndex + 1).ToString() + ". "  + 
                        showProject.ShowDetails[args.requestedShowIndex].Title);
     
                    // The handler receives the project's file name for the request, filled into
                    // args.
                    args.requestedShow = showFilename;

                    OnUserRequest(args);
                }

            }
        }
    }
}
