/*
 * Declares the contracts that link a show controller, its operating modes and the client side,
 * along with the delegates their events use and the play-state flags. A mode is handed an
 * IShowController_Mode in Start. Through it the mode starts and stops shows, switches to another
 * mode, plays events and sets when the next show is due, and it can subscribe to the finished,
 * user-request and next-show-due events. IShowController_Client and IClientHandler_ClientSide give
 * the user side progress, countdown, mode and screen-text events, and they take user requests in.
 */
using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorvoDex.Generic;
using Lorvodex;
using LorvoDex;

namespace ShowPlayer
{
    public delegate void PlayingFinished();
    public delegate void ShowStarting(bool isIdleSequence, IShow show);
    public delegate void UserSelection(int ShowIdx);
    public delegate void UserRequest(UserRequestEventArgs args);
    /// <summary>
    /// timeUntilNextShow is nullable, so a handler must cope with no next-show time being given.
    /// </summary>
    public delegate void IdlePlaying(ShowDetails show, TimeSpan elapsed, TimeSpan? timeUntilNextShow, string nextType);
    public delegate void ShowPlayingElapsed(ShowDetails show, TimeSpan elapsed);
    public delegate void CommsStarting();
    public delegate void EventsPlaying();
    public delegate void CountdownToNextShow(TimeSpan timeRemaining, string nextType);
    public delegate void NextShowDue();

    public interface IShowController_Mode
    {
        event PlayingFinished OnPlayingFinished;
        event UserRequest OnUserRequest;
        event NextShowDue OnNextShowDue;

        void StartShow(string showname);
        void StopShow();
        void ChangeMode(IOperatingMode newMode, bool triggerEvents);
        void PlayEvents(Event.EEventType eventType);
        void SetNextShowDueTime(DateTime? time, string showTypeDesc);
    }

    public interface IShowController_Client
    {
        event IdlePlaying OnIdlePlaying;
        event ShowPlayingElapsed OnShowPlayingElapsed;
        event ShowStarting OnShowStarting;
        event CommsStarting OnCommsStartring;
        event EventsPlaying OnEventsPlaying;
        event CountdownToNextShow OnCountdownToNextShow;
        event PlayingFinished OnPlayingFinished;
        event ModeChanged OnModeChanged;
        void UserShowRequest(UserRequestEventArgs args);
    }

    public delegate void ModeChanged(IOperatingMode oldMode, IOperatingMode newMode, bool isSchedulerRunning, bool isShowPlaying);

    public interface IOperatingMode 
    {
        /// <summary>
        /// The mode receives only the IShowController_Mode view of the controller, not its
        /// client-facing members.
        /// </summary>
        void Start(IShowController_Mode showController);
        void Stop();
        bool Watchdog(bool showPlaying, DateTime? scheduled);
    }

    public delegate void PlayStateChanged(IOperatingMode mode, bool isPlaying);

    public delegate void VerboseScreenTextChanged(string line1, string line2);
    public delegate void ScreenTextChanged(string line);
    public delegate void LCDScreenTextChanged(string line);
    public delegate void ModeStatusTextChanged(string text);

    public interface IClientHandler_ClientSide
    {
        event ModeStatusTextChanged OnModeStatusTextChanged;
        event VerboseScreenTextChanged OnVerboseScreenTextChanged;
        event ScreenTextChanged OnScreenTextChanged;
        event LCDScreenTextChanged OnLCDScreenTextChanged;
        event InteractiveStateChanged OnPlayStateChanged;
        void UserRequest(UserRequestEventArgs args);
    }

    /// <summary>
    /// Each value is its own bit, so states combine: SHOW_PLAYING | ALLOW_MESSAGES gives 0x03.
    /// Testing one state therefore needs a bitwise AND.
    /// </summary>
    [Flags]
    public enum EInteractivePlayState
    {
        SHOW_PLAYING = 0x01,
        ALLOW_MESSAGES = 0x02,
        ALLOW_ACCESS_TO_SHOWS = 0x04,
        ALLOW_SHOW_SELECTION = 0x08,
        IDLE = 0x10,
        Paused = 0x20
    }

    public delegate void InteractiveStateChanged(EInteractivePlayState playingState);
}
