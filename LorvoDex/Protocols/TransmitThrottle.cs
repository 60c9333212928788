using System;
using System.Diagnostics;
using System.Threading;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Limits what is sent to one device: no more than maxBytes in any window of periodMs.
    /// DoThrottling blocks the sender until the next packet fits in the current window.
    /// </summary>
    class TransmitThrottle
    {
        private int periodMs;
        private int maxBytes;
        private int bytesInPeriod = 0;
        private Stopwatch period = Stopwatch.StartNew();

        public TransmitThrottle(int periodMs, int maxBytes)
        {
            this.periodMs = periodMs;
            this.maxBytes = maxBytes;
        }

        public void DoThrottling(int length)
        {
            lock (this)
            {
                if (period.ElapsedMilliseconds >= periodMs)
                {
                    period.Restart();
                    bytesInPeriod = 0;
                }
                else if (bytesInPeriod > 0 && bytesInPeriod + length > maxBytes)
                {
                    // wait for the rest of the window, then start a new one with this packet
                    int wait = periodMs - (int)period.ElapsedMilliseconds;
                    if (wait > 0)
                        Thread.Sleep(wait);
                    period.Restart();
                    bytesInPeriod = 0;
                }
                bytesInPeriod += length;
            }
        }
    }
}
