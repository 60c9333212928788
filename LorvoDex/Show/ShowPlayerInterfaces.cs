using System.Runtime.InteropServices;
using LorvoDex.Generic;
using LorvoDex.RGB;

namespace LorvoDex.Show
{
    /// <summary>
    /// Interface defining a show player
    /// </summary>
    public interface IShowPlayer
    {
        void Start(Show show, int startMs, int endMs);
        void Stop();
    }

    #region ShowPlayer

    /// <summary>
    /// Notification interface for stopping.
    /// </summary>
    public interface IStopNotify
    {
        void Stopped();
    }

    /// <summary>
    /// Multimedia timer delegate for P/Invoke
    /// </summary>
    delegate void MultimediaTimerCallback(uint id, uint msg, ref uint userCtx, uint rsv1, uint rsv2);

    /// <summary>
    /// Native methods class
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// timeSetEvent returns the timer id, or zero when the timer could not be created.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeSetEvent", SetLastError = true)]
        internal static extern uint TimeSetEvent(uint msDelay, uint msResolution, MultimediaTimerCallback callback, ref uint userCtx, uint eventType);

        /// <summary>
        /// Pass the id returned by TimeSetEvent.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeKillEvent", SetLastError = true)]
        internal static extern void TimeKillEvent(uint uTimerId);
    }

    #endregion
}
