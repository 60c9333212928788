/*
 * Time-scheduled trigger: starting at `StartTime`, it runs `NumberOfRepeats` cycles, each of
 * `DurationMs` of animation followed by `RepeatInterval` of gap. Non-stepped mode returns progress
 * within the current cycle, while stepped mode spreads all repeats across one overall 0–100.
 */
using System;
using System.ComponentModel;
using System.Xml;

namespace Lorvodex.Clip
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TriggerRepeat : ISerialiseXml, ITrigger
    {
        [Category("Trigger"), Description("Initial Start time of the animation"),
         DisplayName("Start Time (ms)")]
        public int StartTime { get; set; }

        [Category("Trigger"), Description("Interval between repeats of this animation"),
         DisplayName("Interval (ms)")]
        public int RepeatInterval { get; set; }

        [Category("Trigger"), Description("Number of times the animation is repeated"),
         DisplayName("Number or Repeats")]
        public int NumberOfRepeats { get; set; }

        [Category("Trigger"), Description("Duration of each animation"),
         DisplayName("Duration (ms)")]
        public int DurationMs { get; set; }

        [Category("Trigger"),
         Description("If true the animation is displayed in steps rather than repeating the whole animation each time"),
         DisplayName("Stepped animation")]
        public bool Stepped { get; set; }


        [Browsable(false)]
        public ETriggerType TriggerType => ETriggerType.REPEAT;

        public override string ToString()
        {
            return "Every " + RepeatInterval + "ms from " + StartTime + "ms";
        }

        /// <summary>
        /// Returns -1 before the start, at exactly `StartTime`, or when there are no repeats.
        /// </summary>
        public float GetProgressPercentage(float elapsedMs)
        {
            float progress = -1;
            if (elapsedMs < StartTime || NumberOfRepeats <= 0)
            {
                return -1;
            }

            // Past the end it is always 100. Example: StartTime=1000, DurationMs=200,
            // RepeatInterval=300, NumberOfRepeats=4 gives 1000 + (800 + (1200 - 1)) = 2999.
            if (elapsedMs > StartTime + (DurationMs * NumberOfRepeats + (RepeatInterval * NumberOfRepeats - 1)))
            {
                progress = 100;
            }
            else if (elapsedMs > StartTime)
            {
                if (Stepped)
                {
                    // `offset` is the zero-based cycle index and `x` is the time within that
                    // cycle; with the example values, elapsed 1700 gives offset 1 and x 200.
                    int offset = (int)((elapsedMs - StartTime) / (DurationMs + RepeatInterval));
                    float x = (elapsedMs - StartTime) - ((DurationMs + RepeatInterval) * offset);
                    //In animation 
                    if (x > DurationMs)
                        return (((float)(offset + 1)) / (float)NumberOfRepeats) * 100.0f;
                    else
                    {
                        // Animation time so far divided by total animation time: at elapsed 1700,
                        // (200+200)/800*100 = 50.
                        progress = ((DurationMs * offset) + x) /
                                   (DurationMs * NumberOfRepeats) * 100.0f;
                        return progress;
                    }
                }
                else
                {
                    int offset = (int)((elapsedMs - StartTime) / (DurationMs + RepeatInterval));

                    float x = (elapsedMs - StartTime) - ((DurationMs + RepeatInterval) * offset);
                    //In animation 
                    if (x > DurationMs)
                        return 100.0f;
                    else
                    {
                        progress = x / DurationMs * 100;
                        return progress;
                    }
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
