/*
 * Checks four parts of the base libraries through their public members: the RGB pattern library's
 * load, add, save, import and remove cycle against files in the per-user application-data folder,
 * the XML round trip of one pattern, the wave reader on files a helper writes, and the text a
 * sequence command gives for itself. A second class checks the embedded image library by category,
 * by name and by file path. The pattern test depends on order: it stages the data files, then
 * resets the library's static cache by reflection, so that its first read of Patterns loads the
 * staged built-in file and its save writes only the one pattern it added.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DeviceSequenceManager;
using LorvoDex.RGB;
using LorvoDex.Wave;
using Xunit;

namespace LorvoDex.Tests
{
    public class BaseLibraryTests
    {
        /// <summary>
        /// Resolved on every read from the per-user application-data folder; the pattern test
        /// stages its data files here before the library loads them.
        /// </summary>
        private static string LibraryFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex"); }
        }

        [Fact]
        public void PatternLibraryLoadsAddsSavesAndImports()
        {
            Directory.CreateDirectory(LibraryFolder);
            string binDir = Path.GetDirectoryName(typeof(PatternLibrary).Assembly.Location);
            // Overwrites any earlier copy with the file shipped next to the assembly, so every run
            // starts from the same built-in set.
            File.Copy(Path.Combine(binDir, "RGBPatternsLibrary.dat"), Path.Combine(LibraryFolder, "RGBPatternsLibrary.dat"), true);
            // File.Delete does nothing when the file is missing, so this works on a first run too;
            // without it the single-line check on the custom file could fail on leftovers.
            File.Delete(Path.Combine(LibraryFolder, "RGBPatternsLibraryCustom.dat"));
            // The library loads once per process; another test may have loaded it already.
            typeof(PatternLibrary).GetField("patterns", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

            // Patterns is read after the reset, so the load happens here, and every loaded entry
            // must be flagged both as a system style and as in the library.
            int builtIn = PatternLibrary.Patterns.Count;
            Assert.True(builtIn > 0);
            Assert.All(PatternLibrary.Patterns, p => Assert.True(p.IsSystemStyle && p.IsInLibrary));

            Pattern mine = new Pattern(new Color[,] { { Color.Red, Color.Blue }, { Color.Blue, Color.Red } }, "Mine");
            PatternLibrary.Add(mine);
            PatternLibrary.Save();
            string custom = File.ReadAllText(Path.Combine(LibraryFolder, "RGBPatternsLibraryCustom.dat"));
            // The saved line begins with the name and the two dimensions of the 2 x 2 table,
            // followed by the colours.
            Assert.StartsWith("Mine,2,2,", custom);
            // Exactly one line shows that saving writes only the added pattern and not the
            // built-in ones.
            Assert.Single(custom.Trim().Split('\n'));

            // A saved line reads back as the same table.
            Pattern back = new Pattern(custom.Trim(), false);
            // Cell [0, 1] was Blue in the table built above, so the colours come back in the same
            // cell order.
            Assert.Equal(Color.Blue.ToArgb(), back.data[0, 1].ToArgb());
            Assert.Equal(2, back.NumberOfFrames);

            // Importing skips names already there.
            string import = Path.Combine(LibraryFolder, "import.dat");
            File.WriteAllLines(import, new[] { "Mine,1,1,FF000000", "Other,1,2,FFFF0000,FF00FF00" });
            // Of the two imported lines, "Mine" is already in the library and is skipped, so the
            // returned count is 1.
            Assert.Equal(1, PatternLibrary.LoadPatternFile(import));
            Assert.True(PatternLibrary.NameExists("Other"));

            // Remove clears both the pattern's own IsInLibrary flag and the lookup by name.
            PatternLibrary.Remove(mine);
            Assert.False(mine.IsInLibrary);
            Assert.False(PatternLibrary.NameExists("Mine"));
        }

        [Fact]
        public void PatternXmlKeepsTableNameAndLibraryFlag()
        {
            // The ampersand in the name checks that the XML text escapes it and reads it back.
            Pattern p = new Pattern(2, 3) { Name = "A&B", IsInLibrary = true };
            p.data[1, 2] = Color.Lime;
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(p.toXml());
            Pattern back = Pattern.PatternFromXML(doc.DocumentElement);
            Assert.Equal("A&B", back.Name);
            Assert.True(back.IsInLibrary);
            // NumberOfLEDs reads back as the constructor's second dimension, and [1, 2] is the
            // last cell of the 2 x 3 table.
            Assert.Equal(3, back.NumberOfLEDs);
            Assert.Equal(Color.Lime.ToArgb(), back.data[1, 2].ToArgb());
        }

        /// <summary>
        /// Writes a minimal PCM RIFF file: a 16-byte fmt chunk with compression code 1, then an
        /// empty LIST chunk before the data chunk, so the reader has to step over a chunk it does
        /// not use to reach the samples.
        /// </summary>
        private static string WriteWave(short channels, int rate, short bits, byte[] samples)
        {
            string file = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // The RIFF size counts everything after its own field: 4 for "WAVE", 24 for fmt, 8
                // for the empty LIST and 8 for the data header, which is the 36 + 8.
                w.Write("RIFF".ToCharArray()); w.Write(36 + 8 + samples.Length); w.Write("WAVE".ToCharArray());
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write(channels); w.Write(rate);
                // Byte rate and block align follow from the format; for stereo 16-bit at 22050 Hz
                // they are 22050 * 2 * 2 = 88200 and 4.
                w.Write(rate * channels * bits / 8); w.Write((short)(channels * bits / 8)); w.Write(bits);
                w.Write("LIST".ToCharArray()); w.Write(0);
                w.Write("data".ToCharArray()); w.Write(samples.Length); w.Write(samples);
            }
            return file;
        }

        [Fact]
        public void WaveReaderReadsPcmChannels()
        {
            // Six interleaved shorts make three stereo frames: left gets 100, 32767 and 5, right
            // gets -100, -32768 and 6.
            short[] frames = { 100, -100, 32767, -32768, 5, 6 };
            byte[] bytes = frames.SelectMany(BitConverter.GetBytes).ToArray();
            WaveReader stereo = new WaveReader(WriteWave(2, 22050, 16, bytes));
            Assert.Equal(1, stereo.CompressionCode);
            Assert.Equal(22050, stereo.SampleRate);
            Assert.Equal(new[] { 100, 32767, 5 }, stereo.Data[0]);
            Assert.Equal(new[] { -100, -32768, 6 }, stereo.Data[1]);

            WaveReader mono8 = new WaveReader(WriteWave(1, 8000, 8, new byte[] { 0x80, 0xFF, 0x00 }));
            // 8-bit samples come back as their raw unsigned byte values, 128, 255 and 0, with no
            // recentring.
            Assert.Equal(new[] { 128, 255, 0 }, mono8.Data[0]);

            string notWave = Path.GetTempFileName();
            File.WriteAllText(notWave, "ID3 not a wave");
            // Text that starts with "ID3" has no RIFF header, so the constructor has to fail;
            // ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => new WaveReader(notWave));
        }

        [Fact]
        public void SequenceStepDescribesCommandAndChannels()
        {
            // Bit n of the value stands for channel n + 1: 0x040003 sets bits 0, 1 and 18, giving
            // "1 2 19", and 0x800000 sets bit 23, giving "24".
            Assert.Equal("On 1 2 19 ", new CMD(CMD.cmdtype.On, 0x040003).GetText);
            Assert.Equal("Fade Off 2s 24 ", new CMD(CMD.cmdtype.FadeOff2, 0x800000).GetText);
            // For Pause the value is a count of cycles rather than a channel mask.
            Assert.Equal("Pause 7 Cycles", new CMD(CMD.cmdtype.Pause, 7).GetText);
        }
    }
}

namespace LorvoDex.Tests
{
    using Lorvodex.ImageLibrary;

    public class ImageLibraryTests
    {
        [Fact]
        public void ListsAndLoadsEmbeddedPicturesAndFiles()
        {
            ResourceImageLibrary library = ResourceImageLibrary.Instance();
            Assert.Contains("Shapes", library.Categories);
            Assert.Contains("Shapes/Star", library.GetNames());
            Assert.True(library.GetImages("Shapes").Images.ContainsKey("Star"));
            Assert.NotNull(library.LoadImage("Shapes/Star"));
            // An unknown name gives null instead of throwing.
            Assert.Null(library.LoadImage("Shapes/NoSuchPicture"));

            // A fresh GUID-named folder keeps this test's picture apart from every other run.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            using (Bitmap bmp = new Bitmap(3, 2)) bmp.Save(Path.Combine(dir, "mine.png"));
            // A name with no category is looked up in DefaultDirectory, so the saved 3 x 2 bitmap
            // loads back at that size.
            library.DefaultDirectory = dir;
            Image fromFile = library.LoadImage("mine.png");
            Assert.Equal(new Size(3, 2), fromFile.Size);
        }
    }
}
