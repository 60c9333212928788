/*
 * Drives the visualisation window and its drawing panel the way a designer would, against a small
 * show that the constructor builds again for each test. Tests open the window through Create,
 * which arms a timer that answers the create dialog from inside its modal loop. They then steer
 * the panel by calling its protected mouse handlers through reflection, and they read private
 * state such as the item list and the painting bitmap the same way. Any helper that answers a
 * dialog must be armed before the call that shows that dialog. The window is a single shared
 * instance and playback uses a static flag, so the Protocols collection keeps these tests from
 * running alongside the others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.Show;
using LorvoDex.Visualisation;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The visualisation window (008) as the designer opens it for a show: created, drawn on with
    /// the mouse, edited, bound to rows, saved and opened again, and lit while the show plays.
    /// Needs a display (xvfb-run).
    /// </summary>
    [Collection("Protocols")]
    public class VisualisationTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, named by a 32-digit hex GUID, so runs never
        /// share files; Dispose deletes it along with everything saved there.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "vistests", Guid.NewGuid().ToString("N"));
        private readonly LorvoDex.Show.Show show;

        public VisualisationTests()
        {
            Directory.CreateDirectory(dir);
            // The visualisation file is expected beside this show file under the same name, as
            // vis.shv (checked in the first test); the duration of 1500 bounds the playing test's
            // final wait.
            show = new LorvoDex.Show.Show { Name = "Vis", Duration = 1500, Filename = Path.Combine(dir, "vis.sho") };
            // One row with two segments; the segment map of a new visualisation lists them in this
            // order, "Left,Right".
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            foreach (string name in new[] { "Left", "Right" })
            {
                var seg = new Segment(name);
                arch.Add(seg);
                // The last argument is 1 for Left and 2 for Right, so the two channels differ.
                seg.addChannel(new Channel(name, "Red", seg, "NONE", "1", name == "Left" ? 1 : 2));
            }
            // Only Left has an event, red from 300 to 700; the playing test waits for the bound
            // arch to turn red within that span and clear after it.
            arch.GetSegment("Left").Add(new BasicEvent(arch.GetSegment("Left"), 300, 700, Color.Red));
        }

        public void Dispose()
        {
            // Instance returns null once the window is closed, so a test that closed its own
            // window leaves nothing to do here.
            VisualisationForm f = VisualisationForm.Instance();
            if (f != null)
            {
                // The drawing is marked unmodified before Close, so closing proceeds as it would
                // for a saved drawing, whatever the test drew.
                f.drawingPanel.modified = false;
                f.Close();
            }
            Directory.Delete(dir, true);
        }

        static void Pump(int ms)
        {
            // No Application.Run loop is running during tests, so paints, timers and dialog
            // answers only happen inside these DoEvents calls.
            var sw = Stopwatch.StartNew();
            // do-while runs at least one round of the message loop, even for 0 ms.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (sw.ElapsedMilliseconds < ms);
        }

        static bool PumpUntil(Func<bool> condition, int timeoutMs)
        {
            var sw = Stopwatch.StartNew();
            // The condition is checked before any pumping, so it returns true at once if already
            // met; the timeout can overshoot by about one 20 ms pump.
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return false;
                Pump(20);
            }
            return true;
        }

        /// <summary>
        /// Acts on the first dialog of type T that opens (from inside its modal loop).
        /// </summary>
        static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on this thread's message loop, and ShowDialog runs its own
            // loop, so the tick fires while the modal dialog is open; it polls every 100 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                // Stopped before acting, so the action runs once, on the first visible match only.
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        static void Click(Form f, string name)
        {
            ((Button)f.Controls.Find(name, true)[0]).PerformClick();
        }

        static void Tool(VisualisationForm f, string name)
        {
            ((ToolStrip)f.Controls.Find("toolStrip1", true)[0]).Items[name].PerformClick();
        }

        static void Mouse(DrawingPanel p, string what, MouseButtons b, int x, int y)
        {
            // The On* handlers are protected, so they are called by reflection; each event carries
            // one click and a wheel delta of 0. Refresh then repaints at once, so painted state
            // matches the event.
            typeof(DrawingPanel).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(p, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
            p.Refresh();
        }

        internal static void Drag(DrawingPanel p, int x1, int y1, int x2, int y2)
        {
            // A buttonless move comes first, so the panel knows the pointer position before the
            // press; with equal start and end points the drag acts as a plain click.
            Mouse(p, "OnMouseMove", MouseButtons.None, x1, y1);
            Mouse(p, "OnMouseDown", MouseButtons.Left, x1, y1);
            Mouse(p, "OnMouseMove", MouseButtons.Left, x2, y2);
            Mouse(p, "OnMouseUp", MouseButtons.Left, x2, y2);
        }

        /// <summary>
        /// Everything visible, selected with a selection box round the whole drawing.
        /// </summary>
        static List<DrawingObject> SelectAll(DrawingPanel p)
        {
            // Dragging from (995, 995) back to (0, 0) starts on empty space, so it draws a
            // selection box over everything these tests place, the furthest being near (650, 530).
            // The result comes back in drawing order.
            Drag(p, 995, 995, 0, 0);
            return p.GetSelected();
        }

        /// <summary>
        /// The show's visualisation window, created new (the "Create New" answer).
        /// </summary>
        VisualisationForm Create()
        {
            // The answer is armed before Activate, which is expected to show the create dialog
            // modally and return true once it has been answered.
            VisualisationForm vis = VisualisationForm.CreateInstance();
            WhenOpen<CreateVisualisationForm>(d => Click(d, "bnCreateNew"));
            Assert.True(vis.Activate(show));
            // Auto-scaling is off and the scale is fixed at 1, so mouse coordinates equal drawing
            // coordinates and the asserted positions hold.
            vis.drawingPanel.AutoScaleToScreen = false;
            vis.drawingPanel.ScaleFactor = 1f;
            Pump(200);
            return vis;
        }

        /// <summary>
        /// An arch at (x, y), placed with the toolbar and a click.
        /// </summary>
        internal static void PlaceArch(VisualisationForm vis, int x, int y)
        {
            // The left press places the arch and the right press finishes it, the same sequence
            // used below for the other kinds of object.
            Tool(vis, "tsbArch");
            Mouse(vis.drawingPanel, "OnMouseMove", MouseButtons.None, x, y);
            Mouse(vis.drawingPanel, "OnMouseDown", MouseButtons.Left, x, y);
            Mouse(vis.drawingPanel, "OnMouseDown", MouseButtons.Right, x, y);
        }

        /// <summary>
        /// Binds the selected object to a segment of the show through its properties dialog.
        /// </summary>
        internal static void Bind(VisualisationForm vis, string item, string segment)
        {
            // Armed before the popup opens; the combo boxes are set by text, and the dialog acts
            // on whatever is selected, so callers click the object first.
            WhenOpen<ObjectProperties>(d =>
            {
                ((ComboBox)d.Controls.Find("cbDisplayItem", true)[0]).Text = item;
                ((ComboBox)d.Controls.Find("cbSegment", true)[0]).Text = segment;
                Click(d, "bnOK");
            });
            vis.drawingPanel.DisplayObjectPropertiesPopup();
        }

        [Fact]
        public void NewVisualisationIsCreatedForAShowBesideIt()
        {
            VisualisationForm vis = Create();
            // The window is expected to be the shared instance and bound to this show, with
            // vis.shv written beside vis.sho as soon as it is created.
            Assert.Same(vis, VisualisationForm.Instance());
            Assert.Same(show, vis.activeShow);
            Assert.True(File.Exists(Path.Combine(dir, "vis.shv")));
            Assert.Equal("Left,Right", vis.drawingPanel.GetSegments("Arch"));
            vis.Close();
            Assert.Null(VisualisationForm.Instance());
        }

        [Fact]
        public void EachKindOfObjectIsDrawnWithTheMouse()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            // a line of two points: click, click, right-click to finish
            Tool(vis, "tsbLine");
            Mouse(p, "OnMouseMove", MouseButtons.None, 20, 20);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 20, 20);
            // Moving without a button between the two clicks sets where the second point goes; the
            // Select tool is chosen afterwards so the arch click is not taken as a third point.
            Mouse(p, "OnMouseMove", MouseButtons.None, 300, 20);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 300, 20);
            Mouse(p, "OnMouseDown", MouseButtons.Right, 300, 20);
            Tool(vis, "tsbSelect");
            PlaceArch(vis, 20, 60);
            foreach (var kind in new[] { "tsbPixelGrid", "tsbMegaTree", "tsbTalkingFace" })
            {
                Tool(vis, kind);
                // The x positions are 250, 450 and 650 for the grid, the tree and the face, all on
                // y 300.
                int x = 250 + 200 * Array.IndexOf(new[] { "tsbPixelGrid", "tsbMegaTree", "tsbTalkingFace" }, kind);
                Mouse(p, "OnMouseMove", MouseButtons.None, x, 300);
                Mouse(p, "OnMouseDown", MouseButtons.Left, x, 300);
                Mouse(p, "OnMouseDown", MouseButtons.Right, x, 300);
            }
            string png = Path.Combine(dir, "star.png");
            using (var b = new Bitmap(40, 30))
                b.Save(png);
            // There is no toolbar button for an image, so the panel is given the image and
            // switched to drawing mode directly.
            p.StartDrawingImage(new DrawingImage(0, 0, png, p));
            p.CurrentMode = DrawingPanel.Mode.DRAW_OBJECT;
            Mouse(p, "OnMouseMove", MouseButtons.None, 600, 60);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 600, 60);
            Mouse(p, "OnMouseDown", MouseButtons.Right, 600, 60);

            var all = SelectAll(p);
            Assert.Equal(new[] { "DrawingLine", "DrawingArch", "DrawingPixelGrid", "DrawingMegaTree", "DrawingTalkingFace", "DrawingImage" },
                all.Select(o => o.GetType().Name));
            // A line's position is its first point; every other object sits at the point where it
            // was clicked.
            Assert.Equal(new Point(20, 20), all[0].Position);
            Assert.Equal(new[] { new Point(20, 60), new Point(250, 300), new Point(450, 300), new Point(650, 300), new Point(600, 60) },
                all.Skip(1).Select(o => o.Position));
            Assert.True(p.IsModified());
        }

        [Fact]
        public void ObjectsAreMovedResizedAlignedMadeTheSameSizeAndDeleted()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            PlaceArch(vis, 100, 100);
            Tool(vis, "tsbPixelGrid");
            Mouse(p, "OnMouseMove", MouseButtons.None, 400, 400);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 400, 400);
            Mouse(p, "OnMouseDown", MouseButtons.Right, 400, 400);

            // move the arch by dragging it, then grow the grid by its bottom-right handle
            Drag(p, 150, 150, 170, 180);
            var arch = p.GetSelected().Single();
            Assert.Equal(new Point(120, 130), arch.Position);
            // Clicking inside the grid at (450, 450) selects it; its bottom-right handle sits at
            // (600, 500), so the grid starts at 200 by 100, and dragging the handle by (50, 30)
            // makes it 250 by 130.
            Drag(p, 450, 450, 450, 450);
            var grid = p.GetSelected().Single();
            Drag(p, 600, 500, 650, 530);
            Assert.Equal(new Size(250, 130), grid.Size);

            // both selected with a box: the arch (first in the drawing) sets the edge and size
            Assert.Equal(2, SelectAll(p).Count);
            Tool(vis, "tsbAlignLeft");
            Tool(vis, "tsbSameSize");
            Assert.Equal(120, grid.Position.X);
            Assert.Equal(arch.Size, grid.Size);
            Tool(vis, "tsbAlignTop");
            Assert.Equal(130, grid.Position.Y);

            // a click on nothing clears the selection; a click on both picks the arch (drawn first)
            Drag(p, 900, 900, 900, 900);
            Drag(p, 121, 131, 121, 131);
            Tool(vis, "tsbDelete");
            Assert.IsType<DrawingPixelGrid>(SelectAll(p).Single());
        }

        [Fact]
        public void VisualisationSavedAndOpenedAgainShowsItsBoundObjects()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            PlaceArch(vis, 100, 100);
            PlaceArch(vis, 400, 100);
            Drag(p, 150, 150, 150, 150);
            // Clicking at (150, 150) selected only the first arch, so the second one stays unbound
            // and reloads with a null segment.
            Bind(vis, "Arch", "Right");
            Assert.Equal("Arch", p.GetSelected().Single().DisplayItem);
            Assert.Equal("Right", p.GetSelected().Single().Segment);
            string photo = Path.Combine(dir, "house.png");
            using (var b = new Bitmap(500, 400))
                b.Save(photo);
            WhenOpen<BackgroundProperties>(d =>
            {
                d.ImageFilename = photo;
                d.Brightness = 100;
                Click(d, "bnOK");
            });
            Tool(vis, "tsbBackground");
            Assert.NotNull(p.background);
            Tool(vis, "tsbSave");
            Assert.False(p.IsModified());
            vis.Close();

            // No answer is armed this time: with vis.shv now present, Activate is expected to load
            // the saved drawing without asking.
            vis = VisualisationForm.CreateInstance();
            Assert.True(vis.Activate(show));
            var all = SelectAll(vis.drawingPanel);
            Assert.Equal(2, all.Count);
            Assert.Equal(new[] { "Right", null }, all.Select(o => o.Segment));
            Assert.True(all.All(o => o.Visible));
            Assert.Equal(photo, vis.drawingPanel.BackgroundFilename);
            Assert.Equal(100, vis.drawingPanel.BackgroundBrightness);
        }

        [Fact]
        public void BoundObjectsTakeTheColoursOfTheirRowsWhileTheShowPlays()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            PlaceArch(vis, 100, 100);
            Drag(p, 150, 150, 150, 150);
            Bind(vis, "Arch", "Left");
            // The selection is cleared so that only the bound segment's colour affects the counted
            // pixels.
            p.ClearSelected();

            var bitmap = (Bitmap)typeof(DrawingPanel).GetField("SegmentPaintingBitmap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p);
            Func<int> redPixels = () =>
            {
                // The painting bitmap is read under a lock on the bitmap itself, one GetPixel at a
                // time.
                lock (bitmap)
                {
                    int n = 0;
                    // The counted 200 by 100 area starts at the arch's placement point of (100,
                    // 100); only near-pure red (R above 200, G and B below 50) is counted.
                    for (int x = 100; x < 300; x++)
                        for (int y = 100; y < 200; y++)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            if (c.R > 200 && c.G < 50 && c.B < 50)
                                n++;
                        }
                    return n;
                }
            };

            // the designer's player tells the visualisation when it starts and stops
            var player = new LorvoDex.Show.ShowPlayer();
            player.showStartingHandler += vis.PlayBegin;
            player.showStoppingHandler += vis.PlayEnd;
            player.Play(show, 0, 0, 1);
            Assert.True(DrawingPanel.playing);
            Pump(150);
            // This tolerates a slow start: red is allowed only once the player has already reached
            // the event's start at 300.
            Assert.True(redPixels() == 0 || player.CurrentTime >= 300, "red before its event");
            Assert.True(PumpUntil(() => redPixels() > 50, 1000), "the arch never turned red");
            // The event ends at 700, so the arch should go dark again, and playing should stop
            // once the 1500 long show is over.
            Assert.True(PumpUntil(() => redPixels() == 0, 1500), "the arch stayed red after its event");
            Assert.True(PumpUntil(() => !DrawingPanel.playing, 2000));
        }

        static List<DrawingObject> Items(DrawingPanel p)
        {
            // The private "data" object holds a public Items field, which is the live list in
            // drawing order; adding to it, as one test does, changes the panel's contents.
            object data = typeof(DrawingPanel).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p);
            return (List<DrawingObject>)data.GetType().GetField("Items").GetValue(data);
        }

        [Fact]
        public void EditsActOnEverySelectedObjectAndMarkTheDrawingChanged()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            PlaceArch(vis, 100, 100);
            Tool(vis, "tsbPixelGrid");
            Mouse(p, "OnMouseMove", MouseButtons.None, 400, 400);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 400, 400);
            Mouse(p, "OnMouseDown", MouseButtons.Right, 400, 400);
            var arch = Items(p)[0];
            var grid = Items(p)[1];

            // the size comes from the object clicked first, also when it is not first in the drawing
            Drag(p, 450, 450, 450, 450);
            Drag(p, 600, 500, 650, 550);
            arch.Selected = true;
            Tool(vis, "tsbSameSize");
            Assert.Equal(new Size(250, 150), arch.Size);

            // a grid flipped upside down by its top handle is still caught by a selection box
            Drag(p, 900, 900, 900, 900);
            Drag(p, 450, 450, 450, 450);
            // (525, 400) is the handle at the middle of the grid's top edge; dragging it to 700,
            // past the bottom edge at 550, leaves a negative height.
            Drag(p, 525, 400, 525, 700);
            Assert.True(grid.Size.Height < 0);
            // This box from (380, 600) to (420, 620) overlaps the left part of the flipped grid,
            // which now lies between y 550 and 700.
            Drag(p, 380, 600, 420, 620);
            Assert.Same(grid, p.GetSelected().Single());

            // deleting from the context menu marks the drawing changed
            p.Save();
            // The menu handler is private and is called directly with a null sender; it removes
            // the selected grid.
            typeof(DrawingPanel).GetMethod("delMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, new object[] { null, EventArgs.Empty });
            Assert.True(p.IsModified());
            Assert.Equal(new[] { arch }, Items(p));

            // an image keeps turning with the wheel past a full turn
            string png = Path.Combine(dir, "star.png");
            using (var b = new Bitmap(40, 30))
                b.Save(png);
            var image = new DrawingImage(0, 0, png, p);
            // 370 turns of one degree each wrap past 360 and leave an angle of 10.
            for (int i = 0; i < 370; i++)
                image.Rotate(1, p);
            Assert.Equal(10, typeof(DrawingImage).GetField("RotateAngle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(image));
        }

        [Fact]
        public void ImageWithAShortPaletteIsPaintedInItsColour()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            string png = Path.Combine(dir, "two.png");
            // A new 1-bit indexed bitmap has a palette of only two entries.
            using (var b = new Bitmap(40, 30, System.Drawing.Imaging.PixelFormat.Format1bppIndexed))
                b.Save(png);
            p.StartDrawingImage(new DrawingImage(0, 0, png, p));
            p.CurrentMode = DrawingPanel.Mode.DRAW_OBJECT;
            Mouse(p, "OnMouseMove", MouseButtons.None, 100, 100);
            Mouse(p, "OnMouseDown", MouseButtons.Left, 100, 100);
            Mouse(p, "OnMouseDown", MouseButtons.Right, 100, 100);
            var bitmap = (Bitmap)typeof(DrawingPanel).GetField("SegmentPaintingBitmap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p);
            // an image not yet bound takes red in its palette's two entries
            lock (bitmap)
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(120, 115).ToArgb());
        }

        [Fact]
        public void SegmentMapAndLoadedObjectsStayRight()
        {
            var p = new DrawingPanel();
            // Segment lists are comma-separated per row, with no window needed for this.
            p.SetSegments(new Dictionary<string, string> { { "Arch", "A1,B,1" }, { "Tree", "T1,T2" } });
            // Only the whole entry "1" goes; the "1" inside "A1" is kept, leaving "A1,B".
            p.RemoveSegment("Arch", "1");
            p.RemoveSegment("Tree", "T2");
            Assert.Equal("A1,B", p.GetSegments("Arch"));
            Assert.Equal("T1", p.GetSegments("Tree"));

            // bound objects loaded from a file are shown, also before the window sorts out its items
            var arch = new DrawingArch(10, 10, p) { DisplayItem = "Arch", Segment = "B" };
            Items(p).Add(arch);
            string file = Path.Combine(dir, "map.shv");
            p.SaveAs(file);
            var back = new DrawingPanel();
            Assert.True(back.Load(file));
            Assert.True(Items(back).Single().Visible);
            Assert.True(Items(back).Single().NeedsRepaiting);

            // a file holding a type the program never writes is refused before that type is built
            string foreign = Path.Combine(dir, "foreign.shv");
            // The file is written with BinaryFormatter, so it holds the full type name of Foreign.
            using (var s = File.Create(foreign))
                new BinaryFormatter().Serialize(s, new Foreign());
            using (new DialogCloser())
                Assert.False(back.Load(foreign));
            // Built stays false, which shows Load refused the file before any Foreign object was
            // finished.
            Assert.False(Foreign.Built);
        }

        [Fact]
        public void ObjectsFollowTheRenameOfTheirRow()
        {
            VisualisationForm vis = Create();
            DrawingPanel p = vis.drawingPanel;
            PlaceArch(vis, 100, 100);
            PlaceArch(vis, 400, 100);
            DrawingObject arch = Items(p)[0], flood = Items(p)[1];
            arch.DisplayItem = "Arch";
            // Renaming the row is expected to carry over both to objects bound to the old name and
            // to the segment map's key.
            show.GetRow("Arch").Name = "Big Arch";
            Assert.Equal("Big Arch", arch.DisplayItem);
            Assert.Equal("Left,Right", p.GetSegments("Big Arch"));

            // a row the segment map doesn't hold, named by an object as a file made elsewhere can
            show.Add(new AuxChannel { Name = "Flood", ParentGrid = show });
            flood.DisplayItem = "Flood";
            // Saving first clears the modified flag, so the rename alone must mark the drawing
            // changed.
            p.Save();
            show.GetRow("Flood").Name = "Spot";
            Assert.Equal("Spot", flood.DisplayItem);
            Assert.True(p.IsModified());
        }

        /// <summary>
        /// A type that no saved file holds; notes when a file builds it.
        /// </summary>
        [Serializable]
        public class Foreign
        {
            /// <summary>
            /// Static, so the test can read it after Load has failed; nothing resets it.
            /// </summary>
            public static bool Built;

            /// <summary>
            /// OnDeserialized runs only after a Foreign object has been fully read from a stream.
            /// </summary>
            [OnDeserialized]
            void Done(StreamingContext context) { Built = true; }
        }

        [Fact]
        public void PerspectiveSplitsALineWithABendIntoGrowingPieces()
        {
            // The final argument, 1, and the line's coordinates are used exactly as they stand
            // here.
            var line = new DrawingLine(0, 0, 100, 0, new DrawingPanel(), 1) { usePerspective = true };
            // 4 pieces of a 100 long line weighted 1:2:3:4 end at 10, 30, 60 and 100
            var pieces = line.Split(new[] { new Point(0, 0), new Point(25, 0), new Point(100, 0) }, 4);
            // Every point lies on the x axis, so the bend at 25 does not move the ends; each
            // piece's last x is rounded to 3 places to absorb floating-point error.
            Assert.Equal(new[] { 10.0, 30.0, 60.0, 100.0 }, pieces.Select(piece => Math.Round(piece.Last().X, 3)));
        }
    }
}
