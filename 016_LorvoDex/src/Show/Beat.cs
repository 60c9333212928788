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

        public Beat(int timeMs, EBeatType beatType = EBeatType.Normal, bool locked = false)
        {
            // Only one type is kept when several flags are set, checked in the order Normal, Flat,
            // Quarter; anything else becomes Triple.
            if (beatType.HasFlag(EBeatType.Normal))
            {
                BeatType = EBeatType.Normal;
            }
            else if (beatType.HasFlag(EBeatType.Flat))
            {
                BeatType = EBeatType.Flat;
            }
            else if (beatType.HasFlag(EBeatType.Quarter))
            {
                BeatType = EBeatType.Quarter;
            }
            else
            {
                BeatType = EBeatType.Triple;
            }

            IsSelected = false;
            IsLocked = locked;
            TimeMs = timeMs;
        }
    }
}
