/*
 * Keeps one shared, lazily loaded list of patterns built from two text files under the user's
 * application data folder, one pattern per line. The first read of Patterns, or a call to Add or
 * Remove, loads the system library file and then the custom file if it exists. A name already in
 * the list is skipped, so an earlier entry wins over a later one with the same name. Save writes
 * back only the patterns not flagged IsSystemStyle, after copying the previous custom file to a
 * backup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace LorvoDex.RGB
{
    public class PatternLibrary
    {

        /// <summary>
        /// Stays null until the first load, which is how the accessors below know whether loading
        /// has happened.
        /// </summary>
        private static List<Pattern> patterns = null;
        public static List<Pattern> Patterns
        {
            get
            {
                if (patterns == null) LoadLibrary();
                return patterns;
            }
        }
        /// <summary>
        /// Any exception, including a missing system file, stops the load and shows the path being
        /// read. The custom file is then not read, and the list keeps whatever was added before the
        /// failure.
        /// </summary>
        private static void  LoadLibrary()
        {
            patterns = new List<Pattern>();
            string filepath="";
            try
            {
                filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\RGBPatternsLibrary.dat");
                LoadPatternFile(filepath, true);

                filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\RGBPatternsLibraryCustom.dat");
                if (File.Exists(filepath)) LoadPatternFile(filepath, false);
            }
            catch (Exception)
            {
                MessageBox.Show("Error Loading Patterns Library "+ filepath + " - File may be corrupt or missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Needs the list to exist already, because NameExists reads it. Returns the count actually
        /// added, which excludes duplicate names. For example, a file of five lines where two names
        /// are already present returns 3.
        /// </summary>
        public static int LoadPatternFile(string filename, bool systemPatterns = false)
        {
            int numLoaded = 0;
            using (TextReader reader = File.OpenText(filename))
            {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        Pattern p = new Pattern(line, systemPatterns);
                        p.IsInLibrary = true;
                        //Filter out duplicate names
                        if (!NameExists(p.Name))
                        {
                            patterns.Add(p);
                            numLoaded++;
                        }
                        line = reader.ReadLine();
                    }
            }
            return numLoaded;
        }

        /// <summary>
        /// Adds without a name check, so callers wanting unique names should test NameExists first.
        /// </summary>
        public static void Add(Pattern p)
        {
            if (patterns == null)
                LoadLibrary();

            patterns.Add(p);
            p.IsInLibrary = true;
        }

        public static void Remove(Pattern p)
        {
            if (patterns == null)
                LoadLibrary();

            patterns.Remove(p);
            p.IsInLibrary = false;
        }

        public static bool NameExists(string name)
        {
            return patterns.Where(x => x.Name == name).Any();
        }

        public static void Save()
        {
            string filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\RGBPatternsLibraryCustom.dat");
            string bakfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\RGBPatternsLibraryCustom.bak");
            // Nothing was loaded, so there is nothing to write, and the existing file stays as it
            // is.
            if (patterns == null) return;

            try
            {
                // Overwrites any earlier backup. Failures such as a first save with no custom file
                // yet are swallowed so that the save still goes ahead.
                File.Copy(filepath, bakfile ,true); // Copy the library to a backup file - err on the side of safety and ignore any issues!
            }
            catch { }

            try
            {
                using (TextWriter tw = File.CreateText(filepath))
                {
                    foreach (Pattern p in patterns)
                        if (!p.IsSystemStyle) tw.WriteLine(p.toCSV());
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Saving Patterns Library. :" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
