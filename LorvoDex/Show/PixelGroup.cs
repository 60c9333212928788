using System;
using System.Linq;
using System.Collections.Generic;
using LorvoDex.Show;
using System.Xml;
using System.Drawing;
using LorvoDex.Generic;
using System.IO;
using System.Security;
using Lorvodex.ImageLibrary;


namespace LorvoDex.Show
{
    /// <summary>
    /// A Named list of pixels that events can be tied to
    /// </summary>
    public class PixelGroup : IGridRow, IColorSupport
    {
        /// <summary>
        /// The name of the group - must be unique ?
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Called when name is about to change - in case anything is open in thsi object that needs to be saved
        /// </summary>
        public event NameChangingHandler NameChanging;

        /// <summary>
        /// Called when an object is removed fromt the grid item by user (so they can be cleaned up)
        /// </summary>
        public event ObjectDeletedHandler OnObjectRemoved;


        /// <summary>
        /// list of individual events that make up this group
        /// </summary>
        private List<IEvent> events;

        // the events that are playing
        [NonSerialized]
        private List<IEvent> playingEventList = new List<IEvent>();

        /// <summary>
        /// event that will be next to fire
        /// </summary>
        [NonSerialized] private IEvent nextEvent = null;

        /// <summary>
        /// Has the item been modified since the last save
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// colour of this pixel - required ?
        /// </summary>
        [NonSerialized]
        private Color colour;

        /// <summary>
        /// Gets the index of the pixels in the strip that are members of this group
        /// </summary>
        public List<int> PixelIndexes { get; set; }

        /// <summary>
        /// Does this group participate in itensity effects eg. pulse, flash..
        /// </summary>
        public bool ExcludeFromEffects { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Grid this item is part of (optional)</param>
        /// <param name="name"></param>
        /// <param name="values"></param>
        public PixelGroup(IGridDisplay parent, string name, List<int> values)
        {
            ParentGrid = parent;
            Name = name;

            if (values == null)
                PixelIndexes = new List<int>();
            else
                PixelIndexes = values;

            events = new List<IEvent>();
        }

        /// <summary>
        /// Constructor for create from Xml
        /// </summary>
        /// <param name="parent">Grid this item is part of</param>
        public PixelGroup(IGridDisplay parent)
        {
            ParentGrid = parent;
            PixelIndexes = new List<int>();
            events = new List<IEvent>();
        }

        #region IGridRow Members

        public IGridDisplay ParentGrid { get; set; }

        /// <summary>
        /// Adds object to beat row
        /// </summary>
        /// <param name="obj"></param>
        public void Add(IGridObject obj)
        {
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
        /// Remves object from beat row
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(IGridObject obj)
        {
            lock (events)
            {
                if (obj is IEvent)
                {
                    events.Remove(obj as IEvent);
                    Modified = true;
                    // As in Add, ParentGrid is optional.
                    if (ParentGrid != null)
                        ParentGrid.Modified = true;
                }
            }
        }

        /// <summary>
        /// Gets a list of objects (Events) in this group
        /// </summary>
        /// <returns></returns>
        public List<IGridObject> GetObjects()
        {
            if (events == null)
                return new List<IGridObject>();

            lock (events)
            {
                // Returns a copy so callers can iterate without holding the lock.
                return events.ConvertAll(o => (IGridObject)o);
            }
        }

        /// <summary>
        /// Gets a list of obects (Beat rows) that are at the specified time
        /// </summary>
        /// <param name="startMs"></param>
        /// <param name="endMs"></param>
        /// <param name="includeNestedObjects">include objects added for us in nested views</param>
        /// <returns></returns>
        public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
        {
            if (events == null)
                return new List<IGridObject>();

            lock (events)
            {
                // Overlap test with both ends exclusive: an event ending exactly at startMs or
                // starting exactly at endMs is not returned.
                return events.Where(n => n.StartTime < endMs &&
                            (n.StartTime + n.Duration) > startMs).ToList().ConvertAll(o => (IGridObject)o);
            }
        }

        /// <summary>
        /// Looks for object in this row that starts and ends at specified times
        /// </summary>
        /// <param name="startMs"></param>
        /// <param name="endMs"></param>
        /// <returns></returns>
        public IGridObject GetObjectAt(float startMs, float endMs)
        {
            if (events == null)
                return null;

            lock (events)
            {
                // Needs an exact float match on both start and end.
                return (IGridObject)events.Where(e => e.StartTime == startMs && ((e.StartTime + e.Duration) == endMs)).FirstOrDefault();
            }
        }

        #endregion


        /// <summary>
        /// Gets a list of possible colors for Events in this row
        /// </summary>
        /// <returns></returns>
        public List<Color> GetAvailableColours()
        {
            return new List<Color>
            {                
                Color.White,
                Color.Red,
                Color.Green,
                Color.Blue, 
                Color.Cyan,
                Color.Yellow,
                Color.Magenta,
                Color.Orange,
            };
        }

        /// <summary>
        /// returns true if this row supports any color (false if a color must be choosen from a list)
        /// </summary>
        /// <returns></returns>
        public bool SupportsAnyColour()
        {
            return true;
        }

        /// <summary>
        /// Save to an Xml stream
        /// </summary>
        /// <returns></returns>
        public string toXml()
        {
            return toXml(true);
        }

        public string toXml(bool includeEvents)
        {
            string str = "<PixelGroup ";
            // Name is escaped so a quote or ampersand in it still produces valid XML.
            str = str + "Name=\"" + SecurityElement.Escape(Name) + "\" ";
            str += " Exclude=\"" + (ExcludeFromEffects ? "1" : "0") + "\" ";

            str = str + " Indexes=\"" + GetDescriptionFromList(PixelIndexes) + "\" ";

            if (includeEvents)
            {
                // Events are concatenated inside one attribute; the loader splits this text on '%'
                // and each record on ','.
                str += " Evt=\"";

                foreach (IEvent evt in events)
                {
                    str += evt.toXml();
                }

                str += "\" ";
            }
            str += " />";

            return str;
        }

        /// <summary>
        /// Save item direcly to the stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public bool toXml(StreamWriter stream)
        {
            stream.Write("<PixelGroup ");
            stream.Write(" Name=\"" + SecurityElement.Escape(Name) + "\" ");
            stream.Write(" Exclude=\"" + (ExcludeFromEffects ? "1" : "0") + "\" ");

            stream.Write(" Indexes=\"" + GetDescriptionFromList(PixelIndexes) + "\" ");

            stream.Write(" Evt=\"");

            foreach (IEvent evt in events)
            {
                evt.toXml(stream);
            }

            stream.Write("\" />");

            return true;
        }

        /// <summary>
        /// Load from an Xml node
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "PixelGroup")
                throw new Exception("Invalid file format - PixelGroup Expected");

            foreach (XmlNode child in node.Attributes)
            {
                switch (child.Name)
                {
                    case "Name":
                        Name = child.Value.ToString();
                        break;

                    case "Exclude":
                        ExcludeFromEffects = (child.Value.ToString().Trim() == "1");
                        break;

                    case "Indexes":
                        PixelIndexes = PixelGroup.GetIndexesFromDescription(child.Value.ToString());
                        break;

                    // Earlier event format
                    case "Evt":
                        {
                            // 0=EventOn
                            // 1=EventFade
                            // 2=BasicEvent
                            string[] strings = child.Value.Split('%');
                            // Reserves room for every record up front; TrimExcess below gives back
                            // what short or unknown records did not use.
                            events.Capacity += strings.Count();

                            foreach (string str in strings)
                            {
                                string[] elements = str.Split(',');

                                // Records with two or fewer fields are ignored, which also skips
                                // the empty piece after a trailing separator.
                                if (elements.Length > 2)
                                {
                                    // EventOn
                                    if (elements[0] == "0")
                                    {
                                        Event oneEvt = new EventOn();
                                        oneEvt.InitialiseFromXmlData(elements, 1);
                                        oneEvt.ParentRow = this;
                                        lock (events)
                                            events.Add(oneEvt);
                                    }
                                    // EventFade
                                    if (elements[0] == "1")
                                    {
                                        Event oneEvt = new EventFade();
                                        oneEvt.ParentRow = this;
                                        oneEvt.InitialiseFromXmlData(elements, 1);
                                        lock (events)
                                            events.Add(oneEvt);
                                    }
                                    // BasicEvent
                                    if (elements[0] == "2")
                                    {
                                        Event oneEvt = new BasicEvent();
                                        oneEvt.InitialiseFromXmlData(elements, 1);
                                        // BasicEvent gets its owner through SetOwner, while the
                                        // other two event types have ParentRow set directly.
                                        oneEvt.SetOwner(this);
                                        lock (events)
                                            events.Add(oneEvt);
                                    }
                                }
                            }

                            lock (events)
                                events.TrimExcess();    // get rid of extra capacity
                        }
                        break;




                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Removes all event from this group
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="deleteAll"></param>
        public void ClearEvents(int startTime, int endTime, bool deleteAll)
        {
            lock (events)
            {
                // GetObjectsAt returns a copy, so removing from events while looping over items is
                // allowed; the lock is re-entrant for this thread.
                List<IGridObject> items = GetObjectsAt(startTime, endTime, true, false);

                foreach (IEvent ev in items)
                {
                    // Without deleteAll, only system-generated events in the range are removed.
                    if (ev.SystemGenerated | deleteAll)
                    {
                        events.Remove(ev);
                    }
                }
            }
            Modified = true;
        }

        /// <summary>
        /// Called before playing - sets internal vars to default states
        /// </summary>
        /// <param name="startMs"></param>
        public void PlayInit(int startMs, bool checkForRebuilds = true)
        {
            // Reset before each play so state from an earlier run does not carry over.
            colour = Color.Black;
            nextEvent = getFirstEvent(startMs);

			// make sure the list of playing events is empty
            playingEventList.Clear();
        }

        /// <summary>
        /// Plays any events due - called every X ms
        /// </summary>
        /// <param name="currentMs"></param>
        /// <returns></returns>
        public bool PlayEvents(int currentMs)
        {
            bool retVal = false;
            bool anythingPlaying = false;

            lock (playingEventList)
            {
                if (playingEventList != null)
                {
                    int x = 0;
                    while (x < playingEventList.Count())
                    {
                        // An event whose end has been reached is dropped without advancing x,
                        // because RemoveAt shifts the next item into the same slot.
                        if (playingEventList[x].StartTime + playingEventList[x].Duration <= currentMs)
                        {
                            if (playingEventList.Count > x)
                                playingEventList.RemoveAt(x);
                            retVal = true;
                            anythingPlaying = true;
                        }
                        else
                        {
                            // Results of all updates are combined, so an earlier true is kept.
                            retVal |= doUpdate(playingEventList[x], currentMs);
                            x++;
                            // Any event still running or newly started clears anythingPlaying,
                            // so AllOff below blacks out the group only when an event has just
                            // ended and none is left playing.
                            anythingPlaying = false;
                        }
                    }
                    if (playingEventList.Count > 0)
                        anythingPlaying = false;
                }
            }

            // Start playing outside the lock
            while (nextEvent != null           // anything ?             
                && nextEvent.StartTime <= currentMs  // and has it started ?
                )
            {
                if (nextEvent.StartTime + nextEvent.Duration > currentMs) // has it ended yet ?
                {
                    anythingPlaying = false;
                    // starting an event
                    retVal |= doEvent(nextEvent, currentMs);

                    lock (playingEventList)
                    {
                        playingEventList.Add(nextEvent);
                    }
                }
                else
                {
                    // missed event - not started but end has passed - do nothing  - but return true 
                    retVal = true;
                }

                nextEvent = getNextEvent();
            }

            // Turns every pixel in the group black so the colour of a finished event is not left
            // showing.
            if (anythingPlaying)
            {
                AllOff();
            }

            return retVal;
        }

        /// <summary>
        /// Performs event action on all pixels in group
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="currentMs"></param>
        /// <returns></returns>
        private bool doEvent(IEvent evt, int currentMs)
        {
            bool retVal = false;

            try
            {
                foreach (int pixelIdx in PixelIndexes)
                {
                    // Pixel indexes are one-based, hence the minus one below; an index above the
                    // pixel count is skipped, while zero or negative indexes throw and are
                    // swallowed by the catch, ending the loop for the remaining pixels.
                    if (pixelIdx <= ((PixelItem)ParentGrid).Pixels.Count())
                    {
                        Pixel pixel = ((PixelItem)ParentGrid).Pixels[pixelIdx - 1];

                        if (pixel.doEvent(evt, currentMs))
                        {
                            retVal = true;

                            // Pixels with no valid controller index still take the event's colour
                            // but nothing is sent to hardware.
                            if ((pixel.ctrlIdx >= 0 && pixel.ctrlIdx < ((PixelItem)ParentGrid).controllers.Count))
                            {
                                ((PixelItem)ParentGrid).controllers[pixel.ctrlIdx].SetLed(pixel.channelId - 1, pixel.colour);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return retVal;
        }

        private void AllOff()
        {
            try
            {
                foreach (int pixelIdx in PixelIndexes)
                {
                    if (pixelIdx <= ((PixelItem)ParentGrid).Pixels.Count)
                    {
                        Pixel pixel = ((PixelItem)ParentGrid).Pixels[pixelIdx - 1];

                        pixel.colour = Color.Black;

                        if (pixel.ctrlIdx >= 0 && pixel.ctrlIdx < ((PixelItem)ParentGrid).controllers.Count)
                        {
                            ((PixelItem)ParentGrid).controllers[pixel.ctrlIdx].SetLed(pixel.channelId - 1, Color.Black);
                        }

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Performs update action on all pixels in group
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="currentMs"></param>
        /// <returns></returns>
        private bool doUpdate(IEvent evt, int currentMs)
        {
            bool retVal = false;

            try
            {

                foreach (int pixelIdx in PixelIndexes)
                {
                    if (pixelIdx <= ((PixelItem)ParentGrid).Pixels.Count())
                    {
                        Pixel pixel = ((PixelItem)ParentGrid).Pixels[pixelIdx - 1];

                        if (pixel.doUpdate(evt, currentMs))
                        {
                            retVal = true;

                            if ((pixel.ctrlIdx >= 0 && pixel.ctrlIdx < ((PixelItem)ParentGrid).controllers.Count))
                            {
                                ((PixelItem)ParentGrid).controllers[pixel.ctrlIdx].SetLed(pixel.channelId - 1, pixel.colour);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return retVal;
        }


        /// <summary>
        /// Gets the first event to start from the specified start time
        /// </summary>
        /// <param name="startMs"></param>
        /// <returns></returns>
        public IEvent getFirstEvent(int startMs)
        {
            lock (events)
            {
                currentEventIdx = 0;

                // Replaces the list with a start-time-sorted copy; getNextEvent walks this order
                // by index.
                events = events.OrderBy(ob => ob.StartTime).ToList();

                // A start of zero or less plays from the first event; otherwise the first event
                // still running at or after startMs is chosen, including one whose end equals
                // startMs.
                if (startMs > 0)
                {
                    // there are events to play
                    IEvent evt = events.FirstOrDefault(e =>
                        e.StartTime + e.Duration >= (startMs));

                    if (evt != null)
                        // start from specified time
                        currentEventIdx = events.IndexOf(evt);
                    else
                    // start from end - there nothing more to play
                    {
                        // Setting the index past the end makes this method and getNextEvent return
                        // null, so nothing more plays.
                        currentEventIdx = events.Count();
                    }
                }
            }
            // return item from list  
            if (currentEventIdx < events.Count())
            {
                IEvent retVal = events[currentEventIdx];
                return retVal;
            }

            return null;
        }

        /// <summary>
        /// Gets the next event in the sequence
        /// </summary>
        /// <returns></returns>
        public IEvent getNextEvent()
        {
            // Only the sequential path is handled; whenever currentEventList is set this always
            // returns null.
            if (currentEventList == null)
            {
                // Standard path - we can just sequentially walk through our list
                if ((currentEventIdx) < events.Count() - 1)
                {
                    currentEventIdx++;

                    // return item from list  
                    IEvent retVal = events[currentEventIdx];
                    return retVal;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the index of the pixels in the strip that are members of this group
        /// </summary>
        /// <param name="PixelDescString"></param>
        /// <returns></returns>
        public static List<int> GetIndexesFromDescription(string PixelDescString)
        {
            List<int> pixels = new List<int>();

            // An empty description is what this class writes for a group with no pixels.
            if (string.IsNullOrWhiteSpace(PixelDescString))
                return pixels;

            foreach (string s in PixelDescString.Split(','))
            {
                if (s.Contains('-'))
                {
                    string[] parts = s.Split('-');
                    if (parts.Count() != 2)
                        throw new Exception("Invalid range " + s);

                    int min = 0, max = 0;
                    if (!int.TryParse(parts[0], out min) || !int.TryParse(parts[1], out max))
                        throw new Exception("Invalid range " + s);

                    if (min > max)
                        throw new Exception("Invalid range " + s);

                    // A range like "3-5" adds 3, 4 and 5; any value already present, from this or
                    // an earlier term, throws, so "1-5,3" is rejected.
                    for (int x = min; x <= max; x++)
                    {
                        if (pixels.Contains(x))
                            throw new Exception("Duplicate value " + x);

                        pixels.Add(x);
                    }
                }
                else
                {
                    int val = 0;
                    if (!int.TryParse(s, out val))
                        throw new Exception("Invalid value " + s);

                    if (pixels.Contains(val))
                        throw new Exception("Duplicate value " + val);

                    pixels.Add(val);
                }
            }

            pixels.Sort();

            return pixels;
        }

        public static string GetDescriptionFromList(List<int> list)
        {
            string descString = "";
            try
            {
                // Sorts the caller's list in place, so saving reorders PixelIndexes itself.
                list.Sort();


                for (int x = 0; x < list.Count(); x++)
                {
                    if (descString.Length > 0)
                        descString += ",";
                    descString += list[x];

                    int count = 0;
                    // Walks forward while the next value is one higher, so x ends on the last
                    // value of the run.
                    while (((x + 1) < list.Count()) && list[x + 1] == list[x] + 1)
                    {
                        ++x;
                        count++;
                    }
                    // A run of exactly two is written as "a,b" and a longer run as "a-b"; for
                    // example 1,2,3,5,6 becomes "1-3,5,6". Duplicates in the list break a run and
                    // are written out again.
                    if (count == 1)
                        descString = descString + ',' + list[x];
                    else if (count > 1)
                        descString = descString + '-' + list[x];
                }
            }
            catch (Exception)
            {

            }
            return descString;
        }

        // which Event in the list are we playing
        [NonSerialized]
        int currentEventIdx;

        // overide with supplied list (for when in nested walkthrough mode)
        [NonSerialized]
        private List<IEvent> currentEventList;
    }
}
