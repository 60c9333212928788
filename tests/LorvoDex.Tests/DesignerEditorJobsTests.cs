using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvodex.Clip;
using LorvoDex.Designer;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Show;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's editors as the show window opens them: OK as one undoable step, Cancel
    /// writing nothing; new clips and new pixel items; the library's example program. Needs a
    /// display (xvfb-run).
    /// </summary>
    public class DesignerEditorJobsTests
    {
        private static PixelItem Grid(LorvoDex.Show.Show show, int width, int height)
        {
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", width * height, "Net 1") }, PixelLayout.GRID, null, width, height);
            show.Add(grid);
            return grid;
        }

        [Fact]
        public void FrameEditorOkWritesThePaintedFrameAsOneUndoableStepAndCancelWritesNothing()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = Grid(show, 8, 6);
            var frames = new FrameAnimation(grid, 0, 1000);
            grid.Add((IGridObject)frames);
            var painted = grid.Pixels.OrderBy(p => p.uniqueId).Take(2).ToList();
            using (var form = new ShowForm(show))
            {
                form.Show();
                foreach (var answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    using (var script = new FormScript(30))
                    {
                        script.OnTitle("Frame Animation", f =>
                        {
                            FormScript.Find<Button>(f, "btnForeColour").BackColor = Color.Red;
                            var wire = FormScript.Find<PixelLayoutControl>(f, "wireControl1");
                            foreach (var p in painted)
                            {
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
                form.control.Undo();
                Assert.All(frames.frameData.Cast<int>(), v => Assert.Equal(0, v));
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
                if (!g.Visible) g = (MyGrid)FormScript.Field(form, "topGrid");
                g.StartMs = 0;
                int y = g.TimelineHeight + (g.Rows.FindIndex(r => r.Row == grid) - g.TopRow) * g.RowHeight + g.RowHeight / 2;
                FormScript.Mouse(g, "MouseDown", new Point((int)g.XOf(1000), y));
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
            Assert.Equal(new[] { 40, 30 }, new[] { clip.ScreenWidth, clip.ScreenHeight });
            var shape = clip.ClipManager.GetClips().Single();
            Assert.True(shape.Width > 0 && shape.Height > 0);
            // (played once the show window's background build of the new effect is done)
            BackgroundBuilder.WaitForRebuild(false);
            clip.BeginEffect(new List<IPixelLayout> { grid }, 4, 3);
            clip.PlayNextFrame(false, clip.StartTime);
            Bitmap frame = clip.GetBitmap();
            Assert.Contains(Enumerable.Range(0, 12), i => frame.GetPixel(i % 4, i / 4).A > 0);
        }

        [Fact]
        public void AddPixelItemTakesTheNameLayoutAndControllersOfTheDialog()
        {
            var show = new LorvoDex.Show.Show();
            var control = new Command_Controller();
            string file = Path.Combine(Path.GetTempPath(), "h19-" + Guid.NewGuid().ToString("N") + ".pix");
            var star = new PixelItem(null, "Star", new List<RGB_Controller> { new RGB_Controller("2", 3, "Net 2") }, PixelLayout.SHAPE);
            star.Pixels[2].X = 5;
            Assert.True(star.ExportLayout(file));
            try
            {
                using (var script = new FormScript(60))
                {
                    script.On<PixelItemPropertiesForm>(f =>
                    {
                        Assert.Equal("Pixel Item 1", f.GridName);
                        f.GridName = "Tree";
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
            control.Undo();
            Assert.Null(show.GetRow("Star"));
        }

        [Fact]
        public void LibraryExampleOpensEachDialogByName()
        {
            string home = Path.Combine(Path.GetTempPath(), "h19-home-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.CreateDirectory(Path.Combine(home, "LorvoDex"));
            // (without a font file the font editor's font list opens with an error box first)
            File.WriteAllText(Path.Combine(home, "LorvoDex", "LEDFonts.xml"), "<LorvoDexFonts />");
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
                            return lit > shot.Width * shot.Height / 64;
                        }
                    };
                    Func<Form, ToolStripMenuItem> menu = f => (ToolStripMenuItem)FormScript.Field(FormScript.Find<LEDDisplayControl>(f, c => true), "backgroundColourToolStripMenuItem");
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
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }
    }
}
