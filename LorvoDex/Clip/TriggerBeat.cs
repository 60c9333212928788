/*
 * Beat-driven animation trigger: `DoBeat` records when a matching beat arrives, and
 * `GetProgressPercentage` turns the elapsed time since that beat into a percentage, or -1 while
 * inactive. In stepped mode each beat moves on one step, and progress covers only that step's
 * share of 0–100.
 */
using System;
using System.ComponentModel;
using System.Xml;
using LorvoDex.Generic;

namespace Lorvodex.Clip
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TriggerBeat : ISerialiseXml, ITrigger
    {
        [Category("Trigger"), Description("Type of beat that this animation fires on"), DisplayName("Beat Type")]
        public EBeatType BeatType { get; set; }

        [Category("Trigger"), Description("If true this animation fires on each beat. If false this animimation alternates with any other animations for this beat")
        ,DisplayName("Each Beat")]
        public bool EveryBeat { get; set; } = true;

        [Category("Trigger"), Description("Duration of the animation"),
        DisplayName("Duration (ms)")]
        public int DurationMs { get; set; }

        [Category("Stepped"), Description("If true the animation is displayed in steps rather than repeating the whole animation each time"),
        DisplayName("Stepped animation")]
        public bool Stepped { get; set; }

        [Category("Stepped"), Description("Number of Steps"),
        DisplayName("Max Steps")]
        public int MaxSteps { get; set; } = 2;

        [Browsable(false)]
        public ETriggerType TriggerType => ETriggerType.BEAT;


        /// <summary>
        /// Run-time state, not serialised: deserialised copies start inactive.
        /// </summary>
        [NonSerialized] private bool beatActive;

        [NonSerialized] private int Step;

        [Browsable(false)]
        [field: NonSerialized]
        public int LastBeatTimeMs { get; private set; } = -1;

        public override string ToString() => "On " + BeatType;

        /// <summary>
        /// `BeatType` may combine several flags; any beat included in it activates the trigger. In
        /// stepped mode `Step` cycles 1..MaxSteps, so with MaxSteps=2 it goes 0→1→2→1.
        /// </summary>
        public void DoBeat(EBeatType beat, int currentMs)
        {
            if (BeatType.HasFlag(beat))
            {
                LastBeatTimeMs = currentMs;
                if (Stepped)
                {

                    if (++Step > MaxSteps)
                        Step = 1;
                }
                beatActive = true;
            }
        }

        /// <summary>
        /// Returns -1 when not active. After the window ends it returns the final value once and
        /// then deactivates, so later calls return -1 until the next beat.
        /// </summary>
        public float GetProgressPercentage(float elapsedMs)
        {
            // Time at or before 0 means playback restarted, so beat time and step are cleared.
            if (elapsedMs <= 0)
            {
                // reset for the next run of the animation
                LastBeatTimeMs = -1;
                Step = 0;
            }

            // Both -1 and 0 count as "not yet fired", so a beat recorded at exactly 0 ms is
            // ignored here.
            if (LastBeatTimeMs <= 0)
            {
                return -1; // we have not been active yet
            }

            float progress = -1;

            if (!beatActive)
            {
                return progress;
            }

            if (Stepped)
            {
                if (elapsedMs > LastBeatTimeMs + DurationMs)
                {
                    // Example: Step=1, MaxSteps=2 gives 50; the trigger stops only after the last
                    // step.
                    progress = (float)Step / (float)MaxSteps * 100.0f;
                    if (Step >= MaxSteps)
                        beatActive = false;
                }
                else if (elapsedMs < LastBeatTimeMs)
                {
                    // Time is before the beat (for example after seeking back): returns the start
                    // of the current step plus 1.
                    progress = Step <= 1
                        ? 1
                        : (((float)((Step - 1)) / ((float)MaxSteps)) * 100.0f) + 1;
                }
                else
                {
                    if (Step > 1)
                        progress = ((float)((Step - 1)) / ((float)MaxSteps)) * 100.0f;
                    else
                        progress = 0;

                    // Example: MaxSteps=2, Step=2, DurationMs=200, beat at 1000, elapsed 1100: 50
                    // + 100/200*100/2 = 75.
                    progress += (elapsedMs - LastBeatTimeMs) / DurationMs * 100.0f / MaxSteps;
                }
            }
            else
            {
                if (elapsedMs > LastBeatTimeMs + DurationMs)
                {
                    progress = 100;
                    beatActive = false;
                }
                else if (elapsedMs < LastBeatTimeMs)
                {
                    progress = 1;
                }
                else
                {
                    progress = (elapsedMs - LastBeatTimeMs) / DurationMs * 100.0f;
                }
            }

            return progress;
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this);
        }

        /// <summary>
        /// The XML element name must equal the runtime class name, otherwise it throws.
        /// </summary>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name) throw new Exception("Invalid file format");
            SerialisationHelper.SetPropertiesFromXml(this, node);
        }
    }
}
