/*
 * Plays a received stream of unsigned 8-bit mono audio at 44100 samples per second, one byte per
 * sample, in step with the source player. AddBuffer collects incoming blocks in prepBuffer until
 * Sync, which is called with the source's timestamp and elapsed position, finds at least one
 * second buffered. Playback then starts at the source's position plus network latency. Once
 * playing, Sync records the gap between the source and local positions in SoundLatency. After more
 * than 15 readings, it either restarts the stream or corrects drift by queuing silence or trimming
 * incoming bytes. Sync and the trimming step in AddBuffer both lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Lorvodex.AudioStream
{
    public class OnPlayPositionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Positions are counts of samples since the stream start.
        /// </summary>
        public long sourcePlayPosition;
        public long ourPlayPosition;
        /// <summary>
        /// Ranges from 0 to 100, as clamped by Sync.
        /// </summary>
        public long bufferedPercent;
        /// <summary>
        /// The latency Sync derived from MessageLatency, which it treats as milliseconds (44.1
        /// samples each).
        /// </summary>
        public long latency;
        /// <summary>
        /// Dividing by 44100 yields seconds despite the name: 88200 samples give 2.0.
        /// </summary>
        public double sourcePlayMs
        {
            get { return sourcePlayPosition / 44100d; }
        }
        public double ourPlayMs
        {
            get { return ourPlayPosition / 44100d; }
        }
        public double diffMs
        {
            // Also in seconds. Source minus ours, so a positive value means the local player lags.
            get { return sourcePlayMs - ourPlayMs; }
        }
        public long diff
        {
            get { return sourcePlayPosition - ourPlayPosition; }
        }
        public enum EState
        {
            STARTING,
            BUFFERING,
            PLAY_STARTING,
            PLAYING,
            STOPPED,
            PLAY_STARTED
        }
        public EState state;
        public OnPlayPositionChangedEventArgs(long sourcePlayPosition, long ourPlayPosition, int bufferedPercent, long latency, EState state)
        {
            this.sourcePlayPosition = sourcePlayPosition;
            this.ourPlayPosition = ourPlayPosition;
            this.bufferedPercent = bufferedPercent;
            this.state = state;
            this.latency = latency;
        }
    }

    public class AudioStreamPlayer
    {
        public event EventHandler<OnPlayPositionChangedEventArgs> OnPlayPositionChanged;
        //If position difference exceeds this value then the stream needs to reset
        public int RESTART_STREAM_THRESHOLD_MS { get; set; }
        /// <summary>
        /// When true, drift is corrected with silence or trimming, and each check waits until the
        /// previous correction has been played.
        /// </summary>
        public bool ADJUST_VIA_BYTE_BUFFER { get; set; }
        INativeAudioControl audioControl;
        /// <summary>
        /// Audio collected before playback, one byte per sample. prepBufferStartPosition is the
        /// stream position of its first byte.
        /// </summary>
        List<byte> prepBuffer = new List<byte>();
        bool playing;
        long prepBufferStartPosition;
        /// <summary>
        /// Position of the latest buffer, used to detect a stream restart.
        /// </summary>
        long lastRecvdBufferPos;
        /// <summary>
        /// Stream position of the first sample handed to the device, added to the device's play
        /// position.
        /// </summary>
        long playStartPosition;
        /// <summary>
        /// Local position that must be reached before drift is measured again.
        /// </summary>
        long adjustmentAppliedPosition;
        /// <summary>
        /// Net samples trimmed (positive) minus silence samples inserted (negative), so ourPosition
        /// tracks the stream rather than the bytes played.
        /// </summary>
        long byteAdjustmentsApplied;
        /// <summary>
        /// Bytes still to be trimmed from incoming buffers.
        /// </summary>
        long removeBytesAdjustment;
        MasterClock masterClock;
        /// <summary>
        /// Window of drift readings in ms, cleared after each decision.
        /// </summary>
        public List<double> SoundLatency = new List<double>();

        public AudioStreamPlayer(INativeAudioControl nativeAudioControl, MasterClock clock)
        {
            ADJUST_VIA_BYTE_BUFFER = true;
            RESTART_STREAM_THRESHOLD_MS = 1000;
            audioControl = nativeAudioControl;
            masterClock = clock;
        }
        /// <summary>
        /// Unlike RestartStream, this also clears SoundLatency and playStartPosition and raises no
        /// event.
        /// </summary>
        public void Reset()
        {
            audioControl.Stop();
            audioControl.ClearBuffers();
            playing = false;
            prepBuffer.Clear();
            prepBufferStartPosition = 0;
            lastRecvdBufferPos = 0;
            playStartPosition = 0;
            SoundLatency.Clear();
            adjustmentAppliedPosition = 0;
            byteAdjustmentsApplied = 0;
            removeBytesAdjustment = 0;
        }
        /// <summary>
        /// Receipt of new audio buffer
        /// </summary>
        /// <param name="position">Stream position sample count of this buffer</param>
        /// <param name="buffer"></param>
        public void AddBuffer(long position, byte[] buffer)
        {
            // A position of 0, or one lower than the previous position, counts as a restart. A
            // very first buffer at position 0 therefore also clears the state.
            if (position == 0 || position < lastRecvdBufferPos)
            {
                //Detected stream restart
                RestartStream();
            }
            lastRecvdBufferPos = position;
            if (!playing)
            {
                // Only the first block's position is recorded. Later blocks are appended without
                // checking for gaps.
                if (prepBuffer.Count == 0)
                {
                    prepBufferStartPosition = position;
                }
                prepBuffer.AddRange(buffer);
            }
            else
            {
                // Shares the instance lock with Sync, so the trim count is not changed during a
                // Sync correction. Example: with 3000 bytes to trim and 2048-byte buffers, the
                // first buffer is dropped whole and the next loses 952 bytes.
                lock (this)
                {
                    if (removeBytesAdjustment > 0)
                    {
                        var skip = (int)Math.Min(removeBytesAdjustment, buffer.Length);
                        removeBytesAdjustment -= skip;
                        buffer = buffer.Skip(skip).ToArray();
                    }
                }
                if (buffer.Length > 0)
                {
                    audioControl.AddBuffer(buffer);
                }
            }
        }

        /// <summary>
        /// Clears buffered audio and the adjustment state, then raises STARTING with zeros.
        /// SoundLatency and playStartPosition are left as they are. When called from Sync, it runs
        /// under the lock Sync already holds.
        /// </summary>
        private void RestartStream()
        {
            if (playing)
            {
                audioControl.Stop();
                playing = false;
            }
            adjustmentAppliedPosition = 0;
            byteAdjustmentsApplied = 0;
            lastRecvdBufferPos = 0;
            prepBufferStartPosition = 0;
            removeBytesAdjustment = 0;
            prepBuffer.Clear();
            audioControl.ClearBuffers();

            if (OnPlayPositionChanged != null)
            {
                OnPlayPositionChanged(this,new OnPlayPositionChangedEventArgs(0,0,0,0, OnPlayPositionChangedEventArgs.EState.STARTING));
            }
        }

        /// <summary>
        /// Called periodically to sync with source player
        /// </summary>
        /// <param name="sourceTimestamp"></param>
        /// <param name="elapsedPosition"></param>
        public void Sync(uint sourceTimestamp, long elapsedPosition)
        {
            // Serialises with AddBuffer's trimming step.
            lock (this)
            {
                try
                {
                    if (!playing)
                    {
                        if (elapsedPosition == 0)
                        {
                            //Cannot start until source player has started
                            return;
                        }
                        // Reports progress toward five seconds of audio: 110250 buffered bytes
                        // give 50. Playback itself can start at one second (44100 bytes).
                        int BufferedPercent = (int)(((double)(prepBuffer.Count()) / (5 * 44100)) * 100);
                        if (BufferedPercent > 100) { BufferedPercent = 100; }
                        if (OnPlayPositionChanged != null)
                        {
                            OnPlayPositionChanged(this, new OnPlayPositionChangedEventArgs(0, 0, BufferedPercent, 0, OnPlayPositionChangedEventArgs.EState.BUFFERING));
                        }

                        if (prepBuffer.Count() < 44100)
                        {
                            return;
                        }
                        // Latency in ms times 44.1 gives samples. Example: elapsed 441000 with 100
                        // ms latency gives expectedpos 445410.
                        var audioLatency = (long)masterClock.MessageLatency(sourceTimestamp, masterClock.Now);
                        var expectedpos = elapsedPosition + ((long)(audioLatency * 44.1f));

                        // The buffer begins after the needed sample, so this returns and tries
                        // again on a later Sync.
                        if (expectedpos < prepBufferStartPosition)
                        {
                            //Our buffer doesn't start early enough
                            return;
                        }

                        // Example: prepBufferStartPosition 440000 and expectedpos 445410 give diff
                        // 5410. Those bytes are dropped so playback starts at sample 445410. If
                        // prepBuffer held only 5000 bytes, this would return and wait.
                        var diff = (int)(expectedpos - prepBufferStartPosition);
                        if (diff > prepBuffer.Count())
                        {
                            //Our buffer doesn't extend to where we need to - all over.
                            return;
                        }
                        if (diff > 0)
                        {
                            prepBuffer.RemoveRange(0, diff);
                        }
                        // The whole trimmed buffer goes to the device at once, and prepBuffer is
                        // cleared afterwards.
                        audioControl.AddBuffer(prepBuffer.ToArray());
                        audioControl.Play();
                        playStartPosition = expectedpos;
                        playing = true;
                        byteAdjustmentsApplied = 0;
                        adjustmentAppliedPosition = 0;
                        prepBuffer.Clear();

                        if (OnPlayPositionChanged != null)
                        {
                            OnPlayPositionChanged(this,new OnPlayPositionChangedEventArgs(0,0, BufferedPercent, 0, OnPlayPositionChangedEventArgs.EState.PLAY_STARTING));
                        }
                    }
                    else
                    {
                        var latency = (long)masterClock.MessageLatency(sourceTimestamp, masterClock.Now);
                        var sourcePosition = elapsedPosition + (long)(latency * 44.1);
                        // Example: start 445410, device position 88200 and 2205 inserted silence
                        // samples (-2205) give 531405.
                        var ourPosition = playStartPosition + audioControl.GetPlayPosition() + byteAdjustmentsApplied;
                        
                        //Play position should range between 0% - 100% represents the amount buffered latency value is the total latency we are experiencing
                        Task.Run(() =>
                            {
                                // Raised on a thread-pool task, so handlers run outside the lock.
                                // AmountBuffered is read when the task runs, and the percentage is
                                // relative to one second here.
                                if (OnPlayPositionChanged != null)
                                {
                                    int BufferedPercent = (int)((float)audioControl.AmountBuffered / 44100f * 100);
                                    if (BufferedPercent > 100) { BufferedPercent = 100; }
                                    OnPlayPositionChanged(this, new OnPlayPositionChangedEventArgs(sourcePosition, ourPosition, BufferedPercent, latency, OnPlayPositionChangedEventArgs.EState.PLAYING));
                                }
                            });



                        // While the last correction is still queued ahead of the play position,
                        // readings would not reflect it, so none are taken.
                        if (ADJUST_VIA_BYTE_BUFFER)
                        {
                            //Allow time for adjustments to take effect
                            if (ourPosition < adjustmentAppliedPosition)
                            {
                                return;
                            }
                        }

                        //Difference in samples 44.1 - samples per ms
                        var diffMs = (long)((sourcePosition - ourPosition) / 44.1);

                        // Example: the source 4410 samples ahead gives 100 ms. Positive readings
                        // mean the local player lags.
                        SoundLatency.Add(diffMs);

                        // The first decision comes on the 16th reading.
                        if (SoundLatency.Count > 15)
                        {
                            var stdDev = masterClock.CalculateStandardDeviation(SoundLatency.ToArray());
                            var mean = SoundLatency.Sum() / SoundLatency.Count();

                            // Keeps readings within one standard deviation of the mean and
                            // requires more than four of them. Otherwise, readings keep
                            // accumulating.
                            var adjustPos = SoundLatency.Where(x => x >= mean - stdDev && x <= mean + stdDev).ToList();
                            if (adjustPos.Count() > 4)
                            {
                                // Picks the kept reading closest to zero, which is the smallest
                                // correction. Example: {-35, 40, -60} gives -35.
                                var opos = adjustPos.Select(n => new { n, distance = Math.Abs(n - 0) }).OrderBy(p => p.distance).First().n;
                                SoundLatency.Clear();

                                // Example: with the default 1000, a reading of -1200 restarts the
                                // stream instead of adjusting it.
                                if (RESTART_STREAM_THRESHOLD_MS > 0 && Math.Abs(opos) > RESTART_STREAM_THRESHOLD_MS)
                                {
                                    RestartStream();
                                }
                                else if (ADJUST_VIA_BYTE_BUFFER)
                                {
                                    // A gap of 20 ms or less is left alone. When we are ahead,
                                    // silence is queued. Example: 50 ms ahead queues 2205 bytes of
                                    // 0x80 (unsigned 8-bit silence).
                                    if (-opos > 20)
                                    {
                                        //Need to add - value is negative
                                        var addSamples = (long)(-opos * 44.1);
                                        // One byte per sample, so the sample count is also the
                                        // byte count.
                                        var addBytes = addSamples;
                                        var addBuffer = Enumerable.Repeat((byte)0x80, (int)addBytes).ToArray();
                                        audioControl.AddBuffer(addBuffer);
                                        // Subtracted so that ourPosition does not count the
                                        // inserted silence as stream progress.
                                        byteAdjustmentsApplied -= addSamples;
                                        // Blocks further corrections until everything now
                                        // buffered, including the silence, has been played.
                                        adjustmentAppliedPosition = ourPosition + audioControl.AmountBuffered;

                                    }
                                    else if (opos > 20)
                                    {
                                        // When we are behind, the excess is recorded here and
                                        // trimmed from incoming buffers in AddBuffer.
                                        var removeSamples = (long)(opos * 44.1);
                                        // Example: 30 ms behind gives 1323 bytes to trim, applied
                                        // in AddBuffer.
                                        removeBytesAdjustment += removeSamples;
                                        byteAdjustmentsApplied += removeSamples;
                                        adjustmentAppliedPosition = ourPosition + audioControl.AmountBuffered;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so the periodic caller keeps running.
                    Trace.TraceError(ex.Message);
                }
            }
        }
    }
}
