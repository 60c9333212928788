/*
 * Plays a multi-frame colour Pattern along the owner's rows by generating timed events: one frame
 * per step, with the pattern's start row moving left or right each step. BuildEvents walks time
 * from zero to Duration in steps of the current speed. At each step it first applies every
 * AnimationChange whose time has been reached (direction, speed, pattern, step, fades). It then
 * lays the current frame onto consecutive rows from the start row, wrapping round the row list.
 * The change list must stay sorted by StartMs because BuildEvents and GetSpeed scan it with a
 * forward-only cursor, and XML loading goes through AddChange to keep it so.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.RGB;

namespace LorvoDex.Show
{ 
    /// <summary>
    /// Animation whose events come from Pattern plus a timeline of AnimationChange entries;
    /// Position, Movement and effectSpeed are only the starting state, since changes can override
    /// direction, speed and pattern part-way through.
    /// </summary>
    [Serializable()]
    public class AnimationPattern : Animation
    {
        /// <summary>
        /// Starting placement of the pattern on the rows; CENTERED also makes each frame repeat
        /// until it has gone round every row.
        /// </summary>
        public EffectPosition Position { get; set; }
        /// <summary>
        /// Initial direction the start row moves each step; CHANGE_DIRECTION entries swap LEFT and
        /// RIGHT but leave any other value as it is.
        /// </summary>
        public EffectMovement Movement { get; set; }

        /// <summary>
        /// Timeline of changes, kept sorted by StartMs through AddChange; the StartMs values are
        /// compared with StartTime plus elapsed time, so they are on the same clock as StartTime,
        /// not relative to it.
        /// </summary>
        public List<AnimationChange> animChange = new List<AnimationChange>();

        public Pattern Pattern
        {
            get;
            set;
        }

        public AnimationPattern(IGridDisplay owner)
            : base (owner)
        {
        }

        /// <summary>
        /// The change list is a new list holding the same change objects, so adding or removing
        /// entries on the copy leaves the original's list alone.
        /// </summary>
        public AnimationPattern(AnimationPattern orig) : base(orig)
        {
            Pattern = orig.Pattern;
            Position = orig.Position;
            Movement = orig.Movement;

            animChange = new List<AnimationChange>(orig.animChange);
        }


        public AnimationPattern(IGridDisplay owner, int startMs, int durationMs) :
            base(owner, startMs, durationMs, null)
        {
            
        }

        public override Animation Clone()
        {
            return new AnimationPattern(this);
        }

        /// <summary>
        /// Appends, then re-sorts by StartMs (OrderBy is stable, so equal times keep insertion
        /// order), and only flags a rebuild, unlike DeleteChange, which regenerates events at once.
        /// </summary>
        public void AddChange(AnimationChange change)
        {
            animChange.Add(change);
            animChange = animChange.OrderBy(s => s.StartMs).ToList();
            RebuildRequired = true;
        }

        public void DeleteChange(AnimationChange change)
        {
            animChange.Remove(change);
            BuildEvents();
        }

        /// <summary>
        /// Regenerates every event from scratch; when Pattern is null or effectSpeed is not
        /// positive it returns right after clearing, leaving no events.
        /// </summary>
        public override void BuildEvents(BackgroundWorker bg = null)
        {
            
            ClearGeneratedEvents();
            
            if(Pattern == null)
            {
                return;
            }
            
            List<IGridRow> sources = null;
            
            // A pixel item may supply its own row list for effects; otherwise the owner's rows are
            // used, and all indices below refer to whichever list was chosen.
            if (Owner as PixelItem != null && ((PixelItem)Owner).PixelsForEffects != null)
            {
                sources = ((PixelItem)Owner).PixelsForEffects.ToList<IGridRow>();
            }
            else
            {
                sources = Owner.GetRows();
            }

            Pattern animPattern = Pattern;
            int page = 0;

            int index = 0;      //index of the effect start row on the device

            int numPix = sources.Count;
            int pixelIdx = 0;       //the pixel display index number that sources[0] should be
            int frame = 0;      //current frame
            int timeMs = 0;     //time from start of animation

            EffectMovement movement = Movement;

            float masterFade = 1.0f;        //the fade value overall 

            if (Position == EffectPosition.RIGHT)
            {
                // RIGHT and CENTER place the pattern against the end or the middle. A pattern
                // with more LEDs than there are rows starts at the first row.
                index = numPix - Pattern.NumberOfLEDs;
            }
            else if (Position == EffectPosition.CENTER)
            {
                index = (numPix - Pattern.NumberOfLEDs) / 2;
            }
            if (index < 0) index = 0;


            // Checked after the start index is set; with a zero speed timeMs would never advance,
            // so nothing is generated.
            if (effectSpeed <= 0) return;

            // Cursor into animChange: changes before it have already been applied, and it only
            // ever moves forward.
            int nextAnimChange = 0;
            int speed = effectSpeed;        //ms update
           
            while (timeMs < Duration)
            {
                if (bg != null) bg.ReportProgress(timeMs * 100 / Duration);
                pixelIdx = index;

                page = 0;

                // A pending FADE_IN ramps brightness up over the span from the previous change (or
                // the animation start) to the fade-in's own time. E.g. StartTime 1000, no earlier
                // change, FADE_IN at 2000, timeMs 500: d is 1/1000 and masterFade is (1500 -
                // 1000)/1000 = 0.5; values above 0.98 snap to full so the last steps emit plain
                // events.
                if (nextAnimChange < animChange.Count && animChange[nextAnimChange].changeType == AnimationChange.ChangeType.FADE_IN)
                {
                    //calculate fade prop and work out fade up percentage...
                    int prevChangeTime = StartTime;
                    if (nextAnimChange > 0) prevChangeTime = animChange[nextAnimChange - 1].StartMs;
                    float d = 1.0f / (animChange[nextAnimChange].StartMs - prevChangeTime);
                    masterFade = (StartTime + timeMs - prevChangeTime) * d;
                    if (masterFade > 0.98) masterFade = 1.0f;
                }
                else
                {
                    masterFade = 1.0f;
                }


                bool fadedOut = false;
                // Applies each change whose time has come, in list order; a FADE_OUT ends this
                // loop for the step, so changes after it wait until it has been passed.
                while (nextAnimChange < animChange.Count && (animChange[nextAnimChange].StartMs <= StartTime + timeMs) && !fadedOut)
                {
                    switch (animChange[nextAnimChange].changeType)
                    {
                        case AnimationChange.ChangeType.CHANGE_DIRECTION:
                            if (movement == EffectMovement.RIGHT)
                            {
                                movement = EffectMovement.LEFT;
                            }
                            else if (movement == EffectMovement.LEFT)
                            {
                                movement = EffectMovement.RIGHT;
                            }
                            nextAnimChange++;
                            break;
                        case AnimationChange.ChangeType.CHANGE_SPEED:
                            speed = (int)animChange[nextAnimChange].Value;
                            nextAnimChange++;
                            break;
                        case AnimationChange.ChangeType.CHANGE_PATTERN:
                            // Frame and page counters carry over into the new pattern and are
                            // reset only when they fall outside its size.
                            animPattern = (Pattern)(animChange[nextAnimChange].Value);
                            //ensure that the frame and page fit within the new pattern
                            if (frame >= animPattern.NumberOfFrames)
                            {
                                frame = 0;
                            }
                            if (page >= animPattern.NumberOfLEDs)
                            {
                                page = 0;
                            }
                            nextAnimChange++;
                            break;
                        // FADE_OUT ramps down over the span up to the next change, or to the
                        // animation's end. E.g. StartTime 1000, Duration 4000, FADE_OUT at 3000
                        // with nothing after it: f is 1/2000, and at StartTime + timeMs = 4000
                        // masterFade is (5000 - 4000)/2000 = 0.5; below 0.1 it becomes 0.
                        case AnimationChange.ChangeType.FADE_OUT:
                            //calculate fade prop and work out fade out percentage...
                            int nextChangeTime = StartTime + Duration;
                            if (nextAnimChange < animChange.Count - 1) nextChangeTime = animChange[nextAnimChange + 1].StartMs;
                            float f = 1.0f / (nextChangeTime - animChange[nextAnimChange].StartMs);
                            masterFade = (nextChangeTime - (StartTime + timeMs)) * f;
                            fadedOut = true;
                            if (masterFade > 0.98) masterFade = 1.0f;
                            else if (masterFade < 0.1) masterFade = 0;
                            // The cursor stays on the fade-out until the next step would pass its
                            // end, so the fade is recomputed on every step it covers.
                            if (StartTime + timeMs + speed > nextChangeTime)
                            {
                                nextAnimChange++;
                            }
                            break;

                        // A STEP shifts the start row one place forward, wrapping to row 0,
                        // whatever Movement is.
                        case AnimationChange.ChangeType.STEP:
                            nextAnimChange++;
                            if (++index >= numPix)
                            {
                                index = 0;
                            }
                            break;
                        default:
                            nextAnimChange++;
                            break;
                    }
                }


                // Lays one frame onto rows starting at index, wrapping past the last row. The loop
                // ends after one pass of the pattern's LEDs, or, for CENTERED, when it has gone
                // all the way round back to index; either way no row gets two events in one step.
                do
                {

                    Color col = animPattern.data[frame, page];

                    IGridRow seg = sources[pixelIdx];

                    //if the colour is black, we won;t bother adding it...
                    if (col.B > 0 || col.G > 0 || col.R > 0)
                    {

                        Event e = null;

                        //make sure we don't get clipped by the end of duration. 
                        int effectiveSpeed = speed;
                        // E.g. Duration 1000, timeMs 950, speed 100: the last event lasts 50 ms so
                        // it ends at the animation's end.
                        if((timeMs + speed) > Duration)
                        {
                            effectiveSpeed = Duration - timeMs;
                        }
                        // At full brightness a plain BasicEvent is used; otherwise EventOn carries
                        // the fade as a 0-255 brightness, e.g. 0.5 gives 127.
                        if (masterFade == 1.0f)
                        {
                            e = new BasicEvent(seg, StartTime + timeMs, effectiveSpeed, col);
                        }
                        else
                        {
                            e = new EventOn(seg, StartTime + timeMs, effectiveSpeed, (byte)(255f * masterFade), col);
                        }
                        e.SystemGenerated = true;
                        this.Add(e);
                    }

                    if (++page >= animPattern.NumberOfLEDs)
                    {
                        page = 0;
                        if (Position != EffectPosition.CENTERED) break;
                    }


                    if (++pixelIdx >= numPix)
                    {
                        pixelIdx = 0;
                    }
                }
                while (pixelIdx != index);

                // Frames advance once per step regardless of movement, wrapping to the first
                // frame.
                if (++frame >= animPattern.NumberOfFrames)
                {
                    frame = 0;
                }

                timeMs += speed;

                // LEFT moves the start row to higher indices and RIGHT to lower ones, both
                // wrapping round the row list.
                if (movement == EffectMovement.LEFT)
                {
                    if (++index >= numPix)
                    {
                        index = 0;
                    }
                }
                else if (movement == EffectMovement.RIGHT)
                {
                    if (--index < 0)
                    {
                        index = numPix - 1;
                    }
                }
            }


            Modified = true;
            RebuildRequired = false;
        }

        /// <summary>
        /// Returns the speed in force at timeMs: effectSpeed, overridden by the last CHANGE_SPEED
        /// at or before that time. The early break depends on the list being sorted by StartMs, and
        /// timeMs must be on the same clock as the change times.
        /// </summary>
        public int GetSpeed(int timeMs)
        {
            int speed = effectSpeed;
            //check if there has been a speed change
            foreach (AnimationChange change in animChange)
            {
                if (change.StartMs > timeMs) break;

                if (change.changeType == AnimationChange.ChangeType.CHANGE_SPEED)
                {
                    speed = (int)change.Value;
                }
            }
            return speed;
        }

        /// <summary>
        /// The Pattern element, if any, comes before the Change elements; both are child elements
        /// that InitialiseFromXml reads back.
        /// </summary>
        public override string toXml()
        {
            string strXml = "<Animation_Pattern ";
            strXml += GetXmlAttributes();
            strXml += " >\r\n";
            if (Pattern != null)
            {
                strXml += Pattern.toXml();
            }

            foreach(AnimationChange change in animChange)
            {
                strXml += change.toXml();
            }

            strXml += "</Animation_Pattern>\r\n";
            return strXml;
        }

        public override string GetXmlAttributes()
        {
            string retstr = base.GetXmlAttributes() + " Position=\"" + Position.ToString() + "\"";
            retstr += " Movement=\"" + Movement.ToString() + "\"";
            return retstr;
        }

        /// <summary>
        /// Throws when the element name is wrong; child elements other than Pattern and Change are
        /// ignored. Changes go through AddChange, so they end up sorted even if the file lists them
        /// out of order.
        /// </summary>
        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_Pattern") throw new Exception("Invalid file format - Animation_Pattern Expected");

            // first the element specific attributes
            SetXmlAttributes(node);

            if (node.HasChildNodes)
            {

                for (XmlNode n = node.FirstChild; n != null; n = n.NextSibling)
                {
                    switch (n.Name)
                    {
                        case "Pattern":
                            Pattern = Pattern.PatternFromXML(n);
                            break;
                        case "Change":
                            AnimationChange change = new AnimationChange();
                            change.InitialiseFromXml(n);
                            AddChange(change);
                            break;
                    }
                }
            }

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
                    case "Position":
                        // Enum values are parsed from the names GetXmlAttributes writes with
                        // ToString.
                        TypeConverter conv = TypeDescriptor.GetConverter(typeof(EffectPosition));
                        Position = (EffectPosition)conv.ConvertFromString(attr.Value);

                        break;
                    case "Movement":
                        TypeConverter conv1 = TypeDescriptor.GetConverter(typeof(EffectMovement));
                        Movement = (EffectMovement)conv1.ConvertFromString(attr.Value);
                        break;
                }
            }
            Modified = true;
        }

        public override string ToString()
        {
            return "Animation Pattern";
        }
    }





}
