/*
 * Keeps an in-memory list of uniquely named pixel effects and stores it as an XML file in the
 * user's application data folder. Open clears the list and rebuilds it from the file's Effect
 * elements: each element's first child goes to the effect factory and then to the effect's own XML
 * reader. Save rotates two backups and writes the list back in the same layout. Failures in either
 * method show a message box and return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using LorvoDex.Generic;
using System.Windows.Forms;
using LorvoDex.Show.PixelEffects;
using System.Collections.Concurrent;

namespace Lorvodex.Library
{
    public class PixelLibrary
    {
        /// <summary>
        /// Each constructor overwrites this, so it points at the most recently built library.
        /// </summary>
        public static PixelLibrary Instance;
        public string Filename { get; set; }
        public IEnumerable<LibraryItem> Entries { get { return library; }}

        List<LibraryItem> library = new List<LibraryItem>();

        public PixelLibrary()
        {

            // The default path is AppData/LorvoDex/PixelEffects.library. Callers may change
            // Filename before calling Open or Save.
            Filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "PixelEffects.library");
            Instance = this;
        }

        public bool Open()
        {
            // The list is cleared before any check, so after a missing file or a failed load it is
            // empty or holds only the entries read before the error.
            library.Clear();
            try
            {
                if (string.IsNullOrEmpty(Filename) || !File.Exists(Filename))
                    return false;

                XmlTextReader reader = new XmlTextReader(Filename);
                XmlDocument xmlFile = new XmlDocument();
                xmlFile.Load(reader);
                reader.Close();

                if (xmlFile.DocumentElement.Name != "PixelLibrary")
                    throw new Exception("Invalid file format - PixelLibrary Expected");

                if (xmlFile.HasChildNodes)
                {
                    for (XmlNode KeyNode = xmlFile.DocumentElement.FirstChild;
                        KeyNode != null; KeyNode = KeyNode.NextSibling)
                    {
                        if (KeyNode.Name == "Effect")
                        {
                            LibraryItem item = new LibraryItem();
                            item.Name = KeyNode.Attributes["name"].Value.ToString();
                            // Suitability is stored as its integer flag value, e.g. "3" for
                            // PIXEL_STRINGS with PIXEL_GRIDS. A missing name or suitability
                            // attribute throws, and the catch below reports it.
                            item.Suitability = (LibraryItem.ESuitability)int.Parse(KeyNode.Attributes["suitability"].Value.ToString());
                            // Without a style attribute, Style stays 0, which matches no EStyle
                            // member, so GetAll never returns that entry.
                            if (KeyNode.Attributes["style"] != null)
                                item.Style = (LibraryItem.EStyle)int.Parse(KeyNode.Attributes["style"].Value.ToString());

                            // The first child's element name selects the effect type. An element
                            // the factory turns into null is skipped.
                            item.Effect = PixelUtilities.PixelEffectFactory(KeyNode.FirstChild.Name, null,-1,-1);
                            if (item.Effect != null)
                            {
                                if (!String.IsNullOrEmpty(item.Name))
                                {
                                    // When names repeat, the first entry in the file is kept and
                                    // later ones are dropped without reading their settings.
                                    if (!library.Any(x => x.Name == item.Name))
                                    {
                                        item.Effect.InitialiseFromXml(KeyNode.FirstChild);
                                        library.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Openning file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        public bool Save()
        {
            StreamWriter sw = null;

            try
            {
                if (string.IsNullOrEmpty(Filename))
                    return false;

                // Backups rotate: the existing .library1 replaces .library2, then the current file
                // becomes .library1. A failed step only warns, and saving continues.
                if (File.Exists(Filename))
                {
                    string backup1 = Path.ChangeExtension(Filename, ".library1");
                    string backup2 = Path.ChangeExtension(Filename, ".library2");
                    try
                    {
                        if (File.Exists(backup1))
                        {
                            if (File.Exists(backup2))
                                File.Delete(backup2);
                            File.Move(backup1, backup2);
                        }
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("Unable to create backup 1 - " + Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    try
                    {
                        File.Move(Filename, backup1);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("Unable to create backup - " + Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // CreateText truncates any file still at Filename, which happens when moving it to
                // the backup failed.
                sw = File.CreateText(Filename);
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sw.WriteLine("<PixelLibrary>");

                foreach (LibraryItem item in library)
                {
                    // Style is always written, so a reopened file keeps it. Only the name is
                    // escaped, because the numbers are plain digits.
                    sw.WriteLine("<Effect name=\"" + HtmlEncode(item.Name) + "\" suitability=\"" 
                                    + ((int)item.Suitability).ToString()
                                    + "\" style=\"" + ((int)item.Style).ToString() + "\">");
                    // The body written here is what Open later hands to InitialiseFromXml as the
                    // Effect element's first child.
                    sw.Write(item.Effect.toXml());
                    sw.WriteLine("</Effect>");
                }
                sw.WriteLine("</PixelLibrary>");

                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error saving file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
            return false;
        }

        /// <summary>
        /// The ampersand is replaced first so the entities added by later replacements are not
        /// escaped again; e.g. "a&lt;b" becomes "a&amp;lt;b", not "a&amp;amp;lt;b".
        /// </summary>
        public static string HtmlEncode(string value)
        {
            return value
                .Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");
        }

        /// <summary>
        /// Uses the same exact, case-sensitive name match as Open and returns false instead of
        /// adding a second entry with that name.
        /// </summary>
        public bool Add(LibraryItem item)
        {
            if (library.Any(x => x.Name == item.Name))
                return false;

            library.Add(item);
            return true;
        }
        public bool Remove(string name)
        {
            LibraryItem item = library.Where(x => x.Name == name).FirstOrDefault();
            if (item == null)
                return false;
            library.Remove(item);
            return true;
        }
        public LibraryItem Get(string name)
        {
            return library.Where(x => x.Name == name).FirstOrDefault();
        }
        public IPlayPixelEffect GetEffect(string name)
        {
            // Returns the stored effect instance itself, so changes made through it alter the
            // library entry.
            LibraryItem effect = library.Where(x => x.Name == name).FirstOrDefault();
            if (effect != null)
                return effect.Effect;
            return null;
        }
        public List<IPlayPixelEffect> GetAllEffects()
        {
            return library.Select(x => x.Effect).ToList();
        }
        public int Count()
        {
            return library.Count();
        }
        public int Count(LibraryItem.ESuitability suitability)
        {
            // An entry counts if it shares any flag with the query; e.g. an entry valued 3 matches
            // PIXEL_GRIDS because 3 & 2 = 2. A NONE query counts nothing.
            return library.Where(x => (x.Suitability & suitability) > 0).Count();
        }

        public List<LibraryItem> GetAll(LibraryItem.ESuitability suitability, LibraryItem.EStyle style)
        {
            // Style must match exactly, while suitability needs only one shared flag.
            return library.Where(x => x.Style == style && (x.Suitability & suitability) > 0).ToList();
        }
    }
}
