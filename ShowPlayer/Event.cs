/*
 * Models scheduled show actions as Event subclasses. Each subclass reads itself from an XML
 * attribute list, writes itself back as a one-line XML element string, describes itself for
 * display and carries out its action in PlayEvent. CreateEvent picks the subclass from the element
 * name and builds it with default values; its InitialiseFromXml then overwrites only the
 * attributes present, and ToXML writes the same attribute names so a saved event loads again. All
 * subclasses share the base fields: an EEventType stored as its integer value, Enabled, Comment
 * and MinutesPast, which NextEventTime turns into the next clock time. Enumerators.GetDescription
 * supplies the display text for the event type.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LorvoDex.Show;

namespace ShowPlayer
{
    /// <summary>
    /// Defines an Event that contains an action. Multiple Events are grouped into a Schedule.
    /// </summary>
    public abstract class Event
    {
        /// <summary>
        /// Each subclass returns one self-closing element. Its element name must match a branch in
        /// CreateEvent and its attribute names must match that subclass's InitialiseFromXml, so all
        /// three must change together.
        /// </summary>
        public abstract string ToXML();


        /// <summary>
        /// Saved to XML as the underlying integer (Active is 0, Timed is 6) and cast back on load
        /// without a range check. Reordering or inserting members therefore changes the meaning of
        /// stored files. The Description text is what EventTypeDescription shows.
        /// </summary>
        public enum EEventType
        {
            [Description("Schedule Active")]                      Active,
            [Description("Schedule Inactive")]                    Inactive,
            [Description("Show Starting")]                        PreShow,
            [Description("Show Finished")]                        PostShow,
            [Description("Interval Start")]                       IntervalStart,
            [Description("Interval Stop")]                        IntervalStop,
            [Description("Times")]                                Timed
        }

        public EEventType EventType { get; set; }


        /// <summary>
        /// Description of the Event Type.
        /// </summary>
        public string EventTypeDescription
        {
            // Falls back to the enum's own name when no Description attribute is found, or to its
            // number for a value that is not defined.
            get { return Enumerators.GetDescription(this.EventType); }
        }

        /// <summary>
        /// When set to true, event is active.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// User Comment for this alert.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Returns description of the event type and action.
        /// </summary>
        public string Action {  get { return ToString(); } }

        /// <summary>
        /// Mimutes past the hour this trigger is fired at.
        /// </summary>
        public Int16 MinutesPast { get; set; }

        /// <summary>
        /// Minutes past the hour formatted with leading zero if less than 10.
        /// </summary>
        public string MinutesPastStr { get { return MinutesPast.ToString("00"); } }

        /// <summary>
        /// Calculates time of next occurence of this Event.
        /// </summary>
        public DateTime NextEventTime
        {
            get
            {
                // Read once so that year, month, day, hour and minute all come from the same
                // instant.
                DateTime now = DateTime.Now;

                // Only a minute strictly past MinutesPast moves to the next hour; when they are
                // equal the current hour is kept. At 10:15:30 with MinutesPast 15 the result is
                // 10:15:00, while at 10:16 it is 11:15:00.
                if (now.Minute > this.MinutesPast)
                {
                    //Next event is next hour
                    now = now.AddHours(1);
                    // AddHours carries over the day, month and year, so at 23:50 with MinutesPast
                    // 10 the result is 00:10 the next day. A MinutesPast outside 0 to 59 makes the
                    // DateTime constructor throw ArgumentOutOfRangeException, here and in the
                    // return below.
                    return new DateTime(now.Year, now.Month, now.Day, now.Hour, this.MinutesPast, 0);
                }
                // MinutesPast is still ahead or equal, so the result stays in this hour: at 10:05
                // with MinutesPast 20 it is 10:20:00 today. Seconds are always zero.
                return new DateTime(now.Year, now.Month, now.Day, now.Hour, this.MinutesPast, 0);
            }
        }

        /// <summary>
        /// Creates Event from the supplied xml file node. Factory method to create correct event from name of xml node.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        internal static Event CreateEvent(XmlNode node)
        {
            // Element names are compared case-sensitively. Each branch calls the concrete class's
            // own InitialiseFromXml, which the base class does not declare, so the call is made
            // through the typed variable before it is returned as an Event.
            if (node.Name == "audioevent")
            {
                AudioEvent evt = new AudioEvent();
                evt.InitialiseFromXml(node);
                return evt;
                }

            if (node.Name == "channelevent")
            {
                ChannelEvent evt = new ChannelEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            if (node.Name == "playnextshowevent")
            {
                PlayNextShowEvent evt = new PlayNextShowEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            if (node.Name == "playfirstshowevent")
            {
                PlayFirstShowEvent evt = new PlayFirstShowEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            if (node.Name == "playshowevent")
            {
                PlayShowEvent evt = new PlayShowEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            if (node.Name == "messageevent")
            {
                DisplayMessageEvent evt = new DisplayMessageEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            if (node.Name == "commandevent")
            {
                WindowsCommandEvent evt = new WindowsCommandEvent();
                evt.InitialiseFromXml(node);
                return evt;
            }

            // Any other element name yields null, so callers must check the result. Parse
            // exceptions thrown inside InitialiseFromXml are not caught here and reach the caller.
            return null;
        }

        /// <summary>
        /// Runs the event's action when it fires. The audio, command and message versions check
        /// Enabled themselves and trace failures rather than throwing.
        /// </summary>
        public abstract void PlayEvent();

    }

    /// <summary>
    /// Helpfer class to get strings from Enumeration Descriptions.
    /// </summary>
    public class Enumerators
    {
        /// <summary>
        /// Returns the Description of an enumeration item.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetDescription(Enum input)
        {
            // GetMember looks up the public member named by the value's text. For an undefined
            // value such as (EEventType)99 the text is "99", no member matches, and the method
            // returns "99".
            MemberInfo[] mi = input.GetType().GetMember(input.ToString());
            if ((mi != null) && (mi.Length > 0))
            {
                // Only the first DescriptionAttribute found is used; the inherit flag has no
                // effect on enum fields.
                Object[]
                    attributes =
                        mi[0].GetCustomAttributes(typeof (DescriptionAttribute), false);
                if ((attributes != null) && (attributes.Length > 0))
                    return ((DescriptionAttribute) attributes[0]).Description;
            }

            return input.ToString();
        }
    }

    /// <summary>
    /// An Event that plays an Audio File.
    /// </summary>
    public class AudioEvent : Event
    {

        /// <summary>
        /// File names of the Audio files to play.
        /// </summary>
        public List<string> AudioFiles = new List<string>();

        /// <summary>
        /// Gets/Sets the property that when checked will play a random file from the list of audio files.
        /// </summary>
        public bool PlayRandom { get; set; }

        /// <summary>
        /// Gets/Sets the property that when checked will wait until the file has finished playing before
        /// returning to code.
        /// </summary>
        public bool PlaySync { get; set; }

        /// <summary>
        /// Chooses wording by file count: more than one file gives a random or counted summary, and
        /// one non-empty name shows that file alone. Anything else reports that no file is set;
        /// loading files="" produces one empty string, which falls into this last case.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            
            if (AudioFiles.Count > 1)
            {
                if (PlayRandom)
                {
                    ret += " Plays a Random Audio file.";
                }
                else
                {
                    ret = "Plays " + AudioFiles.Count + " Audio Files.";
                }
            }
            else if (AudioFiles.Count == 1 && AudioFiles[0].Length > 0)
            {
                // Path.GetFileName drops the folder, so C:\Sounds\bell.wav shows as 'bell.wav'.
                ret = "Play Audio file '" + Path.GetFileName(AudioFiles[0]) + "'";
            }
            else
            {
                ret = "Play audio file (NO AUDIO FILE SPECIFIED)";
            }

            return ret;
        }


        /// <summary>
        /// Returns this event as an XML element, suitable for writing to file.
        /// </summary>
        /// <returns></returns>
        public override string ToXML()
        {
            // Attribute names here must match the cases in InitialiseFromXml below. Booleans are
            // written as lowercase true/false because loading compares against exactly "true".
            string s = "<audioevent ";
            s += "type=\"" + (int)this.EventType + "\" ";
            s += "enabled=\"" + (this.Enabled ? "true" : "false") + "\" ";
            // The comment is encoded, so a quote, '<' or '&' in it still loads again.
            s += "comment=\"" + Show.HtmlEncode(this.Comment) + "\" ";
            s += "random=\"" + (this.PlayRandom ? "true" : "false") + "\" ";
            s += "playsync=\"" + (this.PlaySync ? "true" : "false") + "\" ";
            s += "minutes=\"" + this.MinutesPast + "\" ";

            // Each name is encoded, then the names are joined with commas. Loading splits on every
            // comma, so a file name must contain no comma to come back as one entry.
            s += "files=\"";
            for (int i=0; i < AudioFiles.Count; i++)
            {
                s += (i > 0 ? "," : "") + Show.HtmlEncode(AudioFiles[i]);
            }
            // An empty list writes files="", which loads back as a list holding one empty name.
            s += "\" />";

            return s;
        }

        /// <summary>
        /// Populates fields in this event with values read from the XML event.
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            // Attributes are applied in document order: missing ones leave the current values and
            // unknown names are ignored. The XML parser has already decoded entities, so values
            // arrive as plain text.
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        // Any integer is accepted as an EEventType without checking that it is
                        // defined. Non-numeric text throws FormatException out of this method.
                        this.EventType = (EEventType) Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        // Only the exact lowercase text "true" sets the flag; "True" or "1" read
                        // as false.
                        this.Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        // Kept as decoded text; ToXML encodes it again on every save.
                        this.Comment = i.Value;
                        break;

                    case "random":
                        this.PlayRandom = (i.Value == "true");
                        break;

                    case "playsync":
                        this.PlaySync = (i.Value == "true");
                        break;

                    case "files":
                        // Split keeps empty pieces, so "a.wav,,b.wav" gives three entries with an
                        // empty middle one.
                        this.AudioFiles = new List<string>(i.Value.Split(','));
                        break;

                    case "minutes":
                        // Int16.Parse throws on text that is not a whole number from -32768 to
                        // 32767. A value above 59 still loads but later makes NextEventTime throw.
                        this.MinutesPast = Int16.Parse(i.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Kept per instance so repeated PlayEvent calls draw from one sequence rather than
        /// creating a new generator each time.
        /// </summary>
        private System.Random rnd = new System.Random();

        public override void PlayEvent()
        {

            try
            {
                // Nothing happens for a disabled event or an empty list. A single empty name still
                // passes this check; the player then fails, and the catch below traces it.
                if (AudioFiles.Count > 0 && Enabled)
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer();

                    if (PlayRandom)
                    {
                        // Next(Count) returns a value from 0 to Count-1, for example 0, 1 or 2 for
                        // three files, so exactly one file is chosen.
                        int choice = rnd.Next(AudioFiles.Count);
                        if (choice >= 0 && choice <= AudioFiles.Count-1)
                        {
                            player.SoundLocation = AudioFiles[choice];
                            // PlaySync blocks the calling thread until the sound ends, while Play
                            // returns at once.
                            if (PlaySync)
                                player.PlaySync();
                            else
                                player.Play();
                        }
                    }
                    else
                    {
                        // The same player is reused by changing SoundLocation. With PlaySync the
                        // files play one after another in list order, each blocking until it
                        // finishes.
                        foreach (string file in AudioFiles)
                        {
                            player.SoundLocation = file;
                            if (PlaySync)
                                player.PlaySync();
                            else
                                player.Play();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as a missing or unplayable file go to the trace listeners and are
                // not rethrown, so the caller never sees them.
                System.Diagnostics.Trace.TraceError("Exception in Audio PlayEvent -" + ex.Message);
            }
        }
    }

    /// <summary>
    /// An Event that changes the brightness of a channel.
    /// </summary>
    public partial class ChannelEvent : Event
    {


        /// <summary>
        /// Network Gateway type.
        /// </summary>
        public string NetworkType { get; set; }

        /// <summary>
        /// Network gateway id.
        /// </summary>
        public string NetworkId { get; set; }

        /// <summary>
        /// Id of the Device that contains the channel.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Index of channel within the device.
        /// </summary>
        public int ChannelId { get; set; }

        /// <summary>
        /// Brightness to set.
        /// </summary>
        public int Brightness { get; set; }

        /// <summary>
        /// Brightness to fade to.
        /// </summary>
        public int FadeToBrightness { get; set; }

        /// <summary>
        /// When true, the brightness will be faded from the previous value to the brightness 
        /// given in the action.
        /// </summary>
        public bool Fade { get; set; }

        /// <summary>
        /// Fade Duration in milliseconds.
        /// </summary>
        public int FadeDurationMs { get; set; }

        /// <summary>
        /// Fading reports the target FadeToBrightness; otherwise the fixed Brightness is reported.
        /// For example, device D1 channel 3 fading to 50 reads "Fade Device D1 Channel 3 to 50".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            if (Fade)
            {
                ret = "Fade Device " + DeviceId + " Channel " + ChannelId + " to " + FadeToBrightness;
            }
            else
            {
                ret = "Set Device " + DeviceId + " Channel " + ChannelId + " to Brightness " + Brightness;
            }
            return ret;
        }


        /// <summary>
        /// Returns this event as an XML element, suitable for writing to file.
        /// </summary>
        /// <returns></returns>
        public override string ToXML()
        {
            // The comment is encoded, but the other string attributes here (network type,
            // network id, device) go in unescaped, so a quote or '<' in them is not read back.
            string s = "<channelevent ";
            s += "type=\"" + (int)this.EventType + "\" ";
            s += "enabled=\"" + (this.Enabled ? "true" : "false") + "\" ";
            s += "comment=\"" + Show.HtmlEncode(Comment) + "\" ";
            s += "networktype=\"" + NetworkType + "\" ";
            s += "networkid=\"" + NetworkId + "\" ";
            s += "device=\"" + DeviceId + "\" ";
            s += "channel=\"" + ChannelId + "\" ";
            s += "brightness=\"" + Brightness + "\" ";
            s += "fadeto=\"" + FadeToBrightness + "\" ";
            // Both brightness and fadeto are always written, whichever mode Fade selects, so
            // switching Fade later keeps both values.
            s += "fade=\"" + (Fade ? "true":"false") + "\" ";
            s += "fadeduration=\"" + FadeDurationMs + "\" ";
            s += "minutes=\"" + MinutesPast + "\" ";
            s += " /> ";
           
            return s;
        }

        /// <summary>
        /// Populates fields in this event with values read from the XML event.
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            // Same attribute rules as AudioEvent: absent attributes keep their defaults (zero,
            // false or null) and unknown names are skipped.
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType) Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "networktype":
                        NetworkType = i.Value;
                        break;

                    case "networkid":
                        NetworkId = i.Value;
                        break;

                    case "device":
                        DeviceId = i.Value;
                        break;

                    case "channel":
                        // Convert.ToInt32 on a string throws FormatException for non-numeric text
                        // and OverflowException beyond the Int32 range. Either exception escapes
                        // to CreateEvent's caller.
                        ChannelId = Convert.ToInt32(i.Value);
                        break;

                    case "brightness":
                        Brightness = Convert.ToInt32(i.Value);
                        break;

                    case "fadeto":
                        FadeToBrightness = Convert.ToInt32(i.Value);
                        break;

                    case "fade":
                        Fade = (i.Value == "true");
                        break;

                    case "fadeduration":
                        FadeDurationMs = Convert.ToInt32(i.Value);
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// An Event that plays the next show in the playlist.
    /// </summary>
    public class PlayNextShowEvent : Event
    {
        /// <summary>
        /// Number of shows to play.
        /// </summary>
        public int NumberOfShowsToPlay = 1;

        /// <summary>
        /// Singular wording is used only for exactly 1. Any other count, including 0 or a negative
        /// number, uses the plural form, so 3 gives "Play next 3 shows in playlist.".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            if (NumberOfShowsToPlay == 1)
            {
                ret = "Play next show in playlist.";
            }
            else
            {
                ret = "Play next " + NumberOfShowsToPlay +" shows in playlist."; 
            }
            return ret;
        }

        public override string ToXML()
        {
            // Writes the same base attributes as the other events plus num; this event has no file
            // list.
            return "<playnextshowevent " +
                   "type=\"" + (int) this.EventType + "\" " +
                   "enabled=\"" + (this.Enabled ? "true" : "false") + "\" " +
                   "comment=\"" + Show.HtmlEncode(this.Comment) + "\" " +
                   "num=\"" + this.NumberOfShowsToPlay + "\" " +
                   "minutes=\"" + this.MinutesPast + "\" " +                  
                   " />";
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType) Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;

                    case "num":
                        // int.Parse throws on non-numeric text. When num is absent the field keeps
                        // its default of 1.
                        NumberOfShowsToPlay = int.Parse(i.Value);
                        break;
                }
            }
        }

        public override void PlayEvent()
        {
        }
    }

    /// <summary>
    /// An Event that plays the first show in the playlist.
    /// </summary>
    public class PlayFirstShowEvent : Event
    {
        /// <summary>
        /// Number of shows to play.
        /// </summary>
        public int NumberOfShowsToPlay = 1;

        /// <summary>
        /// Same wording rule as PlayNextShowEvent, so 2 gives "Play first 2 shows in playlist.".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            if (NumberOfShowsToPlay == 1)
            {
                ret = "Play first show in playlist.";
            }
            else
            {
                ret = "Play first " + NumberOfShowsToPlay + " shows in playlist.";
            }
            return ret;
        }

        public override string ToXML()
        {
            // Laid out identically to playnextshowevent apart from the element name, which is all
            // CreateEvent uses to tell the two apart.
            return "<playfirstshowevent " +
                   "type=\"" + (int)this.EventType + "\" " +
                   "enabled=\"" + (this.Enabled ? "true" : "false") + "\" " +
                   "comment=\"" + Show.HtmlEncode(this.Comment) + "\" " +
                   "num=\"" + this.NumberOfShowsToPlay + "\" " +
                   "minutes=\"" + this.MinutesPast + "\" " +
                   " />";
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType)Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;


                    case "num":
                        NumberOfShowsToPlay = int.Parse(i.Value);
                        break;
                }
            }
        }

        public override void PlayEvent()
        {
        }
    }

    /// <summary>
    /// An Event that plays a specified list of shows.
    /// </summary>
    public class PlayShowEvent : Event
    {
        /// <summary>
        /// Number of shows to play.
        /// </summary>
        public int NumberOfShowsToPlay = 1;

        /// <summary>
        /// Should a random show be played.
        /// </summary>
        public bool PlayRandom
        {
            get;
            set;
        }

        /// <summary>
        /// List of show files that are eligible for playing.
        /// </summary>
        public List<string> ShowFiles = new List<string>();

        /// <summary>
        /// Random play never names a file. A single non-random show names only the first entry of
        /// ShowFiles, and with an empty list the text ends at "Play show ". For more than one show
        /// only the count is given, for example "Play 4 random shows.".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            if (NumberOfShowsToPlay == 1)
            {
                if (PlayRandom)
                {
                    ret = "Play random show.";
                }
                else
                {
                    ret = "Play show ";
                    if (ShowFiles.Count > 0)
                    {
                        // Path.GetFileName can throw on a name with characters invalid in a path;
                        // the catch then leaves the text without a file name.
                        try
                        {
                            ret += "'" + Path.GetFileName(ShowFiles[0]) + "'";
                        }
                        catch
                        {
                        }                        
                    }
                }
            }
            else
            {
                if (PlayRandom)
                {
                    ret = "Play " + NumberOfShowsToPlay + " random shows.";
                }
                else
                {
                    ret = "Play " + NumberOfShowsToPlay + " shows.";
                }
            }
            
               
            return ret;
        }

        public override string ToXML()
        {

            string s = "<playshowevent ";
            s += "type=\"" + (int)this.EventType + "\" ";
            s += "enabled=\"" + (this.Enabled ? "true" : "false") + "\" ";
            s += "comment=\"" + Show.HtmlEncode(this.Comment) + "\" ";
            s += "num=\"" + this.NumberOfShowsToPlay + "\" ";
            s += "minutes=\"" + this.MinutesPast + "\" ";
            s += "random=\"" + (this.PlayRandom ? "true" : "false") + "\" ";

            // Uses the same comma-joined encoding as AudioEvent, so a show file name must contain
            // no comma to load back as one entry.
            s += "files=\"";
            for (int i = 0; i < ShowFiles.Count; i++)
            {
                s += (i > 0 ? "," : "") + Show.HtmlEncode(ShowFiles[i]);
            }
            s += "\" />";
            
            return s;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType)Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;

                    case "num":
                        NumberOfShowsToPlay = int.Parse(i.Value);
                        break;
                    case "random":
                        PlayRandom = (i.Value == "true");
                        break;

                    case "files":
                        // An empty files attribute loads as one empty name, so ShowFiles.Count is
                        // 1 and ToString prints an empty quoted name.
                        ShowFiles = new List<string>(i.Value.Split(','));
                        break;
                }
            }
        }

        public override void PlayEvent()
        {
        }
    }

   

    /// <summary>
    /// An Event that runs a Windows command or program.
    /// </summary>
    public class WindowsCommandEvent : Event
    {
        /// <summary>
        /// Windows command to execute.
        /// </summary>
        public string command { get; set; }

        /// <summary>
        /// Command line arguments to use.
        /// </summary>
        public string args { get; set; }

        /// <summary>
        /// Returns fixed text whatever the command, so the description gives no detail of what
        /// runs.
        /// </summary>
        public override string ToString()
        {
            return "Run windows command/program";
        }

        public override string ToXML()
        {
            // Command and args are encoded like the comment, so quotes and ampersands in a command
            // line load back unchanged.
            return "<commandevent " +
                   "type=\"" + (int)this.EventType + "\" " +
                   "enabled=\"" + (this.Enabled ? "true" : "false") + "\" " +
                   "comment=\"" + Show.HtmlEncode(this.Comment) + "\" " +
                   "command=\"" + Show.HtmlEncode(command) + "\" " +
                   "args=\"" + Show.HtmlEncode(args) + "\" " +                 
                   "minutes=\"" + this.MinutesPast + "\" " +
                   " />";
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType)Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "command":
                        command = i.Value;
                        break;

                    case "args":
                        args = i.Value.ToString();
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;
                }
            }
        }

        public override void PlayEvent()
        {
            try
            {
                if (Enabled)
                {
                    // Starts the program with a separate file name and argument string and returns
                    // without waiting for it to exit. A missing program, a null command or any
                    // other start failure throws and is traced below.
                    System.Diagnostics.Process.Start(command, args);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Exception inWindowsCommandEvent -" + ex.Message);
            }
        }
    }


    /// <summary>
    /// An Event that displays a message.
    /// </summary>
    public class DisplayMessageEvent : Event
    {
        /// <summary>
        /// Message to display.
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// Returns fixed text; the message itself does not appear in the description.
        /// </summary>
        public override string ToString()
        {
            return "Displays text message";
        }

        public override string ToXML()
        {
            return "<messageevent " +
                   "type=\"" + (int)this.EventType + "\" " +
                   "enabled=\"" + (this.Enabled ? "true" : "false") + "\" " +
                   "comment=\"" + Show.HtmlEncode(this.Comment) + "\" " +
                   "message=\"" + Show.HtmlEncode(message) + "\" " +
                   "minutes=\"" + this.MinutesPast + "\" " +
                   " />";
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode i in node.Attributes)
            {
                switch (i.Name)
                {
                    case "type":
                        EventType = (EEventType)Convert.ToInt32(i.Value);
                        break;

                    case "enabled":
                        Enabled = (i.Value == "true");
                        break;

                    case "comment":
                        Comment = i.Value;
                        break;

                    case "message":
                        // Kept as decoded text; ToXML encodes it again on save.
                        message = i.Value;
                        break;

                    case "minutes":
                        MinutesPast = Int16.Parse(i.Value);
                        break;
                }
            }
        }

        public override void PlayEvent()
        {
            try
            {
                if (Enabled)
                {
                    // Hands the text to the main form's text player. If the form or its player is
                    // not available, the resulting exception is traced rather than thrown.
                    MainForm.Instance.textPlayer.AddMessage(message);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Exception DisplayMessageEvent -" + ex.Message);
            }
        }
    }


}
