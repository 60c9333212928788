/*
 * Streams an AudioTrack through an ICommsInterface's Send on a background thread, as AUDIO_BLOCK
 * messages that each carry 250 ms of mono audio. The first 20 blocks, 5 s of audio, go out quickly
 * to pre-fill client buffers. The thread then waits until SetElapsedMs reports playback, and from
 * there it paces one block per 250 ms by a stopwatch. Each block carries the player's current
 * sample position and the clock time it was captured; SetElapsedMs and the thread share these
 * values under a lock on this object.
 */
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;

namespace Lorvodex.AudioStream
{
    public class AudioTrackStreamer
    {
        AudioTrack audioTrack;
        ICommsInterface audioStreamServer;
        IPlayingAudioProvider playingAudioHandle;
        int bufferAudioLengthSecs;
        Thread audioStreamerThread;
        /// <summary>
        /// The thread sets this true itself, not Start; clearing it, as Stop does, ends the loop at
        /// the next check.
        /// </summary>
        bool streamingActive = false;
        public bool IsStreaming
        {
            get
            {
                return streamingActive;
            }
        }
        /// <summary>
        /// This turns true once the pre-fill is sent or when the thread ends, so callers waiting on
        /// it never hang on a short or failed track.
        /// </summary>
        public bool IsBufferReady { get; private set; }
        public MasterClock masterClock { get; set; }

        public bool Start(AudioTrack audioTrack, 
                ICommsInterface audioStreamServer,
                int bufferAudioLengthSecs,
                bool waituntilBuffered,
                MasterClock clock)
        {
            if (streamingActive)
                return false;

            masterClock = clock;
            this.audioTrack = audioTrack;
            this.audioStreamServer = audioStreamServer;
            IsBufferReady = false;
            this.bufferAudioLengthSecs = bufferAudioLengthSecs;

            audioStreamerThread = new System.Threading.Thread(new ThreadStart(AudioStreamerThread));
            audioStreamerThread.Start();

            // Polls every 100 ms up to 500 times, about 50 s; Start returns true whether or not
            // buffering finished.
            if (waituntilBuffered)
            {
                // wait up to 50s for the audio to buffer
                int timeout = 500;
                while (!IsBufferReady && timeout-- > 0)
                {
                    Thread.Sleep(100);
                }
            }
            return true;
        }
        public void Stop()
        {
            // Stop gives the thread about 100 ms, in ten 10 ms sleeps, to notice the cleared flag,
            // then aborts it.
            if (audioStreamerThread != null)
            {
                streamingActive = false;
                // wait for up to 100ms before terminating..
                for (int i = 10; audioStreamerThread.IsAlive && i > 0; i--)
                {
                    Thread.Sleep(10);
                }
                if (audioStreamerThread.IsAlive)
                {
                    audioStreamerThread.Abort();
                }
            }

        }

        // Thread to stream a track to clients
        void AudioStreamerThread()
        {
            try
            {
                int blockCount = 0;
                streamingActive = true;
                Stopwatch sw = new Stopwatch();     // to stream audio at approx realtime during play

                // Start off ahead of realtime
                double nextSendMs = 250;
                // Cleared so that the wait at block 20 needs a fresh SetElapsedMs call for this
                // track.
                elapsedMs = 0;
                elapsedMsTimestamp = masterClock.MillisecondsPastMidnight;
                while (streamingActive)
                {
                    byte[] blockData = audioTrack.GetNextBlock(false);
                    if (blockData == null)
                    {
                        streamingActive = false;
                    }
                    else
                    {
                        // Pre-fill the buffer before playing
                        if (blockCount == 20)
                        {
                            // Block 20 is the 21st: the first 20 went out 100 ms apart, 5 s of
                            // audio in about 2 s. This block waits for playback to start, then is
                            // sent at once and starts the stopwatch.
                            IsBufferReady = true;
                            while (streamingActive && elapsedMs == 0)
                            {
                                // wait for play to start
                                Thread.Sleep(10);
                            }
                            sw.Start();
                            nextSendMs = 250;
                        }

                        // If we are ahead then we need to drop back..
                        else if (blockCount > 20)
                        {
                            // Each later block waits for its slot on the stopwatch, block 21 at
                            // 250 ms and block 22 at 500 ms, which keeps the 5 s lead steady.
                            while (sw.ElapsedMilliseconds < nextSendMs)
                            {
                                Thread.Sleep(10);
                            }
                            nextSendMs += 250;
                        }
                        else
                            Thread.Sleep(100);

                        blockCount++;
                        AudioStreamMessage m = new AudioStreamMessage();
                        m.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_BLOCK;
                        long clientAudioPosition = 0;
                        lock (this)
                        {
                            // The player position in samples at 44.1 per ms; for example, 1000 ms
                            // gives 44100. It and its timestamp are read together under the lock.
                            clientAudioPosition = (long)((elapsedMs * (44100.0 / 1000.0)));
                            // With a positive position, the timestamp is when SetElapsedMs
                            // captured it; otherwise it is the current clock time.
                            if (clientAudioPosition > 0)
                                m.msg_timestamp_mspm = elapsedMsTimestamp;
                            else
                                m.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                        }
                        byte[] audioPosition = BitConverter.GetBytes(clientAudioPosition);
                        // Overwrites header bytes 0-7 with the player position; bytes 8-15 still
                        // hold the block's own mono sample index from GetNextBlock.
                        for (int i = 0; i < 8; i++)
                            blockData[i] = audioPosition[i];
                        m.msg_data = blockData;
                        audioStreamServer.Send(m.ToByteArray());

                    }
                }
                // This is the normal end, reached when the track ran out or Stop cleared the flag;
                // the file is closed only on this path.
                streamingActive = false;
                IsBufferReady = true;       // ensure no-one stuck waiting here..
                audioTrack.Close();
            }
            catch (Exception)
            {
                streamingActive = false;
                IsBufferReady = true;
            }
        }

        /// <summary>
        /// How far (in ms) the player is through the current track..
        /// </summary>
        /// <param name="elapsedMs"></param>
        double elapsedMs = 0;
        /// <summary>
        /// The clock time of the last SetElapsedMs call, kept paired with elapsedMs.
        /// </summary>
        uint elapsedMsTimestamp = 0;
        /// <summary>
        /// This can be called from any thread; the lock keeps elapsedMs and its timestamp
        /// consistent for the streaming thread.
        /// </summary>
        public void SetElapsedMs(double elapsedMs)
        {
            lock (this)
            {
                elapsedMsTimestamp = masterClock.MillisecondsPastMidnight;
                this.elapsedMs = elapsedMs;
            }
        }
    }
}
