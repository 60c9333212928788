/*
 * Turns Text into Morse on-pulses and lays them out as events on every row of the owning item,
 * repeating the pattern until Duration runs out. Pulses works once per build in abstract units.
 * BuildEvents scales those units by UnitMs, places each repeat after the last, and clips whatever
 * crosses the block's end. Text and UnitMs are saved as extra XML attributes and read back after
 * the shared ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// Flashes Text in Morse code on every row of the item, repeated to the end of the block: a dot
    /// is one unit on, a dash three, with one unit between symbols, three between letters and seven
    /// between words.
    /// </summary>
    [Serializable()]
    public class Animation_MorseCode : Animation
    {
        /// <summary>
        /// Only letters A to Z and digits are covered; any other character is skipped when pulses
        /// are built and adds no gap.
        /// </summary>
        private static readonly Dictionary<char, string> codes = new Dictionary<char, string>()
        {
            {'A',".-"},{'B',"-..."},{'C',"-.-."},{'D',"-.."},{'E',"."},{'F',"..-."},{'G',"--."},{'H',"...."},{'I',".."},
            {'J',".---"},{'K',"-.-"},{'L',".-.."},{'M',"--"},{'N',"-."},{'O',"---"},{'P',".--."},{'Q',"--.-"},{'R',".-."},
            {'S',"..."},{'T',"-"},{'U',"..-"},{'V',"...-"},{'W',".--"},{'X',"-..-"},{'Y',"-.--"},{'Z',"--.."},
            {'0',"-----"},{'1',".----"},{'2',"..---"},{'3',"...--"},{'4',"....-"},{'5',"....."},{'6',"-...."},{'7',"--..."},
            {'8',"---.."},{'9',"----."}
        };

        public Animation_MorseCode(IGridDisplay owner)
            : base(owner)
        {
            // Defaults for a new block: the text SOS at 200 ms per unit.
            Text = "SOS";
            UnitMs = 200;
        }

        public Animation_MorseCode(Animation_MorseCode orig)
            : base(orig)
        {
            Text = orig.Text;
            UnitMs = orig.UnitMs;
        }

        public override Animation Clone()
        {
            return new Animation_MorseCode(this);
        }

        [Category("Animation Settings"), Description("Text sent in Morse code")]
        public string Text { get; set; }

        [Category("Animation Settings"), Description("Length of a dot (ms)")]
        public int UnitMs { get; set; }

        /// <summary>
        /// On periods as (offset, length) in units for one pass of the text, and the pass length.
        /// </summary>
        private List<KeyValuePair<int, int>> Pulses(out int length)
        {
            List<KeyValuePair<int, int>> pulses = new List<KeyValuePair<int, int>>();
            // t counts units from the start of a pass. Each symbol adds one unit of gap after it,
            // a letter adds 2 more (3 in all), and a word adds 4 more (7 in all). The pass length
            // therefore ends with a word gap, which separates repeats.
            int t = 0;
            // Null Text counts as empty. Removing empty entries means runs of spaces add no extra
            // gaps. Text is upper-cased first, so lower-case letters match the table.
            foreach (string word in (Text ?? "").ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (char ch in word)
                {
                    string code;
                    if (!codes.TryGetValue(ch, out code)) continue;
                    foreach (char sym in code)
                    {
                        // Worked example for SOS: S gives pulses at 0, 2 and 4; O at 8, 12 and 16;
                        // the second S at 22, 24 and 26. The pass length is 34 units, which is
                        // 6800 ms at 200 ms per unit.
                        int len = sym == '.' ? 1 : 3;
                        pulses.Add(new KeyValuePair<int, int>(t, len));
                        t += len + 1;
                    }
                    t += 2;
                }
                t += 4;
            }
            length = t;
            return pulses;
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            ClearGeneratedEvents();
            int passLength;
            List<KeyValuePair<int, int>> pulses = Pulses(out passLength);
            // If no character is known, or UnitMs is zero or negative, no events are added. When
            // pulses exist, passLength is positive, so the pass loop ends.
            if (pulses.Count > 0 && UnitMs > 0)
            {
                foreach (IGridRow row in Owner.GetRows())
                {
                    List<Color> col = colours;
                    // For a row that cannot show any colour, the list becomes the result of
                    // intersect with the row's available colours. A row left with none is skipped.
                    if (row is IColorSupport && !((IColorSupport)row).SupportsAnyColour())
                        col = intersect(((IColorSupport)row).GetAvailableColours(), colours);
                    if (col.Count == 0) continue;
                    // A new pass starts only if it begins before Duration. With Duration 10000 and
                    // a 6800 ms pass, passes 0 and 1 run.
                    for (int pass = 0; pass * passLength * UnitMs < Duration; pass++)
                    {
                        foreach (var p in pulses)
                        {
                            int start = (pass * passLength + p.Key) * UnitMs;
                            // The last pulse is cut at the block's end. Pulses are in rising
                            // order, so once one starts at or after the end, so do the rest, and
                            // the loop breaks. With SOS at 200 ms and Duration 10000, the pulse at
                            // pass 1 offset 12 starts at 9200 and keeps 600 ms. The pulse at
                            // offset 16 starts at 10000 and stops the pass.
                            int len = Math.Min(p.Value * UnitMs, Duration - start);
                            if (len <= 0) break;
                            Event e = new EventOn(row, StartTime + start, len, (byte)255, col, effectType, effectSpeed);
                            e.SystemGenerated = true;
                            Add(e);
                        }
                    }
                }
            }
            Modified = true;
            RebuildRequired = false;
        }

        public override string GetXmlAttributes()
        {
            // Text goes through Show.HtmlEncode before it is placed inside the quoted attribute.
            return base.GetXmlAttributes() + " Text=\"" + Show.HtmlEncode(Text) + "\" UnitMs=\"" + UnitMs.ToString() + "\"";
        }

        public override string toXml()
        {
            return "<Animation_MorseCode " + GetXmlAttributes() + " >\r\n</Animation_MorseCode>\r\n";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_MorseCode") throw new Exception("Invalid file format - Animation_MorseCode Expected");
            SetXmlAttributes(node);
            Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);
            // The base has already read the shared attributes, and other names are ignored here. A
            // non-numeric UnitMs makes Convert.ToInt32 throw, which fails the load.
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Text": Text = attr.Value; break;
                    case "UnitMs": UnitMs = Convert.ToInt32(attr.Value); break;
                }
            }
        }

        public override string ToString()
        {
            return "Morse Code";
        }
    }
}
