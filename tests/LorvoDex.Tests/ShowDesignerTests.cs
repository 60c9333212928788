/*
 * Exercises the Show Designer through its main window as the program uses it. Tests build or copy
 * shows into temp folders, open them with the private LoadShow, drive the ribbon's own click
 * handlers through Call, and read private fields through Field. Start sets the class factory and
 * switches off the splash and the first-use prompt before making MainForm; Close clears every
 * modified flag so closing asks nothing; Pump and PumpUntil run the message loop so forms and
 * timers act while the test waits. Dialogs opened by a handler are answered by FormScript handlers
 * registered before the click, and mouse work on the grid goes through Sweep.
 * ShowDesignerPlayTests plays shows to the controller process of ControllerStandInProcess over
 * Ethernet and checks the levels it logs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.Designer;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using LorvoDex.Show;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The Show Designer (003) as the program joins it: the main window with its show windows,
    /// driven through the ribbon's own handlers.
    /// </summary>
    [Collection("Protocols")]
    public class ShowDesignerTests
    {
        internal static string TempDir()
        {
            // A new GUID-named folder under temp/designertests on each call, so tests never share
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "designertests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string SampleShow(string rel)
        {
            // The sample shows are looked for in a folder beside the designer's assembly.
            return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Sample Shows", rel);
        }

        /// <summary>
        /// A started designer with no splash and no first-use prompt.
        /// </summary>
        internal static MainForm Start()
        {
            // The class factory is set, and both settings turned off, before the main window is
            // made, so no splash or first-use dialog waits for input.
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            MainForm main = new MainForm();
            main.Show();
            // 200 ms of message pumping lets the shown window finish its start-up work before the
            // test acts.
            Pump(200);
            return main;
        }

        internal static void Close(MainForm main)
        {
            foreach (ShowForm f in main.MdiChildren.OfType<ShowForm>())
            {
                // Clearing the Modified flag of the show and of every row keeps closing from
                // asking whether to save, which would block the test.
                f.show.Modified = false;
                foreach (IGridRow r in f.show.GetRows()) r.Modified = false;
            }
            main.Close();
            main.Dispose();
            // Lets messages posted while closing run before the next test starts.
            Pump(100);
        }

        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Runs queued window messages, sleeping 10 ms between passes, until the time is up.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static bool PumpUntil(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            // The condition is checked before the deadline, so one that is already true returns
            // true at once; the method returns false only after the timeout passes.
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        internal static object Call(object o, string method, params object[] args)
        {
            // Picks the first method, public or not, with this name and parameter count; overloads
            // with the same count are not told apart by type.
            MethodInfo m = o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        internal static T Field<T>(object o, string name)
        {
            // An instance field of the object's own type, public or private, cast to T.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static ShowForm Active(MainForm main)
        {
            // The active MDI child, cast to ShowForm; null when no show window is open.
            return (ShowForm)main.ActiveMdiChild;
        }

        internal static MyGrid Grid(ShowForm f, string name)
        {
            return Field<MyGrid>(f, name);
        }

        /// <summary>
        /// Selects a span of one row of the bottom grid (or of that many rows down from it), as a
        /// sweep of the mouse across it.
        /// </summary>
        internal static void Sweep(ShowForm form, string rowName, int startMs, int endMs, int rows = 1)
        {
            // The row index comes from the first row with this name, so when several items have a
            // "Left" row, the first one is swept.
            MyGrid grid = Grid(form, "bottomGrid");
            int row = grid.Rows.FindIndex(r => r.Row.Name == rowName);
            // Scrolled to the show's start, so XOf maps times counted from 0.
            grid.StartMs = 0;
            // The middle of the row on screen: for example, with TimelineHeight 30, RowHeight 20,
            // TopRow 0 and row 2, y = 30 + 40 + 10 = 80.
            int y = grid.TimelineHeight + (row - grid.TopRow) * grid.RowHeight + grid.RowHeight / 2;
            FormScript.Mouse(grid, "MouseDown", new Point((int)grid.XOf(startMs), y));
            // Mouse up lands rows − 1 row heights lower, so rows = 1 stays on the same row.
            FormScript.Mouse(grid, "MouseUp", new Point((int)grid.XOf(endMs), y + (rows - 1) * grid.RowHeight));
        }

        internal static LorvoDex.Show.Show TwoSegmentShow(string dir, int channels, string network = "Net 1", string device = "1")
        {
            // A 4000 ms show, saved as test.sho in the given folder.
            var show = new LorvoDex.Show.Show { Name = "Test", Duration = 4000, Filename = Path.Combine(dir, "test.sho"), ShowType = LorvoDex.Show.Show.EShowType.TWO_SCREEN };
            var house = new DisplayItem(show, "House");
            show.Add(house);
            var seg = new Segment("Roof");
            house.Add(seg);
            // Channels Roof 1 to Roof n go on outputs 1 to n of the given network and device; the
            // Door segment gets none.
            for (int i = 1; i <= channels; i++)
                seg.addChannel(new Channel("Roof " + i, "White", seg, network, device, i));
            var door = new Segment("Door");
            house.Add(door);
            // Saved at once, so tests load it from its file like any show on disk.
            show.Save(null);
            return show;
        }

        [Fact]
        public void StartShowsTheBasicLicenceAndAShowOpensAsAtStartUp()
        {
            MainForm main = Start();
            try
            {
                Assert.Equal("Show Designer", main.Text);
                // The status bar names the Basic licence.
                Assert.Contains("Basic", Field<DevComponents.DotNetBar.LabelItem>(main, "lbStatusLicenceType").Text);
                // the command-line path: LoadShow with the splash screen as the wait form
                string file = SampleShow("Non-Musical/Basic/SixTrees.sho");
                Assert.True((bool)Call(main, "LoadShow", file, true));
                ShowForm form = Active(main);
                // The loaded show becomes the active window, with Tree 1 first in its bottom grid.
                Assert.Equal(file, form.show.Filename);
                Assert.Equal("Tree 1", Grid(form, "bottomGrid").Rows[0].Row.Name);
                // The bottom grid lists 6 * 3 = 18 rows.
                Assert.Equal(6 * 3, Grid(form, "bottomGrid").Rows.Count);
            }
            finally { Close(main); }
        }

        [Fact]
        public void LicenceManagerStartsTheInstallerBesideTheProgramAndRereadsTheLicenceWhenItEnds()
        {
            // the designer started by its Program.Main (on a thread of its own), so that the program
            // it looks for the installer beside is ShowDesigner.exe
            string exe = typeof(MainForm).Assembly.Location;
            string installer = Path.Combine(Path.GetDirectoryName(exe), "InstallLicence.exe");
            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            // ExecuteAssembly runs the designer's Main inside this process, on a thread of its own
            // set to STA, as Windows Forms needs.
            var ui = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            MainForm main = null;
            // (the designer's thread opens and closes forms meanwhile: a look that meets a change looks again)
            Assert.True(PumpUntil(() => { try { return (main = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible)) != null; } catch (InvalidOperationException) { return false; } }, 30000));
            try
            {
                var status = Field<DevComponents.DotNetBar.LabelItem>(main, "lbStatusLicenceType");
                // Work on the designer's controls goes through Invoke, since they belong to its
                // thread; the status is cleared first so the later re-read shows when the text
                // returns.
                main.Invoke((MethodInvoker)delegate { status.Text = ""; Field<DevComponents.DotNetBar.ButtonItem>(main, "bnLicenceManager").PerformClick(); });
                // the installer started by this process
                string parent = "PPid:\t" + System.Diagnostics.Process.GetCurrentProcess().Id + "\n";
                // The designer runs inside this process, so the installer it starts has this
                // process as its parent.
                int pid = 0;
                // Scans /proc for a process whose status names that parent and whose command line
                // holds the installer path; IOException covers processes that end during the scan.
                Assert.True(PumpUntil(() => (pid = Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit)).Select(int.Parse)
                    .FirstOrDefault(id => { try { return File.ReadAllText("/proc/" + id + "/status").Contains(parent) && File.ReadAllText("/proc/" + id + "/cmdline").Contains(installer); } catch (IOException) { return false; } })) != 0, 30000), "installer not started");
                // Nothing is re-read while the installer is still running.
                Assert.Equal("", status.Text);
                // the installer ends: the licence info is read again, still the Basic licence
                System.Diagnostics.Process.GetProcessById(pid).Kill();
                // Once the installer ends, the status text is expected back within 30 s.
                Assert.True(PumpUntil(() => status.Text == "Basic (Free version)", 30000), status.Text);
            }
            finally
            {
                // Closing through Invoke ends the designer's message loop, and Join waits up to 30
                // s for its thread.
                main.Invoke((MethodInvoker)main.Close);
                ui.Join(30000);
            }
        }

        [Fact]
        public void NewShowIsMadeInItsPropertiesDialog()
        {
            MainForm main = Start();
            try
            {
                using (var script = new FormScript())
                {
                    // The handler is registered before the click that opens the dialog; it names
                    // the show and clicks OK.
                    script.On<CreateShowForm>(f =>
                    {
                        f.Controls.OfType<TextBox>().First().Text = "Made Here";
                        FormScript.Find<Button>(f, "bnOk").PerformClick();
                    });
                    // The ribbon's New handler, called with the main window as sender.
                    Call(main, "file_new_Click", main, EventArgs.Empty);
                }
                ShowForm form = Active(main);
                Assert.Equal("Made Here", form.show.Name);
                // A new show gets a 60000 ms (60 s) duration and no rows.
                Assert.Equal(60000, form.show.Duration);
                Assert.Empty(form.show.GetRows());
                // an aux row from the ribbon shows on the grid
                Call(main, "bnAddAuxRow_Click", main, EventArgs.Empty);
                // The new aux row is named Aux 1 and is the only row in the grid.
                Assert.Equal("Aux 1", Assert.Single(Grid(form, "bottomGrid").Rows).Row.Name);
            }
            finally { Close(main); }
        }

        [Fact]
        public void SaveAsWritesTheShowAndTheBasicLicenceRefusesMoreThan16Channels()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                // 16 channels, the most the Basic licence allows.
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 16).Filename, false));
                ShowForm form = Active(main);
                string copy = Path.Combine(dir, "copy.sho");
                using (var script = new FormScript())
                {
                    // The Save As dialog is answered with the copy's path.
                    script.OnTitle("Save As", d => FormScript.AnswerFileDialog(d, copy));
                    // true asks for a new name.
                    Assert.True(main.SaveShow(form, true));
                }
                Assert.True(File.Exists(copy));
                // After Save As, the show takes the new file name.
                Assert.Equal(copy, form.show.Filename);
                var back = new LorvoDex.Show.Show();
                string err;
                Assert.True(back.Open(copy, out err), err);
                // The copy reads back with all 16 channels.
                Assert.Equal(16, back.CountChannels());

                // a 17th channel: saving is refused, under the old name and a new one
                ((Segment)form.show.GetRow("House", "Door")).addChannel(new Channel("Door", "White", null, "Net 1", "1", 17));
                using (var closer = new DialogCloser())
                {
                    // With a 17th channel added (16 + 1), DialogCloser closes the refusal
                    // messages, and both a plain save and a Save As return false.
                    Assert.False(main.SaveShow(form, false));
                    Assert.False(main.SaveShow(form, true));
                }
                var again = new LorvoDex.Show.Show();
                Assert.True(again.Open(copy, out err), err);
                // The file on disk still has 16 channels, so the refused saves wrote nothing.
                Assert.Equal(16, again.CountChannels());
            }
            finally { Close(main); }
        }

        [Fact]
        public void EventsAreInsertedInInsertModeUndoneRedoneCutAndPasted()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 2).Filename, false));
                ShowForm form = Active(main);
                IGridRow roof = form.show.GetRow("House", "Roof");

                // The handler reads the mode from its sender, so the ribbon's Insert Mode button
                // is passed in.
                Call(main, "tsbEditMode_Click", Field<object>(main, "rbnInsertMode"), EventArgs.Empty);
                Assert.Equal(ShowForm.EditingMode.INSERT, form.EditMode);
                // Likewise, the Fade Up button passed as sender chooses the insert action.
                Call(main, "tsbInsert_Click", Field<object>(main, "rbnFadeUp"), EventArgs.Empty);
                Assert.Equal(ShowForm.InsertingAction.FADE_UP, form.InsertAction);
                Sweep(form, "Roof", 1000, 2000);
                EventFade fade = Assert.IsType<EventFade>(Assert.Single(roof.GetObjects()));
                // Mouse positions round to whole pixels, so the start may be up to 50 ms either
                // side of 1000.
                Assert.InRange(fade.StartTime, 950, 1050);
                Assert.Equal(255, fade.EndValue);

                // Undo removes the fade, and redo brings it back.
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Empty(roof.GetObjects());
                Call(main, "redoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Single(roof.GetObjects());

                // select it, cut it, paste it at 3 s on the door
                Call(main, "tsbEditMode_Click", Field<object>(main, "rbnSelectionMode"), EventArgs.Empty);
                // A sweep a little wider than 1000–2000 selects the whole fade.
                Sweep(form, "Roof", 900, 2100);
                Call(main, "cutToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Empty(roof.GetObjects());
                // A sweep two pixels wide at 3000 on the Door row makes that row the paste target,
                // and CursorMs sets where the paste starts.
                Sweep(form, "Door", 3000, 3000 + 2 * (int)Grid(form, "bottomGrid").MsPerPixel);
                Grid(form, "bottomGrid").CursorMs = 3000;
                Call(main, "pasteToolStripMenuItem_Click", main, EventArgs.Empty);
                IGridObject pasted = Assert.Single(form.show.GetRow("House", "Door").GetObjects());
                Assert.Equal(3000, pasted.StartTime);
                Assert.IsType<EventFade>(pasted);

                // the insert buttons outside insert mode insert at once over the selection
                Sweep(form, "Roof", 0, 500);
                // 50% of 255 is 127.5, which comes out as 128; outside insert mode the On event is
                // added straight over the 0–500 selection.
                Call(main, "tsbInsert_Click", Field<object>(main, "bnBrightness50"), EventArgs.Empty);
                EventOn on = Assert.IsType<EventOn>(Assert.Single(roof.GetObjects()));
                Assert.Equal(128, on.brightness);
            }
            finally { Close(main); }
        }

        static string SixTreesCopy()
        {
            // A copy in a fresh folder, so edits and saves leave the sample untouched.
            string file = Path.Combine(TempDir(), "SixTrees.sho");
            File.Copy(SampleShow(Path.Combine("Non-Musical", "Basic", "SixTrees.sho")), file);
            return file;
        }

        [Fact]
        public void AlignAndMatchLengthTakeTheFirstSelectedItemsStartEndAndDuration()
        {
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", SixTreesCopy(), false));
                ShowForm form = Active(main);
                // Three events: an On at 6000 on Tree 1 Left, a fade at 6250 on Tree 1 Right, and
                // an On at 5500 on Tree 2 Left.
                IGridObject on = form.show.GetRow("Tree 1", "Left").GetObjects().Single(o => o.StartTime == 6000);
                IGridObject fade = form.show.GetRow("Tree 1", "Right").GetObjects().Single(o => o.StartTime == 6250);
                IGridObject on2 = form.show.GetRow("Tree 2", "Left").GetObjects().Single(o => o.StartTime == 5500);
                IGridObject[] items = { on, fade, on2 };
                // a sweep from Tree 1 Left down to Tree 2 Left selects the on event at 6000 first
                Sweep(form, "Left", 5900, 6300, 4);
                // The sweep ends three row heights lower, on Tree 2 Left, and 5900–6300 catches
                // all three events; the first selected is the On at 6000.
                Assert.Equal(items, Grid(form, "bottomGrid").SelectedObjects);

                Call(main, "rcbAlign_Click", Field<object>(main, "rcbAlignLeft"), EventArgs.Empty);
                // Align left moves every start to the first selected event's start, 6000.
                Assert.Equal(new[] { 6000, 6000, 6000 }, items.Select(o => o.StartTime));
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(new[] { 6000, 6250, 5500 }, items.Select(o => o.StartTime));

                Call(main, "rcbAlign_Click", Field<object>(main, "rcbMatchDuration"), EventArgs.Empty);
                // Match duration copies the first event's 500 ms to the others, so the fade drops
                // from 800 to 500.
                Assert.Equal(new[] { 500, 500, 500 }, items.Select(o => o.Duration));
                Call(main, "rcbAlign_Click", Field<object>(main, "rcbAlignRight"), EventArgs.Empty);
                // Align right gives every event the first one's end, 6000 + 500 = 6500.
                Assert.Equal(new[] { 6500, 6500, 6500 }, items.Select(o => o.StartTime + o.Duration));
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                // Two undos reverse the align and then the match, restoring starts and durations.
                Assert.Equal(new[] { 6000, 6250, 5500 }, items.Select(o => o.StartTime));
                Assert.Equal(new[] { 500, 800, 500 }, items.Select(o => o.Duration));
            }
            finally { Close(main); }
        }

        [Fact]
        public void AnEventIsNeitherDraggedNorStretchedOntoAnotherOfItsRowAndUndoReversesWhatWasApplied()
        {
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", SixTreesCopy(), false));
                ShowForm form = Active(main);
                MyGrid grid = Grid(form, "bottomGrid");
                IGridObject on = form.show.GetRow("Tree 2", "Left").GetObjects().Single(o => o.StartTime == 5500);
                // The middle of the On event's row, computed as in Sweep.
                int y = grid.TimelineHeight + (grid.Rows.FindIndex(r => r.Row == on.ParentRow) - grid.TopRow) * grid.RowHeight + grid.RowHeight / 2;
                Action<int, int> drag = (fromMs, toMs) =>
                {
                    FormScript.Mouse(grid, "MouseDown", new Point((int)grid.XOf(fromMs), y));
                    FormScript.Mouse(grid, "MouseUp", new Point((int)grid.XOf(toMs), y));
                };
                // Mouse down and up at the same point.
                drag(5700, 5700);   // a click selects it
                Assert.Equal(new[] { on }, grid.SelectedObjects);
                // 600 ms right would cover the fade at 6500; 300 ms right is free
                drag(5700, 6300);
                // The refused move leaves the start at 5500.
                Assert.Equal(5500, on.StartTime);
                drag(5700, 6000);
                // A drag of 6000 − 5700 = 300 ms to the right gives 5500 + 300 = 5800.
                Assert.Equal(5800, on.StartTime);

                // the fade 2250-3050 of Tree 1 Right grows to the on event at 3250 and no further
                IGridObject fade = form.show.GetRow("Tree 1", "Right").GetObjects().Single(o => o.StartTime == 2250);
                // Selects the fade by sweeping inside it.
                Sweep(form, "Right", 2300, 2400);
                for (int i = 0; i < 3; i++)
                    Call(main, "increaseDurationToolStripMenuItem_Click", main, EventArgs.Empty);
                // Each step adds 100 ms: 800 → 900 → 1000 ends at 2250 + 1000 = 3250, touching the
                // On event; the third step, to 1100, would end at 3350 and is refused.
                Assert.Equal(1000, fade.Duration);
                // the refused stretch and drag made no undo step
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                // Undo steps back through 900 and 800, then undoes the move of the On event; after
                // that nothing is left to undo.
                Assert.Equal(900, fade.Duration);
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(800, fade.Duration);
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(5500, on.StartTime);
                Assert.False(form.control.CanUndo());
                // a refused drag leaves Redo as it was
                drag(5700, 5700);
                drag(5700, 6300);
                // Neither the click nor the refused drag added an undo step, and redo then
                // reapplies the earlier move to 5800.
                Assert.False(form.control.CanUndo());
                Call(main, "redoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(5800, on.StartTime);
            }
            finally { Close(main); }
        }

        [Fact]
        public void ARowIsDeletedAfterConfirmationAndComesBackOnUndoAndTheGridsZoom()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", SampleShow("Non-Musical/Basic/TwoColourHouse.sho"), false));
                ShowForm form = Active(main);
                MyGrid grid = Grid(form, "bottomGrid");
                int tree = grid.Rows.FindIndex(r => r.Row.Name == "Tree");
                // x = 10 falls in the row headers, 2 pixels below the top of the Tree row, so the
                // click selects the row rather than an event.
                FormScript.Mouse(grid, "MouseDown", new Point(10, grid.TimelineHeight + (tree - grid.TopRow) * grid.RowHeight + 2));
                FormScript.Mouse(grid, "MouseUp", new Point(10, grid.TimelineHeight + (tree - grid.TopRow) * grid.RowHeight + 2));
                Assert.Equal("Tree", Assert.Single(form.GetSelectedRows()).RowName);
                using (var script = new FormScript())
                {
                    // The confirmation is answered Yes.
                    script.Answer("Confirm Deletion", "Yes");
                    Call(main, "bnDeleteItem_Click", Field<object>(main, "bnDeleteItem"), EventArgs.Empty);
                }
                // Deleting removes the item from both the show and the grid; undo puts it back in
                // both.
                Assert.Null(form.show.GetRow("Tree"));
                Assert.DoesNotContain(grid.Rows, r => r.Row.Name == "Tree");
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.NotNull(form.show.GetRow("Tree"));
                Assert.Contains(grid.Rows, r => r.Row.Name == "Tree");

                // Zoom in halves the bottom grid's shown span, within 10 ms; zoom out doubles the
                // top grid's span, within 20 ms.
                int wide = form.GetBottomScreenDurationMs();
                Call(main, "zoomToolStripMenuItem2_Click_1", main, EventArgs.Empty);
                Assert.InRange(form.GetBottomScreenDurationMs(), wide / 2 - 10, wide / 2 + 10);
                int top = form.GetScreenDurationMs();
                Call(main, "zoomOutToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.InRange(form.GetScreenDurationMs(), top * 2 - 20, top * 2 + 20);
            }
            finally { Close(main); }
        }

        [Fact]
        public void AClipOnAnAuxRowScrolledPastTheRowHeadersStaysInTheTimeAreaWithItsName()
        {
            string dir = TempDir();
            var show = TwoSegmentShow(dir, 1);
            // 20000 ms is long enough to scroll; the clip runs on an aux row from 8000 ms for 1900
            // ms.
            show.Duration = 20000;
            var aux = new AuxChannel { Name = "Aux 1" };
            show.Add(aux);
            aux.Add((IGridObject)LorvoDex.Show.PixelEffects.PixelUtilities.PixelEffectFactory("ClipMaster", aux, 8000, 1900));
            show.Save(null);
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                MyGrid grid = Grid(Active(main), "bottomGrid");
                // scrolled so that the clip starts 10 pixels left of the time area
                var bar = Field<HScrollBar>(grid, "hScroll");
                bar.Value = 810;
                // Setting Value does not raise Scroll, so OnScroll is called to make the grid's
                // scroll handler run.
                Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 810));
                // The top of the Aux 1 row on screen.
                int top = grid.TimelineHeight + (grid.Rows.FindIndex(r => r.Row.Name == "Aux 1") - grid.TopRow) * grid.RowHeight;
                using (var bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
                    // On the row's middle line, no pixel of the header strip may be purple, while
                    // the first column of the time area must be.
                    Assert.DoesNotContain(Enumerable.Range(0, grid.HeaderWidth), x => bmp.GetPixel(x, top + grid.RowHeight / 2).ToArgb() == Color.Purple.ToArgb());
                    Assert.Equal(Color.Purple.ToArgb(), bmp.GetPixel(grid.HeaderWidth, top + grid.RowHeight / 2).ToArgb());
                    // its name, white, in its box
                    Assert.Contains(Enumerable.Range(grid.HeaderWidth, 180), x => Enumerable.Range(top + 1, grid.RowHeight - 2).Any(y => bmp.GetPixel(x, y).GetBrightness() > 0.9f));
                }
            }
            finally { Close(main); }
        }

        [Fact]
        public void ADisplayItemAddedFromTheRibbonShowsOnTheGridAndGoesOnUndo()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 1).Filename, false));
                ShowForm form = Active(main);
                using (var script = new FormScript())
                {
                    script.On<AddGroupSegmentsForm>(f =>
                    {
                        // The item is named Porch, with Add Segments unchecked so no segments are
                        // made.
                        FormScript.Find<Control>(f, "tbItemName").Text = "Porch";
                        ((CheckBox)FormScript.Find<Control>(f, "cbAddSegments")).Checked = false;
                        ((Button)FormScript.Find<Control>(f, "bnOk")).PerformClick();
                    });
                    Call(main, "bnAddDisplayItem_Click", Field<object>(main, "bnAddDisplayItem"), EventArgs.Empty);
                }
                // The item is in the show and on the grid; undo takes it out of both.
                Assert.IsType<DisplayItem>(form.show.GetRow("Porch"));
                Assert.Contains(Grid(form, "bottomGrid").Rows, r => r.Row.Name == "Porch");
                Call(main, "undoToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Null(form.show.GetRow("Porch"));
                Assert.DoesNotContain(Grid(form, "bottomGrid").Rows, r => r.Row.Name == "Porch");
            }
            finally { Close(main); }
        }

        [Fact]
        public void QuickAddMakesAnNChannelItemAndATalkingFaceWithItsLipSyncSettings()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                // Net 1 is replaced by a serial network on /dev/null that is already past the key
                // check, so the quick-add dialogs can offer it.
                Manager.RemoveNetwork("Net 1");
                NetworkConfigTests.AddBehindLicence(NetworkConfigTests.SerialBehindKeyCheck("Net 1", "/dev/null", 115200));
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 1).Filename, false));
                ShowForm form = Active(main);
                // Each dialog gets the same answers: Net 1, first channel 5, then OK.
                Action<QuickAddDisplayItemForm> answer = f =>
                {
                    FormScript.Find<ComboBox>(f, "cbNetwork").SelectedItem = "Net 1";
                    FormScript.Find<NumericUpDown>(f, "nudChannelId").Value = 5;
                    FormScript.Find<Button>(f, "bnOK").PerformClick();
                };
                using (var script = new FormScript())
                {
                    // Two answers, one for each of the two dialogs opened below.
                    script.On(answer).On(answer);
                    Call(main, "bnQuickAddDisplayItem_Click", Field<object>(main, "buttonItem27"), EventArgs.Empty);
                    Call(main, "bnAddTalkingFace_Click", Field<object>(main, "bnAddTalkingFace"), EventArgs.Empty);
                }
                DisplayItem item = Assert.IsType<DisplayItem>(form.show.GetRow("Display Item 1"));
                Assert.Equal(new[] { "Segment 1", "Segment 2", "Segment 3" }, item.Segments.Values.Select(x => x.Name));
                // The three segments sit on channels 5, 6 and 7, all on Net 1.
                Assert.Equal(new[] { 5, 6, 7 }, item.Segments.Values.Select(x => x.channels[0].ChannelId));
                Assert.All(item.Segments.Values, x => Assert.Equal("Net 1", x.channels[0].NetworkId));
                DisplayItem face = Assert.IsType<DisplayItem>(form.show.GetRow("Talking Face 1"));
                // Starting from channel 5, the face's last segment is on channel 12; 5 to 12 is
                // eight channels, as many as the lip-sync settings the show keeps under the face's
                // name.
                Assert.Equal(12, face.Segments.Values.Last().channels[0].ChannelId);
                Assert.Equal(8, form.show.LipSyncConfig.Settings["Talking Face 1"].Count);
                Assert.Contains(Grid(form, "bottomGrid").Rows, r => r.Row.Name == "Mouth OOH");
            }
            finally
            {
                // Removed in finally, so no later test finds it.
                Manager.RemoveNetwork("Net 1");
                Close(main);
            }
        }

        [Fact]
        public void BeatsAreInsertedAtTheCursorAndClearedButLockedOnesStay()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 1).Filename, false));
                ShowForm form = Active(main);
                MyGrid grid = Grid(form, "bottomGrid");
                foreach (int t in new[] { 500, 1000, 1500 })
                {
                    // Each beat goes at the cursor, so the cursor is moved before each insert.
                    grid.CursorMs = t;
                    Call(main, "insertBeatToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                Assert.Equal(new[] { 500, 1000, 1500 }, form.show.GetBeats().Select(b => b.TimeMs));
                form.ClearBeats("LOCK SELECTION", EBeatType.ALL);   // no selection: nothing
                // Selecting 900–1100 and locking leaves the beat at 1000 locked; CLEAR ALL then
                // removes the unlocked beats at 500 and 1500.
                Sweep(form, "Roof", 900, 1100);
                form.ClearBeats("LOCK SELECTION", EBeatType.ALL);
                Call(main, "ClearBeats", "CLEAR ALL", EBeatType.ALL);
                Assert.Equal(new[] { 1000 }, form.show.GetBeats().Select(b => b.TimeMs));

                // events at the beat markers of the selected row
                form.show.AddBeat(2000, EBeatType.BEAT_A, false);
                // With 2000 just added, the markers are 1000 and 2000; sweeping Roof from 0 to
                // 3000 selects that row.
                Sweep(form, "Roof", 0, 3000);
                form.AddEventsAtBeatMarkers("ON");
                Assert.Equal(new[] { 1000, 2000 }, form.show.GetRow("House", "Roof").GetObjects().Select(o => o.StartTime).OrderBy(t => t));
            }
            finally { Close(main); }
        }

        [Fact]
        public void BeatsTappedInTheBeatWindowWhilePlayingLandAtThePlayPosition()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 1).Filename, false));
                ShowForm form = Active(main);
                Call(main, "beatInsertionWindowToolStripMenuItem_Click", main, EventArgs.Empty);
                InsertBeatForm beats = Field<InsertBeatForm>(main, "insertBeatForm");
                // stopped: a tap has no time
                Call(beats, "bnInsert_Click", beats, EventArgs.Empty);
                Assert.Empty(form.show.GetBeats());
                // Play starts, and the test waits until the player has passed 500 ms.
                Call(main, "playAllToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(PumpUntil(() => ShowForm.Player.CurrentTime >= 500, 3000));
                Call(beats, "bnInsert_Click", beats, EventArgs.Empty);
                // The play position just after the tap is the upper bound for the beat's time.
                int at = ShowForm.Player.CurrentTime;
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
                Beat beat = Assert.Single(form.show.GetBeats());
                Assert.InRange(beat.TimeMs, 200, at);
                // The same handler toggles the window off.
                Call(main, "beatInsertionWindowToolStripMenuItem_Click", main, EventArgs.Empty);
            }
            finally { Close(main); }
        }

        [Fact]
        public void TheShowsAudioIsDrawnAboveTheGridsWhenItsWaveformIsShown()
        {
            string dir = TempDir();
            // 4 s of a 16-bit mono tone at 8 kHz
            string wav = Path.Combine(dir, "tone.wav");
            using (var w = new BinaryWriter(File.Create(wav)))
            {
                // 32000 samples at 8000 Hz make 4 s.
                int n = 32000;
                // RIFF size 36 + 2n = 64036 bytes: the rest of the header plus the 16-bit samples.
                w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + n * 2); w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                // The fmt chunk: 16 bytes, PCM, 1 channel, 8000 Hz, 16000 bytes/s (8000 × 2),
                // 2-byte blocks, 16 bits.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                // The data chunk holds 2n = 64000 bytes.
                w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(n * 2);
                // A sine whose amplitude ramps from 0 toward 8000 over each second (i % 8000 /
                // 8000), then starts again.
                for (int i = 0; i < n; i++) w.Write((short)(Math.Sin(i * 0.3) * 8000 * (i % 8000) / 8000));
            }
            var show = TwoSegmentShow(dir, 1);
            // The name is relative to the show's folder, where the WAV was written.
            show.MediaFile = "tone.wav";
            show.Duration = 20000; // longer than the visible span
            show.Save(null);
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                ShowForm form = Active(main);
                var check = Field<DevComponents.DotNetBar.ButtonItem>(main, "rcbShowBottomWaveform");
                // Checking the button alone does not run the handler here, so the handler is
                // called with the button as sender.
                check.Checked = true;
                Call(main, "waveFormToolStripMenuItem_CheckStateChanged", check, EventArgs.Empty);
                Assert.Equal(LorvoDex.Wave.WaveGraphType.SOLID, form.BottomGridGraphType);
                var wave = Field<LorvoDex.Wave.WavePanel>(form, "bottomWave");
                // The bottom waveform is shown and loaded.
                Assert.True(wave.Visible && wave.Initialised);
                // Gives the waveform time to draw.
                Pump(300);
                using (var bmp = new Bitmap(wave.Width, wave.Height))
                {
                    wave.DrawToBitmap(bmp, new Rectangle(0, 0, wave.Width, wave.Height));
                    // A lime pixel on the middle line, within the first 400 columns, shows that
                    // the wave was drawn.
                    Assert.Contains(Enumerable.Range(0, Math.Min(bmp.Width, 400)), x => bmp.GetPixel(x, bmp.Height / 2).ToArgb() == Color.Lime.ToArgb());
                }
                // on screen above its grid's time area (not behind the grid), and scrolled with the
                // grid's scroll bar within that area (not over the strip above the row headers, nor
                // over the grid's vertical scroll bar)
                MyGrid grid = Grid(form, "bottomGrid");
                // The left screen edge of the grid's time area, just right of the row headers.
                int timeLeft = grid.RectangleToScreen(grid.ClientRectangle).Left + grid.HeaderWidth;
                // The part of the wave that its parent leaves visible, in screen coordinates.
                Func<Rectangle> shown = () => Rectangle.Intersect(wave.RectangleToScreen(wave.ClientRectangle), wave.Parent.RectangleToScreen(wave.Parent.ClientRectangle));
                // The visible part must span exactly the time area's width and sit above the grid.
                Assert.True(shown().Left == timeLeft && shown().Right == timeLeft + grid.BodyWidth && shown().Bottom <= grid.RectangleToScreen(grid.ClientRectangle).Top, shown() + " / " + grid.Bounds);
                var bar = Field<HScrollBar>(grid, "hScroll");
                // A scroll of 100 pixels; again OnScroll raises the scroll event.
                bar.Value = 100;
                Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 100));
                // The wave itself moves 100 pixels left, while its visible part still starts at
                // the time area.
                Assert.Equal(timeLeft - 100, wave.RectangleToScreen(wave.ClientRectangle).Left);
                Assert.Equal(timeLeft, shown().Left);
            }
            finally { Close(main); }
        }

        [Fact]
        public void ExportsWriteAnSdCardSequenceAndAShowPlayerFile()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                // the sample's channels are on the serial network "Net 1"
                Manager.RemoveNetwork("Net 1");
                NetworkConfigTests.AddBehindLicence(NetworkConfigTests.SerialBehindKeyCheck("Net 1", "/dev/null", 115200));
                Assert.True((bool)Call(main, "LoadShow", SampleShow("Non-Musical/Basic/TwoColourHouse.sho"), false));
                ShowForm form = Active(main);
                string seq = Path.Combine(dir, "house.seq"), shp = Path.Combine(dir, "house.shp");
                // Both exports must return true, and the SD card file must not be empty.
                Assert.True((bool)Call(main, "ExportToSDCard", form.show, seq));
                Assert.True((bool)Call(main, "ExportToShowPlayer", form.show, shp));
                Assert.True(new FileInfo(seq).Length > 0);
                // The player format id must appear within the file's first 64 bytes.
                Assert.Contains(LorvoDex.Show.Show.ShowPlayerFormatId, System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(shp), 0, 64));
            }
            finally
            {
                // removed first, so the network config saved as the designer closes leaves it out
                Manager.RemoveNetwork("Net 1");
                Close(main);
            }
        }

        [Fact]
        public void TheUpgradeAlertShowsWhatTheUpdateServerStandInAnswers()
        {
            var server = new UpdateServerStandIn.UpdateServer();
            // The server answers with version 98.7.6, which the alert must show.
            server.Start(11031, new Version(98, 7, 6));
            MainForm main = Start();
            try
            {
                // The alert comes from the designer's own update check after start, so the test
                // waits up to 10 s for it.
                Assert.True(PumpUntil(() => Application.OpenForms.OfType<AlertCustom>().Any(), 10000), "no upgrade alert");
                AlertCustom alert = Application.OpenForms.OfType<AlertCustom>().First();
                Assert.Contains(alert.Controls.OfType<Label>(), l => l.Text.Contains("Version 98.7.6"));
                alert.Close();
            }
            finally
            {
                Close(main);
                // Stopped only after the designer has closed.
                server.Stop();
            }
        }

        [Fact]
        public void GridSettingsAreSavedAndKeptForTheNextStart()
        {
            MainForm main = Start();
            try
            {
                Field<NumericUpDown>(main, "nTopGridRowHeight").Value = 31;
                Field<NumericUpDown>(main, "nudMaxRows").Value = 77;
                // The ribbon's save handler stores both values.
                Call(main, "bnSaveSettings_Click", main, EventArgs.Empty);
            }
            finally { Close(main); }
            // Reload reads the stored settings back, so the asserts check what was saved rather
            // than the in-memory values.
            LorvoDex.Designer.Properties.Settings.Default.Reload();
            Assert.Equal(31, LorvoDex.Designer.Properties.Settings.Default.Grid1Height);
            Assert.Equal(77, LorvoDex.Designer.Properties.Settings.Default.GridRowLimit);
            MainForm next = Start();
            try
            {
                // The next start shows the saved row height.
                Assert.Equal(31, Field<NumericUpDown>(next, "nTopGridRowHeight").Value);
            }
            finally
            {
                Close(next);
                // 20 and 100 are written back and saved, so later starts are not left with the
                // test's values.
                LorvoDex.Designer.Properties.Settings.Default.Grid1Height = 20;
                LorvoDex.Designer.Properties.Settings.Default.GridRowLimit = 100;
                LorvoDex.Designer.Properties.Settings.Default.Save();
            }
        }

        internal static void AnswerVisualisationSetup()
        {
            try
            {
                // Runs on a timer thread. It finds any visible Visualisation Setup form and clicks
                // Create New on that form's own thread through BeginInvoke. Any exception, such as
                // the form list changing mid-look, is ignored, and the next tick looks again.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Visualisation Setup" && f.Visible).ToList())
                    f.BeginInvoke((MethodInvoker)(() => FormScript.Find<Button>(f, b => b.Text == "Create New").PerformClick()));
            }
            catch (Exception) { }
        }

        [Fact]
        public void TheRibbonOpensTheDeviceManagerAndTheShowBuilderClient()
        {
            MainForm main = Start();
            // Made before the try, so the finally always has it to remove.
            var net = new LorvoDex_v1_Ethernet("EthRibbon", "");
            try
            {
                // Any network left under this name is removed first, so AddNetwork can return
                // true.
                Manager.RemoveNetwork("EthRibbon");
                Assert.True(Manager.AddNetwork(net, "EthRibbon"));
                bool deviceManager = false;
                using (var script = new FormScript())
                {
                    // The handler notes that the device manager opened and closes it.
                    script.On<LorvoDex.DeviceManager.DeviceManagerV2>(f => { deviceManager = true; f.Close(); });
                    Call(main, "deviceManagerToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                Assert.True(deviceManager);
                string client = null;
                using (var script = new FormScript())
                {
                    // The second argument picks the form by its assembly, ShowBuilderClient.
                    script.On<Form>(f => { client = f.GetType().FullName; f.Close(); }, f => f.GetType().Assembly.GetName().Name == "ShowBuilderClient");
                    Call(main, "showBuilderToolStripMenuItem_Click_1", main, EventArgs.Empty);
                }
                Assert.StartsWith("LorvoDex.ShowBuilderClient.", client);
            }
            finally
            {
                Manager.RemoveNetwork("EthRibbon");
                Close(main);
            }
        }

        [Fact]
        public void ASampleShowButtonOpensTheShowWithItsVisualisationAndPlaysIt()
        {
            MainForm main = Start();
            try
            {
                // a show with no visualisation file yet asks for one (unless an earlier one is still open)
                using (new System.Threading.Timer(_ => AnswerVisualisationSetup(), null, 200, 200))
                {
                    // the button's Tag is the path as the code names it (backslashes)
                    Call(main, "SampleShowToolStripMenuItem_Click", Field<object>(main, "buttonItem28"), EventArgs.Empty);
                }
                // While the handler ran, timer ticks every 200 ms answered the setup prompt.
                ShowForm form = Active(main);
                Assert.EndsWith("SixTrees.sho", form.show.Filename);
                Assert.NotNull(LorvoDex.Visualisation.VisualisationForm.Instance());
                // The sample is playing, and the player holds the show just opened.
                Assert.True(ShowForm.Player.isPlaying());
                Assert.Same(form.show, ShowForm.Player.Show);
                // Stopped before the finally closes the windows.
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
            }
            finally
            {
                if (LorvoDex.Visualisation.VisualisationForm.Instance() != null)
                {
                    // DialogCloser closes any prompts raised while the visualisation closes.
                    using (new DialogCloser())
                        LorvoDex.Visualisation.VisualisationForm.Instance().Close();
                }
                Close(main);
            }
        }

        [Fact]
        public void TheConfigurationEditorListsTheChannelsAndAnotherShowsConfigurationIsImported()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 3).Filename, false));
                ShowForm form = Active(main);
                int listed = -1;
                using (var script = new FormScript())
                {
                    script.On<ChannelCongif>(f =>
                    {
                        // The rows are counted while the editor is open, then the editor is closed
                        // with its own button.
                        listed = FormScript.Find<ChannelList>(f, "channelList").Grid.Rows.Count;
                        FormScript.Find<Button>(f, "bnClose").PerformClick();
                    });
                    Call(main, "channelConfigurationToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                // One row for each channel of the three-channel show.
                Assert.Equal(3, listed);

                using (var script = new FormScript())
                {
                    // The import dialog is answered with the TwoColourHouse sample.
                    script.OnTitle("Import Configuration from existing Show", d => FormScript.AnswerFileDialog(d, SampleShow("Non-Musical/Basic/TwoColourHouse.sho")));
                    Call(main, "importConfigurationToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                // the other show's items come in without their events
                Assert.Equal(new[] { "House", "Tree" }, form.show.GetRows().Select(r => r.Name));
                Assert.Empty(form.show.GetRow("Tree", "Left").GetObjects());
                // The imported Tree appears on the grid.
                Assert.Contains(Grid(form, "bottomGrid").Rows, r => r.Row.Name == "Tree");
            }
            finally { Close(main); }
        }

        [Fact]
        public void TheConfigurationEditorAddsAnEthernetNetworkThatAddChannelsOffersAndDeletesIt()
        {
            // XDG_CONFIG_HOME points into a temp folder, so the network config is read and written
            // there; the config path is computed after the change.
            string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempDir());
            string configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "Network.xml");
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(TempDir(), 1, "Old").Filename, false));
                string saved = null, savedAfterDelete = null;
                string[] listed = null, offered = null, offeredInGrid = null;
                // Picks the Ethernet type and confirms.
                Action<Form> ethernetOk = f => { FormScript.Find<ComboBox>(f, "cbType").SelectedItem = "LorvoDex (Ethernet)"; FormScript.Find<Button>(f, "bnOk").PerformClick(); };
                using (var script = new FormScript())
                {
                    script.On<ChannelCongif>(f =>
                    {
                        FormScript.Find<Button>(f, "bnAddNetwork").PerformClick();
                        // With the first network added, the test records the networks the editor
                        // lists, what the channel grid offers and the saved config file, before
                        // the next steps.
                        listed = FormScript.Find<ComboBox>(f, "cbNetworks").Items.Cast<IProtocol>().Select(n => n.Description).ToArray();
                        offeredInGrid = ((IEnumerable<string>)((DataGridViewComboBoxCell)FormScript.Find<ChannelList>(f, "channelList").Grid.Rows[0].Cells[4]).DataSource).ToArray();
                        saved = File.ReadAllText(configFile);
                        FormScript.Find<Button>(f, "bnAddNetwork").PerformClick();
                        FormScript.Find<Button>(f, "bnAddChannels").PerformClick();
                        FormScript.Find<Button>(f, "bnDeleteNetwork").PerformClick();
                        savedAfterDelete = File.ReadAllText(configFile);
                        f.Close();
                    });
                    script.On<AddNetworkForm>(ethernetOk);
                    // a second network: the Basic licence allows one
                    script.On<AddNetworkForm>(ethernetOk);
                    script.OnTitle("Invalid Licence", f => f.Close());
                    script.On<AddNetworkForm>(f => FormScript.Find<Button>(f, "bnCancel").PerformClick());
                    script.On<AddChannelsForm>(f => { offered = FormScript.Find<ComboBox>(f, "cbNetwork").Items.Cast<string>().ToArray(); f.Close(); });
                    script.Answer("Delete Network", "Yes");
                    Call(main, "channelConfigurationToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                Assert.Equal(new[] { "LorvoDex (Ethernet) - Net 1" }, listed);
                // The added network was saved to the file at once.
                Assert.Contains("<Network type=\"LorvoDex (Ethernet)\" id=\"Net 1\"/>", saved);
                Assert.Equal(new[] { "Net 1" }, offered);
                // the channel's own network stays listed, though undefined
                Assert.Equal(new[] { "Net 1", "Old" }, offeredInGrid);
                // After the delete, the file holds no network, and neither does the manager.
                Assert.DoesNotContain("<Network ", savedAfterDelete);
                Assert.Empty(Manager.GetNetworks());
            }
            finally
            {
                Close(main);
                Manager.OpenNetworkConfig("", false);
                // The variable is restored even if the test failed.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            }
        }

        [Fact]
        public void PlayFromTheScreenEndsAtTheEndOfTheShow()
        {
            string dir = TempDir();
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", TwoSegmentShow(dir, 1).Filename, false));
                ShowForm form = Active(main);
                // Both grids start 1000 ms in, yet play-from-screen still plays to the end.
                Grid(form, "bottomGrid").StartMs = 1000;
                Grid(form, "topGrid").StartMs = 1000;
                Call(main, "playFromScreenToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(ShowForm.Player.isPlaying());
                // playEnd is the show's 4000 ms duration.
                Assert.Equal(4000, Field<int>(ShowForm.Player, "playEnd"));
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.False(ShowForm.Player.isPlaying());
            }
            finally { Close(main); }
        }

        [Fact]
        public void WhileAShowPlaysInTheDesignerItsVisualisationColoursTheBoundObjects()
        {
            string dir = TempDir();
            // A show with one red channel on network "NONE" and an On event from 300 ms for 600 ms
            // at level 255.
            var show = new LorvoDex.Show.Show { Name = "Vis", Duration = 1500, Filename = Path.Combine(dir, "vis.sho") };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            var left = new Segment("Left");
            arch.Add(left);
            left.addChannel(new Channel("Left", "Red", left, "NONE", "1", 1));
            left.Add(new EventOn(left, 300, 600, 255, Color.Red));
            show.Save(null);
            MainForm main = Start();
            try
            {
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                using (new System.Threading.Timer(_ => AnswerVisualisationSetup(), null, 200, 200))
                    Call(main, "visualisationToolStripMenuItem_Click", main, EventArgs.Empty);
                var vis = LorvoDex.Visualisation.VisualisationForm.Instance();
                var p = vis.drawingPanel;
                // A fixed scale of 1, so drawing coordinates equal panel pixels.
                p.AutoScaleToScreen = false;
                p.ScaleFactor = 1f;
                // The arch is placed at 100,100, picked with a zero-length drag at 150,150, and
                // bound to Arch's Left row.
                VisualisationTests.PlaceArch(vis, 100, 100);
                VisualisationTests.Drag(p, 150, 150, 150, 150);
                VisualisationTests.Bind(vis, "Arch", "Left");
                p.ClearSelected();
                // The panel's private painting bitmap, read while the show plays.
                var bitmap = Field<Bitmap>(p, "SegmentPaintingBitmap");
                // True when more than 20 columns between x 100 and 299 hold a strongly red pixel
                // in rows 100–199.
                Func<bool> red = () =>
                {
                    lock (bitmap)
                        return Enumerable.Range(100, 200).Count(x => Enumerable.Range(100, 100).Any(y => { Color c = bitmap.GetPixel(x, y); return c.R > 200 && c.G < 50 && c.B < 50; })) > 20;
                };
                // Before playing, nothing is red.
                Assert.False(red());
                Call(main, "playButton_Click", main, EventArgs.Empty);
                // The event starts at 300 ms, well within the 1500 ms wait.
                Assert.True(PumpUntil(red, 1500), "the arch never took its row's colour");
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
            }
            finally
            {
                if (LorvoDex.Visualisation.VisualisationForm.Instance() != null)
                {
                    // Cleared so that closing does not ask to save the visualisation.
                    LorvoDex.Visualisation.VisualisationForm.Instance().drawingPanel.modified = false;
                    LorvoDex.Visualisation.VisualisationForm.Instance().Close();
                }
                Close(main);
            }
        }
    }

    /// <summary>
    /// The designer playing a show to the stand-in controller over Ethernet (127.0.0.2).
    /// </summary>
    [Collection("Protocols")]
    public class ShowDesignerPlayTests : IClassFixture<ControllerStandInProcess>
    {
        private readonly ControllerStandInProcess standIn;

        public ShowDesignerPlayTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void WithLiveLightsOnThePlayedShowReachesTheControllerAndWithThemOffNothing()
        {
            string dir = Path.Combine(Path.GetTempPath(), "designertests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var show = new LorvoDex.Show.Show { Name = "Lights", Duration = 800, Filename = Path.Combine(dir, "lights.sho") };
            var house = new DisplayItem(show, "House");
            show.Add(house);
            var roof = new Segment("Roof");
            house.Add(roof);
            // The channel's device is the controller's address, on output 4.
            roof.addChannel(new Channel("Roof", "White", roof, "EthLights", ControllerStandInProcess.Address, 4));
            // On from 100 ms for 300 ms at level 200, which the process logs as LEVEL 4 200.
            roof.Add(new EventOn(roof, 100, 300, 200, Color.White));
            show.Save(null);

            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            MainForm main = new MainForm();
            main.Show();
            // The private switch that connects the networks for live lights.
            var lights = (DevComponents.DotNetBar.SwitchButtonItem)typeof(MainForm).GetField("rswControlLights", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            MethodInfo play = typeof(MainForm).GetMethod("playButton_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                // The log is cleared so only this test's lines are checked.
                standIn.Clear();
                Manager.RemoveNetwork("EthLights");
                Assert.True(Manager.AddNetwork(new LorvoDex_v1_Ethernet("EthLights", ""), "EthLights"));
                Assert.True((bool)typeof(MainForm).GetMethod("LoadShow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { show.Filename, false }));
                // on: the switch connects the networks (its sockets in the stand-in's namespace)
                standIn.InNamespace(() => lights.Value = true);
                play.Invoke(main, new object[] { main, EventArgs.Empty });
                Assert.True(Wait.Until(() => standIn.Lines.Contains("LEVEL 4 200"), 3000), string.Join(" / ", standIn.Lines));
                // The 800 ms show ends within 3 s.
                Assert.True(Wait.Until(() => !ShowForm.Player.isPlaying(), 3000));
                // off: played again, the controller hears nothing
                lights.Value = false;
                // Switching the lights off sends the channel to 0.
                Assert.True(Wait.Until(() => standIn.Lines.Contains("LEVEL 4 0")), string.Join(" / ", standIn.Lines));
                standIn.Clear();
                // Played again with the switch off, after clearing the log.
                play.Invoke(main, new object[] { main, EventArgs.Empty });
                Assert.True(Wait.Until(() => !ShowForm.Player.isPlaying(), 3000));
                // 300 ms more for any late frame.
                Thread.Sleep(300);
                Assert.DoesNotContain(standIn.Lines, l => l.StartsWith("LEVEL 4 "));
            }
            finally
            {
                // The switch is turned off, the network removed and the flags cleared, so the
                // window closes without a prompt.
                lights.Value = false;
                Manager.RemoveNetwork("EthLights");
                foreach (ShowForm f in main.MdiChildren.OfType<ShowForm>()) f.show.Modified = false;
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void PlayedShowReachesTheControllerAndEndsWithItsLightsOff()
        {
            string dir = Path.Combine(Path.GetTempPath(), "designertests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var show = new LorvoDex.Show.Show { Name = "Play", Duration = 1000, Filename = Path.Combine(dir, "play.sho") };
            var house = new DisplayItem(show, "House");
            show.Add(house);
            var roof = new Segment("Roof");
            house.Add(roof);
            roof.addChannel(new Channel("Roof", "White", roof, "EthPlay", ControllerStandInProcess.Address, 3));
            roof.Add(new EventOn(roof, 100, 300, 200, Color.White));
            show.Save(null);

            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            MainForm main = new MainForm();
            main.Show();
            var net = new LorvoDex_v1_Ethernet("EthPlay", "");
            try
            {
                standIn.Clear();
                // Opened inside the controller process's namespace, as the switch's sockets are in
                // the test above.
                standIn.InNamespace(net.Open);
                Manager.RemoveNetwork("EthPlay");
                Assert.True(Manager.AddNetwork(net, "EthPlay"));
                Assert.True((bool)main.GetType().GetMethod("LoadShow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { show.Filename, false }));
                main.GetType().GetMethod("playButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty });
                DateTime end = DateTime.Now.AddSeconds(3);
                // Pumps window messages while waiting up to 3 s for the level.
                while (!standIn.Lines.Any(l => l == "LEVEL 3 200") && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Contains("LEVEL 3 200", standIn.Lines);
                // The 1000 ms show is still playing at that point.
                Assert.True(ShowForm.Player.isPlaying());
                // played to its end, the show leaves the channel off
                end = DateTime.Now.AddSeconds(3);
                while (ShowForm.Player.isPlaying() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.False(ShowForm.Player.isPlaying());
                // The last LEVEL 3 line must become LEVEL 3 0 within 2 s.
                Assert.True(Wait.Until(() => standIn.Lines.Last(l => l.StartsWith("LEVEL 3 ")) == "LEVEL 3 0", 2000), string.Join(" / ", standIn.Lines));
            }
            finally
            {
                Manager.RemoveNetwork("EthPlay");
                // Closed after its removal from the manager.
                net.Close();
                foreach (ShowForm f in main.MdiChildren.OfType<ShowForm>()) f.show.Modified = false;
                main.Close();
                main.Dispose();
            }
        }
    }
}
