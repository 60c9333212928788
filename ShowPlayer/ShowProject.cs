/*
 * Holds one show player project in memory and reads or writes it as XML whose root element is
 * light_show_player. Open clears the four lists, then reads the root attributes (periodic
 * interval, show count, close-comms flag, comma-separated playlist). It then reads each child
 * section, passing schedules, shows, events and display items to their own InitialiseFromXml or
 * CreateEvent code. Save writes the same layout back as text, line by line. Both methods report a
 * failure in a message box and return false, and both clear Modified only on success. The
 * GetShowDetails overloads search the loaded show list by file name.
 */
using System;
using System.Collections.Generic;
using LorvoDex.Show;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using LorvoDex.Protocols;
using System.IO;
using DevComponents.DotNetBar;

namespace ShowPlayer
{
    /// <summary>
    /// Represents a show project 
    /// </summary>
    public class ShowProject
    {
        /// <summary>
        /// Created once in the constructor and cleared rather than replaced by Open, so a reference
        /// taken before Open sees the reloaded contents.
        /// </summary>
        public List<Schedule> Schedules;
        public List<Event> Events;
        public List<ShowDetails> ShowDetails;
        /// <summary>
        /// One entry per &lt;idle&gt; element in the interactive section, in file order.
        /// </summary>
        public List<string> InteractiveIdleSequences;

        public PixelItem TextDisplay;



        /// <summary>
        /// Gets/Sets showproject filename.
        /// </summary>
        public string Filename { get; set; }


        /// <summary>
        /// Gets/Sets textplayer settings.
        /// </summary>
        public TextPlayerSettings textplayerSettings { get; set; }

        /// <summary>
        /// Gets/Sets whether show project has been modified since it was loaded.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Gets/Sets The Manual playlist
        /// </summary>
        public List<string> ManualPlaylist { get; set; }

        /// <summary>
        /// Gets/Sets number of minues between starting shows in Continuous Manual playback mode.
        /// </summary>
        public int ManualPeriodicInterval { get; set; }

        /// <summary>
        /// Gets/Sets number of shows played between minute pauses in Continuous Manual playback mode.
        /// </summary>
        public int ManualPeriodocShows { get; set; }





        /// <summary>
        /// Gets/Sets whether events are to be enabled  
        /// </summary>
        public bool eventsEnabled { get; set; }


        /// <summary>
        /// Gets/Sets The network to use for comms with show selector eg "sim dmx enttec etc"
        /// </summary>
        public string ShowSelectorNetwork { get; set; }

        /// <summary>
        /// Gets/Sets whether show selector is enabled
        /// </summary>
        public bool ShowSelectorEnabled { get; set; }

        /// <summary>
        /// Gets/Sets whether interactive idle is enabled.
        /// </summary>
        public bool InteractiveIdleEnabled { get; set; }

        /// <summary>
        /// Gets/Sets whether interactive tcp server is enabled.
        /// </summary>
        public bool TcpEnabled { get; set; }

        /// <summary>
        /// Gets/Sets the message to display when playing in iteractive mode
        /// </summary>
        public string PlayingMessage { get; set; }


        /// <summary>
        /// Gets/Sets the message to display when playing  in iteractive Mode and Interactive is disabled.
        /// </summary>
        public string InteractiveDisabledMsg { get; set; }

        /// <summary>
        /// Gets/Sets the Show Selector Id (max 15)
        /// </summary>
        public byte ShowSelectorId { get; set; }

        /// <summary>
        /// Gets/Sets the Interactive welcome message.
        /// </summary>
        public string AppWelcomeMessage { get; set; }

        /// <summary>
        /// Gets/Sets whether to close comms after each show, and re-open at start of next show.
        /// </summary>
        public bool CloseCommsAfterShow { get; set; }

        /// <summary>
        /// Gets/Sets whether App to start in fullscreen mode.
        /// </summary>
        public bool AppAutoStart { get; set; }

        /// <summary>
        /// Creates an instance of a ShowProject.
        /// </summary>
        public ShowProject()
        {
            Schedules = new List<Schedule>();
            Events = new List<Event>();
            ShowDetails = new List<ShowDetails>();

            InteractiveIdleSequences = new List<string>();

            ManualPlaylist = new List<string>();

            // Open keeps these values when a file lacks the matching root attribute.
            ManualPeriodocShows = 1;
            ManualPeriodicInterval = 30;

            // The default name has no folder, so GetDirectoryName gives an empty string and Save
            // writes to the current directory.
            Filename = "Untitled.slp";
            PlayingMessage = "Playing %time%";
            InteractiveDisabledMsg = "Shows Disabled.";
            ShowSelectorId = 1;
            Modified = false;
            eventsEnabled = false;


            CloseCommsAfterShow = false;
        }


        /// <summary>
        /// Open a show project file
        /// </summary>
        /// <param name="filename">The filename to open</param>
        public bool Open(string filename)
        {
            // The lists are cleared, but the other settings keep their values.
            try
            {
                Filename = filename;
                this.Schedules.Clear();
                this.Events.Clear();
                this.ShowDetails.Clear();
                this.InteractiveIdleSequences.Clear();


                // With XmlResolver set to null, no external DTD or entity is fetched while
                // loading.
                XmlTextReader stream = new XmlTextReader(filename);
                stream.XmlResolver = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(stream);
                stream.Close();

                // A different root element throws into the failure message box, after the lists
                // were already cleared and Filename changed.
                if (xmlDoc.DocumentElement.Name != "light_show_player")
                {
                    throw (new Exception("Invalid file format"));
                }

                foreach (XmlNode node in xmlDoc.DocumentElement.Attributes)
                {
                    switch (node.Name)
                    {
                        case "interval":
                            // Convert.ToInt32 throws on non-numeric text, which fails the whole
                            // load.
                            ManualPeriodicInterval = Convert.ToInt32(node.Value);
                            break;
                        case "shows":
                            ManualPeriodocShows = Convert.ToInt32(node.Value);
                            break;

                        case "closecomms":
                            // Only "1" after trimming counts as true; e.g. " 1 " is true, while
                            // "true" or "0" are false.
                            try
                            {
                                CloseCommsAfterShow = node.Value.Trim() == "1";
                            }
                            catch
                            {
                                CloseCommsAfterShow = false;
                            }
                            break;

                        case "playlist":
                            // Split keeps empty entries, so "a,,b" gives three items including an
                            // empty string; names saved without a folder are loaded the same way,
                            // with no folder joined back.
                            if (node.Value == null || node.Value.Length == 0)
                            {
                                ManualPlaylist = new List<string>();
                            }
                            else
                            {
                                string[] items = node.Value.Split(',');
                                this.ManualPlaylist = new List<string>(items);
                            }
                            break;

                    }
                }


                // The loop walks the root element's children and ignores any element name not
                // listed below.
                if (xmlDoc.HasChildNodes)
                {
                    for (XmlNode n = xmlDoc.DocumentElement.FirstChild; n != null; n = n.NextSibling)
                    {
                        switch (n.Name)
                        {


                            case "schedules":
                                {

                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        Schedule s = new Schedule();
                                        // Every child of schedules becomes a Schedule whatever its
                                        // name; InitialiseFromXml decides how to read it.
                                        s.InitialiseFromXml(node);
                                        Schedules.Add(s);
                                    }
                                }
                                break;

                            case "shows":
                                {

                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        ShowDetails s = new ShowDetails();
                                        s.InitialiseFromXml(node);
                                        this.ShowDetails.Add(s);
                                    }
                                }
                                break;

                            case "events":
                                {
                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        // CreateEvent can return null; such a node is skipped
                                        // without failing the load.
                                        Event e = Event.CreateEvent(node);
                                        if (e != null)
                                        {
                                            this.Events.Add(e);
                                        }
                                    }

                                }
                                break;

                            case "interactive":
                                {
                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        // Matched by element name: unknown names are ignored, and
                                        // a repeated name overwrites the earlier value, except
                                        // idle, which appends.
                                        if (node.Name == "show_selector_net")
                                        {
                                            ShowSelectorNetwork = node.InnerText.ToString();
                                        }
                                        else if (node.Name == "use_show_selector")
                                        {
                                            // Only the exact lower-case text true enables this, so
                                            // "True" reads as false; Save writes lower case.
                                            ShowSelectorEnabled = (node.InnerText == "true");
                                        }
                                        else if (node.Name == "show_selector_id")
                                        {
                                            // Non-numeric text leaves ShowSelectorId unchanged;
                                            // the cast to byte wraps, so 257 becomes 1.
                                            int i = 1;
                                            if (int.TryParse(node.InnerText, out i))
                                                ShowSelectorId = (byte)i;
                                        }


                                        else if (node.Name == "idle_enabled")
                                        {
                                            InteractiveIdleEnabled = (node.InnerText == "true");
                                        }
                                        else if (node.Name == "idle")
                                        {
                                            InteractiveIdleSequences.Add(node.InnerText);
                                        }
                                        else if (node.Name == "disabled_message")
                                        {
                                            InteractiveDisabledMsg = node.InnerText;
                                        }
                                        else if (node.Name == "playing_message")
                                        {
                                            PlayingMessage = node.InnerText;
                                        }
                                        else if (node.Name == "welcome_message")
                                        {
                                            AppWelcomeMessage = node.InnerText;
                                        }
                                        else if (node.Name == "tcp_enabled")
                                        {
                                            TcpEnabled = (node.InnerText == "true");
                                        }


                                    }

                                }
                                break;

                            case "app":
                                {
                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        if (node.Name == "autostart")
                                        {
                                            AppAutoStart = (node.InnerText == "true");
                                        }
                                    }

                                }
                                break;



                            case "text":
                                {
                                    // Each text section creates new settings, discarding earlier
                                    // ones; a file with no text section leaves textplayerSettings
                                    // as it was.
                                    textplayerSettings = new TextPlayerSettings();

                                    foreach (XmlNode node in n.ChildNodes)
                                    {
                                        switch (node.Name)
                                        {

                                            case "color":
                                                // FromHtml reads back what ColorTranslator.ToHtml
                                                // writes in Save, whether a colour name or a #RRGGBB
                                                // value.
                                                textplayerSettings.Color = System.Drawing.ColorTranslator.FromHtml(node.InnerText);
                                                break;

                                            case "backColor":
                                                textplayerSettings.BackColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText);
                                                break;

                                            case "font":
                                                // ConvertFromString parses the form ConvertToString
                                                // writes in Save; both use the current culture, so a
                                                // size such as 8.25 written under one decimal
                                                // separator may not parse under another.
                                                FontConverter fc = new FontConverter();
                                                textplayerSettings.font = (Font)fc.ConvertFromString(node.InnerText);


                                                break;

                                            case "verticalTicker":
                                                // bool.Parse accepts True or False in any letter
                                                // case, matching bool.ToString in Save; any other
                                                // text throws and fails the load.
                                                textplayerSettings.Vertical = bool.Parse(node.InnerText);
                                                break;

                                            case "rotate":
                                                textplayerSettings.Rotate = bool.Parse(node.InnerText);
                                                break;

                                            case "idle":
                                                textplayerSettings.OnlyDisplayWhenIdle = bool.Parse(node.InnerText);
                                                break;

                                            case "maxQueue":
                                                textplayerSettings.MaxQueueLength = int.Parse(node.InnerText);
                                                break;
                                            case "filter":
                                                textplayerSettings.WordFilterFilename = node.InnerText;
                                                break;
                                            case "defaultFilter":
                                                textplayerSettings.IncludeDefaultWords = bool.Parse(node.InnerText);
                                                break;


                                            case "PixelItem":
                                                {
                                                    // PixelItem and AuxChannel both fill displayItem, so
                                                    // whichever appears last in the file wins.
                                                    PixelItem pi = new PixelItem();
                                                    pi.InitialiseFromXml(node);
                                                    textplayerSettings.displayItem = pi;
                                                }
                                                break;

                                            case "AuxChannel":
                                                {
                                                    AuxChannel ac = new AuxChannel();
                                                    ac.InitialiseFromXml(node);
                                                    textplayerSettings.displayItem = ac;
                                                }
                                                break;

                                        }
                                    }



                                }
                                break;


                        }


                    }
                }

                // Cleared because memory now matches the file just read.
                Modified = false;
                return true;


            }
            catch (Exception ex)
            {
                // On any error the lists keep whatever was read before the failure.
                MessageBoxEx.Show(ex.Message, "Failed to load schedule", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;

        }

        /// <summary>
        /// Saves show Project file.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Playlist, schedule and show paths are written relative to this folder; it is
                // empty when Filename has no folder.
                string projectFolder = Path.GetDirectoryName(Filename);

                // Modified is cleared only after the whole file has been written.
                // The writer is not disposed on error, so an exception leaves the file open and
                // partly written.
                StreamWriter sw = new StreamWriter(Filename);

                string prolog;

                // The root attributes match those Open reads; e.g. interval 30, shows 1 and
                // close-comms off give interval="30" shows="1" closecomms="0".
                prolog = "<light_show_player ";
                prolog += "interval=\"" + ManualPeriodicInterval + "\" ";
                prolog += "shows=\"" + ManualPeriodocShows + "\" ";
                prolog += "closecomms=\"" + (CloseCommsAfterShow ? "1" : "0") + "\" ";

                prolog += "playlist=\"";
                for (int n = 0; n < ManualPlaylist.Count; n++)
                {

                    // Entries in the project folder are stored by file name only, and the rest as
                    // given; e.g. for C:\P\show.slp, C:\P\a.x is written as a.x and D:\b.x stays
                    // whole. A comma inside a path splits into two entries when Open reads it
                    // back.
                    if (this.Filename != null &&
                       !string.IsNullOrEmpty(this.ManualPlaylist[n]) &&
                        Path.GetDirectoryName(this.ManualPlaylist[n]) == projectFolder)
                    {
                        prolog += (n > 0 ? "," : "") + System.Security.SecurityElement.Escape(Path.GetFileName(ManualPlaylist[n]));
                    }
                    else
                    {
                        prolog += (n > 0 ? "," : "") + System.Security.SecurityElement.Escape(ManualPlaylist[n]);
                    }
                }
                prolog += "\" ";


                prolog += ">";



                sw.WriteLine(prolog);

                // Write schedules

                sw.WriteLine("<schedules>");
                foreach (Schedule s in Schedules)
                {
                    // Schedules and shows receive projectFolder for their own path writing; events
                    // below are written without it.
                    sw.WriteLine(s.ToXML(projectFolder));
                }
                sw.WriteLine("</schedules>");

                // Write playlist
                sw.WriteLine("<shows>");
                foreach (ShowDetails s in ShowDetails)
                {
                    sw.WriteLine(s.ToXML(projectFolder));
                }
                sw.WriteLine("</shows>");

                // Write events
                sw.WriteLine("<events>");
                foreach (Event e in Events)
                {
                    sw.WriteLine(e.ToXML());
                }
                sw.WriteLine("</events>");

                // Write interactive


                sw.WriteLine("<interactive>");

                // These two messages are HTML-encoded and the idle entries below are escaped.
                // show_selector_net is written raw, so a '<' or '&' in it gives XML that Open
                // cannot read back.
                sw.WriteLine("<disabled_message>" + LorvoDex.Show.Show.HtmlEncode(InteractiveDisabledMsg) + "</disabled_message>");
                sw.WriteLine("<playing_message>" + LorvoDex.Show.Show.HtmlEncode(PlayingMessage) + "</playing_message>");

                sw.WriteLine("<show_selector_net>" + ShowSelectorNetwork + "</show_selector_net>");

                // The byte is written as a decimal number and read back by int.TryParse in Open.
                sw.WriteLine("<show_selector_id>" + ShowSelectorId + "</show_selector_id>");


                sw.WriteLine("<use_show_selector>" + (ShowSelectorEnabled ? "true" : "false") + "</use_show_selector>");
                sw.WriteLine("<idle_enabled>" + (InteractiveIdleEnabled ? "true" : "false") + "</idle_enabled>");

                foreach (string s in InteractiveIdleSequences)
                {
                    sw.WriteLine("<idle>" + System.Security.SecurityElement.Escape(s) + "</idle>");
                }

                sw.WriteLine("<tcp_enabled>" + (TcpEnabled ? "true" : "false") + "</tcp_enabled>");

                // CDATA keeps markup characters without escaping, and InnerText in Open returns
                // the text unwrapped; a null message writes an empty section and reads back as an
                // empty string.
                sw.WriteLine("<welcome_message><![CDATA[" + this.AppWelcomeMessage + "]]></welcome_message>");


                sw.WriteLine("</interactive>");


                // App section
                sw.WriteLine("<app>");

                sw.WriteLine("<autostart>" + (AppAutoStart ? "true" : "false") + "</autostart>");

                sw.WriteLine("</app>");

                // This section is written only when settings exist; otherwise Open leaves its own
                // settings untouched.
                if (textplayerSettings != null)
                {
                    sw.WriteLine("<text>");

                    FontConverter fc = new FontConverter();

                    sw.WriteLine("<color>" + ColorTranslator.ToHtml(textplayerSettings.Color) + "</color>");
                    sw.WriteLine("<backColor>" + ColorTranslator.ToHtml(textplayerSettings.BackColor) + "</backColor>");
                    sw.WriteLine("<font>" + fc.ConvertToString(textplayerSettings.font) + "</font>");
                    sw.WriteLine("<verticalTicker>" + textplayerSettings.Vertical.ToString() + "</verticalTicker>");
                    sw.WriteLine("<rotate>" + textplayerSettings.Rotate.ToString() + "</rotate>");
                    sw.WriteLine("<idle>" + textplayerSettings.OnlyDisplayWhenIdle.ToString() + "</idle>");
                    sw.WriteLine("<maxQueue>" + textplayerSettings.MaxQueueLength.ToString() + "</maxQueue>");
                    // The null filter name is replaced in the settings object itself, so saving
                    // changes it to an empty string.
                    if (textplayerSettings.WordFilterFilename == null)
                        textplayerSettings.WordFilterFilename = "";

                    sw.WriteLine("<filter>" + LorvoDex.Show.Show.HtmlEncode(textplayerSettings.WordFilterFilename) + "</filter>");
                    sw.WriteLine("<defaultFilter>" + textplayerSettings.IncludeDefaultWords.ToString() + "</defaultFilter>");

                    // Only these two display item types are written; any other type is left out of
                    // the file.
                    if (textplayerSettings.displayItem is PixelItem)
                    {
                        sw.WriteLine(((PixelItem)textplayerSettings.displayItem).toXml());
                    }
                    else if (textplayerSettings.displayItem is AuxChannel)
                    {
                        sw.WriteLine(((AuxChannel)textplayerSettings.displayItem).toXml());
                    }

                    sw.WriteLine("</text>");
                }

                sw.WriteLine("</light_show_player>");
                sw.Close();
                Modified = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, "Failed to save schedule", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Returns showDetails for the specified show filename.
        /// </summary>
        public ShowDetails GetShowDetails(string filename)
        {
            // Each entry is checked first for an exact path match and then for a match on file
            // name alone, in list order; an earlier same-named show from another folder is
            // returned before a later exact match.
            foreach (ShowDetails p in ShowDetails)
            {
                // An exception from the path functions only skips that entry, and the search goes
                // on with the next.
                try
                {
                    if (p.Filename == filename)
                    {
                        return p;
                    }
                    else if (Path.GetFileName(filename) == Path.GetFileName(p.Filename))
                    {
                        return p;
                    }

                }
                catch
                {

                }
            }
            // Null when no entry matches by either test.
            return null;
        }


        /// <summary>
        /// Only exact path matches count, in the order of filenames. A name with no match is
        /// skipped, and a name matching several entries adds each one, so the result can be shorter
        /// or longer than the input.
        /// </summary>
        public List<ShowDetails> GetShowDetails(List<string> filenames)
        {
            List<ShowDetails> details = new List<ShowDetails>();

            foreach (string fn in filenames)
            {
                foreach (ShowDetails sd in ShowDetails)
                {
                    if (sd.Filename == fn)
                    {
                        details.Add(sd);
                    }
                }
            }

            return details;
        }

    }
}
