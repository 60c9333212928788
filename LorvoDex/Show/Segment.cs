/*
 * Models one segment of a show row. It owns a list of Channels and a list of timed events, saves
 * and loads both as XML, and drives the channels' devices during playback. Playback starts with
 * PlayInit, which switches every channel off and moves getNextEvent's cursor to the first event
 * not yet over. PlayEvents is then called repeatedly with a rising time: it starts events as they
 * fall due, updates running ones and switches off the colours of ended ones. Edits through Add,
 * Remove and ClearEvents mark the segment and its ParentGrid modified and repaint the affected
 * span of the row image. Most reads and writes of the event list lock on the list object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using LorvoDex.Protocols;
using System.Runtime.CompilerServices;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// A grid row whose children are channels and whose grid objects are events; colour checks
    /// against the channels decide which channels each event drives.
    /// </summary>
    [Serializable]
    public class Segment : IGridRow, IColorSupport, IFilter, IModel
    {
        #region Record Properties

        /// <summary>
        /// Controls whether the parent unit should be saved
        /// </summary>
        [NonSerialized()]
        bool modified = true;
        /// <summary>
        /// Setting true also sets ParentGrid.Modified when a parent exists; setting false clears
        /// only this segment's flag and leaves the parent's flag as it was.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set 
            { 
                modified = value;
                if (modified && ParentGrid != null)
                {
                    ParentGrid.Modified = true;
                }
            }
        }

        /// <summary>
        /// Name of the segment
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { try
            {
                // Handlers see the proposed name before it is stored; if a handler throws, the
                // exception is swallowed and the old name stays.
                if (NameChanging != null)
                    NameChanging(this, value);
                name = value; 
            }
            catch {}}
        }
        [field:NonSerialized()]
        public event NameChangingHandler NameChanging;

        #endregion

        #region IGridRow Members

        /// <summary>
        /// List of Channels on this Segment, the children of this segment.
        /// </summary>
        public List<Channel> channels;

        /// <summary>
        /// Stores the Owner of this row
        /// </summary>
        public IGridDisplay ParentGrid { get; set; }

        /// <summary>
        /// Triggered every time the colour of the segment is changed during the playback process
        /// </summary>
        [field:NonSerialized()]
        public event EventHandler<SegmentColorChangedEventArgs> OnSegmentColourChanged;

        /// <summary>
        /// List of Events on this Segment, the frames to progress through to create animations.
        /// </summary>
        private List<IEvent> events;

        /// <summary>
        /// Row and Col are -1 for a segment not placed on the grid; toLayoutXml then leaves both
        /// attributes out.
        /// </summary>
        public int Row { get; set; }
        public int Col { get; set; }

        public Image RowImage { get { return rowImgManager.RowImage; } }

        /// <summary>
        /// How many mS per pixel in the RowImage.
        /// </summary>
        public int MsPerPixel { get { return rowImgManager.MsPerPixel; } }
        /// <summary>
        /// How many Pixels tall the RowImage is
        /// </summary>
        public int RowHeight { get { return rowImgManager.RowHeight; } }
        /// <summary>
        /// How many Ms are offset from the begginning of the RowImage
        /// </summary>
        public int StartMs { get { return rowImgManager.StartMs; } }
        /// <summary>
        /// How many Ms does the RowImage cover
        /// </summary>
        public int DurationMs { get { return rowImgManager.DurationMs; } }

        #endregion

        #region IModel Members
        /// <summary>
        /// The Model coordinates are not binary-serialized; they are kept through the
        /// comma-separated Model attribute written by toXml and toLayoutXml and read by
        /// InitialiseFromXml.
        /// </summary>
        [field: NonSerialized()]
        public int ModelX { get; set; }
        [field: NonSerialized()]
        public int ModelY { get; set; }
        [field: NonSerialized()]
        public int ModelZ { get; set; }
        #endregion

        #region time we're storing for the current state of play

        private bool currentFirstCall = true;
        /// <summary>
        /// currentEventIdx picks a start-time group in eventLookup and currentEventSubIdx picks an
        /// event within currentEventList, that group's events; together they are the cursor
        /// getNextEvent moves.
        /// </summary>
        private int currentEventIdx;
        private Event currentEvent;
        private List<IEvent> currentEventList;
        private int currentEventSubIdx;
        /// <summary>
        /// The earliest event PlayEvents has not yet started or passed over, or null once the
        /// cursor has run off the end.
        /// </summary>
        private IEvent nextEvent;
        [NonSerialized()]
        private List<IEvent> playingEventList = new List<IEvent>();

        #endregion

        #region encapsulate events displayed
        /// <summary>
        /// Only getNextEvent(true) rebuilds this grouping, so events added later are not seen by
        /// playback until the next PlayInit.
        /// </summary>
        private ILookup<int, IEvent> eventLookup;
        #endregion

        /// <summary>
        /// Helper object to manage the RowImage
        /// </summary>
        [NonSerialized()]
        private RowImageManager rowImgManager = new RowImageManager();

        public event ObjectDeletedHandler OnObjectRemoved;

        //Constructor to create new segment
        public Segment(IGridDisplay owner)
        {
            // No NameChanging handler can be attached yet, so the setter only stores the default
            // name.
            Name = "New Segment";
            Col = -1;
            Row = -1;
            channels = new List<Channel>();
            events = new List<IEvent>();
            // Add and Remove read and write ParentGrid, so a segment created here is ready for
            // events at once.
            ParentGrid = owner;
        }

        //Constructor from Importing file
        public Segment(string name)
        {
            // ParentGrid stays null here, so it must be assigned before Add, Remove, ImportEvent
            // or an InitialiseFromXml that loads events, all of which use ParentGrid.
            this.Name = name;
            channels = new List<Channel>();
            events = new List<IEvent>();
            Col = -1;
            Row = -1;
        }

        /// <summary>
        /// True as soon as any one colour is supported; an empty list gives false.
        /// </summary>
        public bool isColourSupported(List<Color> colors)
        {
            foreach (Color c in colors)
            {
                if (isColourSupported(c))
                    return true;
            }
            return false;
        }

        public bool isColourSupported(Color color)
        {
            // A segment with any typed channel counts as able to show any colour, so channel
            // colours are not compared.
            if (SupportsAnyColour())
                return true;

            foreach (Channel chl in channels)
            {
                if (chl.Colour == color)
                    return true;
            }
            return false;
        }

        public List<Color> GetAvailableColours()
        {
            List<Color> colours = new List<Color>();
            // With a typed channel present, a fixed palette of eight colours is offered in place
            // of the channels' own colours.
            if (SupportsAnyColour())
            {
                colours.Add(Color.White);
                colours.Add(Color.Red);
                colours.Add(Color.Green);
                colours.Add(Color.Blue);
                colours.Add(Color.Cyan);
                colours.Add(Color.Yellow);
                colours.Add(Color.Magenta);
                colours.Add(Color.Orange);
            }
            else
            {
                // One entry per distinct channel colour, in the order the channels are listed.
                foreach (Channel chl in channels)
                {
                    if (!colours.Contains(chl.Colour))
                        colours.Add(chl.Colour);
                }
            }

            return colours;
        }

        /// <summary>
        /// Any channel whose ChannelType is not None makes the whole segment count as full colour;
        /// only an all-None segment is limited to its channels' own colours.
        /// </summary>
        public bool SupportsAnyColour()
        {
            foreach (Channel chl in channels)
            {
                if (chl.ChannelType != Channel.EChannelType.None)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the colours the segment shows now: one mixed colour for typed channels, or one
        /// brightness-scaled colour per channel for plain ones. The show is used only to borrow
        /// values from channels that share a device address.
        /// </summary>
        public List<Color> GetCurrentValues(Show show)
        {
            List<Color> colours = new List<Color>();

            if (SupportsAnyColour())
            {
                // When the first channel is a whole RGB channel, its current RGB value is the
                // segment's only colour and the other channels are ignored.
                if (channels.Count > 0 && channels[0].ChannelType == Channel.EChannelType.RGB)
                {
                    colours.Add(channels[0].CurrentRGBValue);
                }
                else if (channels.Count >= 3)
                {
                    // Split red, green and blue channels are combined into one colour; with fewer
                    // than three channels and no RGB first channel, the list comes back empty.
                    int red = 0;
                    int green = 0;
                    int blue = 0;

                    foreach (Channel c in channels)
                    {
                        if (c.ChannelType == Channel.EChannelType.RGB_Red)
                            red = c.CurrentValue;
                        else if (c.ChannelType == Channel.EChannelType.RGB_Green)
                            green = c.CurrentValue;
                        else if (c.ChannelType == Channel.EChannelType.RGB_Blue)
                            blue = c.CurrentValue;
                    }

                    colours.Add(Color.FromArgb(255, red, green, blue));
                }
            }
            else
            {
                // Plain channels give one colour each, in channel order, so the list length equals
                // the channel count.
                foreach (Channel chl in channels)
                {
                    byte value = chl.CurrentValue;

                    // A channel at zero borrows the brightness of another channel with the same
                    // network, device and channel ids in the show's lookup; if several are lit,
                    // the last one found wins.
                    if (value == 0 && show != null && show.ChannelLookup != null && chl.NetworkId != null && chl.DeviceId != null)
                    {
                        // The lookup key joins the three ids with '#', for example network "N1",
                        // device "D2" and channel 3 give "N1#D2#3".
                        string key = chl.NetworkId + "#" + chl.DeviceId + "#" + chl.ChannelId.ToString();
                        List<Channel> channels = null;

                        if (show.ChannelLookup.TryGetValue(key, out channels))
                        {
                            foreach (Channel c in channels)
                            {
                                if (c != chl && c.CurrentValue > 0)
                                {
                                    value = c.CurrentValue;
                                }
                            }
                        }
                    }

                    // Scale the RGB value by the brightness.
                    int r = chl.Colour.R * value / 0xFF;
                    int g = chl.Colour.G * value / 0xFF;
                    int b = chl.Colour.B * value / 0xFF;

                    // Example: colour (255,165,0) at value 128 gives r = 255*128/255 = 128, g =
                    // 165*128/255 = 82 after integer division, b = 0.
                    colours.Add(Color.FromArgb(255, r, g, b));
                }
            }
            
            return colours;
        }

        public void addChannel(Channel channel)
        {
            // The channel's Owner is pointed at this segment before it is listed; adding the same
            // channel twice lists it twice.
            channel.Owner = this;
            channels.Add(channel);

            //Mark the record as Modified
            Modified = true;
        }

        public void removeChannel(Channel channel)
        {
            // The channel's Owner is left as it was, and the segment is marked modified even when
            // the channel was not in the list.
            channels.Remove(channel);

            //Mark the record as Modified
            Modified = true;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Writes the segment with its channels and all its events; Col and Row are written even
        /// when they are -1.
        /// </summary>
        public string toXml()
        {
            //Section Header
            string xml = "";
            // The name is HTML-encoded for the attribute, and the three model coordinates are
            // joined with commas into one attribute.
            xml += "<Segment Name=\"" + Show.HtmlEncode(name) + "\" Col=\"" + Col + "\" Row=\"" + Row + "\" Model=\"" + ModelX + "," + ModelY + "," + ModelZ + "\" >\r\n";
            foreach (Channel chl in channels)
            {
                xml += chl.toXml();
            }

            //Events
            xml += eventsToXml();

            //Section Footer
            xml += "</Segment>\r\n";

            return xml;
        }

        /// <summary>
        /// Same layout as toXml but without events, so only placement and channels are saved.
        /// </summary>
        public string toLayoutXml()
        {
            string xml = "";

            if (Col == -1 && Row == -1)
                xml += "<Segment Name=\"" + Show.HtmlEncode(name) + "\" Model=\"" + ModelX + "," + ModelY + "," + ModelZ + "\" >\r\n";
            else
                xml += "<Segment Name=\"" + Show.HtmlEncode(name) + "\" Col=\"" + Col + "\" Row=\"" + Row + " \" Model=\"" + ModelX + "," + ModelY + "," + ModelZ + "\" >\r\n";

            foreach (Channel chl in channels)
            {
                xml += chl.toXml();
            }

            xml += "</Segment>\r\n";

            return xml;
        }

        /// <summary>
        /// Reads attributes, then child Channel and event nodes, appending to the existing lists
        /// rather than replacing them. A node with any other name throws.
        /// </summary>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Segment")
                throw new Exception("Invalid file format - Segment Expected");

            // While suspended, GetEvents and GetAllEvents skip sorting, so each Add during loading
            // avoids a full sort; ResumeLayout sorts once at the end.
            SuspendLayout();

            foreach (XmlNode node2 in node.Attributes)
            {
                switch (node2.Name)
                {
                    case "Name": Name = node2.Value; break;
                    // int.Parse throws FormatException on a non-numeric Col or Row, which ends the
                    // load.
                    case "Col": Col = int.Parse(node2.Value); break;
                    case "Row": Row = int.Parse(node2.Value); break;
                    case "Model":
                        // The Model value must be exactly three integers; if any part fails to
                        // parse, the current model coordinates are kept unchanged.
                        string[] values = node2.Value.Split(',');
                        int tempX = 0, tempY = 0, tempZ = 0;
                        if (values.Count() == 3
                            && int.TryParse(values[0], out tempX)
                            && int.TryParse(values[1], out tempY)
                            && int.TryParse(values[2], out tempZ))
                        {
                            ModelX = tempX;
                            ModelY = tempY;
                            ModelZ = tempZ;
                        }
                        break;
                }
            }

            if (node.HasChildNodes)
            {
                Event evt = null;

                for (XmlNode node2 = node.FirstChild; node2 != null; node2 = node2.NextSibling)
                {
                    switch (node2.Name)
                    {
                        // Channels are appended directly instead of through addChannel; Modified
                        // is set once after the whole load.
                        case "Channel": Channel newChannel = new Channel();
                                        newChannel.InitialiseFromXml(node2, this);
                                        channels.Add(newChannel);
                                        break;

                        #region Binary Events

                        case "Events":
                                        // The Data attribute holds records separated by '%', each
                                        // with comma-separated fields: field 0 is the type code (0
                                        // EventOn, 1 EventFade, 2 BasicEvent) and the event parses
                                        // the rest from index 1. Records with fewer than three
                                        // fields, such as an empty piece after a trailing '%', are
                                        // skipped, as are unknown codes.
                                        string[] eventData = node2.Attributes["Data"].Value.Split('%');
                                        for (int i = 0; i < eventData.Length; i++)
                                        {
                                            string[] data = eventData[i].Split(',');
                                            if (data.Length > 2)
                                            {
                                                if (data[0] == "0")
                                                {
                                                    evt = new EventOn();
                                                    evt.InitialiseFromXmlData(data, 1);
                                                    Add(evt);
                                                }
                                                else if (data[0] == "1")
                                                {
                                                    evt = new EventFade();
                                                    evt.InitialiseFromXmlData(data, 1);
                                                    Add(evt);
                                                }
                                                else if (data[0] == "2")
                                                {
                                                    evt = new BasicEvent();
                                                    evt.InitialiseFromXmlData(data, 1);
                                                    Add(evt);
                                                }
                                            }
                                        }
                                        break;

                        #endregion

                        #region Xml Events

                        // Events can also be stored one element each; these are parsed from the
                        // element itself.
                        case "Event_On":
                                        evt = new EventOn();
                                        evt.InitialiseFromXml(node2);
                                        Add(evt);
                                        break;

                        case "Event_Fade":
                                        evt = new EventFade();
                                        evt.InitialiseFromXml(node2);
                                        Add(evt);
                                        break;

                        #endregion

                        default:        break;
                    }
                }
            }

            // Setting Modified here also flags ParentGrid when one is set, and it is the flag
            // ResumeLayout passes on to the row image manager.
            Modified = true;
            ResumeLayout();
        }

        /// <summary>
        /// Must run before a run of PlayEvents calls: it silences every channel, rebuilds the event
        /// cursor and clears the playing list.
        /// </summary>
        public void PlayInit(int startMs, bool checkForRebuilds = true)
        {
            Off();
            //Clear Out Current Time States
            foreach (Channel c in channels)
            {
                c.CurrentValue = 0;
            }

            // getNextEvent(true) re-sorts the events and rebuilds the start-time groups before the
            // cursor is moved.
            nextEvent = getNextEvent(true);
            // Skips events that end before startMs. Example with startMs 2000: an event at 1000
            // lasting 500 is skipped, while one at 1500 lasting 500 ends exactly at 2000, is kept,
            // and PlayEvents then only switches its colours off.
            while (nextEvent != null && nextEvent.StartTime + nextEvent.Duration < startMs)
            {                
                nextEvent = getNextEvent(false);
            }

            currentFirstCall = true;
            // Nothing from an earlier run is updated or switched off after this point.
            playingEventList.Clear();
        }

        /// <summary>
        /// Advances playback to currentMs. It first settles events already playing, then starts
        /// every event now due, and returns true when it changed a channel or switched a colour
        /// off.
        /// </summary>
        public bool PlayEvents(int currentMs)
        {
            bool result = false;

            // Any exception inside is swallowed and the result reached so far is returned.
            try
            {
                if (playingEventList != null)
                {
                    //check the currently playing events
                    int index = 0;
                    // index only advances for events kept in the list, because RemoveAt shifts the
                    // later entries down into the current slot.
                    while (index < playingEventList.Count())
                    {
                        //if it's ended, turn it off, if fine - update it, remove it from the playing list
                        if (playingEventList[index].StartTime + playingEventList[index].Duration <= currentMs)
                        {
                            // An ended event's colours are all switched off only when no event
                            // starts within 5 ms. Example: ended at 1000 with currentMs 1000; a
                            // next event at 1006 gives a full switch-off, one at 1004 switches off
                            // only the colours it will not reuse.
                            if (nextEvent == null || nextEvent.StartTime > currentMs + 5)
                            {
                                foreach (Color col in playingEventList[index].Colours)
                                {
                                    Off(col);
                                }
                                result = true;
                            }
                            else if (playingEventList.Count > index)
                            {
                                foreach (Color colour in playingEventList[index].Colours)
                                {
                                    // With a single next colour, channels that colour still needs
                                    // stay on; with several, each ended colour not among them is
                                    // switched off.
                                    if (nextEvent.Colours.Count == 1)
                                    {
                                        Off_IfNotUsedNext(colour, nextEvent.Colours[0]);
                                    }
                                    else if (!nextEvent.Colours.Contains(colour))
                                    {
                                        Off(colour);
                                    }
                                    result = true;
                                }
                            }

                            if (playingEventList.Count > index)
                                playingEventList.RemoveAt(index);
                            result = true;
                        }
                        else
                        {
                            // Still running, so its channels are updated for the current time.
                            result = doUpdate(playingEventList[index], currentMs);
                            index++;
                        }
                    }

                    //see if the next event is ready to go, if so process
                    while (nextEvent != null && nextEvent.StartTime <= currentMs)
                    {
                        // When time jumps, several due events can be consumed in one call; an
                        // event already over by currentMs is not started and only its colours are
                        // switched off.
                        if (nextEvent.StartTime + nextEvent.Duration > currentMs)
                        {
                            // doEvent starts the channels first, then doUpdate brings them to the
                            // value for currentMs within the event.
                            doEvent(nextEvent, currentMs);
                            playingEventList.Add(nextEvent);
                            doUpdate(nextEvent, currentMs);
                            result = true;
                        }
                        else
                        {
                            foreach (Color col in nextEvent.Colours)
                            {
                                Off(col);
                            }
                            result = true;
                        }
                        nextEvent = getNextEvent(false);
                    }

                    // Listeners are told only when something changed and the parent is a
                    // DisplayItem whose own parent is a Show, since the show is needed for
                    // GetCurrentValues.
                    if (result == true && OnSegmentColourChanged != null && ParentGrid is DisplayItem)
                    {
                        Show show = ParentGrid.ParentGrid as Show;
                        if (show != null)
                        {
                            List<Color> colours = GetCurrentValues(show);

                            OnSegmentColourChanged(this, new SegmentColorChangedEventArgs(ParentGrid.Name, Name, colours, currentMs));
                        }
                    }
                }
            }
            catch (System.Exception) { }

            return result;
        }

        /// <summary>
        /// Walks events in start-time order. getFirst sorts and regroups them and returns the
        /// first; each later call returns the next event in the same group, then the first of the
        /// next group, and null at the end. Example with two events at 0 and one at 500: first call
        /// returns the first at 0, then the second at 0, then the one at 500, then null.
        /// </summary>
        public IEvent getNextEvent(bool getFirst)
        {
            lock (events)
            {
                if (getFirst)
                {
                    // OrderBy is stable, so events with equal start times keep their current
                    // relative order; the field is replaced with the new sorted list.
                    events = events.OrderBy(ob => ob.StartTime).ToList();
                    eventLookup = events.ToLookup(x => x.StartTime, x => x);

                    currentEventIdx = 0;
                    currentEventSubIdx = 0;

                    // An empty event list returns null straight away.
                    if (eventLookup.Count() > 0)
                    {
                        currentEventList = eventLookup.ElementAt(currentEventIdx).ToList();

                        if (currentEventList != null && currentEventList.Count > 0)
                            return currentEventList[0];
                    }
                }
                else if (currentEventList == null || currentEventSubIdx + 1 >= currentEventList.Count())
                {
                    // The current group is used up, so the cursor moves to the first event of the
                    // next start-time group.
                    currentEventIdx++;
                    currentEventSubIdx = 0;

                    if (currentEventIdx < eventLookup.Count)
                    {
                        try
                        {
                            currentEventList = eventLookup.ElementAt(currentEventIdx).ToList();
                            return currentEventList[currentEventSubIdx];
                        }
                        catch { }
                    }
                }
                else
                {
                    try
                    {
                        // Another event shares the current start time, so it is returned next.
                        currentEventSubIdx++;
                        return currentEventList[currentEventSubIdx];
                    }
                    catch { }
                }
            }
            return null;
        }

        #region Channel events

        /// <summary>
        /// Zeroes every channel and sends zero brightness to each attached device; a whole RGB
        /// channel also has its Colour set to black and gets an RGB command when its device
        /// supports one.
        /// </summary>
        private void Off()
        {
            foreach (Channel c in channels)
            {
                c.CurrentValue = 0;
                if (c.ChannelType == Channel.EChannelType.RGB)
                    c.Colour = Color.Black;

                if (c.Device != null)
                {
                    if (c.ChannelType == Channel.EChannelType.RGB && c.Device is IProtocolRGB)
                        ((IProtocolRGB)c.Device).RGBBrightness(c.DeviceId, c.ChannelId, 0, 0, 0);
                    else
                        c.Device.Brightness(c.DeviceId, c.ChannelId, 0);
                }
            }
        }

        /// <summary>
        /// Switches off the channels showing colour c: channels of exactly that colour, every whole
        /// RGB channel, and split channels whose component of c is above zero. Example: yellow
        /// (255,255,0) switches off red and green split channels but leaves blue on.
        /// </summary>
        private void Off(Color c)
        {
            foreach (Channel chl in channels)
            {
                if (chl.Colour == c || chl.ChannelType == Channel.EChannelType.RGB || (chl.ChannelType == Channel.EChannelType.RGB_Red && c.R > 0) || (chl.ChannelType == Channel.EChannelType.RGB_Green && c.G > 0) || (chl.ChannelType == Channel.EChannelType.RGB_Blue && c.B > 0))
                {
                    chl.CurrentValue = 0;
                    if (chl.Device != null)
                    {
                        // RGB device. Send 0, 0, 0.
                        if (chl.ChannelType == Channel.EChannelType.RGB && chl.Device is IProtocolRGB)
                        {
                            chl.CurrentRGBValue = Color.Black;
                            ((IProtocolRGB)chl.Device).RGBBrightness(chl.DeviceId, chl.ChannelId, 0, 0, 0);
                        }
                        else if (chl.ChannelType == Channel.EChannelType.RGB && chl.Device is DummyDevice)
                        {
                            // A whole RGB channel on a dummy device only has its stored value
                            // reset; no device command is sent.
                            chl.CurrentRGBValue = Color.Black;
                        }
                        else
                        {
                            //Normal Device
                            chl.Device.Brightness(chl.DeviceId, chl.ChannelId, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like Off(Color), but keeps on what the next colour still uses. Example: ending yellow
        /// with red next switches off the green split channel and keeps red; a plain yellow channel
        /// goes off unless the next colour is also yellow.
        /// </summary>
        private void Off_IfNotUsedNext(Color c, Color nextColour)
        {
            foreach (Channel chl in channels)
            {
                if ((chl.ChannelType == Channel.EChannelType.None && chl.Colour == c && chl.Colour != nextColour) || (chl.ChannelType == Channel.EChannelType.RGB_Red && c.R > 0 && nextColour.R == 0) || (chl.ChannelType == Channel.EChannelType.RGB_Green && c.G > 0 && nextColour.G == 0) || (chl.ChannelType == Channel.EChannelType.RGB_Blue && c.B > 0 && nextColour.B == 0))
                {
                    chl.CurrentValue = 0;
                    if (chl.Device != null)
                    {
                        // RGB device. Send 0, 0, 0.
                        if (chl.ChannelType == Channel.EChannelType.RGB && chl.Device is IProtocolRGB)
                        {
                            chl.CurrentRGBValue = Color.Black;
                            ((IProtocolRGB)chl.Device).RGBBrightness(chl.DeviceId, chl.ChannelId, 0, 0, 0);
                        }
                        else
                        {
                            //Normal Device
                            chl.Device.Brightness(chl.DeviceId, chl.ChannelId, 0);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Adds the event whether or not events already occupy its span, then marks the segment
        /// modified and returns true in every case.
        /// </summary>
        public bool ImportEvent(Event evt)
        {
            if (GetEvents(evt.StartTime, evt.StartTime + evt.Duration, false).Count == 0)
            {
                if (ParentGrid.Duration < (evt.StartTime + evt.Duration))
                    ParentGrid.Duration = (evt.StartTime + evt.Duration);

                Add(evt);
            }
            else
            {
                Add(evt);
            }

            Modified = true;
            return true;
        }

        public void RemoveEvent(Event evt)
        {
            Remove(evt);

            Modified = true;
        }

        /// <summary>
        /// Removes events overlapping the span: system-generated ones always, user ones only when
        /// deleteAll is true. The span is repainted afterwards even if nothing was removed.
        /// </summary>
        public void ClearEvents(int startTime, int endTime, bool deleteAll)
        {
            foreach (IEvent evt in GetEvents(startTime, endTime, true))
            {
                if (evt.SystemGenerated || deleteAll)
                    lock (events)
                    {
                        events.Remove(evt);
                    }
            }

            RepaintRowImage(startTime, (endTime - startTime));

            Modified = true;
        }

        /// <summary>
        /// Sorts first so events are written in start order; every entry is cast to Event, so an
        /// IEvent of another class would throw here.
        /// </summary>
        protected string eventsToXml()
        {
            lock (events)
            {
                string xml = "";

                SortEvents();

                //Events Header
                xml += "<Events Data=\"";
                //Events
                foreach (Event evt in events)
                {
                    xml += evt.toXml();
                }
                //Events Footer
                xml += "\" />";

                return xml;
            }
        }

        /// <summary>
        /// Keeps events that start inside [startTime, endTime) or started earlier and still run
        /// past startTime. Example with 1000 to 2000: an event at 500 lasting 600 is kept, one at
        /// 500 lasting 500 is not, and one at 2000 is not. System-generated events are kept only
        /// when includeSystemGenerated is true.
        /// </summary>
        public List<IEvent> GetEvents(int startTime, int endTime, bool includeSystemGenerated)
        {
            lock (events)
            {
                if (!rowImgManager.IsSuspended)
                    SortEvents();

                return events.Where(n => ((n.StartTime >= startTime && n.StartTime < endTime) || (n.StartTime <= startTime && n.StartTime + n.Duration > startTime)) && (n.SystemGenerated == false || n.SystemGenerated == includeSystemGenerated)).ToList();
            }
        }

        public IEvent GetEvent(int startTime)
        {
            try
            {
                lock (events)
                {
                    return events[startTime];
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Orders by start time, and for equal starts puts the longer event first. Example: (start
        /// 0, 300 ms) comes before (start 0, 100 ms).
        /// </summary>
        private void SortEvents()
        {
            lock (events)
            {
                events.Sort(
                    delegate(IEvent e1, IEvent e2)
                    {
                        if (e1.StartTime != e2.StartTime)
                            return e1.StartTime >= e2.StartTime ? 1 : -1;
                        else
                            if (e1.Duration != e2.Duration)
                                return e1.Duration >= e2.Duration ? -1 : 1;
                            else
                                return 0;
                    });
            }
        }

        /// <summary>
        /// Returns a copy, so callers can iterate it while the segment's own list changes.
        /// </summary>
        public List<IEvent> GetAllEvents()
        {
            lock (events)
            {
                if (!rowImgManager.IsSuspended)
                    SortEvents();

                return events.ToList();
            }
        }

        #region IGridObject

        /// <summary>
        /// Removes the specified events
        /// </summary>
        /// <param name="obj">Events to remove</param>
        public void Remove(IGridObject obj)
        {
            // Only Event instances are removed; any other grid object is ignored without marking
            // anything modified.
            if (obj is Event)
            {
                lock (events)
                {
                    events.Remove(obj as Event);
                }

                //Keep track that an edit was made in our system.
                Modified = true;
                ParentGrid.Modified = true;

                //Redo the image
                RepaintRowImage(obj.StartTime, obj.Duration);
            }
        }

        public List<IGridObject> GetObjects()
        {
            lock (events)
            {
                return events.ConvertAll(o => (IGridObject)o);
            }
        }

        /// <summary>
        /// Strict overlap with (startMs, endMs): an event ending exactly at startMs or starting
        /// exactly at endMs is left out. includeNestedObjects is not used.
        /// </summary>
        public List<IGridObject> GetObjectsAt(float startMs, float endMs, bool includeSystemGenerated, bool includeNestedObjects)
        {
            lock (events)
            {
                return events.Where(e => e.StartTime < endMs && e.StartTime + e.Duration > startMs && (e.SystemGenerated == false || e.SystemGenerated == includeSystemGenerated)).ToList().ConvertAll(o => (IGridObject)o);
            }
        }

        /// <summary>
        /// Needs an exact match of both start and end; the first match in list order is returned,
        /// or null when none matches.
        /// </summary>
        public IGridObject GetObjectAt(float startMs, float endMs)
        {
            lock (events)
            {
                return (IGridObject)events.Where(e => e.StartTime == startMs && (e.StartTime + e.Duration) == endMs).FirstOrDefault();
            }
        }

        /// <summary>
        /// Stretches ParentGrid.Duration to cover the event's end, sets the event's owner and
        /// ParentRow, and repaints its span. Duplicates are not checked, and objects that are not
        /// Event are ignored.
        /// </summary>
        public void Add(IGridObject obj)
        {
            if (obj is Event)
            {
                Event evt = obj as Event;

                if (ParentGrid.Duration < (evt.StartTime + evt.Duration))
                    ParentGrid.Duration = (evt.StartTime + evt.Duration);

                //Ensure the Event's owner is set
                evt.SetOwner(this);
                lock (events)
                {
                    events.Add(evt);
                }
                obj.ParentRow = this;

                //Keep track that an edit was made in our system.
                Modified = true;
                ParentGrid.Modified = true;

                //Redo the image
                RepaintRowImage(obj.StartTime, obj.Duration);
            }
        }
        #endregion

        //this method decided whether it should be included in the filter results
        public bool MatchFilter(string filter)
        {
            // A parsed colour with zero red, green and blue is treated as a name search, a
            // case-sensitive substring test on Name; any other colour matches a full-colour
            // segment or one with a channel of exactly that colour.
            Color filterColour = filter.ToColor();

            //it's not a hex value, so we're assuming we're doing a name comparison
            if (filterColour.R == 0 && filterColour.G == 0 && filterColour.B == 0)
            {
                if (Name.Contains(filter))
                    return true;

            }
            else if (SupportsAnyColour() || GetAvailableColours().Contains(filterColour))
            {
                return true;
            }
            return false;
        }

        #region Visualisation logic

        /// <summary>
        /// While suspended, GetEvents and GetAllEvents return the list without sorting it first.
        /// </summary>
        public void SuspendLayout()
        {
            rowImgManager.SuspendLayout();
        }

        /// <summary>
        /// Hands the whole event list and the Modified flag to the row image manager, then sorts
        /// unless told not to.
        /// </summary>
        public void ResumeLayout(bool sortEventsRequired = true)
        {
            lock (events)
            {
                rowImgManager.ResumeLayout(events, Modified);

                if (sortEventsRequired)
                    SortEvents();
            }
        }

        /// <summary>
        /// Forms the bitmap. Must be called first before Paint()
        /// </summary>
        /// <param name="startMs">Where the image starts</param>
        /// <param name="durationMs">How much to cover in the image</param>
        public void CreateRowImage(int startMs, int durationMs, string colourFilter = "")
        {
            // The events are locked while the manager draws from them, so they cannot change
            // mid-draw.
            lock (events)
            {
                rowImgManager.CreateRowImage(startMs, durationMs, events, colourFilter);
            }
        }

        public void DeleteRowImage()
        {
            rowImgManager.DeleteRowImage();
        }

        /// <summary>
        /// Redraws only the given span from the current events; Add, Remove and ClearEvents call it
        /// with the span they touched.
        /// </summary>
        public void RepaintRowImage(int paintStartMs, int paintDurationMs)
        {
            lock (events)
            {
                rowImgManager.RepaintRowImage(paintStartMs, paintDurationMs, events);
            }
        }

        /// <summary>
        /// A parent that is not a filter gives an empty filter list.
        /// </summary>
        public List<string> GetFilter()
        {
            if (ParentGrid is IFilter)
            {
                return (ParentGrid as IFilter).GetFilter();
            }
            return new List<string>();
        }

        #endregion

        #region Events Bitmap Manipulation

        /// <summary>
        /// Starts evt on the channels it drives: every whole RGB channel, split red, green or blue
        /// channels whose component of the event's first colour is above zero, and plain channels
        /// whose colour is among the event's colours. Reading Colours[0] means an event with no
        /// colours throws on a segment with split channels.
        /// </summary>
        public void doEvent(IEvent evt, int currentMs)
        {
            foreach (Channel chl in channels)
            {
                bool isCol = false;

                if (chl.ChannelType == Channel.EChannelType.RGB)
                {
                    isCol = true;
                }
                else if (chl.ChannelType == Channel.EChannelType.RGB_Red && evt.Colours[0].R > 0)
                {
                    isCol = true;
                }
                else if (chl.ChannelType == Channel.EChannelType.RGB_Green && evt.Colours[0].G > 0)
                {
                    isCol = true;
                }
                else if (chl.ChannelType == Channel.EChannelType.RGB_Blue && evt.Colours[0].B > 0)
                {
                    isCol = true;
                }
                else if (evt.Colours.Contains(chl.Colour))
                {
                    isCol = true;
                }

                if (isCol)
                {

                    // Each event class has its own Channel.doEvent overload; only EventOn also
                    // receives the current time.
                    if (evt is EventOn)
                    {
                        chl.doEvent((EventOn)evt, currentMs);
                    }
                    else if (evt is EventFade)
                    {
                        chl.doEvent((EventFade)evt);
                    }
                    else if (evt is BasicEvent)
                    {
                        chl.doEvent((BasicEvent)evt);
                    }
                }
            }

        }

        /// <summary>
        /// Brings the channels driven by a running event to their value for currentMs and returns
        /// true if any channel changed. Split channels follow any event with at least one colour;
        /// BasicEvent gets no update.
        /// </summary>
        public bool doUpdate(IEvent evt, int currentMs)
        {
            bool result = false;

            foreach (Channel chl in channels)
            {
                bool isCol = false;

                if (chl.ChannelType == Channel.EChannelType.RGB)
                {
                    isCol = true;
                }
                else if ((chl.ChannelType == Channel.EChannelType.RGB_Red || chl.ChannelType == Channel.EChannelType.RGB_Green || chl.ChannelType == Channel.EChannelType.RGB_Blue) && evt.Colours.Count > 0)
                {
                    isCol = true;
                }
                else if (evt.Colours.Contains(chl.Colour))
                {
                    isCol = true;
                }

                if (isCol)
                {
                    if (evt is EventOn)
                    {
                        // The result is OR-ed in, so every matching channel is updated even after
                        // one has reported a change.
                        result |= chl.doUpdate((EventOn)evt, currentMs);
                    }
                    else if (evt is EventFade)
                    {
                        result |= chl.doUpdate((EventFade)evt, currentMs);
                    }
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Strict overlap test. Example with StartTime 1000 and Duration 500: an event starting at
        /// 1500 or ending at 1000 does not count, while one from 900 to 1100 does. System-generated
        /// events are included.
        /// </summary>
        public bool EventsExist(int StartTime, int Duration)
        {
            lock (events)
            {
                return events.Any(e => e.StartTime < StartTime + Duration && e.StartTime + e.Duration > StartTime);
            }
        }
    }
}
