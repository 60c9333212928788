/*
 * Drives the show designer end to end. Open builds and saves a small show and loads it into a
 * designer window. Insert then sweeps a span on one row, clicks an effect button through
 * reflection and answers the dialog that appears. Built separates the events an animation
 * generates from events a test added by hand, so each test can assert on exactly what an insert
 * produced. Every test closes the main window in a finally block, so a failed assertion does not
 * leave it open for the next test in the shared Protocols collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Designer;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Show;
using Xunit;
using D = LorvoDex.Tests.ShowDesignerTests;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Effects inserted from the designer's ribbon (Effects and Pixel Effects) over a swept span,
    /// answered in the dialog that opens after the insert.
    /// </summary>
    [Collection("Protocols")]
    public class DesignerInsertTests
    {
        /// <summary>
        /// A show of 20 s with a plain item (two segments of one channel of the given colour), an
        /// RGB item of three segments and a pixel grid (14 channels: the Basic licence), opened in the designer.
        /// </summary>
        static ShowForm Open(MainForm main, string plainColour)
        {
            // Durations and times are in milliseconds, as the 20 s summary and the 6000–8000
            // sweeps show. The show is saved under the helper's temporary directory.
            var show = new LorvoDex.Show.Show { Name = "Insert", Duration = 20000, Filename = Path.Combine(D.TempDir(), "insert.sho") };
            var items = new[] { new { Name = "Tree", Segments = new[] { "Left", "Right" }, Colour = plainColour }, new { Name = "Star", Segments = new[] { "S1", "S2", "S3" }, Colour = "RGB" } };
            // Channel numbers run on across both items: Tree takes 1 and 2, and Star takes 3 to 5.
            // The five segment channels plus the grid's nine pixels make the 14 channels the
            // summary counts.
            int channel = 1;
            foreach (var i in items)
            {
                var item = new DisplayItem(show, i.Name);
                show.Add(item);
                foreach (string name in i.Segments)
                {
                    // (placed in the 3D model, as a Sweep needs)
                    var seg = new Segment(name) { ModelX = channel };
                    item.Add(seg);
                    // channel++ gives this segment the current number and then advances it, so no
                    // two segments share a channel.
                    seg.addChannel(new Channel(name, i.Colour, seg, "Net 1", "1", channel++));
                }
            }
            // The trailing 3, 3 give the 3×3 layout, so grid.Pixels[4] in a later test is its
            // centre pixel.
            show.Add(new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 9, "Net 1") }, PixelLayout.GRID, null, 3, 3));
            // The designer loads the show from Filename, so the tests later read form.show rather
            // than this object, and the show must be saved first.
            show.Save(null);
            // (the pattern library in place, as the installer puts it; it is read once a process,
            // and another test may have read it before it was there)
            string library = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex");
            Directory.CreateDirectory(library);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RGBPatternsLibrary.dat"), Path.Combine(library, "RGBPatternsLibrary.dat"), true);
            // Sets the private static patterns field to null by reflection, so the file copied
            // above is read on next use instead of an earlier cache.
            typeof(LorvoDex.RGB.PatternLibrary).GetField("patterns", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // The ShowForm returned here is where the tests reach form.show and form.control.
            Assert.True((bool)D.Call(main, "LoadShow", show.Filename, false));
            return D.Active(main);
        }

        /// <summary>
        /// Sweeps the row, presses the Effects button and answers the dialog that opens; check
        /// runs while it is open.
        /// </summary>
        static void Insert(MainForm main, string row, int startMs, int endMs, string button, bool ok, Action check = null)
        {
            // The sweep is made before the button is pressed, so the selection is already in place
            // when the click handler reads it.
            D.Sweep(D.Active(main), row, startMs, endMs);
            using (var script = new FormScript(60))
            {
                // The handler is registered before the click, so it is waiting when the dialog
                // appears. The filter skips the main and show windows, so only the effect's own
                // dialog is answered.
                script.On<Form>(f =>
                {
                    // check runs inside try so the finally still closes the dialog when an
                    // assertion in check throws. The finally looks for bnOk or bnCancel by name
                    // and falls back to any button with the matching DialogResult.
                    try { if (check != null) check(); }
                    finally { (FormScript.Find<Button>(f, b => b.Name == (ok ? "bnOk" : "bnCancel")) ?? FormScript.Find<Button>(f, b => b.DialogResult == (ok ? DialogResult.OK : DialogResult.Cancel))).PerformClick(); }
                }, f => !(f is MainForm || f is ShowForm));
                // A pixel effect is a button on rbPixelEffects whose Tag equals the name passed,
                // such as "BouncingBall". Any other name is taken as a ButtonItem field on the
                // main form, such as "bnCycle".
                var effect = D.Field<RibbonBar>(main, "rbPixelEffects").Items.OfType<ButtonItem>().FirstOrDefault(b => (string)b.Tag == button);
                if (effect != null)
                    D.Call(main, "rbPixelEffects_Click", effect, EventArgs.Empty);
                else
                    D.Call(main, "bnEffect_Click", D.Field<ButtonItem>(main, button), EventArgs.Empty);
            }
            // Waits for the background rebuild, so the events the animation generates exist before
            // the caller counts them.
            BackgroundBuilder.WaitForRebuild(false);
        }

        static List<Event> Built(IGridRow row)
        {
            // Scans from 0 to float.MaxValue and keeps only the system-generated events, which are
            // the ones built from animations.
            return row.GetObjectsAt(0, float.MaxValue, true, false).OfType<Event>().Where(e => e.SystemGenerated).ToList();
        }

        [Fact]
        public void ACycleOnAPlainItemCyclesItsSegmentsInTheCurrentColour()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = Open(main, "Red");
                // The cycle takes its colour from this ribbon choice, which matches the Red
                // channels given to Open.
                D.Field<ComboBoxItem>(main, "rcbSystemColours").SelectedItem = "Red";
                Insert(main, "Tree", 6000, 8000, "bnCycle", true);
                var tree = (DisplayItem)form.show.GetRow("Tree");
                // The swept 2000 ms is shared between two segments, giving an OnDuration of 1000.
                // Left therefore lights at 6000 and Right at 7000, each for 1000.
                Assert.Equal(1000, ((Animation_CYCLE)tree.animation.Values.Single()).OnDuration);
                Assert.Equal(new[] { "6000-1000 Red", "7000-1000 Red" }, new[] { "Left", "Right" }.SelectMany(s => Built(tree.GetSegment(s))).Select(e => e.StartTime + "-" + e.Duration + " " + e.Colour.Name));
            }
            finally { D.Close(main); }
        }

        [Fact]
        public void AnimationsAndPixelEffectsKeepTheSweptSpanAndCancelAddsNothing()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = Open(main, "White");
                var star = (DisplayItem)form.show.GetRow("Star");
                var grid = (PixelItem)form.show.GetRow("Grid");
                // Cancel: the animation (pixel effect) is there, on the span as swept, while the
                // dialog is open, and goes with nothing left to undo or redo
                Insert(main, "Star", 6000, 6500, "bnCycle", false, () => Assert.Equal(new[] { 6000, 500 }, new[] { star.animation.Values.Single().StartTime, star.animation.Values.Single().Duration }));
                // The Sweep effect is cancelled without a check; only the assertions after all
                // three cancels show it left nothing behind.
                Insert(main, "Star", 6000, 6500, "bnSweep", false);
                Insert(main, "Grid", 6000, 6500, "BouncingBall", false, () => Assert.Equal(new[] { 6000, 500 }, new[] { grid.animation.Single().StartTime, grid.animation.Single().Duration }));
                Assert.Empty(star.animation);
                Assert.Empty(grid.animation);
                Assert.All(star.GetRows(), r => Assert.Empty(Built(r)));
                // A cancel must leave no undo or redo entry, so the discarded animation cannot be
                // brought back.
                Assert.False(form.control.CanUndo() || form.control.CanRedo());

                // OK: each on its span as swept, its events inside it
                string[] buttons = { "bnCycle", "bnSweep", "bnTransition", "bnMorseCode", "bnPattern" };
                // Spans start 1000 apart and last 500 each, so none overlap; for example, i = 2
                // (bnTransition) covers 4000–4500.
                for (int i = 0; i < buttons.Length; i++)
                    Insert(main, "Star", 2000 + 1000 * i, 2500 + 1000 * i, buttons[i], true);
                // The animations must come back in insertion order, each keeping the start and 500
                // ms duration that was swept.
                Assert.Equal(buttons.Select((b, i) => (2000 + 1000 * i) + "+500"), star.animation.Values.Select(a => a.StartTime + "+" + a.Duration));
                foreach (Animation anim in star.animation.Values)
                {
                    // The window is widened by 500 on each side, so an event leaking past either
                    // edge of the span is found and fails the check below.
                    var events = star.GetRows().SelectMany(r => r.GetObjectsAt(anim.StartTime - 500, anim.EndTime + 500, true, false)).ToList();
                    Assert.True(events.Count > 0, anim + " built nothing");
                    Assert.All(events, e => Assert.True(e.StartTime >= anim.StartTime && e.StartTime + e.Duration <= anim.EndTime, anim + ": " + e.StartTime + "+" + e.Duration));
                }
            }
            finally { D.Close(main); }
        }

        [Fact]
        public void APatternStartTheEditorRefusesKeepsItsDialogOpenWithWhatWasChosen()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = Open(main, "White");
                var star = (DisplayItem)form.show.GetRow("Star");
                // The sweep starts at 6250, but the start typed later, 00:06.50, moves the
                // animation to 6500, so the dialog's field wins over the sweep.
                D.Sweep(form, "Star", 6250, 8250);
                object picked = null;
                Action<Form> ok = f => FormScript.Find<Button>(f, b => b.DialogResult == DialogResult.OK).PerformClick();
                using (var script = new FormScript(60))
                {
                    // a pattern, speed and position chosen, Start "abc": the message, and the
                    // dialog stays open with them; a valid start then applies them
                    script.OnTitle("Pattern Animation", f =>
                    {
                        var patterns = FormScript.Find<ComboBox>(f, "cbPatterns");
                        // Picking the last pattern makes the assertion independent of whichever
                        // pattern the dialog selects first.
                        picked = patterns.SelectedItem = patterns.Items[patterns.Items.Count - 1];
                        FormScript.Find<TrackBar>(f, "trbSpeed").Value = 120;
                        FormScript.Find<ComboBox>(f, "cbPosition").Text = "Right";
                        FormScript.Find<TextBox>(f, "tbStartTime").Text = "abc";
                        ok(f);
                    }).Answer("Invalid Format", "OK").OnTitle("Pattern Animation", f =>
                    {
                        // This second handler runs after the Invalid Format message is answered,
                        // and checks that pattern, speed and position survived the refused start.
                        Assert.Equal(new object[] { picked, 120, "Right" }, new object[] { FormScript.Find<ComboBox>(f, "cbPatterns").SelectedItem, FormScript.Find<TrackBar>(f, "trbSpeed").Value, FormScript.Find<ComboBox>(f, "cbPosition").Text });
                        FormScript.Find<TextBox>(f, "tbStartTime").Text = "00:06.50";
                        ok(f);
                    });
                    D.Call(main, "bnEffect_Click", D.Field<ButtonItem>(main, "bnPattern"), EventArgs.Empty);
                }
                BackgroundBuilder.WaitForRebuild(false);
                var anim = (AnimationPattern)star.animation.Values.Single();
                // The position text "Right" becomes EffectPosition.Right, and "00:06.50" becomes
                // 6500 ms.
                Assert.Equal(new object[] { picked, 120, LorvoDex.RGB.EffectPosition.Right, 6500 }, new object[] { anim.Pattern, (int)anim.effectSpeed, anim.Position, anim.StartTime });
                Assert.NotEmpty(star.GetRows().SelectMany(Built));
            }
            finally { D.Close(main); }
        }

        [Fact]
        public void ACycleCancelledOnASpanHoldingUserEventsLeavesThem()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = Open(main, "White");
                var tree = (DisplayItem)form.show.GetRow("Tree");
                var grid = (PixelItem)form.show.GetRow("Grid");
                Segment left = tree.GetSegment("Left"), right = tree.GetSegment("Right");
                // User events on both segments and on the centre pixel overlap one another inside
                // the 10000–12000 span that is about to be swept.
                left.Add(new EventOn(left, 10000, 500, 255, Color.White));
                left.Add(new EventFade(left, 11000, 800, 0, 255, Color.White));
                right.Add(new EventFade(right, 10250, 500, 255, 0, Color.White));
                right.Add(new EventOn(right, 11250, 500, 255, Color.White));
                grid.Pixels[4].Add(new EventOn(grid.Pixels[4], 10500, 1000, 255, Color.White));
                // Every event, user or built, is listed as start+duration, so any event that is
                // added, removed or resized changes the string.
                Func<string> events = () => string.Join(" ", tree.GetRows().Concat(grid.GetRows()).SelectMany(r => r.GetObjectsAt(0, float.MaxValue, true, false).OrderBy(e => e.StartTime)).Select(e => e.StartTime + "+" + e.Duration));
                string before = events();
                // Cancel (of a Cycle also after a setting was changed in the editor): the events stay
                Insert(main, "Tree", 10000, 12000, "bnCycle", false, () => ((Animation_CYCLE)tree.animation.Values.Single()).NumberOfLoops = 2);
                Insert(main, "Grid", 10000, 12000, "BouncingBall", false);
                Assert.Equal(before, events());
                Assert.Empty(tree.animation);
                Assert.Empty(grid.animation);
                Assert.False(form.control.CanUndo() || form.control.CanRedo());
            }
            finally { D.Close(main); }
        }

        [Fact]
        public void AnAnimationMadeWithoutASpanIsPlacedOnASweptSpanBusyWithUserEvents()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = Open(main, "White");
                var tree = (DisplayItem)form.show.GetRow("Tree");
                // This user event on Left runs from 17500 to 19500 and so covers the span that is
                // swept on Right.
                tree.GetSegment("Left").Add(new EventOn(tree.GetSegment("Left"), 17500, 2000, 255, Color.White));
                // The row swept is the segment Right, yet the animation is expected on its item,
                // Tree.
                Insert(main, "Right", 17900, 19000, "bnMorseCode", true);
                var morse = (Animation_MorseCode)tree.animation.Values.Single();
                // The sweep from 17900 to 19000 gives a start of 17900 and a duration of 1100.
                Assert.Equal(new[] { 17900, 1100 }, new[] { morse.StartTime, morse.Duration });
                Assert.NotEmpty(Built(tree.GetSegment("Right")));
                Assert.All(Built(tree.GetSegment("Right")), e => Assert.InRange(e.StartTime, 17900, 19000));
            }
            finally { D.Close(main); }
        }
    }
}
