/*
 * Controls media playback through MCI command strings sent to winmm.dll, with every instance
 * addressing the device by the alias MediaFile. Open chooses video or audio by file extension,
 * opens the file and sets millisecond time format. After that, Play, Pause, Resume, Stop and the
 * two status queries work in milliseconds, and Close releases the device. Calls go through a
 * wrapper that records when the native library cannot be reached.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace LorvoDex.Generic
{
	public class RawAudio
	{
		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		private static extern long mciSendStringNative(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);

		/// <summary>
		/// False where there is no MCI (Mono on Linux): every command then does nothing and
		/// replies are empty, so callers keep time themselves.
		/// </summary>
		public static bool MciAvailable { get; private set; } = true;

		private static long mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback)
		{
			// Only a missing library or entry point is caught; any other exception still
			// propagates, and -1 is the failure result.
			try { return mciSendStringNative(strCommand, strReturn, iReturnLength, hwndCallback); }
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { MciAvailable = false; return -1; }
		}

		/// <summary>
		/// Reply buffer with room for 100 characters, reused by every status query.
		/// </summary>
		private StringBuilder reply;

        private bool paused = false;

        public enum FORMAT { FORMAT_VIDEO, FORMAT_AUDIO };

        private FORMAT format;

        private bool open;

        private String filename;

		public RawAudio()
		{
            reply = new StringBuilder(100);
            open = false;
		}

        public void Open(string filename)
        {
            // Reopening first stops and closes the current file, since the alias name is reused.
            if (open)
            {
                Stop();
                Close();
            }

            this.filename = filename;

            // The suffix test is case-sensitive: only a name ending in lower-case ".mpg" is
            // treated as video, which then plays fullscreen.
            if (filename.EndsWith(".mpg"))
                format = FORMAT.FORMAT_VIDEO;
            else
                format = FORMAT.FORMAT_AUDIO;

            // open the file...
            string cmd = "open \"" + filename + "\" alias MediaFile wait";
            long rv = mciSendString(cmd, reply, 0, IntPtr.Zero);

            // set time format to millisec...
            cmd = "set MediaFile time format milliseconds";
            // Millisecond time format makes the from, to, length and position values below all
            // milliseconds.
            rv = mciSendString(cmd, null, 0, IntPtr.Zero);

            cmd = "set MediaFile seek exactly on";
            rv = mciSendString(cmd, null, 0, IntPtr.Zero);            

            open = true;
        }

        public void SetSpeed(int speed)
        {
            string cmd = "set MediaFile speed " + speed.ToString();

            mciSendString(cmd, null, 0, IntPtr.Zero);
        }


        public void Play()
        {
            paused = false;

            string cmd = "";

            if (format == FORMAT.FORMAT_VIDEO)
                cmd = "play MediaFile fullscreen";
            else
                cmd = "play MediaFile";

            mciSendString(cmd, null, 0, IntPtr.Zero);
        }

        public void Play(int from, int to)
        {
            paused = false;

            string cmd = "";

            if (format == FORMAT.FORMAT_VIDEO)
                cmd = "play MediaFile fullscreen";
            else
                cmd = "play MediaFile";

            // A bound of 0 or less is left out: Play(1500, 4250) sends "play MediaFile from 1500
            // to 4250", while Play(0, 4250) sends only "to 4250".
            if ( from > 0 )
                cmd = cmd + " from " + from.ToString();

            if (to > 0)
                cmd = cmd + " to " + to.ToString();

            mciSendString(cmd, null, 0, IntPtr.Zero);
        }

        /// <summary>
        /// Reflects only the last Pause, Resume, Play or Stop call made here, not a query of the
        /// device.
        /// </summary>
        public bool isPaused()
        {
            return paused;
        }


        public void Pause()
        {
            string cmd = "pause MediaFile";

            mciSendString(cmd, null, 0, IntPtr.Zero);

            paused = true;
        }

        public void Resume()
        {
            string cmd = "resume MediaFile";

            mciSendString(cmd, null, 0, IntPtr.Zero);

            paused = false;
        }

        /// <summary>
        /// Stop and Close send nothing unless Open has run since the last Close.
        /// </summary>
        public void Stop()
        {
            if ( open )
            { 
                paused = false;

                string cmd = "stop MediaFile";

                long rv = mciSendString(cmd, null, 0, IntPtr.Zero);
            }
        }

        public int Totalms()
        {
            // get total length:
            string cmd = "status MediaFile length";

            long rv = mciSendString(cmd, reply, 100, IntPtr.Zero);
            int totalms = 0;

            // An empty or non-numeric reply, as when MCI is unavailable, gives 0.
            if (Int32.TryParse(reply.ToString(), out totalms))
            {
                return totalms;
            }
            return 0;
        }

        public int Elapsedms()
        {
            // get position:
            string cmd = "status MediaFile position Wait";

            mciSendString(cmd, reply, 100, IntPtr.Zero);
            int plms = 0;

            if (Int32.TryParse(reply.ToString(), out plms))
            {
                return plms;
            }
            return 0;
        }

        public void Close()
        {
            if ( open )
            { 
                string cmd = "close MediaFile";

                mciSendString(cmd, null, 0, IntPtr.Zero);

                open = false;
            }
        }
    }
}
