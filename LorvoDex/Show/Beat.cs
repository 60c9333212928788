using LorvoDex.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// A timed beat marker on the show timeline, holding its time in milliseconds, its type and
    /// selection and lock state.
    /// </summary>
    public class Beat
    {
        public EBeatType BeatType { get; set; }
        public bool IsSelected { get; set; }
        public bool IsLocked { get; set; }
        public int TimeMs { get; set; }

        public Beat(int timeMs, EBeatType beatType = EBeatType.BEAT_A, bool locked = false)
        {
            // Only one type is kept when several flags are set, checked in the order A, B, C;
            // anything else becomes D.
            if (beatType.HasFlag(EBeatType.BEAT_A))
            {
                BeatType = EBeatType.BEAT_A;
            }
            else if (beatType.HasFlag(EBeatType.BEAT_B))
            {
                BeatType = EBeatType.BEAT_B;
            }
            else if (beatType.HasFlag(EBeatType.BEAT_C))
            {
                BeatType = EBeatType.BEAT_C;
            }
            else
            {
                BeatType = EBeatType.BEAT_D;
            }

            IsSelected = false;
            IsLocked = locked;
            TimeMs = timeMs;
        }
    }
}
