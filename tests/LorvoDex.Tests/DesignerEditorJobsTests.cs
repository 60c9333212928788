/*
 * Drives the designer's editors through ShowForm and the main window. Each test arms a FormScript
 * with what to do to the next matching dialog, selected by type, title or predicate, then makes
 * the call that opens that dialog modally; the script changes values and presses a button inside
 * it, and the call returns the dialog's result. Helpers from ShowDesignerTests, under the alias D,
 * start and close the main window, call its private members and sweep a time span on a row. After
 * each edit the tests wait for the background rebuild before counting built events, and they count
 * undo steps to show that OK is one step and Cancel is none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvodex.Clip;
using LorvoDex.Designer;
using LorvoDex.Designer.PixelEffects;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using Xunit;
using D = LorvoDex.Tests.ShowDesignerTests;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's editors as the show window opens them: OK as one undoable step, Cancel
    /// writing nothing; new clips and new pixel items; the library's example program. Needs a
    /// display (xvfb-run).
    /// </summary>
    public class DesignerEditorJobsTests
    {
        /// <summary>
        /// Adds a grid pixel item with one controller of width * height pixels on "Net 1" to the
        /// show and returns it.
        /// </summary>
        private static PixelItem Grid(LorvoDex.Show.Show show, int width, int height)
        {
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", width * height, "Net 1") }, PixelLayout.GRID, null, width, height);
            show.Add(grid);
            return grid;
        }

        [Fact]
        public void FrameEditorOkWritesThePaintedFrameAsOneUndoableStepWhoseUndoAndRedoRebuildTheEventsAndCancelWritesNothing()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = Grid(show, 8, 6);
            var frames = new FrameAnimation(grid, 0, 1000);
            grid.Add((IGridObject)frames);
            // The two pixels with the lowest uniqueId are the first two of the top row, frames [0,
            // 0] and [1, 0] later on.
            var painted = grid.Pixels.OrderBy(p => p.uniqueId).Take(2).ToList();
            using (var form = new ShowForm(show))
            {
                form.Show();
                // Cancel runs first, so its pass must leave the frames empty; the OK pass then
                // writes the two painted pixels.
                foreach (var answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    using (var script = new FormScript(30))
                    {
                        script.OnTitle("Frame Animation", f =>
                        {
                            // The foreground button's BackColor is the paint colour, which is
                            // stored as 0xFF0000 with no alpha.
                            FormScript.Find<Button>(f, "btnForeColour").BackColor = Color.Red;
                            var wire = FormScript.Find<PixelLayoutControl>(f, "wireControl1");
                            foreach (var p in painted)
                            {
                                // The private ToScreen maps a pixel to control coordinates, so
                                // each mouse press lands on that pixel.
                                var at = (PointF)typeof(PixelLayoutControl).GetMethod("ToScreen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wire, new object[] { p });
                                FormScript.Mouse(wire, "MouseDown", Point.Round(at));
                            }
                            FormScript.Find<Button>(f, b => b.DialogResult == answer).PerformClick();
                        });
                        Assert.Equal(answer, form.EditObject(frames));
                    }
                    Assert.Equal(answer == DialogResult.OK ? 2 : 0, frames.frameData.Cast<int>().Count(v => v != 0));
                }
                Assert.Equal(new[] { 0xFF0000, 0xFF0000 }, new[] { frames.frameData[0, 0], frames.frameData[1, 0] });
                // Counts the events built on every pixel, after waiting for the background rebuild
                // so the count is not read mid-build.
                Func<int> built = () => { BackgroundBuilder.WaitForRebuild(false); return grid.Pixels.Sum(p => p.GetObjects().Count); };
                Assert.Equal(2, built());
                // Edit > Undo and Redo: the events are built again from the frames given back
                form.Undo();
                // Undo returns the empty frames and rebuilds with no events; Redo writes the
                // frames and their two events again.
                Assert.All(frames.frameData.Cast<int>(), v => Assert.Equal(0, v));
                Assert.Equal(0, built());
                form.Redo();
                Assert.Equal(2, built());
            }
        }

        [Fact]
        public void PropertyGridCancelLeavesTheAnimationAsItWasAndOkIsOneUndoableStep()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            arch.Add(new Segment("Left"));
            var cycle = new Animation_CYCLE(arch, 1000, 500, new List<Color> { Color.Red, Color.Blue });
            arch.Add(cycle);
            using (var form = new ShowForm(show))
            {
                form.Show();
                foreach (var answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    using (var script = new FormScript(30))
                    {
                        script.On<Form>(f =>
                        {
                            // Whatever object the property grid edits, Cancel must leave the cycle
                            // at its starting 1 loop and 500 ms.
                            var edited = (Animation_CYCLE)FormScript.Find<PropertyGrid>(f, c => true).SelectedObject;
                            edited.NumberOfLoops = 7;
                            edited.Duration = 800;
                            FormScript.Find<Button>(f, b => b.DialogResult == answer).PerformClick();
                        }, f => f.Controls.OfType<PropertyGrid>().Any());
                        Assert.Equal(answer, form.EditObject(cycle));
                    }
                    Assert.Equal(answer == DialogResult.OK ? new[] { 7, 800 } : new[] { 1, 500 }, new[] { cycle.NumberOfLoops, cycle.Duration });
                }
                form.control.Undo();
                Assert.Equal(new[] { 1, 500 }, new[] { cycle.NumberOfLoops, cycle.Duration });
                // One undo brings back 1 and 500 and leaves nothing more, so OK was one step and
                // Cancel added none.
                Assert.False(form.control.CanUndo());
            }
        }

        [Fact]
        public void NewClipTakesItsPixelItemsScreenSoAddedShapesHaveASizeAndPlay()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            // (4 x 3, as the sample shows' pixel grids)
            var grid = Grid(show, 4, 3);
            using (var form = new ShowForm(show))
            {
                form.Show();
                Application.DoEvents();
                var g = FormScript.Field(form, "bottomGrid") as MyGrid;
                // The designer shows the grid in either its top or its bottom timeline, whichever
                // is visible.
                if (!g.Visible) g = (MyGrid)FormScript.Field(form, "topGrid");
                // With StartMs at 0, XOf maps show time directly to a column.
                g.StartMs = 0;
                // Header height, plus the row's offset below the top visible row times the row
                // height, plus half a row, gives the middle of the pixel item's row.
                int y = g.TimelineHeight + (g.Rows.FindIndex(r => r.Row == grid) - g.TopRow) * g.RowHeight + g.RowHeight / 2;
                FormScript.Mouse(g, "MouseDown", new Point((int)g.XOf(1000), y));
                // Pressing at 1000 ms and releasing at 3000 ms selects that span on the row for
                // the new effect.
                FormScript.Mouse(g, "MouseUp", new Point((int)g.XOf(3000), y));
                using (var script = new FormScript(30))
                {
                    script.On<Lorvodex.Clip.Editor.EditorForm>(f =>
                    {
                        ((ToolStripItem)FormScript.Field(f, "btiAddRectangle")).PerformClick();
                        ((ToolStripItem)FormScript.Field(f, "btiOK")).PerformClick();
                    });
                    form.doInsertPixelEffect("ClipMaster");
                }
            }
            var anim = grid.animation.OfType<AnimationPixelEffect>().Single();
            var clip = anim.GetRows().SelectMany(r => r.GetObjectsAt(0, float.MaxValue, false, false)).OfType<ClipMaster>().Single();
            // The new clip's screen is 40 x 30, ten times the 4 x 3 item, so a shape added in the
            // editor has a size.
            Assert.Equal(new[] { 40, 30 }, new[] { clip.ScreenWidth, clip.ScreenHeight });
            var shape = clip.ClipManager.GetClips().Single();
            Assert.True(shape.Width > 0 && shape.Height > 0);
            // (played once the show window's background build of the new effect is done)
            BackgroundBuilder.WaitForRebuild(false);
            clip.BeginEffect(new List<IPixelLayout> { grid }, 4, 3);
            clip.PlayNextFrame(false, clip.StartTime);
            Bitmap frame = clip.GetBitmap();
            // At least one of the 12 pixels of the first frame is drawn with some alpha.
            Assert.Contains(Enumerable.Range(0, 12), i => frame.GetPixel(i % 4, i / 4).A > 0);
            // the built events light the still shape at the start, the middle and the end of the span
            Func<int, string> litAt = ms => string.Join(" ", grid.Pixels.Where(p => p.GetObjects().OfType<BasicEvent>().Any(e => e.StartTime <= ms && ms < e.StartTime + e.Duration)).Select(p => p.Name));
            Assert.NotEmpty(litAt(1000));
            // The still shape lights the same pixels at 1000, 2000 and 2990 ms and none at 3000,
            // so the span's end is exclusive.
            Assert.Equal(new[] { litAt(1000), litAt(1000), "" }, new[] { litAt(2000), litAt(2990), litAt(3000) });
        }

        private static List<BasicEvent> Lit(PixelItem item)
        {
            return item.Pixels.SelectMany(p => p.GetObjects()).OfType<BasicEvent>().ToList();
        }

        /// <summary>
        /// Each button of the Effects ribbon's pixel-effect group in turn on a span at 6-8 s of a
        /// 4 x 3 pixel item, OK with its dialog's defaults: the dialog shows the span's start, the
        /// effect lights inside the span only, and every one lights but for those that can't here
        /// (no file chosen, an empty clip, text and a kaleidoscope's tile taller than 3 pixels,
        /// the shapes and speed the issue leaves); an OK that changes nothing adds no undo step.
        /// </summary>
        [Fact]
        public void RibbonPixelEffectsOnASpanAwayFromZeroLightThereAndNowhereElse()
        {
            // These effects are expected to light nothing on a 4 x 3 item with their defaults.
            var unlit = new[] { "ClipMaster", "StaticImage", "ShockwaveFlash", "Video", "StaticText", "CountdownEffect", "Kaleidoscope", "ImageRotator", "GraphicEqualiser", "Tetris" };
            var show = new LorvoDex.Show.Show { Name = "Fx", Duration = 10000, Filename = Path.Combine(D.TempDir(), "fx.sho") };
            show.Add(new PixelItem(show, "Pixel Grid", new List<RGB_Controller> { new RGB_Controller("1", 12, "NONE") }, PixelLayout.GRID, null, 4, 3));
            show.Save(null);
            var wrong = new List<string>();
            MainForm main = D.Start();
            try
            {
                Assert.True((bool)D.Call(main, "LoadShow", show.Filename, false));
                ShowForm form = D.Active(main);
                var item = (PixelItem)form.show.GetRow("Pixel Grid");
                foreach (DevComponents.DotNetBar.ButtonItem button in D.Field<DevComponents.DotNetBar.RibbonBar>(main, "rbPixelEffects").Items)
                {
                    // The dialog's start time defaults to the expected text, so effects with no
                    // properties form pass that check.
                    string tag = (string)button.Tag, shown = "00:06.00";
                    // The span is swept again on every pass because the previous effect was
                    // undone.
                    D.Sweep(form, "Pixel Grid", 6000, 8000);
                    using (var script = new FormScript(30))
                    {
                        if (tag == "ClipMaster")
                            script.On<Lorvodex.Clip.Editor.EditorForm>(f => ((ToolStripItem)FormScript.Field(f, "btiOK")).PerformClick());
                        else
                            script.On<PixelEffectPropertiesForm>(f =>
                            {
                                shown = FormScript.Find<Control>(f, "tbStartTime").Text;
                                FormScript.Find<Button>(f, "bnOk").PerformClick();
                            });
                        D.Call(main, "rbPixelEffects_Click", button, EventArgs.Empty);
                    }
                    BackgroundBuilder.WaitForRebuild(false);
                    var effect = item.animation.OfType<AnimationPixelEffect>().Single().GetRows().SelectMany(r => r.GetObjectsAt(0, float.MaxValue, false, false)).Single();
                    var lit = Lit(item);
                    // Failures are collected instead of asserted so one run reports every button;
                    // the last test flags an unlit effect that lit or a lighting effect that did
                    // not.
                    if (effect.StartTime != 6000 || shown != "00:06.00" || lit.Any(e => e.StartTime < 6000 || e.StartTime + e.Duration > 8000) || unlit.Contains(tag) == lit.Any())
                        wrong.Add(tag + ": start " + effect.StartTime + ", dialog " + shown + ", lit at " + string.Join(" ", lit.Select(e => e.StartTime).Distinct().Take(5)));
                    // (undone: the insert in one step; the dialog's OK is another only where it
                    // writes a value the new effect lacked, the beads and font it shows)
                    int steps = 0;
                    // Undo until nothing is left, counting the steps.
                    for (; form.control.CanUndo(); steps++)
                        form.control.Undo();
                    // These three take two steps, all others one, and afterwards the item must
                    // hold no effect and no events.
                    if (steps != (new[] { "Kaleidoscope", "StaticText", "CountdownEffect" }.Contains(tag) ? 2 : 1) || item.animation.Count > 0 || Lit(item).Count > 0)
                        wrong.Add(tag + ": " + steps + " undo steps");
                }
            }
            finally { D.Close(main); }
            // The message lists every failing button on its own line.
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
        }

        /// <summary>
        /// OK with the dialog's defaults on the designer's default 16 x 8 pixel item: the values
        /// the dialog shows reach the effect (Kaleidoscope's 20 beads, the font named on Text's
        /// and Countdown's font button) as one undoable step, and Meteor Shower, Text and
        /// Countdown each light.
        /// </summary>
        [Fact]
        public void PixelEffectsTakeWhatTheirDialogShowsAndDrawWithIt()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = Grid(show, 16, 8);
            using (var form = new ShowForm(show))
            {
                form.Show();
                Application.DoEvents();
                foreach (string tag in new[] { "Kaleidoscope", "MeteorShower", "StaticText", "CountdownEffect" })
                {
                    D.Sweep(form, "Grid", 1000, 3000);
                    string font = null;
                    using (var script = new FormScript(30))
                    {
                        script.On<PixelEffectPropertiesForm>(f =>
                        {
                            // Text of the font button, or null for dialogs that have none.
                            font = f.Controls.Find("bnFont", true).Select(c => c.Text).SingleOrDefault();
                            FormScript.Find<Button>(f, "bnOk").PerformClick();
                        });
                        form.doInsertPixelEffect(tag);
                    }
                    BackgroundBuilder.WaitForRebuild(false);
                    var effect = grid.animation.OfType<AnimationPixelEffect>().Single().GetRows().Single().GetObjects().Single();
                    // (Kaleidoscope's shown bead size, 100, lights items of 128 x 64 and more)
                    if (effect is Kaleidoscope)
                        Assert.Equal(new[] { 20, 100 }, new[] { ((Kaleidoscope)effect).NumberOfBeads, ((Kaleidoscope)effect).BeadSize });
                    else
                        Assert.True(Lit(grid).Any(), tag + " drew nothing");
                    if (font != null)
                    {
                        System.Drawing.Font drawn = effect is StaticText ? ((StaticText)effect).Font : ((CountdownEffect)effect).Font;
                        // The button shows the font name, its size in points and "pt", and the
                        // effect must draw with that same font.
                        Assert.Equal(font, drawn.Name + " " + drawn.SizeInPoints + "pt");
                    }
                    // The first undo takes back the dialog's values, which sets Kaleidoscope's
                    // beads to 0; the second removes the insert, leaving nothing to undo.
                    form.control.Undo();
                    if (effect is Kaleidoscope)
                        Assert.Equal(0, ((Kaleidoscope)effect).NumberOfBeads);
                    form.control.Undo();
                    Assert.False(form.control.CanUndo());
                }
            }
        }

        [Fact]
        public void AddPixelItemTakesTheNameLayoutAndControllersOfTheDialog()
        {
            var show = new LorvoDex.Show.Show();
            var control = new Command_Controller();
            string file = Path.Combine(Path.GetTempPath(), "h19-" + Guid.NewGuid().ToString("N") + ".pix");
            // A three-pixel shape item with its third pixel moved to X 5, exported so the dialog's
            // import can read the layout back.
            var star = new PixelItem(null, "Star", new List<RGB_Controller> { new RGB_Controller("2", 3, "Net 2") }, PixelLayout.SHAPE);
            star.Pixels[2].X = 5;
            Assert.True(star.ExportLayout(file));
            try
            {
                using (var script = new FormScript(60))
                {
                    script.On<PixelItemPropertiesForm>(f =>
                    {
                        // The dialog proposes "Pixel Item 1" for the first item of an empty show.
                        Assert.Equal("Pixel Item 1", f.GridName);
                        f.GridName = "Tree";
                        // The full-tree button gives the MEGATREE layout checked below.
                        FormScript.Find<Button>(f, "bnFullTree").PerformClick();
                        f.GridWidth = 4;
                        f.GridHeight = 3;
                        f.Controllers = new List<RGB_Controller> { new RGB_Controller("1", 12, "Net 1") };
                        FormScript.Find<Button>(f, "bnOk").PerformClick();
                    });
                    ShowForm.CreateNewPixelGroup(show, control);
                    script.On<PixelItemPropertiesForm>(f =>
                    {
                        FormScript.Find<Button>(f, "bnShape").PerformClick();
                        FormScript.Find<Button>(f, "bnImport").PerformClick();
                    }).OnTitle("Open", d => FormScript.AnswerFileDialog(d, file))
                    .On<PixelItemPropertiesForm>(f => FormScript.Find<Button>(f, "bnOk").PerformClick(), f => f.GridName == "Star");
                    ShowForm.CreateNewPixelGroup(show, control);
                }
            }
            finally
            {
                File.Delete(file);
            }
            var tree = (PixelItem)show.GetRow("Tree");
            Assert.Equal(PixelLayout.MEGATREE, tree.Layout);
            Assert.Equal(new[] { 4, 3, 12 }, new[] { tree.Width, tree.Height, tree.NumberOfPixels });
            Assert.Equal("Net 1", tree.controllers.Single().networkId);
            var shape = (PixelItem)show.GetRow("Star");
            Assert.Equal(PixelLayout.SHAPE, shape.Layout);
            Assert.Equal(star.Pixels.Select(p => p.X), shape.Pixels.Select(p => p.X));
            Assert.Equal("Net 2", shape.controllers.Single().networkId);
            // One undo on the command controller removes the most recently added item.
            control.Undo();
            Assert.Null(show.GetRow("Star"));
        }

        [Fact]
        public void LibraryExampleOpensEachDialogByName()
        {
            string home = Path.Combine(Path.GetTempPath(), "h19-home-" + Guid.NewGuid().ToString("N"));
            // Points XDG_CONFIG_HOME at an empty temporary folder, so the dialogs read settings
            // from there alone.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.CreateDirectory(Path.Combine(home, "LorvoDex"));
            // (without a font file the font editor's font list opens with an error box first)
            File.WriteAllText(Path.Combine(home, "LorvoDex", "LEDFonts.xml"), "<LorvoDexFonts />");
            // Loads the example program and calls its entry point with a dialog name; each run
            // must return 0.
            MethodInfo main = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LibraryDialogs.exe")).EntryPoint;
            try
            {
                using (var script = new FormScript(30))
                {
                    script.On<Lorvodex.Library.LibraryViewer>(f => f.Close());
                    Assert.Equal(0, main.Invoke(null, new object[] { new[] { "LibraryViewer" } }));
                    script.On<FontEditorForm>(f => f.Close());
                    Assert.Equal(0, main.Invoke(null, new object[] { new[] { "FontEditorForm" } }));
                    // the LED preview shows its red background on the screen from the start; its right-click
                    // menu opens the colour-effect editor and the wiring editor
                    Func<Form, bool> red = f =>
                    {
                        using (Bitmap shot = new Bitmap(f.ClientSize.Width, f.ClientSize.Height))
                        {
                            using (Graphics g = Graphics.FromImage(shot))
                                g.CopyFromScreen(f.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                            int lit = 0;
                            for (int x = 0; x < shot.Width; x += 4)
                                for (int y = 0; y < shot.Height; y += 4)
                                    if (shot.GetPixel(x, y).R > 200 && shot.GetPixel(x, y).G < 60) lit++;
                            // Samples every fourth pixel in each direction and needs strong red in
                            // more than a quarter of the samples; a 400 x 300 client gives 7500
                            // samples and needs over 1875.
                            return lit > shot.Width * shot.Height / 64;
                        }
                    };
                    Func<Form, ToolStripMenuItem> menu = f => (ToolStripMenuItem)FormScript.Field(FormScript.Find<LEDDisplayControl>(f, c => true), "backgroundColourToolStripMenuItem");
                    // The steps run in order: once the preview shows red, open the colour-effect
                    // editor and close it, open the wiring editor and close it, then close the
                    // preview.
                    script.On<Form>(f => menu(f).PerformClick(), f => f.Text == "LED Preview" && red(f))
                        .On<ColourEffectForm>(f => f.Close())
                        .On<Form>(f => ((ToolStripMenuItem)FormScript.Field(FormScript.Find<LEDDisplayControl>(f, c => true), "wiringToolStripMenuItem")).PerformClick(), f => f.Text == "LED Preview")
                        .On<WireForm>(f => f.Close())
                        .On<Form>(f => f.Close(), f => f.Text == "LED Preview");
                    Assert.Equal(0, main.Invoke(null, new object[] { new[] { "ColourEffectForm" } }));
                }
            }
            finally
            {
                // Clears the variable and removes the temporary folder even when a check fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }
    }
}
