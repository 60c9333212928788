/*
 * Turns a sweep setting into system-generated fade and on events that light the rows of one or
 * more display items one band at a time along the X, Y or Z axis of their model positions. Display
 * items are stored by name and looked up in the owning Show each time events are cleared or built.
 * BuildEvents first removes earlier generated events in the animation window and measures the span
 * of the chosen axis. It then splits the duration into steps and walks the bands upwards or
 * downwards, calling CreateEvents and CreateBackgroundEvent for each row. Settings round-trip
 * through XML attributes, and renames must be passed to ItemRenamed to keep the stored names
 * matching.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.ComponentModel;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// A sweep animation whose events are derived data: any change to its items or settings means
    /// BuildEvents has to run again.
    /// </summary>
    [Serializable]
    public class AnimationSweep : Animation_ON, ISetableColour, IFlashEffect
    {
        /// <summary>
        /// Names of rows in the parent Show, not references, so a row that is deleted or renamed
        /// stops matching silently.
        /// </summary>
        private List<string> displayItems;
        public List<string> DisplayItems
        {
            get { return displayItems; }
            // The old items' generated events are cleared before the list is replaced, because
            // ClearGeneratedEvents only finds rows through the current names.
            set { ClearGeneratedEvents(); displayItems = value; RebuildRequired = true; }
        }
        public ESweepDirection SweepDirection { get; set; }
        public ESweepType SweepType { get; set; }
        public Color BackgroundColour { get; set; }
        /// <summary>
        /// Passed with every background event; stored and parsed as a byte, so 0 to 255.
        /// </summary>
        public byte BackgroundColourBrightness { get; set; }


        public AnimationSweep(IGridDisplay owner) : base(owner) { }

        /// <summary>
        /// The names are copied into a new list so the copy's items can change independently of the
        /// original. The setter's clear does nothing here because displayItems is still null at
        /// that point.
        /// </summary>
        public AnimationSweep(AnimationSweep orig) : base((Animation_ON)orig)
        {
            DisplayItems = new List<string>();
            foreach (string s in orig.DisplayItems)
                DisplayItems.Add(s);
            SweepDirection = orig.SweepDirection;
            SweepType = orig.SweepType;
        }

        /// <summary>
        /// Defaults to a rightward normal sweep that fades from 0 up to 255 and back to 0, with the
        /// owner as the only item.
        /// </summary>
        public AnimationSweep(IGridDisplay owner, int startMs, int durationMs, object color) : base(owner, startMs, durationMs, color)
        {
            this.DisplayItems = new List<string>();
            this.SweepDirection = ESweepDirection.Right;
            this.SweepType = AnimationSweep.ESweepType.Normal;
            this.InitialBrightness = 0;
            this.Brightness = (byte)255;
            this.EndBrightness = (byte)0;
            Show parent = Owner.ParentGrid as Show;
            DisplayItems.Add(owner.Name);
        }

        public override Animation Clone()
        {
            return new AnimationSweep(this);
        }
        /// <summary>
        /// Only events flagged SystemGenerated are removed, and only from rows of the given
        /// displays within StartTime to EndTime, so hand-placed events survive.
        /// </summary>
        public void ClearGeneratedEvents(List<IGridDisplay> diList)
        {
            foreach (IGridDisplay di in diList)
            {
                foreach (IGridRow c in di.GetRows())
                {
                    foreach (IGridObject go in c.GetObjectsAt(StartTime, EndTime, true , false))
                    {
                        if (go is Event && ((Event)go).SystemGenerated )
                            c.Remove(go);
                    } // next
                } // next
            } // next
            Modified = true;
        }

        /// <summary>
        /// Does nothing without an owner, when the owner's grid is not a Show, or when the list is
        /// null or empty. Names that do not resolve to an IGridDisplay are skipped.
        /// </summary>
        public override void ClearGeneratedEvents()
        {
            if (this.Owner == null)
                return;
            Show parent = Owner.ParentGrid as Show;
            if (parent != null && displayItems != null && displayItems.Count() > 0)
            {
                List<IGridDisplay> diList = new List<IGridDisplay>();
                foreach (string s in DisplayItems)
                {
                    IGridRow r = parent.GetRow(s);
                    if (r is IGridDisplay)
                        diList.Add(r as IGridDisplay);
                } // next
                ClearGeneratedEvents(diList);
            }

        }

        /// <summary>
        /// Rebuilds from scratch, so repeated calls do not stack events. The bg argument is not
        /// used in this method.
        /// </summary>
        public override void BuildEvents(BackgroundWorker bg = null)
        {
            ClearGeneratedEvents();
            Show parent = Owner.ParentGrid as Show;
            // This local list of resolved displays shadows the displayItems field of names for the
            // rest of the method.
            List<IGridDisplay> displayItems = new List<IGridDisplay>();
            foreach (string s in DisplayItems)
            {
                IGridRow r = parent.GetRow(s);
                if (r is DisplayItem)
                {
                    // A plain display item is kept only if it can show the first animation colour
                    // or the background colour. With an empty colour list the item is kept, as
                    // its own first colour is used.
                    if (((DisplayItem)r).SupportsAnyColour() || colours.Count == 0 || ((DisplayItem)r).GetAvailableColours().Contains(colours[0]) || ((DisplayItem)r).GetAvailableColours().Contains(this.BackgroundColour ))
                        displayItems.Add(r as IGridDisplay);
                    // else ignore item
                }
                else if (r is PixelItem)
                    displayItems.Add(r as IGridDisplay);
                    // no other items types are currently valid, so ignore them, 
            } // next

            // These defaults only survive when the direction matches no case in the switch below.
            int from = 0;
            int to = 1000;

            // With nothing to sweep, the animation is still marked as built so it is not rebuilt
            // again and again.
            if (displayItems.Count == 0)
            {
                Modified = true;
                RebuildRequired = false;
                return;
            }

            switch (SweepDirection)
            {
                case ESweepDirection.Left:
                case ESweepDirection.Right:
                    // The span is the lowest and highest coordinate over every row of every
                    // display, each row read as an IModel. Example: rows at X 3 to 12 give from 3,
                    // to 12 and an inclusive range of 10.
                    from = displayItems.Min(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Min(m => m.ModelX));
                    to = displayItems.Max(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Max(m => m.ModelX));
                    break;
                case ESweepDirection.Up:
                case ESweepDirection.Down:
                    from = displayItems.Min(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Min(m => m.ModelY));
                    to = displayItems.Max(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Max(m => m.ModelY));
                    break;
                case ESweepDirection.Forward:
                case ESweepDirection.Backward:
                    from = displayItems.Min(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Min(m => m.ModelZ));
                    to = displayItems.Max(d => d.GetRows().ConvertAll<IModel>(c => c as IModel).Max(m => m.ModelZ));
                    break;
            }

            int range = to - from + 1;
            int stepInterval = 1;

            // A span of one position has no movement, so no events are made.
            if (range < 2)
            {
                Modified = true;
                RebuildRequired = false;
                return;
            }

            // Each position gets an equal share of the time left after the fades. Example:
            // Duration 2000, fade up 100, fade down 100, range 10 gives 180 ms per position.
            OnDuration = (int)((Duration - FadeUpDuration - FadeDownDuration)/range);
            // Steps shorter than 25 ms are widened so several positions share one step. Example:
            // Duration 1000, no fades, range 100 gives 10 ms, so OnDuration becomes 25,
            // stepInterval = ceil(100 / 40) = 3 and OnDuration = 1000 / ceil(100 / 3) = 29.
            if (OnDuration < 25)
            {
                OnDuration = 25;
                // Duration / OnDuration is the whole number of 25 ms slots in the full Duration,
                // fades included.
                stepInterval = (int)Math.Ceiling((decimal)range / (decimal)(Duration / OnDuration));
                // The step count is rounded up so a last partial band also gets its own step.
                OnDuration = (int)((Duration - FadeUpDuration - FadeDownDuration) / (int)Math.Ceiling((decimal)range / stepInterval));
            }

            // Milliseconds from StartTime at which the current band's turn begins; it grows by
            // OnDuration per band.
            int timeOffset = 0;

            // Stays null while the background is black, so no background events are made;
            // otherwise it is set on the first row handled.
            List<Color> printColour = null;
            // Right, Down and Forward sweep from the lowest coordinate upwards; Left, Up and
            // Backward use the descending loop below.
            if (SweepDirection == ESweepDirection.Right || SweepDirection == ESweepDirection.Down || SweepDirection == ESweepDirection.Forward)
            {
                // c is the lower edge of the current band, which covers coordinates c up to but
                // not including c + stepInterval.
                for (int c = from; c <= to + stepInterval; )
                {
                    foreach (IGridDisplay gd in displayItems)
                    {
                        List<IGridRow> rows = null;
                        // Only the Right, Down and Forward labels can be reached here; the other
                        // labels share their cases.
                        switch (SweepDirection)
                        {
                            case ESweepDirection.Left:
                            case ESweepDirection.Right:
                                // The half-open test puts each row in exactly one band even when
                                // stepInterval is above 1.
                                rows = gd.GetRows().Where(s => ((IModel)s).ModelX >= c  && ((IModel)s).ModelX  < c + stepInterval ).ToList();
                                break;
                            case ESweepDirection.Up:
                            case ESweepDirection.Down:
                                rows =  gd.GetRows().Where(s => ((IModel)s).ModelY >= c && ((IModel)s).ModelY < c + stepInterval).ToList();
                                break;
                            case ESweepDirection.Forward:
                            case ESweepDirection.Backward:
                                rows = gd.GetRows().Where(s => ((IModel)s).ModelZ >= c && ((IModel)s).ModelZ < c + stepInterval).ToList();
                                break;
                        }
                        foreach (IGridRow row in rows)
                        {
                            switch (SweepType)
                            {
                                case ESweepType.Normal:
                                    // A row shows the background before its turn, its own lit
                                    // slot, then the background again once its fade down ends.
                                    // Example: offset 360, fades 100, on 180 gives a background
                                    // from 740 for Duration − 740.
                                    if (BackgroundColour != Color.Black)
                                    {
                                        printColour = new List<Color>() { BackgroundColour };
                                        CreateBackgroundEvent(row, 0, timeOffset , printColour, BackgroundColourBrightness);
                                    }
                                    CreateEvents(row, timeOffset, OnDuration);
                                    if (printColour != null)
                                    {
                                        int printOffset = timeOffset + FadeUpDuration + OnDuration + FadeDownDuration;
                                        CreateBackgroundEvent(row, printOffset, Duration - printOffset, printColour, BackgroundColourBrightness);
                                    }
                                    break;
                                // Each row stays lit from its turn until the end, less the fades,
                                // so lit rows pile up as the sweep moves. Example: Duration 1000,
                                // offset 360, no fades gives 640 ms on.
                                case ESweepType.FillOn:
                                    if (BackgroundColour != Color.Black)
                                    {
                                        printColour = new List<Color>() { BackgroundColour };
                                        CreateBackgroundEvent(row, 0, timeOffset, printColour, BackgroundColourBrightness);
                                    }
                                    CreateEvents(row, timeOffset, Duration - timeOffset  - FadeUpDuration - FadeDownDuration );
                                    break;
                                case ESweepType.FillOff:
                                    // In Fill Off mode each row is lit from the start until its
                                    // turn, and the background follows when it is not black.
                                    if (BackgroundColour != Color.Black)
                                        printColour = new List<Color>() { BackgroundColour };
                                    // The first band has timeOffset 0, so no on event is made for
                                    // it and only its fades, if any, are added.
                                    CreateEvents(row, 0, timeOffset);
                                    if (printColour != null)
                                    {
                                        int printOffset = timeOffset + FadeUpDuration + OnDuration + FadeDownDuration;
                                        CreateBackgroundEvent(row, printOffset, Duration - printOffset, printColour, BackgroundColourBrightness);
                                    }
                                    break;

                            } // end switch

                        } // next
                    } // next
                    // Stops once another full step and its fade down would pass Duration. Example:
                    // Duration 1000, step 180, fade down 100: the band at 720 is drawn, then 900 +
                    // 280 > 1000 ends the loop.
                    timeOffset += OnDuration;
                    if (timeOffset + OnDuration + FadeDownDuration > Duration)
                        break;
                    c += stepInterval;
                } // next
            }
            else
            {
                // Mirror of the ascending loop: it starts at the highest coordinate and moves each
                // band's lower edge down by stepInterval.
                for (int c = to; c >= from - stepInterval; )
                {
                    foreach (IGridDisplay gd in displayItems)
                    {
                        List<IGridRow> rows = null;
                        // Only the Left, Up and Backward labels can be reached here; the other
                        // labels share their cases.
                        switch (SweepDirection)
                        {
                            case ESweepDirection.Left:
                            case ESweepDirection.Right:
                                rows = gd.GetRows().Where(s => ((IModel)s).ModelX >= c && ((IModel)s).ModelX < c + stepInterval).ToList();
                                break;
                            case ESweepDirection.Up:
                            case ESweepDirection.Down:
                                rows = gd.GetRows().Where(s => ((IModel)s).ModelY >= c && ((IModel)s).ModelY < c + stepInterval).ToList();
                                break;
                            case ESweepDirection.Forward:
                            case ESweepDirection.Backward:
                                rows = gd.GetRows().Where(s => ((IModel)s).ModelZ >= c && ((IModel)s).ModelZ < c + stepInterval).ToList();
                                break;
                        }
                        foreach (IGridRow row in rows)
                        {
                            // The per-row handling is the same as in the ascending loop; only the
                            // order of the bands differs.
                            switch (SweepType)
                            {
                                // The background runs up to the row's turn and resumes when its
                                // fade down ends.
                                case ESweepType.Normal:
                                    if (BackgroundColour != Color.Black)
                                    {
                                        printColour = new List<Color>() { BackgroundColour };
                                        CreateBackgroundEvent(row, 0, timeOffset , printColour, BackgroundColourBrightness);
                                    }
                                    CreateEvents(row, timeOffset, OnDuration);
                                    if (printColour != null)
                                    {
                                        int printOffset = timeOffset + FadeUpDuration + OnDuration + FadeDownDuration;
                                        CreateBackgroundEvent(row, printOffset, Duration - printOffset, printColour, BackgroundColourBrightness);
                                    }
                                    break;

                                // The row stays lit from its turn until Duration less the fades.
                                case ESweepType.FillOn:
                                    if (BackgroundColour != Color.Black)
                                    {
                                        printColour = new List<Color>() { BackgroundColour };
                                        CreateBackgroundEvent(row, 0, timeOffset, printColour, BackgroundColourBrightness);
                                    }
                                    CreateEvents(row, timeOffset, Duration - timeOffset - FadeUpDuration - FadeDownDuration);
                                    break;
                                // The row is lit from 0 until its turn; when the background is not
                                // black, it follows after the fade down.
                                case ESweepType.FillOff:
                                    if (BackgroundColour != Color.Black)
                                        printColour = new List<Color>() { BackgroundColour };
                                    CreateEvents(row, 0, timeOffset);
                                    if (printColour != null)
                                    {
                                        int printOffset = timeOffset + FadeUpDuration + OnDuration + FadeDownDuration;
                                        CreateBackgroundEvent(row, printOffset, Duration - printOffset , printColour, BackgroundColourBrightness);
                                    }
                                    break;
                            } // end switch

                        } // next
                    } // next
                    // Same time check as the ascending loop, so both directions stop after the
                    // same number of bands.
                    timeOffset += OnDuration;
                    if (timeOffset + OnDuration + FadeDownDuration > Duration)
                        break;
                    c -= stepInterval;
                } // next
            }
            // Reached after both loops, so any build that gets past the early returns ends marked
            // as built.
            Modified = true;
            RebuildRequired = false;
        }

        /// <summary>
        /// Makes up to three events on a segment: a fade up at StartTime + timeOffset, an on event
        /// after it for timeOn ms, and then a fade down. When no usable colour is found, nothing is
        /// made.
        /// </summary>
        protected void CreateEvents(Segment seg, int timeOffset , int timeOn)
        {

            List<Color> availableColours = null;

            // With an empty colour list, a segment that supports any colour gets an empty list, so
            // no events are made for it.
            if (seg.SupportsAnyColour())
                availableColours = colours;
            else if (colours.Count == 0)
            {
                // With no animation colours, a limited segment falls back to its own first colour;
                // a segment with none is skipped.
                List<Color> segCols = seg.GetAvailableColours();
                if (segCols.Count > 0)
                {
                    availableColours = new List<Color>();
                    availableColours.Add(segCols[0]);
                }
            }
            else
            {
                List<Color> segCols = seg.GetAvailableColours();
                // Otherwise only the colours that the animation and the segment share are used.
                availableColours = intersect(segCols, colours);
            }
                
            if (availableColours != null &&  availableColours.Count >0)
            {


                if (FadeUpDuration > 0)
                {
                    IGridRow r = GetRow(seg.Name);
                    // The fade up is added only when the row with the segment's name has nothing
                    // in that window, so existing objects there are left in place.
                    if (r != null && r.GetObjectsAt(StartTime + timeOffset, StartTime + timeOffset + FadeUpDuration, false, false).Count == 0)
                    {
                        Event e = new EventFade((IGridRow)seg, StartTime + timeOffset, FadeUpDuration, InitialBrightness, Brightness, availableColours , effectType , effectSpeed );
                        e.SystemGenerated = true;
                        Add(e);
                    }
                    
                }

                if (timeOn > 0)
                {
                    int timeFrom = StartTime + FadeUpDuration + timeOffset ;
                    // The on window is cleared on the segment before the on event is added, so the
                    // new event takes that slot.
                    seg.ClearEvents(timeFrom, timeFrom + timeOn, false);
                    Event evt = null;
                    evt = new EventOn((IGridRow)seg, timeFrom, timeOn, Brightness , availableColours , effectType , effectSpeed );
                    if (evt != null)
                    {
                        // Flagging the event as SystemGenerated lets ClearGeneratedEvents remove
                        // it on the next rebuild.
                        evt.SystemGenerated = true;
                        Add(evt);
                    }
                }

                if (FadeDownDuration > 0)
                {
                    // The fade down starts right after the on slot. Example: StartTime 5000, fade
                    // up 100, offset 360, on 180 gives 5640.
                    int downOffset = StartTime + FadeUpDuration + timeOn + timeOffset ;
                    IGridRow r = GetRow(seg.Name);
                    // As with the fade up, the fade down is skipped when the row already has an
                    // object in its window.
                    if (r != null && r.GetObjectsAt(downOffset, downOffset + FadeDownDuration, false, false).Count == 0)
                    {
                        Event evt = new EventFade((IGridRow)seg, downOffset, FadeDownDuration, Brightness, EndBrightness , availableColours , effectType , effectSpeed );
                        evt.SystemGenerated = true;
                        Add(evt);
                        
                    }
                }
            }
        }

        /// <summary>
        /// All settings are held in attributes, so the element has no children.
        /// </summary>
        public override string toXml()
        {
            string xml = "<Animation_Sweep " + GetXmlAttributes() +" >\r\n";

            return xml + "</Animation_Sweep>\r\n";
        }

        public override string GetXmlAttributes()
        {
            string params_ = base.GetXmlAttributes();
            params_ += " Style=\"" + this.SweepType.ToString() + "\"";
            params_ += " Direction=\"" + this.SweepDirection.ToString() + "\"";
            // Named colours are written by name and others as the signed ARGB integer; the Color
            // converter reads either form back.
            params_ += " BackColour=\"" + (BackgroundColour.IsNamedColor ?  BackgroundColour.Name : BackgroundColour.ToArgb().ToString() )+ "\"" ;
            params_ += " BackBrightness=\"" + BackgroundColourBrightness.ToString() + "\"";
            string items = "";
            // Items are HTML-encoded and joined with commas.
            foreach (string s in displayItems)
                items = items + (items.Length > 0 ? ",":"")  + Show.HtmlEncode(s);
            params_ += " Items=\"" + items + "\"";
            return params_;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            // Any other element name throws before any attribute is read.
            if (node.Name != "Animation_Sweep")
                throw new Exception("Invalid file format - Animation_Sweep Expected");
            SetXmlAttributes(node);
            Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);
            // Attributes not listed here are left to the base class and are ignored by this loop.
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Style":
                        System.ComponentModel.TypeConverter converter = TypeDescriptor.GetConverter(typeof(ESweepType));
                        // The Style and Direction values must be enum member names, as written by
                        // GetXmlAttributes; an unknown name throws.
                        this.SweepType = (AnimationSweep.ESweepType)converter.ConvertFromString(attr.Value);
                        break;
                    case "Direction":
                        System.ComponentModel.TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(ESweepDirection));
                        this.SweepDirection = (AnimationSweep.ESweepDirection)converter1.ConvertFromString(attr.Value);
                        break;
                    case "Items":
                        // Assigns the field directly, so loading neither clears events nor sets
                        // RebuildRequired as the setter would.
                        displayItems = attr.Value.Split(',').ToList() ;
                        break;
                    case "BackColour":
                        try
                        {
                            System.ComponentModel.TypeConverter converter2 = TypeDescriptor.GetConverter(typeof(Color));
                            BackgroundColour = (Color)converter2.ConvertFromString(attr.Value);
                            // Color equality also compares how a colour was made, so a zero-RGB
                            // colour read from a number would not equal Color.Black. Normalising
                            // it keeps the != Color.Black checks treating it as no background.
                            if (BackgroundColour.R == 0 && BackgroundColour.G == 0 && BackgroundColour.B == 0)
                                BackgroundColour = Color.Black;
                        }
                        catch { }
                        break;
                    case "BackBrightness":
                        try
                        { BackgroundColourBrightness = byte.Parse(attr.Value.ToString()); }
                        catch { }
                        break;
                }
            }
            Modified = true;
        }

        public override string ToString()
        {
            return "Animation Sweep";
        }

        /// <summary>
        /// Only the first match is replaced, and the new name goes to the end of the list, so item
        /// order can change. Events are not rebuilt here.
        /// </summary>
        public void ItemRenamed(string oldName, string newName)
        {
            if ( displayItems.Contains(oldName))
            {
                displayItems.Remove(oldName);
                displayItems.Add(newName);
            }
        }


        /// <summary>
        /// Saved files hold these member names, through ToString and the enum converter, so
        /// renaming a member breaks loading of older files.
        /// </summary>
        public enum ESweepDirection
        {
            [Description("Left")]
            Left = 0,
            [Description("Right")]
            Right = 1,
            [Description("Upwards")]
            Up = 2,
            [Description("Downwards")]
            Down = 3,
            [Description("Forwards")]
            Forward = 4,
            [Description("Backwards")]
            Backward = 5,
        }
        
        /// <summary>
        /// Chooses how lit rows behave as the sweep passes; like the direction, it is saved by
        /// member name.
        /// </summary>
        public enum ESweepType
        {
            [Description("Normal")]
            Normal =0,
            [Description("Fill On")]
            FillOn =1,
            [Description("Fill Off")]
            FillOff = 2

        }

    }
}
