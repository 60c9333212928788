/*
 * Builds a small show on disk, opens it in the designer and then adds effects through the real
 * ribbon buttons and dialogs. FormScript handlers, registered before each click, fill in the modal
 * dialogs. The test waits for the background build and then compares every row's events as start,
 * duration and colour strings. Each test saves and reopens, or rebuilds, and checks that the
 * events stay the same. Each test closes the main form in finally, so a failed assertion does not
 * leave a window open for the next test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Designer;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Show;
using Xunit;
using static LorvoDex.Tests.ShowDesignerTests;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Lip Sync and Animated Image built by the designer as the program joins it (ribbon, show
    /// window editors, save and reopen), on a 20 s show with a plain item House (A, B, C), an RGB
    /// item Strip (S1) and a 3 x 2 pixel item Grid. Needs a display (xvfb-run).
    /// </summary>
    [Collection("Protocols")]
    public class LipSyncAndAnimatedImageTests
    {
        static string ThreeItemShow(string dir)
        {
            // A 20 s show; Events reads rows over 0 to 20000 ms, which covers the whole of it.
            var show = new LorvoDex.Show.Show { Name = "Face", Duration = 20000, Filename = Path.Combine(dir, "face.sho"), ShowType = LorvoDex.Show.Show.EShowType.TWO_SCREEN };
            var house = new DisplayItem(show, "House");
            show.Add(house);
            int id = 1;
            foreach (string name in new[] { "A", "B", "C" })
            {
                var seg = new Segment(name);
                house.Add(seg);
                // id++ gives the channels of A, B and C the numbers 1, 2 and 3, which leaves 4 for
                // S1.
                seg.addChannel(new Channel(name, "White", seg, "NONE", "1", id++));
            }
            var strip = new DisplayItem(show, "Strip");
            show.Add(strip);
            var s1 = new Segment("S1");
            strip.Add(s1);
            s1.addChannel(new Channel("S1", "RGB", s1, "NONE", "1", id));
            // One controller of 6 channels matches the 3 x 2 grid exactly.
            show.Add(new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 6, "NONE") }, PixelLayout.GRID, null, 3, 2));
            // Save(null) writes to the Filename set above, which is the path returned for Open.
            show.Save(null);
            return show.Filename;
        }

        static MainForm Open(string file)
        {
            MainForm main = Start();
            // LoadShow is called by name and returns a bool that must be true, or the test stops
            // here.
            Assert.True((bool)Call(main, "LoadShow", file, false));
            return main;
        }

        /// <summary>
        /// "hello world" on S1 at 6.15-8.10 s from the ribbon: closed on Strip/S1 in White, open,
        /// wide and rounded on House/A, B and C; built.
        /// </summary>
        static AnimationLipSync AddHelloWorld(MainForm main)
        {
            // The span is 8100 - 6150 = 1950 ms; the eleven characters of "hello world" at 177 ms
            // each fill 1947 ms of it.
            Sweep(Active(main), "S1", 6150, 8100);
            // The handler is registered before the click because the dialog is modal; FormScript
            // fills and closes it while bnEffect_Click is still running.
            using (var script = new FormScript(60))
            {
                script.On<LipSyncPropertiesForm>(f =>
                {
                    FormScript.Find<Control>(f, "tbText").Text = "hello world";
                    foreach (var pos in new[] { new[] { "Closed", "Strip", "S1" }, new[] { "Open", "House", "A" }, new[] { "Wide", "House", "B" }, new[] { "Rounded", "House", "C" } })
                    {
                        FormScript.Find<ComboBox>(f, "cbItem" + pos[0]).SelectedItem = pos[1];
                        FormScript.Find<ComboBox>(f, "cbSegment" + pos[0]).SelectedItem = pos[2];
                    }
                    FormScript.Find<ComboBox>(f, "cbClosedDefault").SelectedItem = "White";
                    FormScript.Find<Button>(f, "bnOk").PerformClick();
                });
                // The effect click handler is shared, so the lip-sync button is passed as sender
                // to choose the effect.
                Call(main, "bnEffect_Click", Field<object>(main, "bnLipSync"), EventArgs.Empty);
            }
            // Events are made by a background build, so rows are read only after it finishes.
            BackgroundBuilder.WaitForRebuild(false);
            return Active(main).show.GetRow("Strip").GetObjects().OfType<AnimationLipSync>().Single();
        }

        static List<Event> Events(ShowForm form, string item, string segment)
        {
            // Returns every event on the row over the whole show, ordered by start time.
            return form.show.GetRow(item, segment).GetObjectsAt(0, 20000, true, false).Cast<Event>().OrderBy(e => e.StartTime).ToList();
        }

        [Fact]
        public void ALipSyncsColourComesBackAsTheFormListsItSoReopeningAndOkKeepIt()
        {
            string file = ThreeItemShow(TempDir());
            MainForm main = Open(file);
            try
            {
                var lip = AddHelloWorld(main);
                // "hello world": 11 letters of 177 ms; the space is the closed mouth, on S1
                Assert.Equal(new[] { lip.StartTime + 5 * 177 }, Events(Active(main), "Strip", "S1").Select(e => e.StartTime));
                Assert.True(main.SaveShow(Active(main), false));
                Close(main);

                main = Open(file);
                ShowForm form = Active(main);
                object shown = null;
                using (var script = new FormScript(60))
                {
                    script.On<LipSyncPropertiesForm>(f =>
                    {
                        // Read before OK, so it is the value the reopened dialog shows, not one
                        // set by the test.
                        shown = FormScript.Find<ComboBox>(f, "cbClosedDefault").SelectedItem;
                        FormScript.Find<Button>(f, "bnOk").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, form.EditObject(form.show.GetRow("Strip").GetObjects().OfType<AnimationLipSync>().Single()));
                }
                BackgroundBuilder.WaitForRebuild(false);
                Assert.Equal("White", shown);
                Assert.Equal(Color.White, Events(form, "Strip", "S1").Single().Colours.Single());
                Assert.True(main.SaveShow(form, false));
                var saved = new LorvoDex.Show.Show();
                string err;
                Assert.True(saved.Open(file, out err), err);
                // A fresh Show object read from the saved file checks the stored setting itself,
                // not the designer's copy in memory.
                Assert.Equal("White", saved.LipSyncConfig.Settings["Strip"].Single(s => s.MouthPosition == LipSyncSetting.EFaceElement.MOUTH_CLOSED).DefaultColor.Value.Name);
            }
            finally { Close(main); }
        }

        [Fact]
        public void ALipSyncRebuildReplacesTheEventsItMadeOnEveryRowItDrivesAndLeavesOthers()
        {
            MainForm main = Open(ThreeItemShow(TempDir()));
            try
            {
                ShowForm form = Active(main);
                var lip = AddHelloWorld(main);
                // the user's own events on House: one inside the span (on B, which no letter opens), one after it
                var a = form.show.GetRow("House", "A");
                var b = form.show.GetRow("House", "B");
                a.Add(new EventOn(a, 9000, 500, 255, Color.White));
                b.Add(new EventOn(b, 7000, 500, 255, Color.White));
                var built = new[] { "A", "B", "C" }.Select(s => string.Join(" ", Events(form, "House", s).Select(e => e.StartTime + "," + e.Duration))).ToList();
                // The 8 events on A include the one added by hand at 9 s, after the effect ends at
                // 8.1 s.
                Assert.Equal(8, Events(form, "House", "A").Count);

                Call(main, "bnRebuildAll_Click", main, EventArgs.Empty);
                BackgroundBuilder.WaitForRebuild(false);
                // Identical strings mean the rebuild replaced the effect's events with the same
                // ones and kept both events added by hand, including B's at 7 s inside the span.
                Assert.Equal(built, new[] { "A", "B", "C" }.Select(s => string.Join(" ", Events(form, "House", s).Select(e => e.StartTime + "," + e.Duration))));
                // C takes the rounded mouth, and the only "o" characters are at indices 4 and 7,
                // so its events start 708 and 1239 ms in.
                Assert.Equal(new[] { 4, 7 }.Select(i => lip.StartTime + i * 177), Events(form, "House", "C").Select(e => e.StartTime));
            }
            finally { Close(main); }
        }

        /// <summary>
        /// A 3 x 2 two-frame GIF: frame 1 (0.5 s) red, green, blue over yellow, cyan, magenta;
        /// frame 2 (1 s) all white.
        /// </summary>
        const string TwoFrameGif = "R0lGODlhAwACAPIAAP8AAAD/AAAA////AAD///8A/////wAAACH5BAAyAAAAIf8LTkVUU0NBUEUyLjADAQAAACH/C0ltYWdlTWFnaWNrDWdhbW1hPTAuNDU0NTUALAAAAAADAAIAAAMECCFDlQAh+QQAZAAAACH/C0ltYWdlTWFnaWNrDmdhbW1hPTAuNDU0NTQ1ACwAAAAAAwACAID///8AAAACAoRfADs=";

        [Fact]
        public void AnimatedImageLightsEachPixelInTheGifsColoursFrameByFrameOverItsSpanAndAfterReopen()
        {
            string dir = TempDir();
            string file = ThreeItemShow(dir), gif = Path.Combine(dir, "two.gif");
            File.WriteAllBytes(gif, Convert.FromBase64String(TwoFrameGif));
            MainForm main = Open(file);
            try
            {
                // A 2 s span, longer than the 1.5 s cycle of the two frames, so the first frame
                // comes round again.
                Sweep(Active(main), "Pixel 1", 4000, 6000);
                using (var script = new FormScript(60))
                {
                    script.On<Lorvodex.ImageLibrary.ViewerForm>(f => FormScript.Find<Button>(f, "bnLoadImage").PerformClick())
                        .OnTitle("Open", d => FormScript.AnswerFileDialog(d, gif));
                    Call(main, "bnEffect_Click", Field<object>(main, "bnAnimatedImage"), EventArgs.Empty);
                }
                BackgroundBuilder.WaitForRebuild(false);
                // The effect starts where the sweep began, at 4 s.
                Assert.Equal(4000, Active(main).show.GetRow("Grid").GetObjects().OfType<AnimatedImage>().Single().StartTime);
                // frame 1 at 4.0-4.5 s, frame 2 at 4.5-5.5 s, frame 1 again to the end at 6.0 s
                string[] first = { "ff0000", "00ff00", "0000ff", "ffff00", "00ffff", "ff00ff" };
                // Pixels are ordered by Y then X, so the six strings follow the row-major order of
                // first; colours keep only the low 24 bits, dropping alpha.
                Func<ShowForm, IEnumerable<string>> pixels = f => ((PixelItem)f.show.GetRow("Grid")).Pixels.OrderBy(p => p.Y).ThenBy(p => p.X)
                    .Select(p => string.Join(" ", p.GetObjectsAt(0, 20000, true, false).Cast<Event>().OrderBy(e => e.StartTime).Select(e => e.StartTime + "," + e.Duration + "," + (e.Colours.Single().ToArgb() & 0xffffff).ToString("x6"))));
                // With a 1.5 s cycle, frame 1 returns at 4000 + 1500 = 5500 and is cut at the
                // span's end, leaving 500 ms.
                var expected = first.Select(c => "4000,500," + c + " 4500,1000,ffffff 5500,500," + c).ToList();
                Assert.Equal(expected, pixels(Active(main)));
                Assert.True(main.SaveShow(Active(main), false));
                Close(main);

                // The same strings must come back from the saved file, and again after rebuilding
                // every effect.
                main = Open(file);
                Assert.Equal(expected, pixels(Active(main)));
                Call(main, "bnRebuildAll_Click", main, EventArgs.Empty);
                BackgroundBuilder.WaitForRebuild(false);
                Assert.Equal(expected, pixels(Active(main)));
            }
            finally { Close(main); }
        }
    }
}
