using System;

namespace LorvoDex.Show
{
    /// <summary>
    /// Periodic timer for the player's high performance mode: the winmm multimedia timer where it
    /// exists, otherwise (Mono) a thread-pool timer with the same Interval and Elapsed.
    /// </summary>
    public class MultimediaTimer
    {
        private uint timerId = 0;
        private MultimediaTimerCallback callback;
        private System.Threading.Timer fallback;

        public MultimediaTimer()
        {
            Interval = 10;
            callback = new MultimediaTimerCallback(TimerCallback);
        }

        /// <summary>
        /// Period in milliseconds.
        /// </summary>
        public int Interval { get; set; }

        public event EventHandler Elapsed;

        private bool IsRunning
        {
            get { return timerId != 0 || fallback != null; }
        }

        public void Start()
        {
            if (IsRunning) return;
            try
            {
                uint userCtx = 0;
                // 1 = TIME_PERIODIC, 0 resolution = as accurate as possible.
                timerId = NativeMethods.TimeSetEvent((uint)Interval, 0, callback, ref userCtx, 1);
                if (timerId != 0) return;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
            fallback = new System.Threading.Timer(s => OnElapsed(), null, Interval, Interval);
        }

        public void Stop()
        {
            if (timerId != 0)
            {
                NativeMethods.TimeKillEvent(timerId);
                timerId = 0;
            }
            if (fallback != null)
            {
                fallback.Dispose();
                fallback = null;
            }
        }

        private void TimerCallback(uint id, uint msg, ref uint userCtx, uint rsv1, uint rsv2)
        {
            OnElapsed();
        }

        private void OnElapsed()
        {
            EventHandler handler = Elapsed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
