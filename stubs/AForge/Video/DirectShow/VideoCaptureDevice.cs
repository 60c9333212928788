// Stand-in for AForge AForge.Video.DirectShow.VideoCaptureDevice (a webcam, a device that can't be had here): a capture thread that raises NewFrame about 30 times a second with the frame that FrameSource draws (a plain dark frame unless something sets it).
using System;
using System.Drawing;
using System.Threading;

namespace AForge.Video.DirectShow
{
    public class VideoCaptureDevice
    {
        internal const string StandInName = "Stand-in webcam";
        internal const string StandInMoniker = "@device:standin:webcam0";

        /// <summary>
        /// What the stand-in camera sees: called on the capture thread for each frame, it returns a
        /// new bitmap that the device disposes after NewFrame. Null gives a plain dark 320 x 240 frame.
        /// </summary>
        public static Func<Bitmap> FrameSource { get; set; }

        public event NewFrameEventHandler NewFrame;

        private Thread thread;
        private ManualResetEvent stopEvent;

        public VideoCaptureDevice(string deviceMoniker)
        {
            Source = deviceMoniker;
        }

        public string Source { get; set; }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            if (Source != StandInMoniker)
                throw new ArgumentException("Video source is not specified.");
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(WorkerThread) { Name = Source, IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            if (thread != null)
                stopEvent.Set();
        }

        public void WaitForStop()
        {
            if (thread != null)
            {
                thread.Join();
                thread = null;
                stopEvent.Close();
                stopEvent = null;
            }
        }

        private void WorkerThread()
        {
            int interval = 33;
            while (!stopEvent.WaitOne(interval))
            {
                Func<Bitmap> source = FrameSource;
                Bitmap frame = source != null ? source() : PlainFrame();
                NewFrameEventHandler handler = NewFrame;
                if (handler != null)
                    handler(this, new NewFrameEventArgs(frame));
                frame.Dispose();
            }
        }

        private static Bitmap PlainFrame()
        {
            Bitmap frame = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(frame))
                g.Clear(Color.FromArgb(24, 24, 24));
            return frame;
        }
    }
}
