/*
 * Loads, caches, looks up and saves LED bitmap fonts kept in one XML file under the user's
 * application-data folder. The first read of LedFonts loads the file into a static list that is
 * then kept for the process, and GetFont searches that list by name. SaveFonts writes a list to
 * the same path, using each LEDFont's toXML for the font and character elements that LoadFonts
 * later reads back. Errors in either direction are shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D
{
    public class LEDFontManager
    {
        static List<LEDFont> ledFonts;

        public static List<LEDFont> LedFonts
        {
            get
            {
                // The list is cached even when loading failed and returned an empty or partial
                // list, so later reads do not retry.
                if (ledFonts == null)
                    ledFonts = LoadFonts();
                return ledFonts;
            }
        }

        public static bool SaveFonts(List<LEDFont> fonts)
        {
            // The LorvoDex subfolder must already exist, because File.CreateText does not create
            // directories; a missing folder ends in the catch below.
            string fileName = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LorvoDex\\LEDFonts.xml");

            try
            {
                // Any existing fonts file is overwritten.
                using (System.IO.StreamWriter sw = System.IO.File.CreateText(fileName))
                {
                    if (sw != null)
                    {
                        sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                        sw.WriteLine("<LorvoDexFonts>");

                        foreach(LEDFont f in fonts)
                            sw.Write(f.toXML());
                        sw.WriteLine("</LorvoDexFonts>");
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating fonts file. " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        //Load fonts from file
        static List<LEDFont> LoadFonts()
        {
            //Create new XMLTextReader.
            XmlTextReader xmlReader;
            XmlDocument xmlDoc = new XmlDocument();

            string fileName = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LorvoDex\\LEDFonts.xml");
            List<LEDFont> fonts = new List<LEDFont>();
            LEDFont currentFont = null;
            try
            {
                xmlReader = new XmlTextReader(fileName);
                // With no resolver, loading does not fetch any external resource the file refers
                // to.
                xmlReader.XmlResolver = null;
                xmlDoc.Load(xmlReader);
                xmlReader.Close();

                // A file with the wrong root element fails here, and the message box is followed
                // by an empty list.
                if (xmlDoc.DocumentElement.Name != "LorvoDexFonts")
                    throw new Exception("Invalid file format");
              
                if (xmlDoc.HasChildNodes)
                {
                    for (XmlNode node = xmlDoc.DocumentElement.FirstChild; node != null; node = node.NextSibling)
                    {
                        if (node.Name == "LEDFont")
                        {
                            // The font name is taken from the first attribute by position, not by
                            // name. This matches toXML, which writes name first.
                            currentFont = new LEDFont(node.Attributes[0].Value);
                            foreach (XmlNode charNode in node.ChildNodes)
                            {
                                if (charNode.Name == "Character")
                                {
                                    int width = int.Parse(charNode.Attributes["width"].Value);
                                    int height = int.Parse(charNode.Attributes["height"].Value);
                                    string cData = charNode.Attributes["data"].Value;
                                    // Only the first character of the value attribute is used. The
                                    // XML parser has already turned escaped entities back into
                                    // plain characters.
                                    char cVal = charNode.Attributes["value"].Value[0];

                                    // If the file lists the same character twice, AddCharacter
                                    // keeps the later glyph.
                                    currentFont.AddCharacter(cVal, new Character(width, height, cData));
                                }
                            }

                            // A font is added only after all of its characters parse. An exception
                            // partway through drops that font but keeps the ones already added.
                            fonts.Add(currentFont);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error Openning Fonts file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return fonts;
        }

        public static LEDFont GetFont(string name)
        {
            // The name match is exact and case-sensitive, and null is returned when no font
            // matches.
            return LedFonts.Where(x => x.FontName == name).FirstOrDefault();

        }
    }

    public class LEDFont {
        public string FontName { get; set; }

        Dictionary<char, Character> font = new Dictionary<char, Character>();

        public LEDFont(string name)
	    {
            FontName = name;

	    }

        public Character GetCharacter(char charToGet)
        {
            Character retVal;

            if (font.TryGetValue(charToGet, out retVal)) 
                return retVal;
            return null;
        }

        public void AddCharacter(char charToSet, Character character)
        {
            // Adding a character that already exists replaces its glyph.
            if (font.ContainsKey(charToSet))
                font.Remove(charToSet);
            font.Add(charToSet, character);

        }

        public int MeasureTextWidth(string text)
        {

            int width = 0;
            foreach(char c in text)
            {
                Character c2 = GetCharacter(c);
                if(c2 != null)
                    width += c2.Width + 1; //1 Pixel Gap
            }
            return width;
        }

        public int MeasureTextHeight(string text)
        {
            int height = 0;
            foreach (char c in text)
            {
                Character c2 = GetCharacter(c);
                if (c2 != null && c2.Height > height)
                    height = c2.Height;
            }
            // The result is the height of the tallest glyph found, or 0 if none are found.
            return height;
        }

        public List<char> CharacterList()
        {
            var li = font.Keys.ToList();
            // The list is sorted by the characters' numeric code values.
            li.Sort();
            return li;
        }

        public string toXML()
        {
            string retVal = "";
            // The name and character value go into single-quoted attributes, XML-escaped.
            retVal += "<LEDFont name='" + System.Security.SecurityElement.Escape(FontName) + "'>" + Environment.NewLine;

            foreach (var pair in font)
            {
                Character c = pair.Value;
                // The data attribute holds only 0, 1 and commas, so it needs no escaping.
                retVal += "<Character value='" + System.Security.SecurityElement.Escape(pair.Key.ToString()) + "' width='" + c.Width.ToString() + "' height='" + c.Height.ToString() + "' data='" + c.DataBits() + "' />" + Environment.NewLine;
            }
            
            retVal += "</LEDFont>" + Environment.NewLine;
            return retVal;
        }
    }
}
