/*
 * Plays a show from a start time to an end time, with two loops driven off one shared position. A
 * Windows Forms timer ticks on the UI thread and reads the position from the audio player, or from
 * a stopwatch offset by the start when there is no audio; it stops play once the position leaves
 * the range and reports it to listeners. A separate thread watches that position and passes each
 * newly covered span to the show's PlayEvents. Play starts both loops, and Stop ends them by
 * clearing the playing flag the thread loops on. Pause freezes the stopwatch and the audio
 * together, so both position sources agree.
 */
using LorvoDex.Generic;
using LorvoDex.Protocols;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LorvoDex.Show
{
    public class ShowPlayer
    {
        private int playStart = 0;
        private int playEnd = 0;
        /// <summary>
        /// Each timer tick writes this value and the event thread reads it without a lock, so it is
        /// the only link between the two loops.
        /// </summary>
        private int playPos = 0;
        private Stopwatch playTimer = new Stopwatch();
        private IShow show;
        private bool playaudio = true;
        System.Windows.Forms.Timer formTimer = new System.Windows.Forms.Timer();
        private Stopwatch sw = new Stopwatch();

        public RawAudio rawAudio= new RawAudio();
        public delegate void ShowStartingHandler(IShow show);
        public delegate void ShowStoppedHandler();
        public delegate void ShowElapsedHandler(int elapsedMs);
        private bool playing;
        private Thread playThread;

        public bool isPlaying()
        {
            return playing;
        }

        public event ShowStartingHandler showStartingHandler;
        public event ShowStoppedHandler showStoppingHandler;
        public event ShowElapsedHandler showElapsedHandler;

        private int updateCount = 0;

        public ShowPlayer()
        {
            formTimer.Tick += formTimer_Tick;
            formTimer.Interval = 10;
        }

        public IShow Show { 
            get { return show; }
            set { show = value; }
        }


        public ShowPlayer(global::LorvoDex.Show.Show show)
        {
            this.show = show;
            formTimer.Tick += formTimer_Tick;
            formTimer.Interval = 10;
        }

        public void Play(IShow show, int startMs, int endMs, int speed, bool checkForRebuilds = true)
        {
            lock (this)
            {
                // A second Play while one is running is ignored rather than restarting, so the
                // caller must call Stop first.
                if (playing)
                {
                    return;
                }

                this.show = show;

                playStart = startMs;
                playEnd = endMs;
                playPos = startMs;

                show.PlayInit(startMs, checkForRebuilds);

                if (showStartingHandler != null)
                {
                    showStartingHandler(show);
                }
                playing = true;
                playTimer.Reset();
                playTimer.Start();

                playThread = new Thread(PlayEvents_Thread);
                playThread.Start();

                if (show.MediaFile == null || show.MediaFile.Length == 0)
                {
                    playaudio = false;
                    if (playEnd <= 0)
                    {
                        playEnd = show.Duration;
                    }
                }
                else
                {
                    try
                    {
                        string audiofile = show.MediaFile;
                        if (audiofile != null && audiofile.Length > 0)
                        {
                            // A bare file name such as "song.wav" has an empty directory part, so
                            // it is looked for in the folder of the show's own file.
                            if (Path.GetDirectoryName(audiofile).Length == 0)
                            {
                                audiofile = Path.Combine(Path.GetDirectoryName(show.Filename), audiofile);
                            }
                        }
                        rawAudio.Open(audiofile);
                        // Without an audio device the show plays on the stopwatch, to the end given
                        // or its duration.
                        if (!RawAudio.MciAvailable)
                        {
                            if (playEnd <= 0) playEnd = show.Duration;
                        }
                        else if (playEnd <= 0 || playEnd > rawAudio.Totalms())
                        {
                            // An end past the audio's length is clamped to it. With 60000 ms of
                            // audio, an end of 90000 or of 0 both become 60000.
                            playEnd = rawAudio.Totalms();
                        }
                        rawAudio.Play(playStart, playEnd);
                        playaudio = RawAudio.MciAvailable;
                    }
                    catch
                    {
                        // Audio that cannot be opened ends the play again, so the event thread
                        // stops and a later Play is taken.
                        Stop(false);
                        throw;
                    }
                }

                formTimer.Enabled = true;
            }
        }

        void formTimer_Tick(object sender, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            if (playaudio && rawAudio != null)
            {
                playPos = rawAudio.Elapsedms();
            }
            else
            {
                // Stopwatch time counts from zero at Play, so the start is added to it. Starting
                // at 5000 with 1200 elapsed gives 6200.
                playPos = (int)playTimer.ElapsedMilliseconds + playStart;
            }

            // Reaching the end, or a negative position, stops play with the handlers called.
            if (playPos < 0 || playPos >= playEnd)
            {
                Stop();
                return;
            }

            // The counter is compared before it is incremented, so listeners are told on every
            // third tick, nominally every 30 ms with the 10 ms interval.
            if(updateCount++ >= 2)
            {
                if (showElapsedHandler != null)
                {
                    showElapsedHandler(playPos);
                }

                updateCount = 0;
            }
        }

        public bool HighPerformanceMode { get; set; } = false;

        private MultimediaTimer multimediaTimer = null;
        private int oldPlayPos = 0;

        private void PlayEvents_Thread()
        {
            if (HighPerformanceMode)
            {
                if (multimediaTimer == null)
                {
                    multimediaTimer = new MultimediaTimer() { Interval = 50 };
                    multimediaTimer.Elapsed += MultimediaTimer_Elapsed;
                }
                multimediaTimer.Start();
            }

            // The first span starts at 0, so a play from a later start first passes over
            // everything from 0 up to the current position.
            oldPlayPos = 0;

            while (playing)
            {
                int newPlayPos = 0;

                if (HighPerformanceMode)
                {
                    // Wait for multimedia timer to notify.
                    timerTrigger.WaitOne();
                }
                else
                {
                    // Polls every millisecond until the position has moved at least 30 ms past the
                    // last span, so the show gets spans of about 30 ms or more. It also leaves the
                    // loop as soon as playing is cleared.
                    while (playing && newPlayPos < (oldPlayPos + 30))
                    {
                        Thread.Sleep(1);
                        newPlayPos = playPos;
                    }
                }

                newPlayPos = playPos;

                // Spans join end to end, since each new span starts where the last one ended.
                show.PlayEvents(oldPlayPos, newPlayPos);
                oldPlayPos = newPlayPos;
            }
            if (HighPerformanceMode)
            {
                multimediaTimer.Stop();
            }
        }

        /// <summary>
        /// An auto-reset event lets each timer signal release one wait. Signals that arrive while
        /// the thread is busy merge into one, and the next span simply covers more time.
        /// </summary>
        System.Threading.AutoResetEvent timerTrigger = new System.Threading.AutoResetEvent(false);
        private void MultimediaTimer_Elapsed(object sender, EventArgs e)
        {
            timerTrigger.Set();
        }

        public void Stop(bool callHandlers = true)
        {
            playing = false;
            // Waits for the event thread to leave, so a Play straight after cannot find it still
            // running; bounded, as the thread may be waiting on this (UI) thread for a video.
            if (playThread != null) playThread.Join(1000);
            formTimer.Enabled = false;
            rawAudio.Stop();
            rawAudio.Close();
            if (show != null)
            {
                show.Stopped();
            }
            // With a single & both sides are evaluated. When there is no listener, or handlers are
            // suppressed, Manager.AllOff runs instead.
            if (showStoppingHandler != null & callHandlers)
            {
                showStoppingHandler();
            }
            else
            {
                Manager.AllOff();
            }
        }

        public bool isPaused()
        {
            return rawAudio.isPaused();
        }


        /// <summary>
        /// Pause toggles, based on whether the audio is paused, and stops or restarts the stopwatch
        /// with it, so a stopwatch-driven position freezes as well.
        /// </summary>
        public void Pause()
        {
            if (!rawAudio.isPaused())
            {
                playTimer.Stop();
                rawAudio.Pause();
            }
            else
            {
                playTimer.Start();
                rawAudio.Resume();
            }
        }


        public int CurrentTime
        {
            get { return playPos; }
        }
    }
        
}
