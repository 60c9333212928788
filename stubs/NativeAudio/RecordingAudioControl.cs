// Stand-in for a phone's native audio output (INativeAudioControl; an audio device that can't be
// had here): it plays nothing, records every buffer and call it is given, and counts played
// samples by the clock (44.1 samples a millisecond, one byte a sample) from Play to Stop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lorvodex.AudioStream;

namespace NativeAudio
{
    public class RecordingAudioControl : INativeAudioControl
    {
        readonly object sync = new object();
        readonly Stopwatch playClock = new Stopwatch();
        long queued;

        /// <summary>Every buffer given, in order (kept across ClearBuffers).</summary>
        public List<byte[]> Buffers { get; } = new List<byte[]>();
        /// <summary>Index in Buffers of the buffer given just before the last Play (-1: none).</summary>
        public int BuffersAtLastPlay { get; private set; } = -1;
        public int PlayCount { get; private set; }
        public int StopCount { get; private set; }
        public int ClearCount { get; private set; }
        public bool IsPlaying { get { lock (sync) return playClock.IsRunning; } }

        public void AddBuffer(byte[] buffer)
        {
            lock (sync)
            {
                Buffers.Add((byte[])buffer.Clone());
                queued += buffer.Length;
            }
        }

        public void Play()
        {
            lock (sync)
            {
                PlayCount++;
                BuffersAtLastPlay = Buffers.Count - 1;
                playClock.Start();
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                StopCount++;
                playClock.Stop();
            }
        }

        public long GetPlayPosition()
        {
            lock (sync)
                return Math.Min(queued, (long)(playClock.Elapsed.TotalMilliseconds * 44.1));
        }

        public void ClearBuffers()
        {
            lock (sync)
            {
                ClearCount++;
                queued = 0;
                playClock.Reset();
            }
        }

        public long AmountBuffered
        {
            get { lock (sync) return queued - Math.Min(queued, (long)(playClock.Elapsed.TotalMilliseconds * 44.1)); }
        }

        public long Latency { get { return 0; } }
    }
}
