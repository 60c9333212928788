/*
 * Holds the listing details of one show and converts them to and from a single show XML element.
 * ToXML writes each property as an encoded attribute, and InitialiseFromXml reads the same
 * attribute names back, so the two must keep matching names. Duration round-trips through
 * TimeSpan.ToString and TimeSpan.Parse.
 */
using System;
using System.Xml;
using System.IO;

namespace ShowPlayer
{
    public class ShowDetails
    {
        public string   Title { get; set; }
        public string   Artist { get; set; }
        public TimeSpan Duration { get; set; }
        public string   Line1 { get; set; }
        public string   Line2 { get; set; }


        public string Filename { get; set; }    // This show Filename (full path in processing area)

        //============================================================
        public override string ToString()
        {
            // Only the Minutes and Seconds components are shown, so a duration of 1:05:30 prints
            // as 05:30.
            return Title + " - " + Artist + "  (" + Duration.Minutes.ToString("00") + ":" + Duration.Seconds.ToString("00") + ")";
        }
        //============================================================
        public string ToXML( string localDir="")
        {
            // If the source filename directory is the same as the processing dir
            // just write the file name (no path), else write the full path
            if (Path.GetDirectoryName(Filename) == localDir)
            {
                // The directory test is an exact string match, so with localDir C:\proc a Filename
                // of C:\proc\a.sho is written as a.sho, while a localDir ending in a separator
                // never matches and the full path is kept.
                return "<show filename=\"" + LorvoDex.Show.Show.HtmlEncode(Path.GetFileName(Filename))
                    + "\" title=\"" + LorvoDex.Show.Show.HtmlEncode(Title)
                    + "\" artist=\"" + LorvoDex.Show.Show.HtmlEncode(Artist)
                    + "\" duration =\"" + Duration.ToString()
                    + "\" line1=\"" + LorvoDex.Show.Show.HtmlEncode(Line1)
                    + "\" line2=\"" + LorvoDex.Show.Show.HtmlEncode(Line2)
                    + "\" />";
            }
            else
            {
                return "<show filename=\"" + LorvoDex.Show.Show.HtmlEncode(Filename)
                    + "\" title=\"" + LorvoDex.Show.Show.HtmlEncode(Title)
                    + "\" artist=\"" + LorvoDex.Show.Show.HtmlEncode(Artist)
                    + "\" duration =\"" + Duration.ToString()
                    + "\" line1=\"" + LorvoDex.Show.Show.HtmlEncode(Line1)
                    + "\" line2=\"" + LorvoDex.Show.Show.HtmlEncode(Line2)
                    + "\" />";
            }
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // Load in the attributes
            foreach (XmlNode attr in node.Attributes)
            {
                // Unknown attributes are ignored and absent ones leave their property unchanged; a
                // malformed duration makes TimeSpan.Parse throw after earlier attributes have
                // already been set.
                switch (attr.Name)
                {
                case "filename":    this.Filename = attr.Value; break;
                case "title":       this.Title = attr.Value; break;
                case "artist":      this.Artist = attr.Value; break;
                case "duration":    this.Duration = TimeSpan.Parse(attr.Value); break;
                case "line1":       this.Line1 = attr.Value; break;
                case "line2":       this.Line2 = attr.Value; break;
                }
            }

        }


    }

}
