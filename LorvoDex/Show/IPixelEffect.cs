/*
 * Declares the contract for a pixel effect that extends IPlayPixelEffect with an active transition
 * plus three stored transition settings, four beat-marker actions, default and three numbered
 * settings dictionaries, and a mask.
 */
using System.Collections.Generic;
using LorvoDex.Generic;
using LorvoDex.RGB;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Show
{
    /// <summary>
    /// Interface for a show effect
    /// </summary>
    public interface IPixelEffect : IPlayPixelEffect
    {
        ITransition Transition { get; set; }
        Transition TransitionSetting1 { get; set; }
        Transition TransitionSetting2 { get; set; }
        Transition TransitionSetting3 { get; set; }

        BeatAction BeatMarkerA { get; set; }
        BeatAction BeatMarkerB { get; set; }
        BeatAction BeatMarkerC { get; set; }
        BeatAction BeatMarkerD { get; set; }

        Dictionary<string, string> DefaultSettings { get; set; }
        Dictionary<string, string> Settings1 { get; set; }
        Dictionary<string, string> Settings2 { get; set; }
        Dictionary<string, string> Settings3 { get; set; }

        Mask Mask { get; set; }

        void LoadSettings(int set);
        void SaveSettings();

        /// <summary>
        /// Receives the beat type together with the current playback position in milliseconds.
        /// </summary>
        void PlayBeat(EBeatType beatType, int currentMs);

        void ToggleSettings(int set1, int set2);
        int SettingInUse { get; }
    }
}
