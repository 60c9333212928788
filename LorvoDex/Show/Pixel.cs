using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using LorvoDex.Generic;
using System.Xml;

namespace LorvoDex.Show
{
    public class Pixel : IPixel, IGridRow, IColorSupport, IFilter, IModel
    {
        public event ObjectDeletedHandler OnObjectRemoved;

        public int X{get;set;}								//grid X-position
        public int Y{get;set;}								//grid Y-position

        private Color _colour;

        /// <summary>
        /// Colour as defined by the sequence
        /// </summary>
        public Color colour{
            get; set;
        }//current colour

        /// <summary>
        /// Colour as defined by the GUI
        /// </summary>
        public Color colourForScreenOnly { get; set; }

        public int ctrlIdx{get;set;}							//controller index
        public int channelId{get;set;}							//channel associated
        public int uniqueId { get; set; }
        public string Name
        {
            // The name is built from uniqueId; assignments are ignored.
            get { return "Pixel " + uniqueId.ToString(); }
            set { }
        }
        [NonSerialized]
        private bool modified = true;
        
        /// <summary>
        /// Reference to paranet GridDisplay Object
        /// </summary>
        public LorvoDex.Generic.IGridDisplay ParentGrid{get;set;}

        /// <summary>
        /// List of events associated with this pixel
        /// </summary>
        private List<LorvoDex.Generic.IEvent> events;

        /// <summary>
        /// Data used during sequence playback
        /// </summary>
        [NonSerialized]
        private List<LorvoDex.Generic.IEvent> playingEventList = new List<Generic.IEvent>();
        [NonSerialized]
        private LorvoDex.Generic.IEvent nextEvent;
        [NonSerialized]
        private ILookup<int, LorvoDex.Generic.IEvent> eventLookup;
        [NonSerialized]
        private List<LorvoDex.Generic.IEvent> currentEventList;
        [NonSerialized]
        int currentEventIdx = 0;
        [NonSerialized]
        int currentEventSubIdx = 0;

        /// <summary>
        /// 3D model co-ordinates
        /// </summary>
        public int ModelX { get; set; }
        public int ModelY { get; set; }
        public int ModelZ { get; set; }

        /// <summary>
        /// Indicates whether the row has been modified since the last save
        /// </summary>
        public bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
                // Setting true marks the parent grid as well; setting false leaves the grid's flag
                // as it is.
                if (modified && ParentGrid != null)
                    ParentGrid.Modified = true;
            }
        }

        public event NameChangingHandler NameChanging;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentGrid">parent Grid Object</param>
        public Pixel(IGridDisplay parentGrid)
        {
            events = new List<IEvent>();
            ParentGrid = parentGrid;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentGrid">parent Grid Object</param>
        /// <param name="X">X position of pixel in the Grid</param>
        /// <param name="Y">Y position of pixel in the Grid</param>
        /// <param name="ChannelId">Channel associated</param>
        /// <param name="CtrlIdx">Controller index associated</param>
        public Pixel(IGridDisplay parentGrid,int X, int Y, int ChannelId, int CtrlIdx, int UniqueId)
        {
            this.X = X;
            this.Y = Y;
            this.channelId = ChannelId;
            this.ctrlIdx = CtrlIdx;
            ParentGrid = parentGrid;
            uniqueId = UniqueId;
            events = new List<IEvent>();
        }
        public Pixel(Pixel orig)
        {
            X = orig.X;
            Y = orig.Y;
            channelId = orig.channelId;
            ctrlIdx = orig.ctrlIdx;
            ParentGrid = orig.ParentGrid;
            _colour = orig._colour;
            colour = orig.colour;
            uniqueId = orig.uniqueId;
            // The copy gets an empty event list; events are not copied.
            events = new List<IEvent>();
        }
        /// <summary>
        /// Adds a LorvoDex object to the list associated with this Pixel
        /// </summary>
        public void Add(IGridObject obj)
        {
            // Only IEvent objects are stored; other objects are ignored, and neither their
            // ParentRow nor Modified is set.
            lock (events)
            {
                if (obj is IEvent)
                {
                    events.Add(obj as IEvent);
                    obj.ParentRow = this;
                    Modified = true;
                    if (ParentGrid != null)
                        ParentGrid.Modified = true;
                }
            }
        }

        /// <summary>
        /// Removes an IGridObject from the list associated with this Pixel
        /// </summary>
        public void Remove(IGridObject obj)
        {
            lock (events)
            {
                if (obj is IEvent)
                {
                    events.Remove(obj as IEvent);
                    Modified = true;
                    // Unlike Add, this does not check ParentGrid for null.
                    ParentGrid.Modified = true;
                }
            }
        }

        /// <summary>
        /// A list of events associated with this Pixel
        /// </summary>
        public List<IGridObject> GetObjects()
        {
            if (events == null)
                return new List<IGridObject>();

            lock (events)
                return events.ConvertAll(o => (IGridObject)o);
        }

        public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
        {
            if (events == null)
                return new List<IGridObject>();

            lock (events)
                return events
                    .Where(n => n.StartTime < endMs && n.StartTime + n.Duration > startMs &&
                                (n.SystemGenerated == false || n.SystemGenerated == includeSystemGenerated))
                    .ToList()
                    .ConvertAll(o => (IGridObject)o);
        }

        public IGridObject GetObjectAt(float startMs, float endMs)
        {
            if (events == null)
                return null;
            lock (events)
                return (IGridObject)events
                .Where(e => (e.StartTime == startMs && e.StartTime + e.Duration == endMs)).FirstOrDefault();
        }

        /// <summary>
        /// List of possible colours that may be displayed along this row
        /// </summary>
        /// <returns>List of Colors</returns>
        public List<Color> GetAvailableColours()
        {
            return new List<Color> { Color.White, Color.Red, Color.Green, Color.Blue, Color.Cyan, Color.Yellow, Color.Magenta, Color.Orange };
        }

        /// <summary>
        /// Indicates whether the Pixel supports any System.Drawing.Color
        /// </summary>
        public bool SupportsAnyColour()
        {
            return true;
        }

        #region RowImage Manager

        /// <summary>
        /// RowImageManager
        /// </summary>
        RowImageManager rowImgManager = new RowImageManager();

        /// <summary>
        /// Returns the Image that should be displayed for this row
        /// </summary>
        public Image RowImage
        {
            get{return rowImgManager.RowImage;}
        }

        /// <summary>
        /// XMilliseconds per pixel
        /// </summary>
        public int MsPerPixel
        { get{return rowImgManager.MsPerPixel;} }

        public int RowHeight
        { get{return rowImgManager.RowHeight;} }
        
        /// <summary>
        /// Start time in milliseconds of image
        /// </summary>
        public int StartMs
        { get{return rowImgManager.StartMs;} }
        
        /// <summary>
        /// Duration in milliseconds of image
        /// </summary>
        public int DurationMs
        { get{return rowImgManager.DurationMs;} }

        public void CreateRowImage(int startMs, int durationMs, string colourFilter = "")
        {
            List<IEvent> localCopy;
            lock (this.events)
            {
                //take a copy of it so that we don't need to block for the image rendering
                localCopy = events.ToList();
            }
            
            rowImgManager.CreateRowImage(startMs, durationMs, localCopy, colourFilter);
        }

        public void RepaintRowImage(int paintStartMs, int paintDurationMs)
        {
            List<IEvent> localCopy;
            lock (this.events)
            {
                //take a copy of it so that we don't need to block for the image rendering
                localCopy = events.ToList();
            }
            rowImgManager.RepaintRowImage(paintStartMs, paintDurationMs, localCopy);
        }

        public void DeleteRowImage()
        {
            rowImgManager.DeleteRowImage();
        }

        public void SuspendLayout()
        {
            rowImgManager.SuspendLayout();
        }

        public void ResumeLayout(bool sortEventsRequired = true)
        {
            List<IEvent> localCopy;
            lock (this.events)
            {
                //take a copy of it so that we don't need to block for the image rendering
                localCopy = events.ToList();
            }
            rowImgManager.ResumeLayout(localCopy, Modified);
        }

        #endregion

        #region Serialize / Deserialize

        /// <summary>
        /// Creates an Xml representation of the object
        /// </summary>
        public string toXml()
        {
            // Cfg must keep the field order that InitialiseFromXml parses. Events are concatenated
            // into the Evt attribute in their current list order.
            string val = "<Pixel ";
            val += "Cfg=\"" + X.ToString() + "|" + Y.ToString() + "|" + ctrlIdx.ToString() + "|" + channelId.ToString() + "|" + uniqueId.ToString()
                            + "|" + ModelX.ToString() + "|" + ModelY.ToString() + "|" + ModelZ.ToString()
                            + "\" ";
            val += " Evt=\"";
            foreach (IEvent o in events)
            {
                val += o.toXml();
            }
            val += "\" />";
            return val;
        }

        /// <summary>
        /// Layout XML keeps only Cfg, with no events, and ends with a newline, unlike LayoutToXml.
        /// </summary>
        public string toLayoutXml()
        {
            string val = "<Pixel ";
            val += "Cfg=\"" + X.ToString() + "|" + Y.ToString() + "|" + ctrlIdx.ToString() + "|" + channelId.ToString() + "|" + uniqueId.ToString()
                            + "|" + ModelX.ToString() + "|" + ModelY.ToString() + "|" + ModelZ.ToString()
                            + "\" ";
            val += " />" + Environment.NewLine;
            return val;
        }
        /// <summary>
        /// Creates an Xml representation of the object data and writes it to the specified stream
        /// </summary>
        public bool toXml(System.IO.StreamWriter stream)
        {
            stream.Write("<Pixel ");
            stream.Write("Cfg=\"" + X.ToString() + "|" + Y.ToString() + "|" + ctrlIdx.ToString() + "|" + channelId.ToString() + "|" + uniqueId.ToString()
                            + "|" + ModelX.ToString() + "|" + ModelY.ToString() + "|" + ModelZ.ToString()
                            + "\" ");
            stream.Write(" Evt=\"");
            foreach (IEvent o in events)
                o.toXml(stream);
            stream.Write("\" />");
            return true;
        }

        /// <summary>
        /// Same as toLayoutXml but without the trailing newline.
        /// </summary>
        public string LayoutToXml()
        {
            string val = "<Pixel ";
            val += "Cfg=\"" + X.ToString() + "|" + Y.ToString() + "|" + ctrlIdx.ToString() + "|" + channelId.ToString() + "|" + uniqueId.ToString()
                            + "|" + ModelX.ToString() + "|" + ModelY.ToString() + "|" + ModelZ.ToString()
                            + "\" ";
            val += " />";
            return val;
        }

        /// <summary>
        /// Sets the object data from an XmlNode representation of the object
        /// </summary>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Pixel")
                throw new Exception("Invalid file format - Pixel Expected");
            //decompose into components
            foreach (XmlNode n in node.Attributes)
            {
                switch (n.Name)
                {
                    // Cfg is X|Y|ctrlIdx|channelId|uniqueId, optionally followed by
                    // |ModelX|ModelY|ModelZ. Fewer than 5 fields leaves the position and ids
                    // unchanged; a field that does not parse becomes 0.
                    case "Cfg":
                        string[] vals = n.Value.Split('|');
                        if (vals.Length >= 5)
                        {
                            int x, y, c, i, id;
                            int.TryParse(vals[0], out x);
                            int.TryParse(vals[1], out y);
                            int.TryParse(vals[2], out c);
                            int.TryParse(vals[3], out i);
                            int.TryParse(vals[4], out id);

                            X = x;
                            Y = y;
                            channelId = i;
                            ctrlIdx = c;
                            uniqueId = id;
                        }
                        // The model co-ordinates are read only when exactly 8 fields are present;
                        // any other count leaves them unchanged.
                        if (vals.Length == 8)
                        {
                            int x, y, z;
                            int.TryParse(vals[5], out x);
                            int.TryParse(vals[6], out y);
                            int.TryParse(vals[7], out z);

                            ModelX = x;
                            ModelY = y;
                            ModelZ = z;
                        }
                        break;
                    case "Evt":
                        // Events are separated by '%' and their fields by ','; the first field
                        // selects the event type and the rest are passed on from index 1.
                        String[] s = n.Value.Split('%');
                        // Capacity is grown ahead of time to cover every segment, including empty
                        // ones, and TrimExcess below returns the unused space.
                        events.Capacity += s.Count();
                        foreach (String o in s)
                        {
                            String[] v = o.Split(',');
                            // Segments with 2 or fewer fields, such as the empty one after a
                            // trailing '%', are skipped.
                            if (v.Length > 2)
                            {
                                if (v[0] == "0") //represents class EventOn
                                {
                                    Event evt = new EventOn();
                                    evt.InitialiseFromXmlData(v, 1);
                                    evt.ParentRow = this;
                                    lock (events)
                                    {
                                        events.Add(evt);
                                    }
                                }
                                else if (v[0] == "1")
                                {
                                    Event evt = new EventFade();
                                    evt.ParentRow = this;
                                    evt.InitialiseFromXmlData(v, 1);
                                    lock (events)
                                    {
                                        events.Add(evt);
                                    }
                                }
                                else if (v[0] == "2")
                                {
                                    Event evt = new BasicEvent();
                                    evt.InitialiseFromXmlData(v, 1);
                                    // BasicEvent is attached through SetOwner, while the other
                                    // types have ParentRow set directly.
                                    evt.SetOwner(this);
                                    lock (events)
                                    {
                                        events.Add(evt);
                                    }
                                }
                            }
                        }
                        lock (events)
                        {
                            events.TrimExcess();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Removes events overlapping the range. Without deleteAll only system-generated events are
        /// removed. Modified is set even when nothing was removed.
        /// </summary>
        public void ClearEvents(int startTime, int endTime, bool deleteAll)
        {
            lock (events)
            {
                //get the list of events based on the time range
                List<IEvent> eventlist = GetObjectsAt(startTime, endTime, true, false).Cast<IEvent>().ToList();
                if (eventlist != null && eventlist.Count > 0)
                {
                    foreach (IEvent o in eventlist)
                    {
                        if (o.SystemGenerated || deleteAll)
                            events.Remove(o);
                    }                       
                }
            }

            Modified = true;
        }

        #endregion  //Serializers / Deserializers

        #region Dynamic Playback Rendering Functions

        /// <summary>
        /// Initialises state variables, ready to render the sequence
        /// </summary>
        public void PlayInit(int startMs, bool checkForRebuilds = true)
        {
            //get the start event
            nextEvent = getFirstEvent(startMs);
            //reset the playing event list
            playingEventList.Clear();
        }
        /// <summary>
        /// Must follow PlayInit, which sets nextEvent and clears the playing list; currentMs is
        /// expected to move forward between calls.
        /// </summary>
        public bool PlayEvents(int currentMs)
        {
            bool colourChanged = false;
            //are any of the currently active events due to elapse
            lock (playingEventList)
            {
                if (playingEventList != null)
                {
                    int i = 0;
                    while (i < playingEventList.Count())
                    {
                        // An active event whose end time has been reached is dropped without
                        // advancing i, because RemoveAt shifts the next item into slot i.
                        if (playingEventList[i].StartTime + playingEventList[i].Duration <= currentMs)
                        {
                            // The pixel is blacked out only when no further event starts within 5
                            // ms, so back-to-back events do not flash black between them. Example:
                            // at 2000 ms with the next event at 2004 ms the colour is kept.
                            if (nextEvent == null || nextEvent.StartTime > currentMs + 5)
                            {
                                colour = Color.Black;
                                colourChanged = true;
                            }
                            //remove it from the currently playing list as this latest time update would indicate it should be ending
                            if(playingEventList.Count > i)
                                playingEventList.RemoveAt(i);
                            // Removal always reports a change even if the colour stayed the same,
                            // so the channel is refreshed when an event ends.
                            colourChanged = true;
                        }
                        else
                        {
                            //update the pixel state if required
                            colourChanged |= doUpdate(playingEventList[i], currentMs);
                            i++;
                        }
                        
                    }
                }
            }

            //fire any events which are due to start at this time
            while (nextEvent != null && nextEvent.StartTime <= currentMs)
            {
                //ensure the object hasn't elapsed due to a large jump in the playing time ticker
                if (nextEvent.StartTime + nextEvent.Duration > currentMs)
                {
                    //fire an event starting event
                    colourChanged |= doEvent(nextEvent, currentMs);
                    //add it to the currently playing list
                    lock (playingEventList)
                    {
                        playingEventList.Add(nextEvent);
                    }
                }
                else
                {
                    colour = Color.Black;
                    colourChanged = true;
                }

                //move on to the next object
                nextEvent = getNextEvent();
            }
            //save the current colour to the relevant channel
            if (colourChanged && ParentGrid is PixelItem)
                if (ctrlIdx >= 0 && ctrlIdx < ((PixelItem)ParentGrid).controllers.Count)
                    ((PixelItem)ParentGrid).controllers[ctrlIdx].SetLed(channelId - 1, colour);
            return colourChanged;
        }

        /// <summary>
        /// Sets colour for an event that is just starting. EventFade is evaluated at time 0 and not
        /// at currentMs. Returns true only if the colour differs from before.
        /// </summary>
        internal bool doEvent(LorvoDex.Generic.IEvent evt, int currentMs)
        {
            Color prevColour = colour;
            
            if (evt is BasicEvent)
            {//event has switched on
                colour = ((BasicEvent)evt).Colour;
            }
            else if (evt is EventOn)
            {//update event
                colour = ((EventOn)evt).GetColor(colour, ctrlIdx.ToString(), currentMs);
            }
            else if (evt is EventFade)
            {
                colour = ((EventFade)(evt)).GetCurrentRGB(colour, 0, ctrlIdx.ToString());
            }
            return colour != prevColour;
        }

        /// <summary>
        /// Updates colour for an event already playing. BasicEvent is not handled, so it holds the
        /// colour set when it started.
        /// </summary>
        internal bool doUpdate(LorvoDex.Generic.IEvent evt, int currentMs)
        {
            Color prevColour = colour;
            if (evt is EventOn)
            {//event has switched on
                colour = ((EventOn)evt).GetColor(colour, ctrlIdx.ToString(), currentMs);
            }
            else if (evt is EventFade)
            {
                colour = ((EventFade)(evt)).GetCurrentRGB(colour, currentMs, ctrlIdx.ToString());
            }
            return colour != prevColour;
        }

        public LorvoDex.Generic.IEvent getFirstEvent(int startMs)
        {
            
                lock (events)
                {
                    currentEventIdx = 0;
                    // Events are re-sorted by start time here because playback walks them by
                    // index; getNextEvent relies on this order, so events added after PlayInit are
                    // not seen in sequence until the next PlayInit.
                    events = events.OrderBy(ob=>ob.StartTime).ToList();
                    if (startMs > 0)
                    {
                        // The first event still running or starting at or after startMs is chosen,
                        // so an event already in progress at startMs is picked up, not skipped.
                        // Example: an event at 1000 ms lasting 500 ms is chosen for startMs 1200.
                        LorvoDex.Generic.IEvent nextEvent = events.FirstOrDefault(e => e.StartTime + e.Duration >= startMs);
                        if (nextEvent != null)
                        {
                            currentEventIdx = events.IndexOf(nextEvent);
                        }
                        else
                        {//nothing in the future
                            // Setting the index past the end makes the method return null, so
                            // playback fires nothing.
                            currentEventIdx = events.Count();
                        }
                    }
                }

                // This read is outside the lock, so it reflects the list as sorted above only if
                // no other thread has replaced it since.
                if (currentEventIdx < events.Count)
                    return events[currentEventIdx];
                else
                    return null;
        }

        public LorvoDex.Generic.IEvent getNextEvent()
        {
            if (currentEventList == null && currentEventIdx < (events.Count -1))
            {
                currentEventIdx++;
                return events[currentEventIdx];
            }
            return null;
        }

        #endregion   //Dynamic playback rendering functions

        public List<string> GetFilter()
        {
            List<string> filter = new List<string>();
            return filter;
        }

        public bool MatchFilter(string filter)
        {
            if (Name.Contains(filter))
                return true;
            Color parsedColor = System.Drawing.Color.FromName(filter);
            if (GetAvailableColours().Contains(parsedColor))
                return true;
            if (filter == "Row " + Y.ToString())
                return true;
            if (filter == "Column " + X.ToString())
                return true;
            return false;
        }

    }
}
