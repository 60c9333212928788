/*
 * Trigger driven by a designer channel: `SegmentChanged` marks the channel on or off from its
 * first colour, and `GetProgressPercentage` maps the time since it turned on to 0–100 over
 * `MaxOnDuration`, or returns -1 when not fired.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

namespace Lorvodex.Clip
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TriggerChannel : ISerialiseXml, ITrigger
    {
        [Category("Trigger"), Description("Name of the Item in the Show Designer"),
         DisplayName("Display Item")]
        public string DisplayItem { get; set; }

        [Category("Trigger"), Description("Name of the Segment in the Show Designer"),
         DisplayName("Segment")]
        public string Segment { get; set; }

        [Browsable(false)]
        public ETriggerType TriggerType => ETriggerType.CHANNEL;
        [Category("Trigger"), Description("Duration of the animation"),
        DisplayName("Duration (ms)")]
        public int MaxOnDuration { get; set; }

        private int lastOnTimeMs = -1;
        private bool isComplete;
        public override string ToString()
        {
            return "On " + DisplayItem + "/" + Segment;
        }

        /// <summary>
        /// Example: on at 2000 with MaxOnDuration=500, elapsed 2250 gives 50. After the duration it
        /// stays at 100 until the channel turns off.
        /// </summary>
        public float GetProgressPercentage(float elapsedMs)
        {
            if (elapsedMs <= 0)
            {
                lastOnTimeMs = -1;
            }

            if (lastOnTimeMs < 0)
                return -1; // not yet fired

            float progress = -1;

            // Turning off reports 100 once, then clears the state, so the next call returns -1
            // until the channel turns on again.
            if (isComplete)
            {
                progress = 100;
                isComplete = false;
                lastOnTimeMs = -1;
            }
            else if (elapsedMs < lastOnTimeMs)
            {
                progress = 1;
            }
            else if (elapsedMs > (lastOnTimeMs + MaxOnDuration))
            {
                progress = 100;
            }
            else
            {
                progress = (elapsedMs - lastOnTimeMs) / MaxOnDuration * 100.0f;
            }

            return progress;
        }

   

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this);
        }


        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name) throw new Exception("Invalid file format");
            SerialisationHelper.SetPropertiesFromXml(this, node);
        }


        /// <summary>
        /// An empty list is ignored. A first colour with R, G and B all below 10 counts as off; any
        /// other colour records the on time.
        /// </summary>
        internal void SegmentChanged(List<Color> colours, int currentMs)
        {
            if (colours.Count > 0)
            {

                if (colours[0].R < 10 &&
                    colours[0].G < 10 &&
                    colours[0].B < 10)
                {
                    isComplete = true;
                    return;
                }

                lastOnTimeMs = currentMs;
                isComplete = false;
            }
        }
    }
}
