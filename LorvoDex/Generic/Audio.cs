/*
 * Plays a media file, or a span of it, on a background thread and reports progress. Start records
 * the span in milliseconds and launches MonitorThread. MonitorThread opens a RawAudio and starts
 * playback. It then polls the position every 100 ms and raises AudioPosition in seconds, until the
 * span ends or Stop sets stopRequested. Finally it stops and closes the player.
 */
using System.Linq;
using System.Threading;

namespace LorvoDex.Generic
{
    internal class Audio
    {
        public enum FORMAT { FORMAT_VIDEO, FORMAT_AUDIO };

        public string filename;

        /// <summary>
        /// Span bounds in milliseconds; a to of -1 or 0 means play to the end of the file.
        /// </summary>
        private int from;
        private int to;

        public event AudioPositionEventHandler AudioPosition;
        public delegate void AudioPositionEventHandler(object sender, float position);

        private Thread monitor;

        private bool stopRequested;

        public Audio(string filename)
        {
            this.filename = filename;
        }

        public void Start()
        {
            from = 0;
            to = -1;

            monitor = new Thread(new ThreadStart(MonitorThread));
            monitor.IsBackground = true;
            monitor.SetApartmentState(ApartmentState.STA);
            monitor.Start();
        }

        public void Start(float pStartSecs, float pEndSecs)
        {
            // Seconds become whole milliseconds, e.g. 1.5 and 4.25 give 1500 and 4250.
            from = (int)(pStartSecs * 1000);
            to = (int)(pEndSecs * 1000);

            monitor = new Thread(new ThreadStart(MonitorThread));
            monitor.IsBackground = true;
            monitor.SetApartmentState(ApartmentState.STA);
            monitor.Start();
        }

        public void MonitorThread()
        {
            RawAudio raw = new RawAudio();

            stopRequested = false;

            raw.Open(filename);

            if (to <= 0 || to > raw.Totalms())
                to = raw.Totalms();

            int elapsed = 0;

            raw.Play ( from, to );

            while (elapsed < to && !stopRequested )
            {
                elapsed = raw.Elapsedms();

                if (AudioPosition != null)
                {
                    // Raised on the monitor thread, not on the thread that called Start.
                    AudioPosition(this, elapsed / 1000f);
                }

                Thread.Sleep(100);
			}

            raw.Stop();
            raw.Close();

		}

        public void Stop()
        {
            stopRequested = true;
        }
    }
}
