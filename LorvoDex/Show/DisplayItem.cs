/*
 * Keeps a named display item as an ordered set of segments plus a timeline of animations keyed by
 * start time, and acts as a grid row container under a parent Show. Segment names live twice, as
 * keys of Segments and as entries of SegmentOrder, and Add, Remove, seg_nameChanging and
 * Reposition keep the two in step. Animations sit in a SortedDictionary, so only one can start at
 * a given time, and anim_startTimeChanging re-keys an animation when its start moves. During
 * playback, PlayInit rebuilds flagged animations and initialises segments, then PlayEvents
 * advances segments and tells the Show which items changed colour. toXml and InitialiseFromXml
 * write and read the same Data attribute layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Linq;

namespace LorvoDex.Show
{
    /// <summary>
    /// Binary serialization skips the name-change handler and the RowAdded/RowRemoved delegates
    /// because they are marked NonSerialized.
    /// </summary>
    [Serializable] 
    public class DisplayItem : LorvoDex.Generic.IGridDisplay, LorvoDex.Generic.IGridRow, LorvoDex.Generic.IColorSupport, LorvoDex.Generic.IFilter, LorvoDex.Generic.IPlay, IStopNotify
    {
        /// <summary>
        /// The three layout coordinates are the fourth to sixth comma-separated values of the Data
        /// attribute in toXml and toLayoutXML, and InitialiseFromXml reads them back in that order.
        /// </summary>
        public int layoutX;
        public int layoutY;
        public int layoutZ;
        private string name;
        [NonSerialized]
        private LorvoDex.Generic.NameChangingHandler nameChanging;
        /// <summary>
        /// Keyed by start time, so iteration runs in start-time order and a second animation at an
        /// occupied start time is not stored.
        /// </summary>
        public SortedDictionary<int, Animation> animation;
        /// <summary>
        /// Each key must equal its segment's current Name. seg_nameChanging re-keys the entry when
        /// a segment is renamed.
        /// </summary>
        public Dictionary<string, Segment> Segments;
        /// <summary>
        /// Holds the display and export order of the same names that key Segments.
        /// </summary>
        public List<string> SegmentOrder;

        public event LorvoDex.Generic.ObjectDeletedHandler OnObjectRemoved;

        /// <summary>
        /// Orientation, ElementType and GroupDenomination are written as ints in the Data attribute
        /// and cast back when loaded.
        /// </summary>
        public ElementOrientation Orientation { get; set; }

        public int GroupDenomination { get; set; }

        public ElementType ElementType { get; set; }

        public string Name
        {
            get { return name; }
            set
            {
                // Any exception from a handler is swallowed. The old name and the Modified flag
                // are then left as they were, so a rejected rename fails silently.
                try
                {
                    if (nameChanging != null)
                        nameChanging(this, value);
                    name = value;
                    Modified = true;
                }
                catch
                {
                }
            }
        }

        public event LorvoDex.Generic.NameChangingHandler NameChanging
        {
            // Subscribing and unsubscribing lock on this instance through
            // MethodImplOptions.Synchronized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nameChanging += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nameChanging -= value; }
        }

        /// <summary>
        /// ParentGrid must be set here because StartTime and Duration delegate to it, and many
        /// methods cast it to Show.
        /// </summary>
        public DisplayItem(Show show)
        {
            animation = new SortedDictionary<int, Animation>();
            Segments = new Dictionary<string, Segment>();
            SegmentOrder = new List<string>();
            ParentGrid = show;
            Modified = true;
        }

        public DisplayItem(Show owner, string name)
            : this(owner)
        {
            // Assigned through the property, but a new object has no NameChanging subscribers yet,
            // so nothing can veto it.
            Name = name;
            Modified = true;
        }

        /// <summary>
        /// Subscribed to each segment's NameChanging in Add. It throws on a duplicate before
        /// touching either collection, so a rejected rename leaves the dictionary and the order
        /// unchanged.
        /// </summary>
        private void seg_nameChanging(LorvoDex.Generic.IGridRow row, string newValue)
        {
            if (Segments.ContainsKey(newValue)) throw new Exception("name already exists");
            (ParentGrid as Show).LipSyncConfig.SegmentRenamed(name, row.Name, newValue);

            // Re-keying keeps the segment's position. For example, order [A,B,C] with B renamed to
            // X gives index 1, then [A,C] after the removal, then [A,X,C] after the insert.
            Segment s = row as Segment;
            Segments.Remove(s.Name);
            int index = SegmentOrder.IndexOf(s.Name);

            SegmentOrder.Remove(s.Name);
            Segments.Add(newValue, s);
            SegmentOrder.Insert(index, newValue);
            (ParentGrid as Show).NotifySegmentRename(this, row as Segment, newValue);
            Modified = true;
        }

        public void Add(LorvoDex.Generic.IGridRow row){
            // Forwards to the two-argument overload.
            Add(row,-1);
        }

        /// <summary>
        /// The row must be a Segment, since it is cast and used as one. A name clash is resolved by
        /// appending a counter. With "Arm" and "Arm1" present, "Arm" becomes "Arm2".
        /// </summary>
        public void Add(LorvoDex.Generic.IGridRow row, int position = -1)
        {
            int safe = 1;
            string name = row.Name;
            while (Segments.ContainsKey(name))
                name = row.Name + safe++;
            // The rename happens before seg_nameChanging is subscribed, so this handler is not
            // raised for its own uniquifying rename.
            row.Name = name;
            (row as Segment).ParentGrid = this;
            row.NameChanging += seg_nameChanging;
            Segments.Add(row.Name, row as Segment);
            // New segments always go to the end of the display order.
            SegmentOrder.Add(row.Name);
            // Each event is given the segment as owner, so Remove(IGridObject) can later route the
            // removal through evt.Owner.
            foreach (Event evt in (row as Segment).GetAllEvents())
                evt.SetOwner(row as Segment);
            if ((this.ParentGrid is Show)&&(row is Segment))
            {
                (ParentGrid as Show).NotifyDisplayItemsChange(this, row, "ADD");
            }
            if (RowAdded != null)
            {
                RowAdded(this, row);
            }
            Modified = true;
        }

        /// <summary>
        /// The dictionary, the order and the subscription are touched only when the name is
        /// present. RowRemoved and the Show's "REMOVE" notification fire either way.
        /// </summary>
        public void Remove(LorvoDex.Generic.IGridRow row)
        {
            if(Segments.ContainsKey(row.Name) && Segments[row.Name] != null){
                Segments.Remove(row.Name);
                SegmentOrder.Remove(row.Name);
                row.NameChanging -= seg_nameChanging;
            }
            if (RowRemoved != null)
            {
                RowRemoved(this, row);
            }
            if (ParentGrid is Show)
            {
                (ParentGrid as Show).NotifyDisplayItemsChange(this, row, "REMOVE");
            }
            Modified = true;
        }

        /// <summary>
        /// Returns null for a null or empty name and for an unknown name.
        /// </summary>
        public Segment GetSegment(string name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                Segment seg = null;
                Segments.TryGetValue(name, out seg);
                return seg;
            }
            return null;
        }

        /// <summary>
        /// Rows come back in SegmentOrder order. A name in the order with no dictionary entry would
        /// throw KeyNotFoundException.
        /// </summary>
        public List<LorvoDex.Generic.IGridRow> GetRows()
        {
            List<LorvoDex.Generic.IGridRow> rtn = new List<LorvoDex.Generic.IGridRow>();
            foreach (string k in SegmentOrder)
            {
                rtn.Add(Segments[k]);
            }
            return rtn;
        }

        public int GetRowCount()
        {
            return Segments.Count;
        }

        /// <summary>
        /// Reads and writes pass through to the parent. Without a parent the getter returns 0 and
        /// the setter does nothing.
        /// </summary>
        public int StartTime { 
            get { 
                if (ParentGrid == null) 
                    return 0; 
                return ParentGrid.StartTime; 
            }
            set 
            { 
                if (ParentGrid != null) 
                {
                    ParentGrid.StartTime = value;
                    Modified = true;
                }
                return; 
            }
        }

        public event LorvoDex.Generic.DurationChanged durationChanged;

        /// <summary>
        /// After the parent's duration is set, durationChanged is raised with the new value.
        /// Modified is set inside that branch, so it changes only when a listener is attached.
        /// </summary>
        public int Duration {
            get { 
                if (ParentGrid == null) 
                    return 0; 
                return ParentGrid.Duration; 
            } 
            set 
            {
                if (ParentGrid != null) 
                {
                    ParentGrid.Duration = value;
                    if (durationChanged != null)
                    {
                        durationChanged(value);
                        Modified = true;
                    }
                }
                return; 
            } 
        }

        /// <summary>
        /// Only marks the item modified and stores nothing. A call with a variable typed as Event
        /// binds here rather than to Add(IGridObject), so an event must be passed as IGridObject to
        /// be routed to a segment or animation.
        /// </summary>
        public void Add(Event evt)
        {
            Modified = true;
        }
        
        /// <summary>
        /// Walks a list built by GetAnimations, so removing entries from the dictionary during the
        /// loop is allowed. Each removal also clears the segment events under that animation.
        /// </summary>
        void RemoveAnimations(int startTime, int endTime)
        {
            foreach(Animation anim in GetAnimations(startTime, endTime))
            {
                Remove(anim);
            }
            Modified = true;
        }

        /// <summary>
        /// An animation matches if its start lies in [startTime, endTime), or if it starts at or
        /// before startTime and is still running then. For example, an animation at 1000 with
        /// duration 500 matches a query of 1200–2000 (1000+500 &gt; 1200) but not 1500–2000 (1500
        /// is not &gt; 1500).
        /// </summary>
        public List<LorvoDex.Generic.IAnimation> GetAnimations(int startTime, int endTime)
        {
            List<LorvoDex.Generic.IAnimation> rtn = new List<LorvoDex.Generic.IAnimation>();
            foreach (var kvp in animation)
            {
                if ((kvp.Key >= startTime && kvp.Key < endTime) || (kvp.Key <= startTime && kvp.Key + kvp.Value.Duration > startTime))
                {
                    rtn.Add(kvp.Value);
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the first segment in dictionary enumeration order, which is not necessarily the
        /// first in SegmentOrder, or null when there are none.
        /// </summary>
        public Segment GetFirstSegment()
        {
            foreach (Segment seg in Segments.Values)
                return seg;
            return null;
        }

        /// <summary>
        /// Moves every segment and then every animation from srcItem into this item. Moved segments
        /// may be renamed by Add on a name clash.
        /// </summary>
        public void Merge(DisplayItem srcItem)
        {
            while (srcItem.Segments.Count > 0)
            {
                Segment seg = srcItem.GetFirstSegment();
                srcItem.Remove(seg);
                Add(seg);
            }
            while (srcItem.animation.Count > 0)
            {
                Animation anim = srcItem.GetFirstAnimation();
                // The loop advances only if this call removes the animation from
                // srcItem.animation.
                srcItem.ParentGrid.Remove(anim);
                // If an overlapping animation already exists here, an exception is thrown after
                // the segments have been moved and this animation has been taken from the source.
                if (GetAnimations(anim.StartTime, anim.EndTime).Count() == 0)
                    Add(anim);
                else
                    //give up
                    throw new Exception("TODO");
            }
            Modified = true;
        }

        /// <summary>
        /// Because the dictionary is sorted, this is the animation with the lowest start time, or
        /// null.
        /// </summary>
        private Animation GetFirstAnimation()
        {
            foreach (Animation anim in animation.Values)
                return anim;
            return null;
        }

        /// <summary>
        /// Moves channels from the front of srcSeg one at a time until it has none, and always
        /// returns true.
        /// </summary>
        public bool Merge(Segment srcSeg, Segment tgtSeg)
        {
            while (srcSeg.channels.Count > 0)
            {
                Channel c = srcSeg.channels[0];
                srcSeg.removeChannel(c);
                tgtSeg.addChannel(c);
            }
            Modified = true;
            return true;
        }

        /// <summary>
        /// Runs before the animation stores its new start. anim.StartTime is used as the old key,
        /// so running it afterwards would remove the wrong entry. Negative values are ignored, and
        /// re-keying to the same time is allowed.
        /// </summary>
        void anim_startTimeChanging(LorvoDex.Generic.IAnimation anim, int newValue)
        {
            if (newValue < 0) return;
            if (newValue != anim.StartTime && animation.ContainsKey(newValue))
                throw new ArgumentException("An animation already starts at this time");
            animation.Remove(anim.StartTime);
            animation.Add(newValue, anim as Animation);
            Modified = true;
        }

        /// <summary>
        /// Steps run in order: listeners are told, events inside the animation's span are cleared
        /// from every segment, the start-time entry is dropped, and the re-key handler is detached.
        /// </summary>
        public void Remove(Animation anim)
        {
            if (OnObjectRemoved != null) OnObjectRemoved(this, anim);
            foreach (Segment seg in Segments.Values)
                seg.ClearEvents(anim.StartTime, anim.EndTime, true);
            animation.Remove(anim.StartTime);
            Modified = true;
            anim.startTimeChanging -= new LorvoDex.Generic.StartTimeChangingHandler(anim_startTimeChanging);
        }

        /// <summary>
        /// An event goes to the first animation whose RowName matches, otherwise to the segment of
        /// that name. An event that matches neither is dropped without error.
        /// </summary>
        public void Add(LorvoDex.Generic.IGridObject obj)
        {
            if (obj is Event)
            {
                Event evt = obj as Event;
                    foreach (var kvp in animation)
                    {
                        Animation anim = kvp.Value;
                        if (anim.RowName == (evt as Event).RowName)
                        {
                            anim.Add(evt);
                            Modified = true;
                            return;
                        }
                    }
                foreach (Segment seg in Segments.Values )
                {              
                        if (seg.Name == evt.RowName)
                        {
                            seg.Add(evt);
                            Modified = true;
                            return;
                        }
                }
            }
            else if (obj is Animation)
            {
                Animation a = obj as Animation;
                // If an animation already starts at this time, the new one is not stored, but it
                // is still flagged for rebuild.
                if (!animation.ContainsKey(a.StartTime))
                {
                    a.Owner = this;
                    a.Modified = true;
                    // Overlapping animations, and their segment events, are removed before
                    // insertion, so the new animation replaces anything it covers.
                    RemoveAnimations(a.StartTime, a.EndTime);
                    animation.Add(a.StartTime, a);
                    a.startTimeChanging += new LorvoDex.Generic.StartTimeChangingHandler(anim_startTimeChanging);
                }
                a.Modified = true;
                a.RebuildRequired = true;
                Modified = true;
            }
        }

        /// <summary>
        /// An event is removed through its owner. An event with no owner is ignored.
        /// </summary>
        public void Remove(LorvoDex.Generic.IGridObject obj)
        {
            if (obj is Event)
            {
                Event evt = obj as Event;
                if (evt != null && evt.Owner != null)
                {
                    evt.Owner.Remove(evt);
                    Modified = true;
                }
            }
            else if (obj is Animation)
            {
                Remove(obj as Animation);
            }
        }

        public LorvoDex.Generic.IGridRow GetRow(string rowName)
        {
            return GetSegment(rowName);
        }

        /// <summary>
        /// Flagged animations are rebuilt before the segments initialise from startMs. The Show is
        /// then told this item's colour may have changed.
        /// </summary>
        public void PlayInit(int startMs, bool checkForRebuilds = true)
        {
            Stopped();
            //rebuild any modified animations
            if (checkForRebuilds)
            {
                foreach (Animation anim in animation.Values)
                {
                    if (anim.RebuildRequired)
                        anim.BuildEvents(null);
                }
            }
            foreach (Segment seg in Segments.Values)
                seg.PlayInit(startMs, checkForRebuilds);
            if ((ParentGrid != null) && (ParentGrid is Show))
                (ParentGrid as Show).NotifyItemColourChange(Name);
        }

        /// <summary>
        /// Only animations whose start key falls in (lastMs, currentMs] are considered, and of
        /// those only unfinished AnimationLipSync ones are played. For lastMs 1000 and currentMs
        /// 1040, a key of 1040 fires and a key of 1000 does not.
        /// </summary>
        public void PlayEvents(int lastMs, int currentMs)
        {
            bool playFX = false;
            // trigger animations
            foreach (Animation anim in animation.Where(x => { return x.Key > lastMs && x.Key <= currentMs && x.Value as Generic.IPlay != null; }).Select(y => { return y.Value; }).ToList())
            {
                if (anim is AnimationLipSync && anim.EndTime > currentMs)
                {
                    (anim as Generic.IPlay).PlayEvents(lastMs, currentMs);
                }
            }
            bool colourChanged = false;
            if (playFX)
                colourChanged = true;
            else
            {
                foreach (LorvoDex.Show.Segment seg in Segments.Values)
                {
                    // The non-short-circuit |= makes every segment play even after an earlier one
                    // reports a change.
                    colourChanged |= seg.PlayEvents(currentMs);
                }
            }
            if (colourChanged && ParentGrid != null && (ParentGrid is Show))
            {
                (ParentGrid as Show).NotifyItemColourChange(Name);
                // Beyond this item, each other item that shares a ChannelLookup entry with one of
                // this item's channels is notified once. alreadyNotified stops repeats when
                // several channels link the same item.
                List<string> alreadyNotified = new List<string>();
                if ((ParentGrid as Show).ChannelLookup != null)
                {
                    foreach (var kvpCL in (ParentGrid as Show).ChannelLookup.Where(x => x.Value.Any(c => c.DisplayItem == Name)).ToList())
                    {
                        foreach (Channel ch in kvpCL.Value)
                        {
                            if (ch.DisplayItem != name && !alreadyNotified.Contains(ch.DisplayItem))
                            {
                                alreadyNotified.Add(ch.DisplayItem);
                                (ParentGrid as Show).NotifyItemColourChange(ch.DisplayItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advances the segments to currentMs without animations and without colour notifications,
        /// and discards their results.
        /// </summary>
        public void ExportEvents(int lastMs, int currentMs)
        {
            foreach (Segment seg in Segments.Values)
            {
                seg.PlayEvents(currentMs);
            }
        }

        /// <summary>
        /// Has no body. PlayInit calls it first.
        /// </summary>
        public void Stopped()
        {
        }

        /// <summary>
        /// Starts from the union of all segment colours and narrows it by each segment in turn.
        /// With segments {Red,Green} and {Green,Blue}, the union {Red,Green,Blue} becomes
        /// {Red,Green} and then {Green}. With no segments the result is empty.
        /// </summary>
        public List<Color> GetCommonColours()
        {
            List<Color> rtn = GetAvailableColours();
            foreach (Segment seg in Segments.Values)
            {
                List<Color> colours2 = new List<Color>();
                foreach (Color c in seg.GetAvailableColours())
                {
                    if (rtn.Contains(c))
                        colours2.Add(c);
                }
                rtn = colours2;
            }
            return rtn;
        }

        /// <summary>
        /// Collects the union in first-seen order without duplicates.
        /// </summary>
        public List<Color> GetAvailableColours()
        {
            List<Color> rtn = new List<Color>();
            foreach (Segment seg in Segments.Values)
            {
                foreach (Color col in seg.GetAvailableColours())
                {
                    if (!rtn.Contains(col))
                        rtn.Add(col);
                }
            }
            return rtn;
        }

        public bool SupportsAnyColour()
        {
            foreach (Segment seg in Segments.Values)
            {
                if (seg.SupportsAnyColour())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The Data values are, in order, orientation, element type, group denomination, x, y and
        /// z, which matches the indices InitialiseFromXml reads. Segments are written in
        /// SegmentOrder, and animations in start-time order.
        /// </summary>
        public string toXml()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<DisplayItem Name=\"" + Show.HtmlEncode(name)
                    + "\" Data=\"" + ((int)this.Orientation).ToString()
                    + "," + ((int)this.ElementType).ToString()
                    + "," + this.GroupDenomination.ToString()
                    + "," + this.layoutX.ToString() + "," + this.layoutY.ToString() + "," + this.layoutZ.ToString() + "\" >\r\n");
                foreach (string sk in SegmentOrder)
                    sb.Append(Segments[sk].toXml());
                foreach (Animation anim in animation.Values)
                    sb.Append(anim.toXml());
                sb.Append("</DisplayItem>\r\n");
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the same header but only each segment's layout XML and no animations. An ordered
        /// name with no segment is traced and skipped instead of throwing.
        /// </summary>
        public string toLayoutXML()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<DisplayItem Name=\"" + Show.HtmlEncode(name)
                    + "\" Data=\"" + ((int)this.Orientation).ToString()
                    + "," + ((int)this.ElementType).ToString()
                    + "," + this.GroupDenomination.ToString()
                    + "," + this.layoutX.ToString() + "," + this.layoutY.ToString() + "," + this.layoutZ.ToString() + "\" >\r\n");
                foreach (string sk in SegmentOrder)
                {
                    if (Segments.ContainsKey(sk))
                    {
                        sb.Append(Segments[sk].toLayoutXml());
                    }
                    else
                    {
                        System.Diagnostics.Trace.TraceError("Missing " + sk);
                    }
                }
                sb.Append("</DisplayItem>\r\n");
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The node must be a DisplayItem element, or an exception is thrown.
            if (node.Name != "DisplayItem") throw new Exception("Invalid file format - DisplayItem Expected");
            foreach (XmlNode att in node.Attributes)
            {
                switch (att.Name)
                {
                    case "Name":
                        // Set through the property, so a NameChanging subscriber can veto it
                        // silently.
                        Name = att.Value;
                        break;
                    case "Data":
                        // Each position is optional. A missing or non-numeric value leaves the
                        // current field unchanged, so "1,2" sets only Orientation and ElementType.
                        string[] data = att.Value.Split(',');
                        int len = data.Length;
                        int idata;
                        if (len > 0 && Int32.TryParse(data[0], out idata))
                            Orientation = (ElementOrientation)idata;
                        if (len > 1 && Int32.TryParse(data[1], out idata))
                            ElementType = (ElementType)idata;
                        if (len > 2 && Int32.TryParse(data[2], out idata))
                            GroupDenomination = idata;
                        if (len > 3 && Int32.TryParse(data[3], out idata))
                            layoutX = idata;
                        if (len > 4 && Int32.TryParse(data[4], out idata))
                            layoutY = idata;
                        if (len > 5 && Int32.TryParse(data[5], out idata))
                            layoutZ = idata;
                        break;
                    default:
                        break;
                }
            }
            if (node.HasChildNodes)
            {
                for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
                {
                    switch (child.Name)
                    {
                        // The segment is initialised before Add so that Add sees its stored name,
                        // which may be renamed on a clash. Its layout is suspended here and
                        // resumed in one pass after all children are loaded.
                        case "Segment":
                            Segment seg = new Segment(this);
                            seg.InitialiseFromXml(child);

                            seg.SuspendLayout();
                            Add(seg);
                            break;
                        // Each animation is loaded and then passed to Add. It therefore replaces
                        // any overlapping animation loaded earlier, and is itself dropped if its
                        // start time is already taken.
                        case "Animation_On":
                            Animation_ON anim_on = new Animation_ON(this);
                            anim_on.InitialiseFromXml(child);
                            Add(anim_on);
                            break;
                        case "Animation_Sweep":
                            AnimationSweep anim_sweep = new AnimationSweep(this);
                            anim_sweep.InitialiseFromXml(child);
                            Add(anim_sweep);
                            break;
                        case "Animation_Transition":
                            Animation_Transition anim_trans = new Animation_Transition(this);
                            anim_trans.InitialiseFromXml(child);
                            Add(anim_trans);
                            break;
                        case "Animation_MorseCode":
                            Animation_MorseCode anim_code = new Animation_MorseCode(this);
                            anim_code.InitialiseFromXml(child);
                            Add(anim_code);
                            break;
                        case "Animation_Cycle":
                            Animation_CYCLE anim_cycle = new Animation_CYCLE(this);
                            anim_cycle.InitialiseFromXml(child);
                            Add(anim_cycle);
                            break;
                        case "Animation":
                            Animation anim_seq = new Animation(this);
                            anim_seq.InitialiseFromXml(child);
                            Add(anim_seq);
                            break;
                        case "Animation_Pattern":
                            Animation anim_pat = new AnimationPattern(this);
                            anim_pat.InitialiseFromXml(child);
                            Add(anim_pat);
                            break;
                        case "AnimationLipSync":
                            Animation anim_lipsync = new AnimationLipSync(this);
                            anim_lipsync.InitialiseFromXml(child);
                            Add(anim_lipsync);
                            break;
                        // Unrecognised child elements are skipped.
                        default:
                            break;
                    }
                }
            }
            Modified = true;
            //any animations that did not precalculate event data in the xml need to do so.
            foreach (LorvoDex.Show.Animation anim in animation.Values)
            {
                // ParentGrid must be a Show here. When the Show saves all events, stored event
                // data is trusted and the flags are cleared. Otherwise modified animations are
                // rebuilt and the build time is traced.
                if ((ParentGrid as Show).SaveAllEvents)
                {
                    anim.Modified = false;
                    anim.RebuildRequired = false;
                }
                else if (anim.Modified)
                {
                    System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                    sw.Start();
                    anim.BuildEvents(null);
                    sw.Stop();
                    System.Diagnostics.Trace.TraceInformation(anim.RowName + " " + anim.GetType().ToString() + " " + anim.StartTime.ToString() + "elapsed:" + sw.ElapsedMilliseconds.ToString() + "ms");
                }
            }
            //layout has been suspended, now resume.
            foreach (Segment seg2 in Segments.Values)
            {
                seg2.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Places srcRow immediately before tgtRow. For [A,B,C,D], moving A to C removes A (t drops
        /// from 2 to 1) and gives [B,A,C,D], and moving D to B gives [A,D,B,C]. Returns false if
        /// either name is absent.
        /// </summary>
        public bool Reposition(string srcRow, string tgtRow)
        {
            int s = SegmentOrder.IndexOf(srcRow);
            int t = SegmentOrder.IndexOf(tgtRow);
            if (s == -1 || t == -1)
                return false;
            SegmentOrder.Remove(srcRow);
            if (t > s) t--;
            SegmentOrder.Insert(t, srcRow);
            Modified = true;
            return true;
        }

        public LorvoDex.Generic.IGridDisplay ParentGrid { get; set; }

        /// <summary>
        /// Totals the channel counts of all segments.
        /// </summary>
        public int CountChannels()
        {
            int count = 0;
            foreach (var seg in Segments.Values)
                count += seg.channels.Count;
            return count;
        }

        /// <summary>
        /// The filter values are the names of the colours this item's segments offer.
        /// </summary>
        public List<string> GetFilter()
        {
            List<string> rtn = new List<string>();
            foreach (Color col in GetAvailableColours())
            {
                rtn.Add(col.Name);
            }

            return rtn;
        }

        /// <summary>
        /// Matches if the filter names one of the available colours under Color equality, or if it
        /// occurs in Name as a case-sensitive substring.
        /// </summary>
        public bool MatchFilter(string filter)
        {
            Color col = Color.FromName(filter);
            if (GetAvailableColours().Contains(col))
                return true;
            if (Name.Contains(filter))
                return true;
            return false;
        }

        public bool Modified { get; set; }

        /// <summary>
        /// Returns only animations, in start-time order, and not segment events.
        /// </summary>
        public List<LorvoDex.Generic.IGridObject> GetObjects()
        {
            List<Animation> l = new List<Animation>(animation.Values);
            return l.ConvertAll<LorvoDex.Generic.IGridObject>(delegate(Animation o) { return o; });
        }

        [field: NonSerialized]
        public event LorvoDex.Generic.RowChanged RowAdded;
        [field: NonSerialized]
        public event LorvoDex.Generic.RowChanged RowRemoved;

        public Type RowType { get { return typeof(Segment); } }

        /// <summary>
        /// An animation is included if it overlaps the open window, meaning it starts before endMs
        /// and ends after startMs. A 1000–1500 animation is excluded for a window of 1500–2000.
        /// </summary>
        public List<LorvoDex.Generic.IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
        {
            List<LorvoDex.Generic.IGridObject> rtn = animation.Where(a => a.Value.StartTime < endMs && a.Value.EndTime > startMs).Select(s => s.Value).ToList().ConvertAll<LorvoDex.Generic.IGridObject>(delegate(Animation o) { return o; });
            // Nested objects come from each segment without further nesting. The combined list is
            // then sorted by StartTime. includeSystemGenerated is applied only by the segments.
            if (includeNestedObjects)
            {
                if (rtn == null)
                    rtn = new List<Generic.IGridObject>();
                bool anything = true;
                foreach (Segment s in Segments.Values)
                {
                    List<LorvoDex.Generic.IGridObject> x = s.GetObjectsAt(startMs, endMs, includeSystemGenerated, false);
                    if (x != null && x.Count() > 0)
                    {
                        rtn.AddRange(x);
                        anything = true;
                    }
                }
                if (anything)
                {
                    rtn = rtn.OrderBy(x => x.StartTime).ToList();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Needs an exact match on both start and end among the animations, and returns null if
        /// none matches.
        /// </summary>
        public LorvoDex.Generic.IGridObject GetObjectAt(float startMs, float endMs)
        {
            return animation.Where(a => a.Value.StartTime == startMs && a.Value.EndTime == endMs).Select(s => s.Value).FirstOrDefault();
        }
    }
}
