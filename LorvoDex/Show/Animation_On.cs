/*
 * Turns a colour block into per-row events: an optional fade up, an on phase and an optional fade
 * down, placed one after another from the animation's start. CreateEvents picks the colours each
 * row can show and adds the phase events; subclasses call it with their own offsets and lengths.
 * CreateBackgroundEvent does the same for a single flat background event. ChangeDuration absorbs a
 * length change into one of the three phase durations, and BuildEvents resets the duration to
 * their sum. Every property setter marks the animation Modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Protocols;

namespace LorvoDex.Show
{
    /// <summary>
    /// Block that lights every row of its owner together for the whole on phase.
    /// </summary>
    [Serializable()]
    public class Animation_ON : Animation, ISetableColour, IFlashEffect
    {
        /// <summary>
        /// Brightness at the start of the fade up; the fade up runs from here to brightness, and
        /// the fade down from brightness to endBrightness.
        /// </summary>
        private byte initialBrightness;
        private int fadeUpDuration;
        private byte brightness;
        /// <summary>
        /// Milliseconds of the steady phase, placed after fadeUpDuration and followed by
        /// fadeDownDuration.
        /// </summary>
        private int onDuration;
        private int fadeDownDuration;
        private byte endBrightness;

        /// <summary>
        /// Leaves the durations and the other brightnesses at zero.
        /// </summary>
        public Animation_ON(IGridDisplay owner)
            : base(owner)
        {
            effectType = EffectType.EFFECT_NONE;
            effectSpeed = 0;
            Brightness = 255;
        }

        /// <summary>
        /// Copies the private fields directly rather than through the setters, apart from
        /// Brightness.
        /// </summary>
        public Animation_ON(Animation_ON orig) : base(orig)
        {
            Brightness = orig.Brightness;

            initialBrightness = orig.initialBrightness;
            fadeDownDuration = orig.fadeDownDuration;
            fadeUpDuration = orig.fadeUpDuration;
            onDuration = orig.onDuration;
            endBrightness = orig.endBrightness;

            effectSpeed = orig.effectSpeed;
            effectType = orig.effectType;
        }

        /// <summary>
        /// The whole length starts as on-time with no fades, rising from 0 to 255 and ending at 0
        /// if fades are added later.
        /// </summary>
        public Animation_ON(IGridDisplay owner, int startMs, int durationMs, object colour) : base(owner, startMs, durationMs, colour)
        {
            OnDuration = durationMs;
            InitialBrightness = 0;
            Brightness = 255;
            EndBrightness = 0;
            FadeDownDuration = 0;
            FadeUpDuration = 0;

        }

        public Animation_ON(IGridDisplay owner, int startMs, int durationMs, object colour, EffectType effectType, byte effectSpeed) :
            base(owner, startMs, durationMs, colour, effectType, effectSpeed)
        {
            OnDuration = durationMs;
            InitialBrightness = 0;
            Brightness = 255;
            EndBrightness = 0;
            FadeDownDuration = 0;
            FadeUpDuration = 0;
        }

        /// <summary>
        /// diff is taken from duration before the base call. Only when the base accepts the new
        /// length does the change go into one phase: on-time first, then fade up, then fade down,
        /// each only if the result stays above zero and the current value differs from diff. E.g.
        /// duration 1000, on 800, new value 700: diff is -100 and on becomes 700. If no phase
        /// qualifies, the phases keep their lengths.
        /// </summary>
        public override bool ChangeDuration(int value, bool checkForClash=true)
        {
            int diff = value - duration;

            //check for clashes
            if (base.ChangeDuration(value,checkForClash))
            {
                //reduce on time first..
                //other values should already have been bound checked but must be after the duration check since 
                //we don't want to update the values if it yields a clash
                if (onDuration != diff && onDuration + diff > 0)
                {
                    onDuration += diff;
                }
                else if (fadeUpDuration != diff && fadeUpDuration + diff > 0)
                {
                    fadeUpDuration += diff;
                }
                else if (fadeDownDuration != diff && fadeDownDuration + diff > 0)
                {
                    fadeDownDuration += diff;
                }

                //event durations changed, rebuild the children
                RebuildRequired = true;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            // The duration is recomputed from the three phases, so after a build it always equals
            // their sum.
            duration = FadeUpDuration + OnDuration + FadeDownDuration;

            ClearGeneratedEvents();
            foreach (IGridRow seg in this.Owner.GetRows())
            {
                // Every row gets the same events at offset 0, so all rows change together.
                CreateEvents(seg, 0, OnDuration);
            }


            Modified = true;
            RebuildRequired = false;
        }

        /// <summary>
        /// Adds one flat EventOn at backBrightness over the given span, with no fades and no effect
        /// type. Rows without IColorSupport, and rows that accept any colour, take backColour
        /// unchanged; fixed-colour rows use the intersect of their colours with it. Nothing is
        /// added when the resulting list is null or empty, or timeOn is not positive.
        /// </summary>
        protected void CreateBackgroundEvent(IGridRow seg, int timeOffset, int timeOn, List<Color> backColour, byte backBrightness)
        {
            List<Color> col = backColour;
            if (seg is IColorSupport)
            {
                if (((IColorSupport)seg).SupportsAnyColour())
                {
                    col = backColour;
                }
                else
                {
                    // With no background colours there is nothing to intersect, so no background
                    // is drawn on a fixed-colour row.
                    if (backColour == null || backColour.Count == 0) return;

                    //intersct the available colours with the unit to select one of valid colours
                    var availCols = ((IColorSupport)seg).GetAvailableColours();
                    col = intersect(availCols, backColour);
                }
            }
            if (col != null && col.Count > 0 && timeOn > 0)
            {

                int startMs = StartTime + timeOffset;

                // Whatever the row already holds in that span is removed first, so the background
                // replaces it.
                List<IGridObject> objs = seg.GetObjectsAt(startMs, startMs + timeOn, false, false);
                foreach (IGridObject iObj in objs)
                {
                    seg.Remove(iObj);
                }

                Event even = null;
                even = new EventOn(seg, StartTime + timeOffset, timeOn, backBrightness, col);


                if (even != null)
                {
                    even.SystemGenerated = true;
                    this.Add(even);
                }
            }
        }

        /// <summary>
        /// Adds up to three events for one row, starting at StartTime plus timeOffset: fade up, on
        /// for timeOn, then fade down. E.g. StartTime 1000, offset 120, fade up 50, timeOn 40, fade
        /// down 50 give 1120-1170, 1170-1210 and 1210-1260. Nothing is added when no usable colour
        /// remains.
        /// </summary>
        protected void CreateEvents(IGridRow seg, int timeOffset, int timeOn)
        {

            List<Color> col = colours;
            if (seg is IColorSupport)
            {
                if (((IColorSupport)seg).SupportsAnyColour())
                {
                    col = colours;
                }
                else if (colours.Count == 0)
                {
                    //if no colours set, use the first availble...
                    var cols = ((IColorSupport)seg).GetAvailableColours();
                    // If the row lists no colours either, col stays the empty colours list and
                    // nothing is drawn.
                    if (cols.Count > 0)
                    {
                        col = new List<Color>();
                        col.Add(cols[0]);
                    }
                }
                else
                {
                    // Otherwise use the intersect of the row's colours with the chosen ones; an
                    // empty result skips the row.
                    var availCols = ((IColorSupport)seg).GetAvailableColours();

                    col = intersect(availCols, colours);
                }
            }

            if (col != null && col.Count > 0)
            {
                if (FadeUpDuration > 0)
                {
                    //first make sure there isn't already an up fade for this row
                    IGridRow r = seg;
                    // The fade is skipped, not substituted, whenever GetObjectsAt finds anything
                    // in its window.
                    if (r != null && r.GetObjectsAt(StartTime + timeOffset, StartTime + timeOffset + fadeUpDuration, true, false).Count == 0)
                    {
                        Event even = new EventFade(seg, StartTime + timeOffset, FadeUpDuration, InitialBrightness, Brightness, col, this.effectType, this.effectSpeed);
                        even.SystemGenerated = true;
                        this.Add(even);
                    }
                }

                if (timeOn > 0)
                {
                    //remove any other effects first..
                    int startMs = StartTime + FadeUpDuration + timeOffset;

                    // Unlike the fades, the on phase clears whatever overlaps its window before
                    // adding its own event.
                    List<IGridObject> objs = seg.GetObjectsAt(startMs, startMs + timeOn, false, false);
                    foreach (IGridObject iObj in objs)
                    {
                        seg.Remove(iObj);
                    }

                    Event even = null;
                    even = new EventOn(seg, StartTime + FadeUpDuration + timeOffset, timeOn, Brightness, col, this.effectType, this.effectSpeed);


                    if (even != null)
                    {
                        even.SystemGenerated = true;
                        this.Add(even);
                    }
                }
                // Starts right after the on phase, at StartTime + FadeUpDuration + timeOn +
                // timeOffset.
                if (FadeDownDuration > 0)
                {
                    //first make sure there isn't already a down fade for this row
                    int startMs = StartTime + FadeUpDuration + timeOn + timeOffset;

                    IGridRow r = seg;
                    if (r != null && r.GetObjectsAt(startMs, startMs + fadeDownDuration, true, false).Count == 0)
                    {
                        Event even = new EventFade(seg, StartTime + FadeUpDuration + timeOn + timeOffset, FadeDownDuration, Brightness, EndBrightness, col, this.effectType, this.effectSpeed);
                        even.SystemGenerated = true;
                        this.Add(even);
                    }
                }
            }
        }


        public override string toXml()
        {
            string strXml = "<Animation_On " + GetXmlAttributes() + ">\r\n";
            strXml += "</Animation_On>\r\n";
            return strXml;
        }

        public override string GetXmlAttributes()
        {
            string retstr = base.GetXmlAttributes() + " FadeUpDuration=\"" + FadeUpDuration.ToString() + "\"";
            retstr += " OnDuration=\"" + OnDuration.ToString() + "\"";
            retstr += " FadeDownDuration=\"" + FadeDownDuration.ToString() + "\"";
            retstr += " InitialBrightness=\"" + InitialBrightness.ToString() + "\"";
            retstr += " Brightness=\"" + Brightness.ToString() + "\"";
            retstr += " EndBrightness=\"" + EndBrightness.ToString() + "\"";
            return retstr;
        }

        /// <summary>
        /// Throws when the element name is wrong; the element carries attributes only.
        /// </summary>
        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_On") throw new Exception("Invalid file format - Animation_On Expected");

            // first the element specific attributes
            SetXmlAttributes(node);

            Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);     //do base class attrubutes first

            //now ours
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "FadeUpDuration":
                        FadeUpDuration =  Convert.ToInt32(attr.Value);
                        break;
                    case "FadeDownDuration":
                        FadeDownDuration = Convert.ToInt32(attr.Value);
                        break;
                    case "OnDuration":
                        OnDuration = Convert.ToInt32(attr.Value);
                        break;
                    case "InitialBrightness":
                        InitialBrightness = Convert.ToByte(attr.Value);
                        break;
                    case "Brightness":
                        Brightness = Convert.ToByte(attr.Value);
                        break;
                    case "EndBrightness":
                        EndBrightness = Convert.ToByte(attr.Value);
                        break;
                }
            }
            Modified = true;
        }

        public override string ToString()
        {
            return "Animation Block";
        }

        public override Animation Clone()
        {
            return new Animation_ON(this);
        }

        /// <summary>
        /// Fixed floor that does not depend on the rows or the phase lengths.
        /// </summary>
        public override int GetMinDuration()
        {
            return 5;
        }

        public byte InitialBrightness
        {
            get { return initialBrightness; }
            set { 
                initialBrightness = value;
                Modified = true;
            }
        }
        public int FadeUpDuration
        {
            get { return fadeUpDuration; }
            set { 
                fadeUpDuration = value; 
                Modified = true; 
            }
        }
        public byte Brightness
        {
            get { return brightness; }
            set {
                brightness = value;
                Modified = true;
            }
        }
        public int OnDuration
        {
            get { return onDuration; }
            set { 
                onDuration = value; 
                Modified = true; 
            }
        }
        public int FadeDownDuration
        {
            get { return fadeDownDuration; }
            set { 
                fadeDownDuration = value; 
                Modified = true; 
            }
        }
        public byte EndBrightness
        {
            get { return endBrightness; }
            set { 
                endBrightness = value; 
                Modified = true; 
            }
        }
    }
}
