/*
 * A one-shot animation trigger: it starts at StartTime, runs for DurationMs and reports progress
 * as a percentage of elapsed time. It reads and writes its properties as XML through
 * SerialisationHelper.
 */
using System;
using System.ComponentModel;
using System.Xml;
using LorvoDex.Generic;

namespace Lorvodex.Clip
{
    [Serializable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TriggerOnce : ITrigger, ISerialiseXml
    {
        [Category("Trigger"), Description("Start time of the animation"), DisplayName("Start Time (ms)")]
        public int StartTime
        {
            get;
            set;
        }

        [Category("Trigger"), Description("Duration of the animation"), DisplayName("Duration (ms)")]
        public int DurationMs
        {
            get;
            set;
        }

        [Browsable(false)]
        public ETriggerType TriggerType
        {
            get { return ETriggerType.ONCE; }
        }

        public override string ToString()
        {
            return "at " + StartTime + "ms for " + DurationMs + "ms";
        }

        /// <summary>
        /// Returns -1 before the start, 100 once the end has passed, and a straight-line percentage
        /// in between.
        /// </summary>
        public float GetProgressPercentage(float elapsedMs)
        {
            float progress = -1;
            if (elapsedMs < StartTime)
            {
                return -1;
            }
            if (elapsedMs > StartTime + DurationMs)
            {
                progress = 100;
            }
            else if (elapsedMs >= StartTime)
            {
                // With StartTime 1000, DurationMs 500 and elapsedMs 1250, this gives 250 / 500 *
                // 100 = 50.
                progress = ((float)(elapsedMs - StartTime) / (float)DurationMs) * 100.0f;
            }
            return progress;
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this);
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The element name must match the runtime type name, so a subclass loads only from an
            // element named after itself.
            if (node.Name != GetType().Name)
            {
                throw new Exception("Invalid file format");
            }
            SerialisationHelper.SetPropertiesFromXml(this, node);
        }
    }
}
