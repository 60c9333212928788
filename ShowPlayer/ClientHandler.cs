/*
 * Keeps two flags from the show controller's events: whether requests are allowed and whether a
 * show is playing. It turns them into a play-state bit set and screen texts for its subscribers.
 * Mode changes set both flags, and show start and finish set the playing flag; each of these
 * rebuilds PlayState through SetState before updating the screen. Countdown and elapsed-time
 * events change only the text. Visitor requests pass through UserRequest, which turns them away
 * unless the current mode accepts them.
 */
using System;
using LorvoDex.Generic;

namespace ShowPlayer
{
    /// <summary>
    /// Turns the show controller's events into the texts and play-state flags that the show
    /// selector, the mobile app link and the screen show, and passes visitor requests back to
    /// the controller.
    /// </summary>
    public class ClientHandler : IClientHandler_ClientSide
    {
        public event ModeStatusTextChanged OnModeStatusTextChanged;
        public event VerboseScreenTextChanged OnVerboseScreenTextChanged;
        public event ScreenTextChanged OnScreenTextChanged;
        public event LCDScreenTextChanged OnLCDScreenTextChanged;
        public event InteractiveStateChanged OnPlayStateChanged;

        /// <summary>
        /// Shown while the current mode takes no requests.
        /// </summary>
        public string customDisabledMessage = "Shows Disabled.";

        /// <summary>
        /// Shown while a show plays; %time% becomes the elapsed time.
        /// </summary>
        public string customPlayingMessage = "Playing %time%";

        private readonly ShowController showController;
        /// <summary>
        /// Set only on mode changes, and true only for InteractiveMode and
        /// ContinuousModeRequestNext.
        /// </summary>
        private bool allowRequests;
        /// <summary>
        /// Idle sequences never set this flag, so an idle loop counts as not playing.
        /// </summary>
        private bool showPlaying;

        public EInteractivePlayState PlayState { get; private set; }

        public ClientHandler(ShowController showController)
        {
            this.showController = showController;
            showController.OnShowStarting += showController_OnShowStarting;
            showController.OnShowPlayingElapsed += showController_OnShowPlayingElapsed;
            showController.OnIdlePlaying += showController_OnIdlePlaying;
            showController.OnCountdownToNextShow += showController_OnCountdownToNextShow;
            showController.OnPlayingFinished += showController_OnPlayingFinished;
            showController.OnCommsStartring += showController_OnCommsStarting;
            showController.OnModeChanged += showController_OnModeChanged;
        }

        public void UserRequest(UserRequestEventArgs args)
        {
            // Refused requests are answered with FAIL_ERROR rather than queued, and the controller
            // never sees them.
            if (!allowRequests)
            {
                args.response = UserRequestEventArgs.ERequestResponse.FAIL_ERROR;
                return;
            }
            showController.UserShowRequest(args);
        }

        private static string Format(TimeSpan t)
        {
            // Negative spans show as 0:00.
            if (t < TimeSpan.Zero)
                t = TimeSpan.Zero;
            // Minutes are total minutes and do not wrap at the hour: 75 seconds gives 1:15, and
            // 3725 seconds gives 62:05.
            return ((int)t.TotalMinutes).ToString() + ":" + t.Seconds.ToString("00");
        }

        private void SetState()
        {
            // Starts from no flags each time, so flags from the previous state never carry over.
            EInteractivePlayState state = 0;
            if (showPlaying)
            {
                state |= EInteractivePlayState.SHOW_PLAYING;
                // A show started by hand (no operating mode) can be stopped by hand.
                if (showController.CurrentMode == null)
                    state |= EInteractivePlayState.Paused;
            }
            else
                state |= EInteractivePlayState.IDLE;
            // The three request flags are always set together or not at all.
            if (allowRequests)
                state |= EInteractivePlayState.ALLOW_MESSAGES | EInteractivePlayState.ALLOW_ACCESS_TO_SHOWS | EInteractivePlayState.ALLOW_SHOW_SELECTION;
            PlayState = state;
            if (OnPlayStateChanged != null)
                OnPlayStateChanged(state);
        }

        private void Screen(string line1, string line2)
        {
            if (OnScreenTextChanged != null)
                OnScreenTextChanged(line1);
            if (OnVerboseScreenTextChanged != null)
                OnVerboseScreenTextChanged(line1, line2);
            if (OnLCDScreenTextChanged != null)
                OnLCDScreenTextChanged(line1 + (string.IsNullOrEmpty(line2) ? "" : "\r" + line2));
        }

        void showController_OnShowStarting(bool isIdleSequence, IShow show)
        {
            // Idle sequences leave the flags and the screen to the idle and countdown events.
            if (isIdleSequence)
                return;
            showPlaying = true;
            SetState();
            // No elapsed event has arrived yet, so the clock starts at 0:00.
            Screen(customPlayingMessage.Replace("%time%", "0:00"), "");
        }

        void showController_OnShowPlayingElapsed(ShowDetails show, TimeSpan elapsed)
        {
            Screen(customPlayingMessage.Replace("%time%", Format(elapsed)), show != null ? show.Title : "");
        }

        void showController_OnIdlePlaying(ShowDetails show, TimeSpan elapsed, TimeSpan? timeUntilNextShow, string nextType)
        {
            // Without a time until the next show, the idle event changes nothing on screen.
            if (timeUntilNextShow.HasValue)
                Screen((nextType ?? "Next show") + " in " + Format(timeUntilNextShow.Value), "");
        }

        void showController_OnCountdownToNextShow(TimeSpan timeRemaining, string nextType)
        {
            Screen((nextType ?? "Next show") + " in " + Format(timeRemaining), "");
        }

        void showController_OnPlayingFinished()
        {
            showPlaying = false;
            SetState();
            // After a show, the text follows the current mode: a prompt when requests are allowed,
            // the disabled message otherwise.
            Screen(allowRequests ? "Select a show" : customDisabledMessage, "");
        }

        void showController_OnCommsStarting()
        {
            Screen("Starting...", "");
        }

        void showController_OnModeChanged(IOperatingMode oldMode, IOperatingMode newMode, bool isSchedulerRunning, bool isShowPlaying)
        {
            // Both flags are set before SetState and the screen update below, which read them.
            allowRequests = newMode is InteractiveMode || newMode is ContinuousModeRequestNext;
            showPlaying = isShowPlaying;

            // ContinuousModeRequestNext is tested before ContinuousMode, so an object that is both
            // gets the longer name; modes not listed here show their type name.
            string mode = newMode == null ? "Manual" :
                          newMode is ContinuousModeRequestNext ? "Continuous (With Requests)" :
                          newMode is ContinuousMode ? "Continuous" :
                          newMode is PeriodicMode ? "Interval" :
                          newMode is InteractiveMode ? "Interactive" :
                          newMode is CustomMode ? "Custom Hourly" : newMode.GetType().Name;
            if (OnModeStatusTextChanged != null)
                OnModeStatusTextChanged((isSchedulerRunning ? "Scheduler: " : "Mode: ") + mode);

            SetState();
            // While a show plays, its running text is left in place.
            if (!showPlaying)
                Screen(allowRequests ? "Select a show" : customDisabledMessage, "");
        }
    }
}
