/*
 * Holds a pattern's colours in a two-dimensional array and converts them to and from two text
 * forms that share one colour encoding. That encoding is the frame count, the LED count, then each
 * colour as eight hex digits of its ARGB value, with LEDs varying fastest within each frame. CSV
 * lines put the name in front. XML elements carry the name and the library flag as attributes and
 * the encoding as inner text. ParseColours and ColoursCSV are the matching reader and writer, so a
 * change to one must be mirrored in the other.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

namespace LorvoDex.RGB
{
    /// <summary>
    /// An RGB pattern: a table of colours indexed [frame, led]. In a library file each pattern is
    /// one CSV line: name, frames, LEDs, then the colours frame by frame as hex ARGB.
    /// </summary>
    public class Pattern
    {
        /// <summary>
        /// This is a public field; NumberOfFrames and NumberOfLEDs are read from its dimensions, so
        /// replacing it changes both.
        /// </summary>
        public Color[,] data;
        public string Name { get; set; }
        public bool IsInLibrary { get; set; }
        public bool IsSystemStyle { get; private set; }

        public int NumberOfFrames { get { return data.GetLength(0); } }
        public int NumberOfLEDs { get { return data.GetLength(1); } }

        public Pattern(int frames, int leds)
        {
            // New Color array elements are Color.Empty, so the loop sets every cell to black
            // explicitly.
            data = new Color[frames, leds];
            for (int f = 0; f < frames; f++)
                for (int l = 0; l < leds; l++)
                    data[f, l] = Color.Black;
            Name = "New";
        }

        public Pattern(Color[,] data, string name)
        {
            this.data = data;
            Name = name;
        }

        public Pattern(string csvLine, bool system)
        {
            // Any comma inside the name would split it across fields; toCSV replaces commas with
            // spaces so the name stays in fields[0].
            string[] fields = csvLine.Split(',');
            Name = fields[0];
            IsSystemStyle = system;
            data = ParseColours(fields, 1);
        }

        private static Color[,] ParseColours(string[] fields, int first)
        {
            // For example, fields "Chase,2,3,..." give 2 frames and 3 LEDs, and the 6 colours are
            // read from index 3 onwards. Too few fields throw IndexOutOfRangeException, and extra
            // fields are ignored.
            int frames = int.Parse(fields[first]);
            int leds = int.Parse(fields[first + 1]);
            Color[,] colours = new Color[frames, leds];
            int i = first + 2;
            for (int f = 0; f < frames; f++)
                for (int l = 0; l < leds; l++)
                    colours[f, l] = Color.FromArgb(int.Parse(fields[i++], NumberStyles.HexNumber));
            return colours;
        }

        private string ColoursCSV()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(NumberOfFrames).Append(',').Append(NumberOfLEDs);
            for (int f = 0; f < NumberOfFrames; f++)
                for (int l = 0; l < NumberOfLEDs; l++)
                    sb.Append(',').Append(data[f, l].ToArgb().ToString("X8"));
            return sb.ToString();
        }

        public string toCSV()
        {
            return Name.Replace(",", " ") + "," + ColoursCSV();
        }

        public string toXml()
        {
            // Escape keeps quotes and angle brackets in the name from breaking the attribute.
            // IsInLibrary is written as True or False, which bool.Parse reads back. IsSystemStyle
            // is written in neither form.
            return "<Pattern Name=\"" + System.Security.SecurityElement.Escape(Name) + "\" InLibrary=\"" + IsInLibrary + "\">" + ColoursCSV() + "</Pattern>\r\n";
        }

        public static Pattern PatternFromXML(XmlNode node)
        {
            // Trim strips the whitespace and line breaks around the inner text before splitting,
            // and the colour fields start at index 0 because the name is an attribute. A missing
            // Name attribute throws NullReferenceException.
            Pattern p = new Pattern(ParseColours(node.InnerText.Trim().Split(','), 0), node.Attributes["Name"].Value);
            XmlAttribute inLibrary = node.Attributes["InLibrary"];
            // A missing InLibrary attribute means false.
            p.IsInLibrary = inLibrary != null && bool.Parse(inLibrary.Value);
            return p;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
