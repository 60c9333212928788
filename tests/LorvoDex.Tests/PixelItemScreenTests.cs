/*
 * Drives the pixel item screens as a user would and checks the data they leave behind: the
 * properties dialog, the wiring editor with its CSV import, export, hand and auto wiring and
 * webcam scan, the LED preview, the colour blend editor, the font editor and the mega tree
 * drawings. Most tests queue FormScript steps in the order the dialogs will appear, then show the
 * modal form on the test thread, so that call returns only when a step closes it. Leaving the
 * script's using block joins it and throws its first failure. The constructor points
 * XDG_CONFIG_HOME at a fresh temporary directory so ApplicationData resolves inside it. Dispose
 * removes the networks a test registered with Manager, resets the camera frame source and deletes
 * that directory. The Protocols collection keeps these tests from running in parallel with the
 * others in it, since Manager, the frame source and the environment variable are process-wide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using DevComponents.Editors;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Pixel2D.WebCamMapping;
using LorvoDex.Protocols;
using LorvoDex.Show;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The pixel item screens (006) as the designer opens them, driven under Xvfb by FormScript.
    /// %APPDATA% is a directory of the test's own.
    /// </summary>
    [Collection("Protocols")]
    public class PixelItemScreenTests : IDisposable
    {
        /// <summary>
        /// The per-test root that XDG_CONFIG_HOME points at; test files such as the CSV, the .pix
        /// and the .led files are written here too, and the whole tree is deleted in Dispose.
        /// </summary>
        private readonly string appData;
        /// <summary>
        /// Ids registered with Manager during the test, so Dispose can remove them even when the
        /// test fails part way.
        /// </summary>
        private readonly List<string> networks = new List<string>();

        public PixelItemScreenTests()
        {
            // The "N" Guid format gives 32 hex digits with no dashes, so every test instance gets
            // its own directory and repeated runs never share state.
            appData = Path.Combine(Path.GetTempPath(), "h006-pixel-" + Guid.NewGuid().ToString("N"));
            // Set before GetFolderPath is called, so ApplicationData resolves under appData and
            // the created LorvoDex directory is the one the font test later reads LEDFonts.xml
            // from.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex"));
        }

        public void Dispose()
        {
            // xUnit calls Dispose after a failing test as well, so networks added before an
            // assertion failed are still removed here.
            foreach (string id in networks)
                Manager.RemoveNetwork(id);
            // The frame source is static; clearing it stops a later test from filming this test's
            // scene.
            VideoCaptureDevice.FrameSource = null;
            Directory.Delete(appData, true);
        }

        /// <summary>
        /// The id is recorded only after AddNetwork returned true, so Dispose never tries to remove
        /// a network that was refused.
        /// </summary>
        private void AddEthernet(string id)
        {
            Assert.True(Manager.AddNetwork("LorvoDex (Ethernet)", id, "", 0, ""));
            networks.Add(id);
        }

        /// <summary>
        /// Builds a GRID item named "Panel", width by height, wired to the controllers in the order
        /// given; with no controllers (as in the LED preview test) the list is empty.
        /// </summary>
        private static PixelItem Grid(int width, int height, params RGB_Controller[] controllers)
        {
            return new PixelItem(null, "Panel", controllers.ToList(), PixelLayout.GRID, null, width, height);
        }

        /// <summary>
        /// Single throws if no pixel or more than one sits at (x, y), so a call also checks that
        /// the place is unique; callers must look pixels up before removing them.
        /// </summary>
        private static Pixel At(PixelItem item, int x, int y)
        {
            return item.Pixels.Single(p => p.X == x && p.Y == y);
        }

        /// <summary>
        /// Calls the control's private ToScreen through reflection and rounds to whole pixels, so
        /// mouse events land where the pixel is drawn for the control's current scale and offset.
        /// </summary>
        private static Point ScreenOf(PixelLayoutControl control, Pixel pixel)
        {
            PointF pt = (PointF)typeof(PixelLayoutControl).GetMethod("ToScreen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { pixel });
            return Point.Round(pt);
        }

        /// <summary>
        /// Down and up at the same point with no move in between, so the control sees a click on
        /// the pixel rather than a drag.
        /// </summary>
        private static void Click(PixelLayoutControl control, Pixel pixel)
        {
            Point pt = ScreenOf(control, pixel);
            FormScript.Mouse(control, "MouseDown", pt);
            FormScript.Mouse(control, "MouseUp", pt);
        }

        /// <summary>
        /// Find by name uses Single, so the name must be unique in the form; the Enabled check
        /// makes a disabled button fail with its name instead of the click being skipped.
        /// </summary>
        private static void Click(Form form, string button)
        {
            Button b = FormScript.Find<Button>(form, button);
            Assert.True(b.Enabled, button + " is disabled");
            b.PerformClick();
        }

        [Fact]
        public void PixelItemPropertiesEditControllerListWithLedCountCheck()
        {
            AddEthernet("PixEth");
            // Starts as a 10 x 5 grid fed by one 50-LED controller; after the edits below it must
            // end as 10 x 8 = 80 pixels fed by 60 + 20 = 80 LEDs.
            PixelItem item = Grid(10, 5, new RGB_Controller("1", 50, "PixEth"));
            DialogResult result;
            using (var script = new FormScript())
            {
                // Steps are queued before the dialog is shown; DisplayPixelItemProperties blocks
                // until the last step presses OK, and each AddControllerForm step answers the
                // dialog opened by the step before it.
                script.On<PixelItemPropertiesForm>(f =>
                    {
                        FormScript.Find<TextBox>(f, "txtDisplayName").Text = "Panel A";
                        FormScript.Find<IntegerInput>(f, "nudHeight").Value = 8;
                        Click(f, "bnAdd");
                    })
                    .On<AddControllerForm>(f =>
                    {
                        // Properties are set on the form directly rather than through its
                        // controls; DataMode is not set here, so the Encoded check further down
                        // tests the value a new controller gets.
                        f.NetworkId = "PixEth";
                        f.ControllerId = "127.0.0.1#2";
                        f.NoOfLEDs = 20;
                        f.ReverseWired = true;
                        f.FirstPixelOffset = 3;
                        Click(f, "bntOk");
                    })
                    .On<PixelItemPropertiesForm>(f => Click(f, "bnAdd"))
                    .On<AddControllerForm>(f =>
                    {
                        f.NetworkId = "PixEth";
                        f.ControllerId = "127.0.0.1#3";
                        f.NoOfLEDs = 5;
                        Click(f, "bntOk");
                    })
                    // 50 + 20 + 5 LEDs for a 10 x 8 grid: refused, the dialog stays open
                    .On<PixelItemPropertiesForm>(f => Click(f, "bnOk"))
                    .Answer("Pixel Layout", "OK")
                    .On<PixelItemPropertiesForm>(f =>
                    {
                        ListView list = FormScript.Find<ListView>(f, "lsvControllers");
                        // Index 2 is the 5-LED controller added last; removing it leaves 50 + 20,
                        // and editing index 0 to 60 brings the total to the 80 the grid needs.
                        list.Items[2].Selected = true;
                        Click(f, "btnDelete");
                        list.Items[0].Selected = true;
                        Click(f, "btnEdit");
                    })
                    .On<AddControllerForm>(f =>
                    {
                        // The edited row is the original controller, whose id ends in "1".
                        Assert.Equal("1", f.ControllerId.Split('#').Last());
                        f.NoOfLEDs = 60;
                        Click(f, "bntOk");
                    })
                    .On<PixelItemPropertiesForm>(f => Click(f, "bnOk"));
                result = WireForm.DisplayPixelItemProperties(item);
            }

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Panel A", item.Name);
            // Order follows the list: the edited first controller, then the 20-LED one; the
            // deleted 5-LED controller is gone.
            Assert.Equal(new[] { 60, 20 }, item.controllers.Select(c => c.channels));
            RGB_Controller eth = item.controllers[1];
            Assert.Equal("127.0.0.1#2", eth.controllerId);
            Assert.Equal("PixEth", eth.networkId);
            Assert.True(eth.ReverseWired);
            Assert.Equal(3, eth.StartOffset);
            Assert.Equal(RGB_Controller.Mode.Encoded, eth.DataMode);
            // 10 x 8 grid; the reverse-wired controller counts down from its last channel
            Assert.Equal(80, item.NumberOfPixels);
            // Pixels 0 to 59 belong to controller 0, so pixel 60 is the first of controller 1;
            // reverse-wired, it gets channel 20 and pixel 79 gets channel 1.
            Assert.Equal(new[] { 1, 20 }, new[] { item.Pixels[60].ctrlIdx, item.Pixels[60].channelId });
            Assert.Equal(new[] { 1, 1 }, new[] { item.Pixels[79].ctrlIdx, item.Pixels[79].channelId });
        }

        /// <summary>
        /// The properties dialog of the wiring editor rebuilds a string item as one row of one
        /// pixel per channel, and gives a shape item one new pixel per added channel.
        /// </summary>
        [Fact]
        public void WiringEditorPropertiesRebuildStringAndShapeItems()
        {
            AddEthernet("PixEth");
            // A 10-channel string and a 4-channel shape, each fed by one controller on PixEth.
            PixelItem line = new PixelItem(null, "Line", new List<RGB_Controller> { new RGB_Controller("1", 10, "PixEth") }, PixelLayout.STRING);
            PixelItem shape = new PixelItem(null, "Shape", new List<RGB_Controller> { new RGB_Controller("1", 4, "PixEth") }, PixelLayout.SHAPE);
            int shownCount = -1;
            using (var script = new FormScript())
            {
                foreach (PixelItem item in new[] { line, shape })
                {
                    // The foreach variable is fresh on each pass, so each set of steps reads its
                    // own item; the steps for the shape are queued only after the string's dialog
                    // has closed.
                    script.On<PixelItemPropertiesForm>(f =>
                        {
                            // GridHeight is read when the dialog opens, before the added
                            // controller; the assertion below shows it holds the item's pixel
                            // count then.
                            shownCount = f.GridHeight;
                            Click(f, "bnAdd");
                        })
                        .On<AddControllerForm>(f =>
                        {
                            f.NetworkId = "PixEth";
                            f.ControllerId = "127.0.0.1#2";
                            f.NoOfLEDs = 6;
                            Click(f, "bntOk");
                        })
                        .On<PixelItemPropertiesForm>(f =>
                        {
                            // NumberOfPixels is still the old count here: 10 + 6 = 16 for the
                            // string, 4 + 6 = 10 for the shape, matching the 6 added channels.
                            f.GridHeight = item.NumberOfPixels + 6;
                            Click(f, "bnOk");
                        });
                    Assert.Equal(DialogResult.OK, WireForm.DisplayPixelItemProperties(item));
                    // After OK the item holds the new count, so the value shown on opening equals
                    // new minus 6: 10 for the string, 4 for the shape.
                    Assert.Equal(item.NumberOfPixels - 6, shownCount);
                }
            }

            // The string is rebuilt as one row of 16, and its last pixel is channel 6 of the added
            // controller (index 1).
            Assert.Equal(new[] { 16, 1 }, new[] { line.Width, line.Height });
            Assert.Equal(new[] { 1, 6 }, new[] { line.Pixels[15].ctrlIdx, line.Pixels[15].channelId });
            Assert.Equal(10, shape.NumberOfPixels);
            Assert.Equal(new[] { 1, 6 }, new[] { shape.Pixels[9].ctrlIdx, shape.Pixels[9].channelId });
        }

        [Fact]
        public void LayoutImportedFromCsvExportedFromWiringEditorAndImportedIntoProperties()
        {
            // Cells are read as (row, column): channel 1 at row 0, column 0 ends at (1, 1),
            // channel 3 at row 1, column 1 ends at (2, 2), channel 5 at row 2, column 2 ends at
            // (3, 3).
            string csv = Path.Combine(appData, "Star.csv");
            string pix = Path.Combine(appData, "star.pix");
            File.WriteAllText(csv, "1,,2\n,3,\n4,,5\n");
            PixelItem item = Grid(5, 1, new RGB_Controller("1", 5, "PixEth"));

            using (var script = new FormScript())
            {
                // Built inside the using block, so the script's thread is already polling; its
                // steps wait until ShowDialog makes the form visible.
                WireForm wire = new WireForm(item);
                // Import opens the file dialog and then two message boxes, each answered in turn
                // before export opens the Save As dialog and its own box; the final step closes
                // the editor so ShowDialog returns.
                script.On<WireForm>(f => Click(f, "bnImport"))
                    .OnTitle("Open", d => FormScript.AnswerFileDialog(d, csv))
                    .Answer("Import Complete", "OK")
                    .Answer("Completed", "OK")
                    .On<WireForm>(f => Click(f, "bnExport"))
                    .OnTitle("Save As", d => FormScript.AnswerFileDialog(d, pix))
                    .Answer("Completed", "OK")
                    .On<WireForm>(f => f.Close());
                wire.ShowDialog();
            }
            // CSV cell (row, column) holds the channel; pixels come in channel order
            Assert.Equal("Star", item.Name);
            Assert.Equal(PixelLayout.SHAPE, item.Layout);
            Point[] star = { new Point(1, 1), new Point(3, 1), new Point(2, 2), new Point(1, 3), new Point(3, 3) };
            Assert.Equal(star, item.Pixels.Select(p => new Point(p.X, p.Y)));

            // A fresh dialog with no item: the .pix file exported above is the only source of the
            // name, pixels and controller checked afterwards.
            PixelItemPropertiesForm props = new PixelItemPropertiesForm(true);
            using (var script = new FormScript())
            {
                // bnShape is pressed before bnImport, so the file is taken as a shape.
                script.On<PixelItemPropertiesForm>(f =>
                    {
                        Click(f, "bnShape");
                        Click(f, "bnImport");
                    })
                    .OnTitle("Open", d => FormScript.AnswerFileDialog(d, pix))
                    .On<PixelItemPropertiesForm>(f => f.Close(), f => f.Pixels != null);
                props.ShowDialog();
            }
            Assert.Equal("Star", props.GridName);
            // For a shape the height field holds the pixel count, 5 here.
            Assert.Equal(5, props.GridHeight);
            Assert.Equal(star, props.Pixels.Select(p => new Point(p.X, p.Y)));
            Assert.Equal(new[] { "1|5|PixEth" }, props.Controllers.Select(c => c.controllerId + "|" + c.channels + "|" + c.networkId));
        }

        [Fact]
        public void WiringByHandWithUndoThenAutoRewireThenAlignAndSpace()
        {
            // A 3 x 2 grid on 6 channels; the wiring helper shows a pixel's channel, or "-" while
            // it has no controller (ctrlIdx below zero), and the string below lists row 0 then row
            // 1, left to right.
            PixelItem item = Grid(3, 2, new RGB_Controller("1", 6, "PixEth"));
            Func<int, int, string> wiring = (x, y) => At(item, x, y).ctrlIdx < 0 ? "-" : At(item, x, y).channelId.ToString();
            Func<string> all = () => string.Join(" ", new[] { wiring(0, 0), wiring(1, 0), wiring(2, 0), wiring(0, 1), wiring(1, 1), wiring(2, 1) });
            string manual = null, auto = null;

            using (var script = new FormScript())
            {
                WireForm wire = new WireForm(item);
                // Looked up before the form is shown, so the steps can click pixels through this
                // reference.
                PixelLayoutControl layout = FormScript.Find<PixelLayoutControl>(wire, "wireControl1");
                script.On<WireForm>(f =>
                    {
                        // The first press starts hand wiring and clears every pixel, which the
                        // next assertion checks; the second press further down ends it.
                        Click(f, "btnRewire");
                        Assert.Equal("- - - - - -", all());
                        Click(layout, At(item, 2, 0));
                        Click(layout, At(item, 0, 0));
                        Click(layout, At(item, 1, 1));
                        Click(f, "btnUndoLastRewire");
                        Click(layout, At(item, 0, 1));
                        Click(f, "btnRewire");
                        manual = all();
                        // Opens AutoRewireForm modally; the next step answers it, and the step
                        // after runs once the editor is active again.
                        Click(f, "btnAutoWire");
                    })
                    .On<AutoRewireForm>(f =>
                    {
                        FormScript.Find<RadioButton>(f, "rbBottomLeft").Checked = true;
                        Click(f, "btnOK");
                    })
                    .On<WireForm>(f =>
                    {
                        auto = all();
                        // drag a rectangle round every pixel, align them on the top row, then
                        // space them out twice
                        FormScript.Mouse(layout, "MouseDown", new Point(2, 2));
                        Point end = ScreenOf(layout, At(item, 2, 1));
                        // Ending 10 past the bottom-right pixel keeps it inside the rectangle.
                        end.Offset(10, 10);
                        FormScript.Mouse(layout, "MouseMove", end);
                        FormScript.Mouse(layout, "MouseUp", end);
                        Assert.Equal(6, layout.SelectedLEDs.Count);
                        Click(f, "bnAlignVertical");
                        Click(f, "bnSpaceHorizontal");
                        Click(f, "bnSpaceHorizontal");
                        f.Close();
                    });
                wire.ShowDialog();
            }

            // click order gives channels 1, 2, 3; the undone click on (1,1) is given back
            Assert.Equal("2 - 1 3 - -", manual);
            // from the bottom left along rows, zig-zag
            Assert.Equal("6 5 4 1 2 3", auto);
            Assert.All(item.Pixels, p => Assert.Equal(0, p.Y));
            // Two presses of the spacing button leave the six pixels on the top row 2 apart, from
            // 0 to 10.
            Assert.Equal(new[] { 0, 2, 4, 6, 8, 10 }, item.Pixels.Select(p => p.X).OrderBy(x => x));
        }

        /// <summary>
        /// A network that lights what it is told in a scene the stand-in webcam films: each lit
        /// LED is a 10 x 10 square at its place, its colour times 4 (the camera's gain).
        /// </summary>
        private class CameraScene : IProtocol, IProtocolRGB
        {
            /// <summary>
            /// The centre of each LED's square in the 320 x 240 frame, in channel order.
            /// </summary>
            private readonly Point[] places;
            /// <summary>
            /// The colour of each LED; a slot never set stays Color.Empty, which is transparent, so
            /// its square leaves the black background unchanged.
            /// </summary>
            private readonly Color[] lit;

            public CameraScene(params Point[] places)
            {
                this.places = places;
                lit = new Color[places.Length];
            }

            public string NetworkType { get { return "Scene"; } }
            public string NetworkId { get; set; }
            public string Description { get { return "Scene"; } }
            public void Open() { }
            public void Close() { }
            public void Brightness(string deviceId, int channelId, byte brightness) { }
            public string toXML() { return ""; }

            /// <summary>
            /// Channel 0 lights every LED, otherwise only channel i + 1; each component is
            /// multiplied by 4 and capped, so R = 40 gives 160 and R = 100 gives 255.
            /// </summary>
            public void RGBBrightness(string deviceId, int channelId, byte R, byte G, byte B)
            {
                // The lock is shared with Render, which runs when the camera asks for a frame
                // while the scan sets colours.
                lock (lit)
                {
                    for (int i = 0; i < lit.Length; i++)
                        if (channelId == 0 || channelId == i + 1)
                            lit[i] = Color.FromArgb(Math.Min(255, R * 4), Math.Min(255, G * 4), Math.Min(255, B * 4));
                }
            }

            /// <summary>
            /// Paints each LED as a 10 x 10 square centred on its place: a place at (40, 40) fills
            /// 35 to 44 on both axes.
            /// </summary>
            public Bitmap Render()
            {
                Bitmap frame = new Bitmap(320, 240);
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.Clear(Color.Black);
                    lock (lit)
                    {
                        for (int i = 0; i < lit.Length; i++)
                            using (SolidBrush b = new SolidBrush(lit[i]))
                                g.FillRectangle(b, places[i].X - 5, places[i].Y - 5, 10, 10);
                    }
                }
                return frame;
            }
        }

        [Fact]
        public void WebcamMappingFindsEachLitLedAndAppliesThePositions()
        {
            CameraScene scene = new CameraScene(new Point(40, 40), new Point(140, 40), new Point(40, 160), new Point(240, 200));
            // This overload registers the scene object itself as the network, so lights sent to
            // "Cam" reach RGBBrightness.
            Assert.True(Manager.AddNetwork(scene, "Cam"));
            networks.Add("Cam");
            // From here the camera's frames are drawn by the scene, so the scan sees only what the
            // network has lit.
            VideoCaptureDevice.FrameSource = scene.Render;
            PixelItem item = new PixelItem(null, "Shape", new List<RGB_Controller> { new RGB_Controller("1", 4, "Cam") }, PixelLayout.SHAPE);

            // A 60-second limit instead of the default 30, leaving room for the scan to light and
            // film each LED.
            using (var script = new FormScript(60))
            {
                WireForm wire = new WireForm(item);
                script.On<WireForm>(f => Click(f, "bnWebCamScan"))
                    .On<SelectCameraForm>(f => Click(f, "bnOK"))
                    .On<ScanningForm>(f => Click(f, "bnApply"), f => FormScript.Find<Button>(f, "bnApply").Visible)
                    .On<WireForm>(f => f.Close(), f => !Application.OpenForms.OfType<ScanningForm>().Any());
                wire.ShowDialog();
            }

            // found at the scene's places, moved to 0,0 and scaled so the nearest pixel to the
            // first is 25 apart (100 in the camera image)
            Assert.Equal(new[] { new Point(0, 0), new Point(25, 0), new Point(0, 30), new Point(50, 40) },
                item.Pixels.OrderBy(p => p.channelId).Select(p => new Point(p.X, p.Y)));
        }

        [Fact]
        public void LedPreviewEditsItsBackgroundAndSavesAndReopens()
        {
            string file = Path.Combine(appData, "preview.led");
            // An 8 x 4 grid with no controllers, so the preview only draws and nothing is sent to
            // a network.
            PixelItem item = Grid(8, 4);
            Animation2DManager mgr = new Animation2DManager { PixelGrid = item, ControlLights = false, AutoRepeat = true, BackgroundEffect = new MultiColourBlender(Color.Red) };
            Form host = new Form { ClientSize = new Size(320, 160) };
            LEDDisplayControl preview = new LEDDisplayControl { Dock = DockStyle.Fill };
            host.Controls.Add(preview);
            // Never placed on a form; it only loads the saved file.
            LEDDisplayControl reopened = new LEDDisplayControl { Size = new Size(160, 80) };
            bool opened = false;
            // The preview is drawn here while the host is still open, so the image can be checked
            // after the host has closed.
            Bitmap shot = new Bitmap(320, 160);

            using (var script = new FormScript())
            {
                // Init and Start run once the host is on screen, after the preview control's
                // handle exists.
                host.Shown += delegate
                {
                    preview.Init(mgr, item);
                    mgr.Start(true);
                };
                // On<Form> matches any open form, so the ready condition narrows it to the host;
                // the private menu item is reached through Field and its click opens
                // ColourEffectForm.
                script.On<Form>(f => ((ToolStripMenuItem)FormScript.Field(preview, "backgroundColourToolStripMenuItem")).PerformClick(), f => f == host)
                    .On<ColourEffectForm>(f =>
                    {
                        FormScript.Find<ComboBox>(f, "cboColours").SelectedItem = Color.Blue;
                        Click(f, "btnAdd");
                        Click(f, "btnOK");
                    })
                    .On<Form>(f =>
                    {
                        preview.DrawToBitmap(shot, new Rectangle(0, 0, 320, 160));
                        Assert.True(preview.Save(file));
                        opened = reopened.Open(file);
                        f.Close();
                    }, f => f == host && item.Pixels.Any(p => p.colour.R > 128));
                host.ShowDialog();
            }
            preview.Dispose();

            Assert.Equal(new[] { Color.Red, Color.Blue }, ((MultiColourBlender)mgr.BackgroundEffect).GetColours());
            // Scans row y = 20 of the captured image for a pixel whose red is above 128.
            Assert.True(Enumerable.Range(0, 320).Any(x => shot.GetPixel(x, 20).R > 128));
            Assert.True(opened);
            // The reopened control's animation manager points at the same grid object the control
            // displays.
            Assert.Same(reopened.LedDisplay, reopened.AnimMgr.PixelGrid);
            Assert.Equal(new[] { 8, 4 }, new[] { reopened.LedDisplay.Width, reopened.LedDisplay.Height });
            Assert.Equal(new[] { Color.Red, Color.Blue }, ((MultiColourBlender)reopened.AnimMgr.BackgroundEffect).GetColours());

            // a file that is no animation is refused and leaves a control that still closes
            string bad = Path.Combine(appData, "bad.led");
            File.WriteAllText(bad, "no animation");
            using (new DialogCloser())
                Assert.False(reopened.Open(bad));

            // a file holding a type the program never writes is refused before that type is built
            string foreign = Path.Combine(appData, "foreign.led");
            // The file holds three ints and then an object of a test type; Open must return false
            // and Foreign.Built must stay false.
            using (var s = File.Create(foreign))
                foreach (object o in new object[] { 8, 4, 1, new VisualisationTests.Foreign() })
                    new BinaryFormatter().Serialize(s, o);
            using (new DialogCloser())
                Assert.False(reopened.Open(foreign));
            Assert.False(VisualisationTests.Foreign.Built);
            reopened.Dispose();
        }

        /// <summary>
        /// The Editor attribute makes the property grid offer MultiColourBlendEditor for Colours,
        /// with its "..." button.
        /// </summary>
        public class BlendHolder
        {
            [Editor(typeof(MultiColourBlendEditor), typeof(UITypeEditor))]
            public MultiColourBlender Colours { get; set; }
        }

        /// <summary>
        /// Depth first: the item itself, then each child with all of that child's descendants.
        /// </summary>
        private static IEnumerable<GridItem> Flatten(GridItem item)
        {
            return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Flatten));
        }

        [Fact]
        public void ColourBlendEditedFromPropertyGridWithLivePreview()
        {
            // Starts with red and green; the editor must add blue and set the cycle speed to 40.
            MultiColourBlender blend = new MultiColourBlender(20);
            blend.AddColour(Color.Red);
            blend.AddColour(Color.Green);
            BlendHolder holder = new BlendHolder { Colours = blend };
            Form host = new Form { ClientSize = new Size(300, 200) };
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = holder };
            host.Controls.Add(grid);
            bool previewLit = false;

            using (var script = new FormScript())
            {
                script.On<Form>(f =>
                    {
                        GridItem entry = grid.SelectedGridItem;
                        // Climbs to the root, so Flatten walks every entry in the grid, including
                        // category entries.
                        while (entry.Parent != null)
                            entry = entry.Parent;
                        entry = Flatten(entry).Single(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == "Colours");
                        Assert.IsType<MultiColourBlendEditor>(entry.PropertyDescriptor.GetEditor(typeof(UITypeEditor)));
                        // the entry's "..." button
                        entry.Select();
                        object view = FormScript.Field(grid, "property_grid_view");
                        // Runs the grid's private handler for the "..." button through reflection;
                        // it opens the editor's modal ColourEffectForm, which the next step
                        // answers from inside this call, and the host is closed only after that
                        // dialog returns.
                        view.GetType().GetMethod("DialogButtonClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                        f.Close();
                    }, f => f == host)
                    .On<ColourEffectForm>(f =>
                    {
                        LEDDisplayControl preview = FormScript.Find<LEDDisplayControl>(f, "ledDisplayControl");
                        // Read before any change: the dialog's preview must hold 900 pixels and
                        // none of them black.
                        previewLit = preview.LedDisplay.Pixels.Count == 900 && preview.LedDisplay.Pixels.All(p => p.colour != Color.Black);
                        FormScript.Find<ComboBox>(f, "cboColours").SelectedItem = Color.Blue;
                        Click(f, "btnAdd");
                        FormScript.Find<TrackBar>(f, "trkSpeed").Value = 40;
                        Click(f, "btnOK");
                    }, f => FormScript.Find<LEDDisplayControl>(f, "ledDisplayControl").LedDisplay.Pixels.Any(p => p.colour.R > 0));
                host.ShowDialog();
            }

            Assert.True(previewLit);
            Assert.Equal(new[] { Color.Red, Color.Green, Color.Blue }, holder.Colours.GetColours());
            Assert.Equal(40, holder.Colours.CycleSpeed);
        }

        [Fact]
        public void FontEditorSavesANewFontThroughLedFontManager()
        {
            List<LEDFont> fonts = new List<LEDFont>();
            FontEditorForm form = new FontEditorForm();
            form.AttachFont(fonts);

            using (var script = new FormScript())
            {
                script.On<FontEditorForm>(f =>
                    {
                        // Typing a name and pressing bntNewFont creates "Tiny" in the list passed
                        // to AttachFont.
                        FormScript.Find<ComboBox>(f, "cboFont").Text = "Tiny";
                        Click(f, "bntNewFont");
                        // the box cleared, then the new font picked from the list
                        FormScript.Find<ComboBox>(f, "cboFont").Text = "";
                        FormScript.Find<ComboBox>(f, "cboFont").SelectedIndex = 0;
                        FormScript.Find<ComboBox>(f, "cboChar").Text = "A";
                        FormScript.Find<NumericUpDown>(f, "numPixelsAcross").Value = 3;
                        FormScript.Find<NumericUpDown>(f, "numPixelsDown").Value = 5;
                        Click(f, "btnClear");
                        PictureBox box = FormScript.Find<PictureBox>(f, "pictureBox1");
                        box.Refresh();
                        // Each cell is a third of the box wide and a fifth high; pressing at cell
                        // centres avoids the borders between cells.
                        int w = box.Width / 3, h = box.Height / 5;
                        foreach (Point cell in new[] { new Point(0, 0), new Point(1, 2), new Point(2, 4) })
                            FormScript.Mouse(box, "MouseDown", new Point(cell.X * w + w / 2, cell.Y * h + h / 2));
                        Click(f, "btnSave");
                        f.Close();
                    })
                    .Answer("Fonts", "Yes");
                form.ShowDialog();
            }

            Character a = fonts.Single().GetCharacter('A');
            Assert.Equal(new[] { 3, 5 }, new[] { a.Width, a.Height });
            Assert.Equal(new[] { 0, 7, 14 }, a.Data.Select((on, i) => on ? i : -1).Where(i => i >= 0));
            string saved = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex\\LEDFonts.xml"));
            Assert.Contains("Tiny", saved);
        }

        [Fact]
        public void FontEditorStaysOpenWhenTheSavePromptIsCancelled()
        {
            FontEditorForm form = new FontEditorForm();
            form.AttachFont(new List<LEDFont>());
            // Shown modelessly, so the setup steps run straight on the test thread with no script.
            form.Show();
            FormScript.Find<ComboBox>(form, "cboFont").Text = "Tiny";
            Click(form, "bntNewFont");
            FormScript.Find<ComboBox>(form, "cboFont").Text = "";
            FormScript.Find<ComboBox>(form, "cboFont").SelectedIndex = 0;
            FormScript.Find<ComboBox>(form, "cboChar").Text = "A";
            Click(form, "btnSave");

            using (var script = new FormScript())
            {
                // The script is running before Close, so it can answer the "Fonts" box that Close
                // opens; Cancel leaves the form open and not disposed.
                script.Answer("Fonts", "Cancel");
                form.Close();
            }
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            using (var script = new FormScript())
            {
                // Answered No, the form closes, and a modelessly shown form is disposed when it
                // closes.
                script.Answer("Fonts", "No");
                form.Close();
            }
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MegaTreeStringWithAMissingPixelKeepsItsOtherPixelsInPlace()
        {
            PixelItem tree = Grid(4, 10);
            tree.Layout = PixelLayout.MEGATREE;
            PixelMegaTreeViewer viewer = new PixelMegaTreeViewer(100, 150, tree) { drawOrigin = new Point(150, 300) };
            // Every pixel is set red before the one at (2, 0) is removed, so only the gap differs
            // from a full tree.
            viewer.SetAll(Color.Red);
            tree.Pixels.Remove(At(tree, 2, 0));
            // recalculate follows the removal, so the drawing uses the item's remaining pixels.
            viewer.recalculate();
            // the outline only greys the gap; the red pixels are where they are without it
            Func<bool, string> red = outline =>
            {
                viewer.ShowOutline = outline;
                Bitmap b = viewer.Draw();
                // Lists "x,y" for every pixel whose red is above 200, column by column, so two
                // drawings can be compared as one string.
                return string.Join(" ", Enumerable.Range(0, b.Width).SelectMany(x => Enumerable.Range(0, b.Height).Where(y => b.GetPixel(x, y).R > 200).Select(y => x + "," + y)));
            };
            Assert.Equal(red(true), red(false));
        }

        [Fact]
        public void MegaTreeDrawnFlatFullAndHalfAndRotatedIn3D()
        {
            PixelItem tree = Grid(16, 10);
            tree.Layout = PixelLayout.MEGATREE;
            MegaTreeImage image = new MegaTreeImage();
            Bitmap flat = image.DrawMegaTree(tree, 200, 300, true, Color.White);
            // Indexed [string, pixel]: 16 strings of 10 pixels, with pixel 0 at the apex and pixel
            // 9 at the base.
            PointF[,] full = image.GetDataPoints();
            tree.Layout = PixelLayout.HALF_MEGATREE;
            image.DrawMegaTree(tree, 200, 300, true, Color.White);
            PointF[,] half = image.GetDataPoints();

            // strings hang from the apex towards an ellipse round the base: the full tree goes all
            // the way round, the half tree only round the front (below the ellipse's centre)
            Func<PointF[,], IEnumerable<float>> ends = pts => Enumerable.Range(0, 16).Select(s => pts[s, 9].Y);
            float centre = ends(full).Average();
            Assert.All(Enumerable.Range(0, 16), s => Assert.Equal(new PointF(100, 10), full[s, 0]));
            Assert.Contains(ends(full), y => y < centre - 1);
            Assert.Contains(ends(full), y => y > centre + 1);
            Assert.All(ends(half), y => Assert.True(y > centre));
            // One pixel down and right of a data point is expected to be painted in the colour
            // passed in, white here.
            Assert.Equal(Color.White.ToArgb(), flat.GetPixel((int)full[3, 5].X + 1, (int)full[3, 5].Y + 1).ToArgb());

            tree.Layout = PixelLayout.MEGATREE;
            PixelMegaTreeViewer viewer = new PixelMegaTreeViewer(100, 150, tree);
            viewer.drawOrigin = new Point(150, 300);
            viewer.SetAll(Color.Red);
            viewer.recalculate();
            Bitmap front = viewer.Draw();
            // Tilting by 60 must move at least one red pixel, so the two lists of red points
            // differ.
            viewer.RotateX = 60;
            viewer.recalculate();
            Bitmap tilted = viewer.Draw();
            Func<Bitmap, string> red = b => string.Join(" ", Enumerable.Range(0, b.Width).SelectMany(x => Enumerable.Range(0, b.Height).Where(y => b.GetPixel(x, y).R > 200).Select(y => x + "," + y)));
            Assert.NotEqual("", red(front));
            Assert.NotEqual(red(front), red(tilted));
        }
    }
}
