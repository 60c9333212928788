/*
 * Tests the show model: building a show in code, saving and reopening it, playing it on a
 * ShowPlayer, rendering pixel effects and 2D animations, exporting sequence and show-player files,
 * and licence limits. BuildShow makes one show that several tests use, and EventsOf turns every
 * event into its row name plus its XML so that two shows can be compared as lists. The second
 * class plays a small show over Ethernet to the controller process provided by
 * ControllerStandInProcess and checks the lines that process prints. The third class drives the
 * transfer dialog against a controller process on a socat pseudo-terminal pair. Networks are
 * registered in the shared Manager and removed again in finally blocks or Dispose, so the tests in
 * the Protocols collection don't leave networks behind for one another.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Protocols;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The show model (016): build, save/open, play, pixel effects, exports, licence limits.
    /// </summary>
    [Collection("Protocols")]
    public class ShowTests
    {
        static string TempDir()
        {
            // Each call makes a new folder named by a GUID, so tests don't share files; nothing
            // here deletes the folder afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "showtests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// As the designer builds one: a display item with a red and an RGB segment, a 4x3 pixel
        /// grid on one controller, an aux row, beats, an animation of each kind and events.
        /// </summary>
        static LorvoDex.Show.Show BuildShow(string dir, string network)
        {
            // The name holds an ampersand and angle brackets, which saving must escape; the 3000
            // ms duration is read back from the export headers later.
            var show = new LorvoDex.Show.Show { Name = "Test & <Show>", Artist = "Band", Duration = 3000, Filename = Path.Combine(dir, "test.sho") };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            var red = new Segment("Left");
            arch.Add(red);
            // The network is a parameter, so the same show can aim at a serial network for export
            // or at a locked one for the licence test.
            red.addChannel(new Channel("Left (Red)", "Red", red, network, "1", 1));
            var rgb = new Segment("Right");
            arch.Add(rgb);
            rgb.addChannel(new Channel("Right", "RGB", rgb, network, "1", 2));

            // Twelve pixels on controller "2", laid out 4 wide and 3 high; the count matches width
            // times height, as 768 matches 32 x 24 further down.
            var grid = new PixelItem(show, "Matrix", new List<RGB_Controller> { new RGB_Controller("2", 12, network) }, PixelLayout.GRID, null, 4, 3);
            show.Add(grid);
            show.Add(new AuxChannel { Name = "Screen", DefaultScreenId = 1 });
            show.AddBeat(500, EBeatType.BEAT_A, false);
            // The second beat is locked, and the round trip checks IsLocked on the second beat it
            // reads back.
            show.AddBeat(1000, EBeatType.BEAT_C, true);

            red.Add(new EventOn(red, 100, 150, 200, Color.Red));
            red.Add(new EventFade(red, 300, 400, 0, 255, Color.Red));
            rgb.Add(new BasicEvent(rgb, 500, 200, Color.Blue));

            // One animation of each kind, ten in all. The code below picks entries by list index,
            // so adding or reordering entries shifts those indexes.
            var anims = new List<Animation>
            {
                new Animation_ON(arch, 1000, 200, Color.Red),
                new AnimationSweep(arch, 1300, 200, Color.Red),
                new Animation_CYCLE(arch, 1600, 200, new List<Color> { Color.Red, Color.Blue }),
                new AnimationPattern(arch, 1900, 200) { Pattern = new LorvoDex.RGB.Pattern(new Color[,] { { Color.Red, Color.Lime } }, "P") },
                new Animation_MorseCode(arch) { Text = "E" },
                new Animation_Transition(arch),
                new AnimationPixelEffect(grid, 0, 500),
                new FrameAnimation(grid, 600, 200),
                new Animation2D(grid, 900, 200),
                new AnimationSuperEffects(grid),
            };
            // MorseCode, Transition and SuperEffects were built with only an owner, so their
            // start, length and colours are set here, before events are built.
            anims[4].StartTime = 2200; anims[4].Duration = 200; anims[4].Colours = new List<Color> { Color.Red };
            anims[5].StartTime = 2500; anims[5].Duration = 300; anims[5].Colours = new List<Color> { Color.Red, Color.Blue };
            anims[9].StartTime = 1200; anims[9].Duration = 300; anims[9].Colours = new List<Color> { Color.Lime }; anims[9].effectType = EffectType.Sparkle;
            // The pixel-effect animation gets one layer, and the layer holds a Bars effect that
            // spans the animation's 500 ms.
            var layer = new PixelEffectLayer { Name = "Layer 1" };
            ((AnimationPixelEffect)anims[6]).Add(layer);
            layer.Add((IGridObject)PixelUtilities.PixelEffectFactory("Bars", layer, 0, 500));
            // Each animation is added to its owner row and then builds its events, so the saved
            // file carries both the animations and the events they produced.
            foreach (var a in anims)
            {
                a.Owner.Add(a);
                a.BuildEvents();
            }
            return show;
        }

        static List<string> EventsOf(LorvoDex.Show.Show show)
        {
            // SaveAsCompressed is static, so compressed event XML stays switched on for every test
            // that runs after this one. Equal lists mean the same events on the same rows in the
            // same order.
            Event.SaveAsCompressed = true;
            return show.GetRows().OfType<IGridDisplay>().SelectMany(r => r.GetRows())
                .SelectMany(r => r.GetObjects().OfType<Event>().Select(e => r.Name + e.toXml())).ToList();
        }

        [Fact]
        public void ShowSavedAndOpenedAgainIsTheSameShow()
        {
            string dir = TempDir();
            var show = BuildShow(dir, "NET1");
            Assert.True(show.Save(null));

            var back = new LorvoDex.Show.Show();
            string err;
            Assert.True(back.Open(show.Filename, out err), err);
            Assert.Equal("Test & <Show>", back.Name);
            // Rows come back in the order they were added.
            Assert.Equal(new[] { "Arch", "Matrix", "Screen" }, back.GetRows().Select(r => r.Name));
            Assert.Equal(show.CountChannels(), back.CountChannels());
            Assert.Equal(2, back.GetBeats().Count);
            Assert.True(back.GetBeats()[1].IsLocked);
            Assert.Equal(EventsOf(show), EventsOf(back));
            Assert.Contains(back.GetRow("Arch", "Left").GetObjects(), o => o is EventFade && ((EventFade)o).EndValue == 255);
            // Six animations belong to Arch and four to Matrix, so the sum must be 10.
            Assert.Equal(10, ((DisplayItem)back.GetRow("Arch")).animation.Count + ((PixelItem)back.GetRow("Matrix")).animation.Count);

            // From then on, opening and saving changes nothing.
            back.Filename = Path.Combine(dir, "again.sho");
            back.Save(null);
            var third = new LorvoDex.Show.Show();
            Assert.True(third.Open(back.Filename, out err), err);
            third.Filename = Path.Combine(dir, "third.sho");
            third.Save(null);
            // Only the second and third saves are compared byte for byte; the first file written
            // from the built show is not part of the comparison.
            Assert.Equal(File.ReadAllText(back.Filename), File.ReadAllText(third.Filename));
        }

        [Fact]
        public void OpeningAFileThatIsNotAShowFails()
        {
            string file = Path.Combine(TempDir(), "x.sho");
            // Well-formed XML with a different root element must be refused with a message naming
            // the show element, and a path that doesn't exist must also give false.
            File.WriteAllText(file, "<LayoutDefinition />");
            string err;
            Assert.False(new LorvoDex.Show.Show().Open(file, out err));
            Assert.Contains("Show Expected", err);
            Assert.False(new LorvoDex.Show.Show().Open(file + ".missing", out err));
        }

        [Fact]
        public void ShowWhoseAudioCannotBeOpenedLeavesThePlayerFreeToPlayAgain()
        {
            // a new show not saved yet: its media file has no show folder to be looked for in
            var show = new LorvoDex.Show.Show { Duration = 200, MediaFile = "music.wav" };
            var player = new LorvoDex.Show.ShowPlayer();
            Assert.Throws<ArgumentNullException>(() => player.Play(show, 0, 0, 1));
            // After the failed Play, clearing MediaFile and playing again must reach the stopping
            // handler within 3 seconds for a 200 ms show, so the failure can't have left a play
            // running that blocks the next one.
            bool stopped = false;
            player.showStoppingHandler += () => stopped = true;
            show.MediaFile = "";
            player.Play(show, 0, 0, 1);
            Assert.True(Wait.Until(() => stopped, 3000));
        }

        /// <summary>
        /// Notes the thread of each play pass; the first pass takes 200 ms, as a busy one does.
        /// </summary>
        class PassRecordingShow : IShow
        {
            /// <summary>
            /// Passes run off the test thread, so they are recorded in a concurrent queue.
            /// </summary>
            public readonly ConcurrentQueue<Thread> Passes = new ConcurrentQueue<Thread>();
            public string MediaFile { get; set; } = "";
            public string Filename { get; set; }
            public int Duration { get; set; } = 60000;
            public void PlayInit(int startMs, bool checkForRebuilds) { }
            public void Stopped() { }
            public void PlayEvents(int lastMs, int currentMs)
            {
                Passes.Enqueue(Thread.CurrentThread);
                // Only the first pass sleeps for 200 ms, so Stop arrives while that pass is still
                // busy.
                if (Passes.Count == 1) Thread.Sleep(200);
            }
        }

        [Fact]
        public void PlayStraightAfterStopPlaysOnOneEventThreadOnly()
        {
            // as the designer seeks: Stop, then Play again from elsewhere
            var show = new PassRecordingShow();
            var player = new LorvoDex.Show.ShowPlayer();
            player.Play(show, 0, 0, 1);
            Assert.True(Wait.Until(() => show.Passes.Count > 0));
            Thread first = show.Passes.First();
            player.Stop();
            // Stop must end the first event thread at once rather than let it finish its sleep.
            Assert.False(first.IsAlive);
            player.Play(show, 1000, 0, 1);
            // The second play must run at least ten passes on other threads, and exactly one pass
            // ever runs on the first thread, so no old pass carried on after the restart.
            Assert.True(Wait.Until(() => show.Passes.Count(t => t != first) >= 10));
            player.Stop();
            Assert.Single(show.Passes.Where(t => t == first));
        }

        [Fact]
        public void APatternStepFromTheLastRowWrapsToTheFirst()
        {
            var arch = new DisplayItem(new LorvoDex.Show.Show(), "Arch");
            arch.Add(new Segment("A"));
            arch.Add(new Segment("B"));
            // Two segments and a one-cell red pattern over 300 ms with an effect speed of 100,
            // which gives frames at 0, 100 and 200 ms.
            var anim = new AnimationPattern(arch, 0, 300) { Position = LorvoDex.RGB.EffectPosition.RIGHT, effectSpeed = 100, Pattern = new LorvoDex.RGB.Pattern(new Color[,] { { Color.Red } }, "P") };
            anim.AddChange(new AnimationChange { changeType = AnimationChange.ChangeType.STEP, StartMs = 100 });
            anim.BuildEvents();
            // the step shows from the frame after it
            Assert.Equal(new[] { 0, 100 }, arch.GetSegment("B").GetObjects().OfType<Event>().Select(e => e.StartTime));
            Assert.Equal(new[] { 200 }, arch.GetSegment("A").GetObjects().OfType<Event>().Select(e => e.StartTime));
        }

        [Fact]
        public void EveryPixelEffectRendersFramesOntoAPixelItem()
        {
            string dir = TempDir();
            string media = Path.Combine(dir, "clip.bin");
            // Each byte is i * 7 cut down to a byte, which gives a varying 3000-byte file for the
            // effects that read a media file.
            File.WriteAllBytes(media, Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray());
            string picture = Path.Combine(dir, "pic.png");
            using (var pic = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(pic)) g.Clear(Color.Orange);
                pic.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (var host = new Form())
            {
                host.Show();
                var show = new LorvoDex.Show.Show { Duration = 10000, Filename = Path.Combine(dir, "fx.sho") };
                // 768 matches the 32 x 24 grid, one per pixel.
                var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 768, "NONE") }, PixelLayout.GRID, null, 32, 24);
                show.Add(grid);
                var infos = PixelUtilities.GetPixelEffectsInfo();
                // Exactly 24 effects are registered; a new effect changes this count and may need
                // its own setup below if it reads a file, text or font.
                Assert.Equal(24, infos.Count);
                foreach (var info in infos)
                {
                    var layer = new PixelEffectLayer { Name = info.Tag };
                    var fx = PixelUtilities.PixelEffectFactory(info.Tag, layer, 0, 2000);
                    Assert.True(fx != null, info.Tag);
                    // Effects that read a file, text or font are given one, and effects with size
                    // settings get small values so that something lands on a 32 by 24 grid.
                    if (fx is Video) ((Video)fx).ImageFileName = media;
                    if (fx is StaticImage) ((StaticImage)fx).ImageFileName = picture;
                    if (fx is StaticText) { ((StaticText)fx).Text = "HI"; ((StaticText)fx).Font = new Font(FontFamily.GenericSansSerif, 10); }
                    if (fx is TickerTape) ((TickerTape)fx).Text = "HI";
                    if (fx is CountdownEffect) ((CountdownEffect)fx).Font = new Font(FontFamily.GenericSansSerif, 10);
                    if (fx is ImageRotator) ((ImageRotator)fx).ImageFileName = picture;
                    if (fx is ShockwaveFlash) ((ShockwaveFlash)fx).ImageFileName = media;
                    if (fx is LorvoDex.Show.PixelEffects.MeteorShower) { var m = (LorvoDex.Show.PixelEffects.MeteorShower)fx; m.Size = 3; m.TailLength = 3; }
                    if (fx is Kaleidoscope) { ((Kaleidoscope)fx).NumberOfBeads = 10; ((Kaleidoscope)fx).BeadSize = 5; }
                    if (fx is Lorvodex.Clip.ClipMaster) { ((Lorvodex.Clip.ClipMaster)fx).ScreenWidth = 32; ((Lorvodex.Clip.ClipMaster)fx).ScreenHeight = 24; }
                    fx.BeginEffect(new List<IPixelLayout> { grid }, grid.Width, grid.Height);
                    bool lit = false;
                    // Up to 100 frames per effect; the scan stops at the first pixel that is
                    // neither black nor fully transparent.
                    for (int f = 0; f < 100 && !lit; f++)
                    {
                        fx.PlayNextFrame();
                        Bitmap bmp = fx.GetBitmap();
                        Assert.True(bmp != null, info.Tag);
                        for (int x = 0; x < bmp.Width && !lit; x++)
                            for (int y = 0; y < bmp.Height && !lit; y++)
                                lit = bmp.GetPixel(x, y).ToArgb() != Color.Black.ToArgb() && bmp.GetPixel(x, y).A > 0;
                    }
                    fx.EndEffect();
                    // an empty clip draws nothing
                    if (info.Tag != "ClipMaster")
                        Assert.True(lit, info.Tag + " drew nothing");
                }
            }
        }

        [Fact]
        public void AKaleidoscopeWhoseColoursAreAllRemovedDrawsNoBeads()
        {
            var fx = new Kaleidoscope(new PixelEffectLayer(), 0, 2000) { NumberOfBeads = 10, BeadSize = 5 };
            fx.BeginEffect(new List<IPixelLayout>(), 32, 24);
            // as the editor's colour list does when its last colour is removed
            fx.Colours = new List<Color>();
            fx.PlayNextFrame();
            Bitmap bmp = fx.GetBitmap();
            // Index i maps to x = i % 32 and y = i / 32, so i = 33 is pixel (1, 1); all 768 pixels
            // must have alpha 0.
            Assert.DoesNotContain(Enumerable.Range(0, 32 * 24), i => bmp.GetPixel(i % 32, i / 32).A > 0);
            fx.EndEffect();
        }

        [Fact]
        public void BarsClonedKeepTheirOwnColours()
        {
            var bars = new Bars(new PixelEffectLayer(), 0, 2000);
            var copy = (Bars)bars.Clone();
            copy.Colours.Add(Color.Blue);
            // A new Bars starts with white and red; adding blue to the clone must leave the
            // original's list unchanged, so Clone can't share the list.
            Assert.Equal(new List<Color> { Color.White, Color.Red }, bars.Colours);
        }

        [Fact]
        public void LayerTransitionFadesTheFrameIn()
        {
            // The transition comes from the static class factory, so the factory is set first.
            Factory.classFactory = new ClassFactory();
            ITransition t = Factory.classFactory.CreateTransition();
            t.InStyle = TransitionStyle.FadeIn;
            t.InDuration = 1000;
            Bitmap frame = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(frame)) g.Clear(Color.White);
            // A fade-in of 1000 ms: at 500 ms into a 2000 ms layer the alpha is about half of 255
            // and must fall between 100 and 160; at 1500 ms the fade is done and the alpha is 255.
            Bitmap half = t.Apply(new Bitmap(frame), 500, 2000);
            Assert.InRange(half.GetPixel(1, 1).A, 100, 160);
            Assert.Equal(255, t.Apply(new Bitmap(frame), 1500, 2000).GetPixel(1, 1).A);
        }

        [Fact]
        public void PixelItemNamedWithAnAmpersandIsOpenedAgain()
        {
            var show = new LorvoDex.Show.Show { Name = "S", Duration = 1000, Filename = Path.Combine(TempDir(), "amp.sho") };
            // A name with an ampersand and double quotes must survive both save and open.
            show.Add(new PixelItem(show, "Trees & \"Stars\"", new List<RGB_Controller> { new RGB_Controller("1", 4, "NONE") }, PixelLayout.GRID, null, 2, 2));
            Assert.True(show.Save(null));
            var back = new LorvoDex.Show.Show();
            string err;
            Assert.True(back.Open(show.Filename, out err), err);
            Assert.Equal(new[] { "Trees & \"Stars\"" }, back.GetRows().Select(r => r.Name));
        }

        [Fact]
        public void PixelGroupWithNoPixelsIsOpenedAgain()
        {
            var show = new LorvoDex.Show.Show { Name = "S", Duration = 1000, Filename = Path.Combine(TempDir(), "group.sho") };
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 4, "NONE") }, PixelLayout.GRID, null, 2, 2);
            show.Add(grid);
            // The group is built with a null pixel list; after a save and an open it comes back by
            // name, with an empty PixelIndexes.
            grid.Groups = new List<PixelGroup> { new PixelGroup(grid, "Empty", null) };
            Assert.True(show.Save(null));
            var back = new LorvoDex.Show.Show();
            string err;
            Assert.True(back.Open(show.Filename, out err), err);
            PixelGroup group = ((PixelItem)back.GetRow("Grid")).Groups.Single();
            Assert.Equal("Empty", group.Name);
            Assert.Empty(group.PixelIndexes);
        }

        [Fact]
        public void PixelGroupStaysLitWhileAnEventPlaysOnAfterAShorterOneEnds()
        {
            var show = new LorvoDex.Show.Show { Duration = 2000 };
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 4, "NONE") }, PixelLayout.GRID, null, 2, 2);
            // The group holds pixels 1 and 2. Red runs from 0 to 1000 ms and blue from 100 to 200
            // ms, so at 250 ms blue has ended while red still runs, and the grid's first pixel
            // must not be black.
            var group = new PixelGroup(grid, "Both", new List<int> { 1, 2 });
            group.Add(new BasicEvent(group, 0, 1000, Color.Red));
            group.Add(new BasicEvent(group, 100, 100, Color.Blue));
            group.PlayInit(0);
            foreach (int ms in new[] { 0, 100, 250 })
                group.PlayEvents(ms);
            Assert.NotEqual(Color.Black.ToArgb(), grid.Pixels[0].colour.ToArgb());
        }

        [Fact]
        public void PixelAnimations2DDrawTextInAnLedFontFromTheFontsFile()
        {
            // Creates the LorvoDex folder under application data before SaveFonts runs.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex"));
            var font = new LEDFont("Tiny");
            font.AddCharacter('I', new Character(1, 3, "1,1,1"));
            Assert.True(LEDFontManager.SaveFonts(new List<LEDFont> { font }));
            // fonts are read once a process: another test may have read them already
            typeof(LEDFontManager).GetField("ledFonts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Assert.NotNull(LEDFontManager.GetFont("Tiny"));

            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 24, "NONE") }, PixelLayout.GRID, null, 6, 4);
            var manager = new Animation2DManager { PixelGrid = grid, ControlLights = false };
            var blender = new MultiColourBlender(1);
            blender.AddColour(Color.Lime);
            // The text is drawn in lime through the blender, and the chase plays alongside it for
            // five passes, 0 to 400 ms.
            manager.Add(new TextAnimation("Tiny", "I", TextAnimation.TextAnimationStyle.Static, false) { Effect = blender });
            manager.Add(new Chase());
            manager.Start(false);
            for (int ms = 0; ms < 500; ms += 100)
                manager.PlayEvents(true, false, ms);
            Assert.Contains(grid.GetPixels(), p => p.colour.ToArgb() == Color.Lime.ToArgb());
            // Besides the lime text, the grid must show white or a mix with both red and blue,
            // which the test takes as the chase.
            Assert.Contains(grid.GetPixels(), p => p.colour.ToArgb() == Color.White.ToArgb() || p.colour.R > 0 && p.colour.B > 0);
        }

        [Fact]
        public void PixelAnimations2DWithNoFixedLengthKeepPlayingPastTheFirstFrame()
        {
            // as the LED preview plays them: Duration 0 and auto repeat
            var grid = new PixelItem(new LorvoDex.Show.Show { Duration = 10000 }, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 24, "NONE") }, PixelLayout.GRID, null, 6, 4);
            var manager = new Animation2DManager { PixelGrid = grid, ControlLights = false, AutoRepeat = true };
            manager.Add(new Chase());
            manager.Start(false);
            // Eight passes from 0 to 700 ms; with AutoRepeat on, pixel (0, 1) must end up white.
            for (int ms = 0; ms <= 700; ms += 100)
                manager.PlayEvents(true, false, ms);
            // the chase has moved on from the top row
            Assert.Equal(Color.White.ToArgb(), grid.GetPixels().First(p => p.X == 0 && p.Y == 1).colour.ToArgb());
        }

        [Fact]
        public void LedFontWithAnApostropheAndAmpersandSavesAndLoadsAgain()
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex"));
            // An apostrophe and an ampersand in the name must survive saving and loading.
            var font = new LEDFont("Bob's & Co");
            font.AddCharacter('&', new Character(1, 3, "1,1,1"));
            Assert.True(LEDFontManager.SaveFonts(new List<LEDFont> { font }));
            typeof(LEDFontManager).GetField("ledFonts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            using (var closer = new DialogCloser())
            {
                LEDFont loaded = LEDFontManager.GetFont("Bob's & Co");
                // DialogCloser collects the titles of dialogs shown while it is open, and none may
                // appear while the font loads.
                Assert.Empty(closer.Titles);
                Assert.NotNull(loaded);
                Assert.NotNull(loaded.GetCharacter('&'));
            }
        }

        /// <summary>
        /// Records of an export: .seq = time(4) len(2) data; .shp = time(4) net(1) len(4) data.
        /// </summary>
        static List<KeyValuePair<int, byte[]>> Records(byte[] file, int pos, bool showPlayer)
        {
            // Reads records until fewer bytes are left than one header needs. The final check
            // fails if the last record runs past the end or stops short of it. Example for .seq:
            // time 100 in 4 bytes, length 3 in 2 bytes, then 3 data bytes, 9 bytes in all.
            var list = new List<KeyValuePair<int, byte[]>>();
            while (pos + (showPlayer ? 9 : 6) <= file.Length)
            {
                int time = BitConverter.ToInt32(file, pos);
                // The one-byte network field of every show-player record must be 0.
                if (showPlayer) Assert.Equal(0, file[pos + 4]);
                int len = showPlayer ? BitConverter.ToInt32(file, pos + 5) : BitConverter.ToUInt16(file, pos + 4);
                pos += showPlayer ? 9 : 6;
                list.Add(new KeyValuePair<int, byte[]>(time, file.Skip(pos).Take(len).ToArray()));
                pos += len;
            }
            Assert.Equal(file.Length, pos);
            return list;
        }

        [Fact]
        public void ExportedSequenceAndShowPlayerFilesReadBack()
        {
            string dir = TempDir();
            // Any SER network left behind by an earlier run is removed before a fresh one is
            // added.
            Manager.RemoveNetwork("SER");
            NetworkConfigTests.AddBehindLicence(NetworkConfigTests.SerialBehindKeyCheck("SER", "/dev/null", 115200));
            try
            {
                var show = BuildShow(dir, "SER");
                string seq = Path.Combine(dir, "test.seq"), err;
                Assert.True(show.ExportToSDCard(seq, out err, null), err);
                byte[] s = File.ReadAllBytes(seq);
                // The .seq header holds 8 bytes of name text and the show length as a 32-bit int
                // at offset 10, and its records start at offset 20.
                Assert.Equal("LorvoDex", Encoding.UTF8.GetString(s, 0, 8));
                Assert.Equal(3000, BitConverter.ToInt32(s, 10));
                var seqRecords = Records(s, 20, false);
                // the on event at 100 ms: device 1, brightness 200, in the frame of that time
                Assert.Contains(seqRecords, r => r.Key >= 100 && r.Key < 130 && r.Value[0] == 1 && r.Value.Contains((byte)200));
                // Record times must never go down.
                Assert.True(seqRecords.Select(r => r.Key).SequenceEqual(seqRecords.Select(r => r.Key).OrderBy(t => t)));

                string shp = Path.Combine(dir, "test.shp");
                Assert.True(show.CanExport(shp));
                Assert.True(show.ExportToShowPlayer(shp, null, 30));
                byte[] p = File.ReadAllBytes(shp);
                Assert.Equal(LorvoDex.Show.Show.ShowPlayerFormatId, Encoding.UTF8.GetString(p, 0, 12));
                // After the 12-byte format id comes one byte that must be 1, and the fields read
                // from here onward start at offset 13.
                Assert.Equal(1, p[12]);
                int pos = 13;
                // Each string is one length byte followed by that many UTF-8 bytes: Band is 4 then
                // B, a, n, d, which moves pos on by 5.
                Func<string> str = () => { string v = Encoding.UTF8.GetString(p, pos + 1, p[pos]); pos += 1 + p[pos]; return v; };
                Assert.Equal("Test & <Show>", str());
                Assert.Equal("", str());
                Assert.Equal("Band", str());
                Assert.Equal(3000, BitConverter.ToInt32(p, pos));
                pos += 4;
                // A byte that must be 1 precedes the network name, and the records begin after
                // that name.
                Assert.Equal(1, p[pos++]);
                Assert.Equal("SER", str());
                var shpRecords = Records(p, pos, true);
                // Both exports must hold the same number of records and must place the first
                // record at or after 100 ms at the same time.
                Assert.Equal(seqRecords.Count, shpRecords.Count);
                Assert.Equal(seqRecords.First(r => r.Key >= 100).Key, shpRecords.First(r => r.Key >= 100).Key);
            }
            finally
            {
                Manager.RemoveNetwork("SER");
            }
        }

        [Fact]
        public void LicenceLimitsStayInForce()
        {
            string dir = TempDir();
            var show = BuildShow(dir, "LOCK");
            // the test show stays within the unlicensed limits
            Assert.Equal(14, show.CountChannels());
            Assert.True(LicenceManager.ValidateChannels(show.CountChannels()));
            Assert.True(LicenceManager.ValidateDuration(show.Duration));
            using (var closer = new DialogCloser())
            {
                var seg = (Segment)show.GetRow("Arch", "Left");
                for (int i = 0; i < 3; i++)
                    seg.addChannel(new Channel("x" + i, "Red", seg, "LOCK", "1", 3 + i));
                Assert.False(LicenceManager.ValidateChannels(show.CountChannels()));
                show.Duration = 2 * 60000 + 1;
                Assert.False(LicenceManager.ValidateDuration(show.Duration));
                Assert.False(LicenceManager.ValidateInteractiveShows());
                Assert.Equal(3, closer.Titles.Count);
            }
            // a serial network without a valid app key records (and sends) nothing
            Manager.RemoveNetwork("LOCK");
            LorvoDex_v1 locked;
            using (new DialogCloser())
                locked = new LorvoDex_v1("LOCK", 115200, "/dev/null", "not-a-licence-key");
            locked.NetworkId = "LOCK";
            Assert.True(Manager.AddNetwork(locked, "LOCK"));
            try
            {
                show.Duration = 3000;
                string seq = Path.Combine(dir, "locked.seq"), err;
                Assert.True(show.ExportToSDCard(seq, out err, null), err);
                // Only the 20-byte header is written, so the records part is empty.
                Assert.Equal(20, new FileInfo(seq).Length);
            }
            finally
            {
                Manager.RemoveNetwork("LOCK");
            }
        }

        [Fact]
        public void LipSyncBuildsMouthEventsFromText()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var face = new DisplayItem(show, "Face");
            show.Add(face);
            foreach (string name in new[] { "Closed", "Open", "Wide" })
            {
                var seg = new Segment(name);
                face.Add(seg);
                seg.addChannel(new Channel(name, "White", seg, "NONE", "1", 1));
            }
            // The three segments are mapped to closed, open and wide mouth shapes for the Face
            // item.
            show.LipSyncConfig.Settings["Face"] = new List<LipSyncSetting>
            {
                new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_CLOSED, "Face", "Closed", ""),
                new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_OPEN, "Face", "Open", ""),
                new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_WIDE, "Face", "Wide", ""),
            };
            var lip = new AnimationLipSync(face, 0, 2000) { Text = "MAMA" };
            face.Add(lip);
            lip.BuildEvents();
            // The text MAMA must give events on both the wide and the closed segment.
            Assert.NotEmpty(face.GetSegment("Wide").GetAllEvents());
            Assert.NotEmpty(face.GetSegment("Closed").GetAllEvents());
        }
    }
}

namespace LorvoDex.Tests
{
    /// <summary>
    /// A show played and validated against the stand-in controller over Ethernet (127.0.0.2).
    /// </summary>
    [Collection("Protocols")]
    public class ShowOnStandInTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private const string Ctrl = ControllerStandInProcess.Address;
        private readonly ControllerStandInProcess standIn;
        /// <summary>
        /// Each test instance gets its own Ethernet network. The constructor opens it inside the
        /// controller process's namespace and registers it, and Dispose removes it.
        /// </summary>
        private readonly LorvoDex_v1_Ethernet net = new LorvoDex_v1_Ethernet("EthShow", "");

        public ShowOnStandInTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
            // Lines from earlier tests are cleared so that the prefix checks see only this test's
            // output.
            standIn.Clear();
            standIn.InNamespace(net.Open);
            // A network left under the same name is removed first, because AddNetwork must return
            // true.
            Manager.RemoveNetwork("EthShow");
            Assert.True(Manager.AddNetwork(net, "EthShow"));
        }

        public void Dispose()
        {
            Manager.RemoveNetwork("EthShow");
        }

        private static LorvoDex.Show.Show SmallShow(out PixelItem grid)
        {
            // no audio device here: the show keeps to its own clock
            var show = new LorvoDex.Show.Show { Name = "Stand-in", Duration = 1200, MediaFile = Path.Combine(Path.GetTempPath(), "music.wav") };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            var left = new Segment("Left");
            arch.Add(left);
            // White on output 3 and RGB on output 2; the play test looks for LEVEL 3 lines from
            // this left segment.
            left.addChannel(new Channel("Left", "White", left, "EthShow", Ctrl, 3));
            var right = new Segment("Right");
            arch.Add(right);
            right.addChannel(new Channel("Right", "RGB", right, "EthShow", Ctrl, 2));
            grid = new PixelItem(show, "Matrix", new List<RGB_Controller> { new RGB_Controller(Ctrl, 4, "EthShow") }, PixelLayout.GRID, null, 2, 2);
            show.Add(grid);
            left.Add(new EventOn(left, 100, 300, 200, Color.White));
            left.Add(new EventFade(left, 500, 400, 0, 255, Color.White));
            right.Add(new BasicEvent(right, 300, 300, Color.Blue));
            // The grid's first row gets red from 200 to 700 ms.
            IGridRow pixel = grid.GetRows()[0];
            pixel.Add(new BasicEvent(pixel, 200, 500, Color.Red));
            return show;
        }

        private long TimeOf(string prefix, Stopwatch clock, int timeoutMs = 3000)
        {
            // Polls the collected lines for the prefix for up to timeoutMs, then returns the
            // stopwatch reading; on failure the message lists every line received.
            Assert.True(Wait.Until(() => standIn.Lines.Any(l => l.StartsWith(prefix)), timeoutMs), "never got " + prefix + ": " + string.Join(" / ", standIn.Lines));
            return clock.ElapsedMilliseconds;
        }

        [Fact]
        public void PlayedShowReachesTheControllerPausesAndEndsWithAllOff()
        {
            PixelItem grid;
            var show = SmallShow(out grid);
            var player = new LorvoDex.Show.ShowPlayer();
            bool stopped = false;
            player.showStoppingHandler += () => stopped = true;
            var clock = Stopwatch.StartNew();
            player.Play(show, 0, 0, 1);
            // The on event at 100 ms with level 200 must reach output 3 between 50 and 400 ms
            // after Play.
            Assert.InRange(TimeOf("LEVEL 3 200", clock), 50, 400);
            // the RGB output goes out in the frame of all RGB outputs (one update per play pass)
            Assert.InRange(TimeOf("RX 28 00 00 02 fd 00 00 00 00 00 ff", clock), 250, 650);
            player.Pause();
            // what the pass under way sends has landed once a level sent after it has
            Assert.True(Wait.Until(() => player.CurrentTime < (int)FormScript.Field(player, "oldPlayPos") + 30));
            net.Brightness(Ctrl, 7, 1);
            standIn.WaitFor("LEVEL 7 1");
            // Over 400 ms of pause the clock may move by at most 40 ms, and no LEVEL or RAW lines
            // may arrive.
            int pausedAt = player.CurrentTime;
            standIn.Clear();
            Thread.Sleep(400);
            Assert.InRange(player.CurrentTime, pausedAt, pausedAt + 40);
            Assert.Empty(standIn.Lines.Where(l => l.StartsWith("LEVEL") || l.StartsWith("RAW")));
            // The test expects a second Pause to resume play, which then runs to the end and fires
            // the stopping handler.
            player.Pause();
            Assert.True(Wait.Until(() => stopped, 3000));
            // everything the show lit is off once it has played through; the Ethernet driver has
            // no fade command, so the fade before goes out step by step (from the pause, if later)
            Func<string, string> last = p => standIn.Lines.LastOrDefault(l => l.StartsWith(p)) ?? "";
            // fade takes the LEVEL 3 values, drops the trailing zeros and keeps the unbroken run
            // of non-zero values just before them: 200, 0, 10, 80, 255, 0 gives 10, 80, 255.
            Func<List<int>> fade = () => standIn.Lines.Where(l => l.StartsWith("LEVEL 3 ")).Select(l => int.Parse(l.Substring(8))).Reverse().SkipWhile(v => v == 0).TakeWhile(v => v > 0).Reverse().ToList();
            Assert.True(Wait.Until(() => last("LEVEL 3 ") == "LEVEL 3 0" && fade().Count >= 5 && last("RX 28 00 00 02 fd").StartsWith("RX 28 00 00 02 fd 00 00 00 00 00 00 ")
                && last("RX 28 00 00 00 0c").StartsWith("RX 28 00 00 00 0c 00 00 00 ")), string.Join(" / ", standIn.Lines));
            List<int> steps = fade();
            // Every step except the last must be in rising order.
            Assert.True(steps.Take(steps.Count - 1).SequenceEqual(steps.Take(steps.Count - 1).OrderBy(v => v)), string.Join(",", steps));
            // The grid's own pixel colours must also be black once the show has ended.
            Assert.All(grid.GetPixels(), p => Assert.Equal(Color.Black.ToArgb(), p.colour.ToArgb()));
        }

        [Fact]
        public void ChannelConfigurationIsValidatedAgainstTheController()
        {
            // Replies arrive on another thread, hence the concurrent queue; the validator's event
            // and Close are static, so both are undone in finally.
            var results = new ConcurrentQueue<ValidationResponse>();
            ConfigurationValidator.ValidationComplete handler = r => results.Enqueue(r);
            ConfigurationValidator.OnValidationComplete += handler;
            standIn.InNamespace(ConfigurationValidator.Start);
            try
            {
                var seg = new Segment("S");
                var ok = new Channel("ok", "White", seg, "EthShow", Ctrl, 1);
                // Four channels: a good one, an address with no controller behind it, output 99,
                // and a network that was never registered.
                var missing = new Channel("missing", "White", seg, "EthShow", "127.0.0.9", 3);
                var badOutput = new Channel("bad", "White", seg, "EthShow", Ctrl, 99);
                var noNetwork = new Channel("none", "White", seg, "NoSuchNet", "1", 1);
                foreach (var c in new[] { ok, missing, badOutput, noNetwork })
                    standIn.InNamespace(() => ConfigurationValidator.ValidationRequest(new ValidationRequest(c)));
                // Waits up to 15 seconds for all four replies.
                Assert.True(Wait.Until(() => results.Count >= 4, 15000), string.Join(" / ", results.Select(r => r.Message)));
                Action<Channel, ValidationResponse.ResponseCode> expect = (c, code) =>
                {
                    // Replies can arrive in any order, so each one is matched to its channel
                    // through Item.
                    ValidationResponse r = results.First(x => x.Item == c);
                    Assert.True(r.Response == code, c.Name + ": " + r.Message);
                };
                expect(ok, ValidationResponse.ResponseCode.VALIDATION_OK);
                expect(missing, ValidationResponse.ResponseCode.VALIDATION_WARNING);
                expect(badOutput, ValidationResponse.ResponseCode.VALIDATION_ERROR);
                expect(noNetwork, ValidationResponse.ResponseCode.VALIDATION_ERROR);
            }
            finally
            {
                ConfigurationValidator.OnValidationComplete -= handler;
                ConfigurationValidator.Close();
            }
        }
    }
}

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's transfer dialog sends a show to a show player's SD card over RS-485: an
    /// SL-8000 stand-in controller (unit 5) on a socat pty pair. Runs under the pty modem-line
    /// shim (SerialUnderPtyShimTests starts a runner with it).
    /// </summary>
    [Collection("Protocols")]
    public class TransferShowTests
    {
        [SerialFact]
        public void ShowIsSentToTheSdCardStartedThenPlayedLiveAndSwitchedOffAtStop()
        {
            // A fresh folder for each run holds the two pty links and the sd folder that the
            // controller process uses as its card.
            string dir = Path.Combine(Path.GetTempPath(), "h016-transfer-" + Guid.NewGuid().ToString("N"));
            string sd = Path.Combine(dir, "sd");
            Directory.CreateDirectory(sd);
            var lines = new List<string>();
            // socat links two raw pseudo-terminals: host for this program and dev for the
            // controller process; the test then waits until both links exist.
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dir + "/host pty,raw,echo=0,link=" + dir + "/dev") { UseShellExecute = false });
            Assert.True(Wait.Until(() => File.Exists(dir + "/host") && File.Exists(dir + "/dev")));
            var standIn = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControllerStandIn.exe") + "\" --serial " + dir + "/dev --id 5 --type SL-8000 --sd " + sd)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            });
            // Output events arrive on another thread, so every read and write of lines takes the
            // same lock.
            standIn.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            standIn.BeginOutputReadLine();
            Func<string, bool> printed = prefix => { lock (lines) return lines.Any(l => l.StartsWith(prefix)); };
            Manager.RemoveNetwork("SerialSD");
            NetworkConfigTests.AddBehindLicence(NetworkConfigTests.SerialBehindKeyCheck("SerialSD", dir + "/host", 57600));
            try
            {
                // READY within 10 seconds is taken to mean the controller is listening.
                Assert.True(Wait.Until(() => printed("READY"), 10000));
                var show = new LorvoDex.Show.Show { Name = "SD", Duration = 1000, Filename = Path.Combine(dir, "sdshow.sho") };
                var item = new DisplayItem(show, "Tree");
                show.Add(item);
                var seg = new Segment("Star");
                item.Add(seg);
                // Controller "5" matches the id passed to the process.
                seg.addChannel(new Channel("Star", "White", seg, "SerialSD", "5", 1));
                seg.Add(new EventOn(seg, 100, 500, 255, Color.White));

                using (var form = new TransferShowForm(show))
                {
                    form.Show();
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    ((NumericUpDown)typeof(TransferShowForm).GetField("nControllerId", flags).GetValue(form)).Value = 5;
                    var download = (Button)typeof(TransferShowForm).GetField("bnDownload", flags).GetValue(form);
                    Assert.True(Wait.Until(() => download.Enabled, 5000), "the SL-8000 was not found: " + string.Join(" / ", lines));
                    // the send dialog stays up until the user presses Close once the sequence runs
                    using (var script = new FormScript())
                    {
                        // When a SendFileForm appears, its Cancel button is pressed once its text
                        // has changed to Close.
                        script.On<SendFileForm>(f => FormScript.Find<Button>(f, "bnCancel").PerformClick(), f => FormScript.Find<Button>(f, "bnCancel").Text == "Close");
                        download.PerformClick();
                    }
                    Assert.True(form.IsDisposed || !form.Visible, "the transfer dialog did not close after a good transfer");
                }
                Assert.True(Wait.Until(() => printed("STARTSEQUENCE sdshow.shp"), 5000), string.Join(" / ", lines));
                // The card's file is named after the show with .shp, must start with the format id
                // and must be longer than 40 bytes, and no copy may remain in the temp folder.
                byte[] sent = File.ReadAllBytes(Path.Combine(sd, "sdshow.shp"));
                Assert.Equal(LorvoDex.Show.Show.ShowPlayerFormatId, Encoding.UTF8.GetString(sent, 0, 12));
                Assert.True(sent.Length > 40);
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "sdshow.shp")));

                // played live and stopped with no stop handler: every output goes off
                var player = new LorvoDex.Show.ShowPlayer();
                player.Play(show, 0, 0, 1);
                // Play must set output 1 to 255, and Stop must then send ALL 0.
                Assert.True(Wait.Until(() => printed("LEVEL 1 255"), 3000), string.Join(" / ", lines));
                player.Stop();
                Assert.True(Wait.Until(() => printed("ALL 0"), 3000), string.Join(" / ", lines));
            }
            finally
            {
                Manager.RemoveNetwork("SerialSD");
                // quit on standard input asks the process to exit; if it hasn't exited after 2
                // seconds it is killed, and so is socat.
                try { standIn.StandardInput.WriteLine("quit"); standIn.WaitForExit(2000); } catch (Exception) { }
                if (!standIn.HasExited) standIn.Kill();
                if (!socat.HasExited) socat.Kill();
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }
}
