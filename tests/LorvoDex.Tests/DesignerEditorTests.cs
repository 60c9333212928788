/*
 * Drives the designer's editor controls and dialogs the way a user would, then checks that the
 * show model they edit changed as expected. Private fields such as buttons, boxes and grids are
 * reached by reflection, and buttons are clicked only on shown forms. Dialogs opened modally from
 * inside a call are answered by FormScript handlers, which must be registered before that call.
 * Tests that change shared static state, the lip-sync letter table and the class factory, restore
 * or reset it themselves. Undo checks go through the Command_Controller passed into each editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorvoDex.Designer;
using LorvoDex.Designer.PixelEffects;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using RGB_Controller = LorvoDex.Pixel2D.RGB_Controller;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's (003) animation and effect editors and dialogs, driven through their own
    /// controls. Needs a display (xvfb-run).
    /// </summary>
    public class DesignerEditorTests
    {
        /// <summary>
        /// Reads a private instance field by name. GetField with these flags does not see private
        /// fields declared on a base class, and a missing name yields null, so GetValue then
        /// throws. The cast throws if the field holds another type.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(Form form, string button)
        {
            // Button.PerformClick does nothing unless the button can be selected, which needs it
            // visible. The form is therefore shown first, or the click would be silently lost.
            form.Show();
            Field<Button>(form, button).PerformClick();
        }

        private static PixelItem Grid(LorvoDex.Show.Show show)
        {
            // One controller with 48 pixels, laid out as a GRID 8 wide and 6 high (8 × 6 = 48).
            // The bitmaps and the ClipMaster size used below match these dimensions.
            var grid = new PixelItem(show, "Grid", new List<RGB_Controller> { new RGB_Controller("1", 48, "NONE") }, PixelLayout.GRID, null, 8, 6);
            show.Add(grid);
            return grid;
        }

        [Fact]
        public void EveryPixelEffectOpensInThePropertiesFormWithItsEditorAndSavesOnOk()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = Grid(show);
            // The ClipMaster tag is left out here; that effect's editor is opened through
            // EditorForm in the show window test.
            foreach (var info in PixelUtilities.GetPixelEffectsInfo().Where(i => i.Tag != "ClipMaster"))
            {
                // Each effect gets its own animation, layer and grid entry, so one effect's editor
                // never sees another effect.
                var anim = new AnimationPixelEffect(grid, 0, 2000);
                var layer = new PixelEffectLayer { Name = "Layer 1" };
                anim.Add(layer);
                var effect = (IPixelEffect)PixelUtilities.PixelEffectFactory(info.Tag, layer, 0, 2000);
                layer.Add((IGridObject)effect);
                grid.Add((IGridObject)anim);
                // A new Command_Controller per form keeps each effect's saved changes in its own
                // undo history.
                using (var form = new PixelEffectPropertiesForm(effect, grid, new Command_Controller(), null, 0, 2000))
                {
                    form.Show();
                    // Pumps queued window messages so the shown form finishes its setup before its
                    // editor field is read.
                    Application.DoEvents();
                    var editor = Field<UserControl>(form, "userControl");
                    // Every effect type must provide an editor that implements ISaveProperties;
                    // the tag in the message names the failing effect.
                    Assert.True(editor is ISaveProperties, info.Tag + " has no editor");
                    // Save returns true when the editor's values were accepted. Here they are the
                    // values it loaded, so every editor must accept its own defaults.
                    Assert.True(((ISaveProperties)editor).Save(), info.Tag);
                    form.Close();
                }
            }
        }

        [Fact]
        public void NewEffectEditorsLoadTheEffectAndWriteChangesBack()
        {
            var layer = new PixelEffectLayer { Name = "Layer 1" };
            int notified = 0;
            // The counter is subscribed only after each editor is built, so values written while
            // loading cannot be counted. Only the text and meteor editors are watched.
            EventHandler<EventArgs> count = (s, e) => notified++;

            var text = new StaticText(layer) { Text = "HI" };
            var textEditor = new StaticText_Control(text);
            Assert.Equal("HI", Field<Control>(textEditor, "tbText").Text);
            textEditor.OnValuesChanged += count;
            // The text box writes straight through to the effect on change, without a Save call;
            // the next assertion depends on that.
            Field<Control>(textEditor, "tbText").Text = "HELLO";
            Assert.Equal("HELLO", text.Text);

            var meteors = new MeteorShower(layer) { Quantity = 7 };
            var meteorEditor = new MeteorShower_Control(meteors);
            Assert.Equal(7, (int)Field<NumericUpDown>(meteorEditor, "nudQuantity").Value);
            meteorEditor.OnValuesChanged += count;
            // The meteor quantity is also written back at once, and this is the second counted
            // notification.
            Field<NumericUpDown>(meteorEditor, "nudQuantity").Value = 12;
            Assert.Equal(12, meteors.Quantity);

            var gradient = new ColourGradient(layer);
            var gradientEditor = new ColourGradient_Control(gradient);
            Field<ComboBox>(gradientEditor, "cbStyle").SelectedItem = ColourGradient.EStyle.STRIPED_50;
            Field<NumericUpDown>(gradientEditor, "nudSplits").Value = 4;
            // The colour list is emptied before Save so the assertion can show that Save writes
            // the editor's colours back. The empty list becomes six entries.
            gradient.Colours = new List<Color>();
            gradientEditor.Save();
            Assert.Equal(ColourGradient.EStyle.STRIPED_50, gradient.Style);
            Assert.Equal(4, gradient.Splits);
            Assert.Equal(6, gradient.Colours.Count);

            var wheel = new PinWheel(layer);
            var wheelEditor = new PinWheel_Control(wheel);
            Field<NumericUpDown>(wheelEditor, "nudSpokes").Value = 9;
            // The colour buttons carry their colour in BackColor, and Save reads it from there.
            // Colours are compared by ToArgb because Color equality also compares names, so a
            // named colour and the same ARGB value would not be equal.
            Field<Button>(wheelEditor, "bnColour2").BackColor = Color.Blue;
            wheelEditor.Save();
            Assert.Equal(9, wheel.NumberOfSpokes);
            Assert.Equal(Color.Blue.ToArgb(), wheel.Color2.ToArgb());

            var eq = new GraphicEqualiser(layer);
            var eqEditor = new GraphicEqualiser_Control(eq);
            // Direction and the random-data box, like the Flash file name below, reach the effect
            // without a Save call.
            Field<ComboBox>(eqEditor, "cbDirection").SelectedItem = Direction.Left;
            Field<CheckBox>(eqEditor, "cbxRandomData").Checked = true;
            Assert.Equal(Direction.Left, eq.Direction);
            Assert.True(eq.RandomData);

            var countdown = new CountdownEffect(layer);
            var countdownEditor = new Countdown_Control(countdown);
            // The countdown's rotation is only written on Save.
            Field<NumericUpDown>(countdownEditor, "nudRotate").Value = 90;
            countdownEditor.Save();
            Assert.Equal(90, countdown.RotateAngle);

            var clock = new LorvoDex.Show.PixelEffects.Clock(layer);
            var clockEditor = new Clock_Control(clock);
            Field<Button>(clockEditor, "bnBackColour").BackColor = Color.Red;
            clockEditor.Save();
            Assert.Equal(Color.Red.ToArgb(), clock.BackColor.ToArgb());

            var flash = new ShockwaveFlash(layer);
            var flashEditor = new ShockwaveFlash_Control(flash);
            Field<Control>(flashEditor, "tbFileName").Text = "movie.swf";
            Field<CheckBox>(flashEditor, "cbxCaptureFrames").Checked = true;
            Assert.Equal("movie.swf", flash.ImageFileName);
            Assert.True(flash.CaptureFrames);

            // Loading raised nothing; each of the two watched edits raised one notification.
            Assert.Equal(2, notified);
        }

        [Fact]
        public void GlobalColourChangeRecoloursOnlyTheSelectedRowsAndUndoes()
        {
            var show = new LorvoDex.Show.Show { Duration = 5000 };
            // One item with two segments, each holding a red EventOn, plus a red and lime cycle on
            // the item itself. That gives three places where red can be replaced.
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            var left = new Segment("Left");
            var right = new Segment("Right");
            arch.Add(left);
            arch.Add(right);
            var leftOn = new EventOn(left, 100, 200, 255, Color.Red);
            var rightOn = new EventOn(right, 100, 200, 255, Color.Red);
            left.Add(leftOn);
            right.Add(rightOn);
            var cycle = new Animation_CYCLE(arch, 1000, 500, new List<Color> { Color.Red, Color.Lime });
            arch.Add(cycle);
            var control = new Command_Controller();
            // Rows are matched by type full name (Type.ToString) and row name. Only the Left
            // segment is selected.
            var rows = new List<ShowForm.SelectedRow> { new ShowForm.SelectedRow { RowType = typeof(Segment).ToString(), RowName = "Left" } };
            using (var form = new GlobalColourChange(show, control, rows))
            {
                form.FromColour = Color.Red;
                form.ToColour = Color.Blue;
                // With only Left selected, just leftOn is recoloured, so the count is 1. rightOn
                // and the item's cycle keep red.
                Assert.Equal(1, form.ApplyChange());
            }
            Assert.Equal(Color.Blue.ToArgb(), leftOn.Colour.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), rightOn.Colour.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), cycle.Colours[0].ToArgb());

            // The item row takes its animations and its segments' events, other colours kept.
            rows[0] = new ShowForm.SelectedRow { RowType = typeof(DisplayItem).ToString(), RowName = "Arch" };
            using (var form = new GlobalColourChange(show, control, rows))
            {
                form.FromColour = Color.Red;
                form.ToColour = Color.Yellow;
                // Red to yellow now matches rightOn and the cycle's first colour, 2 changes.
                // leftOn is already blue and lime is another colour, so neither matches.
                Assert.Equal(2, form.ApplyChange());
            }
            Assert.Equal(new[] { Color.Yellow.ToArgb(), Color.Lime.ToArgb() }, cycle.Colours.Select(c => c.ToArgb()));
            // One Undo reverts the whole second pass: rightOn and the cycle go back to red
            // together.
            control.Undo();
            Assert.Equal(Color.Red.ToArgb(), rightOn.Colour.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), cycle.Colours[0].ToArgb());
        }

        [Fact]
        public void ReorderItemsMovesRowsAndCancelKeepsTheOrder()
        {
            var show = new LorvoDex.Show.Show();
            foreach (var name in new[] { "A", "B", "C" })
                show.Add(new DisplayItem(show, name));
            using (var form = new ReorderItemsForm(show))
            {
                // The moves are made on the form's own list. Cancel must leave the show's row
                // order untouched even after three moves.
                form.MoveSelected(1);
                form.MoveSelected(1);
                form.MoveSelected(1);
                Click(form, "bnCancel");
            }
            Assert.Equal(new[] { "A", "B", "C" }, show.GetRows().Select(r => r.Name));
            using (var form = new ReorderItemsForm(show))
            {
                // Two single-step moves of the first row give A B C → B A C → B C A, which is the
                // order expected after OK.
                form.MoveSelected(1);
                form.MoveSelected(1);
                Click(form, "bnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(new[] { "B", "C", "A" }, show.GetRows().Select(r => r.Name));
        }

        [Fact]
        public void ValidationResultsListsOnlyTheClickedItemsResponses()
        {
            var a = new Channel { Name = "A" };
            var b = new Channel { Name = "B" };
            var results = new List<ValidationResponse>
            {
                new ValidationResponse(ValidationResponse.ResponseCode.Error, "no such controller", new ValidationRequest(a)),
                new ValidationResponse(ValidationResponse.ResponseCode.Ok, "ok", new ValidationRequest(b)),
                new ValidationResponse(ValidationResponse.ResponseCode.Warning, "channel out of range", new ValidationRequest(a)),
            };
            // The form is given the clicked item a, so b's Ok response is left out and a's two
            // responses stay in order.
            using (var form = new ValidationResultsForm(results, a))
            {
                var list = Field<ListView>(form, "lvResults");
                // Sub-item 1 holds the message text of each listed response.
                Assert.Equal(new[] { "no such controller", "channel out of range" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                // The Error response is listed first and drawn in red.
                Assert.Equal(Color.Red, list.Items[0].ForeColor);
            }
        }

        [Fact]
        public void AddChannelsAddsNumberedChannelsToTheChosenSegment()
        {
            var show = new LorvoDex.Show.Show();
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            arch.Add(new Segment("Left"));
            arch.Add(new Segment("Right"));
            using (var form = new AddChannelsForm(show))
            {
                // Group and segment are chosen by name; only the Right segment of Arch should
                // receive channels.
                form.Group = "Arch";
                form.Segment = "Right";
                form.NetworkId = "Net 1";
                form.DeviceId = "3";
                form.FirstChannel = 5;
                form.ChannelCount = 3;
                form.ColourName = "RGB";
                Click(form, "bnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            var channels = arch.GetSegment("Right").channels;
            // FirstChannel 5 with ChannelCount 3 numbers the channels 5, 6 and 7.
            Assert.Equal(new[] { 5, 6, 7 }, channels.Select(c => c.ChannelId));
            // Only the first 8 characters are compared: "Net 1" (5 characters), then '#', the
            // device id "3" and '#'. Anything after that is not checked.
            Assert.All(channels, c => Assert.Equal("Net 1#3#", c.NetworkDescription.Substring(0, 8)));
            Assert.All(channels, c => Assert.Equal(Channel.EChannelType.RGB, c.ChannelType));
            Assert.Empty(arch.GetSegment("Left").channels);
        }

        [Fact]
        public void CopyFrameOverwritesOrInsertsAfterTheChosenFrame()
        {
            var show = new LorvoDex.Show.Show();
            var grid = Grid(show);
            // frameData is indexed by LED, then frame, and both are zero-based, while the popup's
            // frame numbers start at 1.
            var frames = new FrameAnimation(grid, 0, 1000);
            frames.NoOfLEDs = 2;
            // Two inserts after the first frame give three frames in all.
            frames.InsertFrame(1);
            frames.InsertFrame(2);
            Assert.Equal(3, frames.NoOfFrames);
            frames.frameData[0, 0] = 0xFF0000;
            frames.frameData[1, 0] = 0x00FF00;
            using (var popup = new CopyFramePopup(frames, grid, 1))
            {
                Field<NumericUpDown>(popup, "nudFrame").Value = 3;
                // Copying frame 1 over frame 3 in overwrite mode fills index 2 and returns 3, the
                // frame written.
                Assert.Equal(3, popup.PerformCopy());
            }
            Assert.Equal(0xFF0000, frames.frameData[0, 2]);
            Assert.Equal(0x00FF00, frames.frameData[1, 2]);
            using (var popup = new CopyFramePopup(frames, grid, 3))
            {
                Field<NumericUpDown>(popup, "nudFrame").Value = 1;
                Field<RadioButton>(popup, "rbInsert").Checked = true;
                // Inserting a copy of frame 3 after frame 1 places it at index 1 and returns 2.
                // The old third frame moves to index 3, so four frames result, and index 1 and
                // index 3 both hold the red LED.
                Assert.Equal(2, popup.PerformCopy());
            }
            Assert.Equal(4, frames.NoOfFrames);
            Assert.Equal(0xFF0000, frames.frameData[0, 1]);
            Assert.Equal(0xFF0000, frames.frameData[0, 3]);
        }

        [Fact]
        public void PatternChangeDialogsKeepTheTimeInsideTheAnimationAndGiveTheirValues()
        {
            // With 1000 and 2000 the allowed times run from 1000 to 3000. 5000 is clamped down to
            // 3000 and 0 up to 1000.
            using (var form = new LorvoDex.AddPatternChangeEventForm(1000, 2000))
            {
                form.Time = 5000;
                Assert.Equal(3000, form.Time);
                form.Time = 0;
                Assert.Equal(1000, form.Time);
                form.SelectedType = (int)AnimationChange.ChangeType.CHANGE_PATTERN;
                Assert.Equal(AnimationChange.ChangeType.CHANGE_PATTERN, (AnimationChange.ChangeType)form.SelectedType);
            }
            using (var form = new LorvoDex.ChangeSpeedForm())
            {
                form.Speed = 40;
                form.Time = 1500;
                Assert.Equal(40, form.Speed);
                Assert.Equal(1500, form.Time);
            }
            // The pattern is a single row of two colours, red and lime.
            var pattern = new LorvoDex.RGB.Pattern(new Color[,] { { Color.Red, Color.Lime } }, "Mine");
            // (a test home holds no pattern library: its "missing" message box is closed)
            using (new DialogCloser())
            using (var form = new LorvoDex.ChangePatternForm())
            {
                form.Pattern = pattern;
                Assert.Same(pattern, form.Pattern);
            }
            using (var form = new LorvoDex.GetPatternNameForm())
            {
                // A blank name disables OK. A name with spaces around it is trimmed and enables
                // it.
                form.PatternName = "  ";
                Assert.False(Field<Button>(form, "bnOK").Enabled);
                form.PatternName = " Waves ";
                Assert.Equal("Waves", form.PatternName);
                Assert.True(Field<Button>(form, "bnOK").Enabled);
            }
        }

        [Fact]
        public void LipSyncGlobalSettingsApplyToTheSharedLetterTable()
        {
            // LipSyncData is shared static state, so a copy is taken first and written back in
            // finally, whatever the outcome.
            var saved = new Dictionary<string, LipSyncSetting.EFaceElement>(LipSyncGlobal.LipSyncData);
            try
            {
                using (var form = new LipSyncGlobalForm())
                {
                    var grid = Field<DataGridView>(form, "dgvLetters");
                    // The grid lists one row per table entry, not counting the empty new row at
                    // the end.
                    Assert.Equal(saved.Count, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    grid.Rows.Add("th", LipSyncSetting.EFaceElement.MOUTH_WIDE);
                    // Apply writes the grid back to the shared table. The lower-case "th" entry
                    // appears under the key "TH", one entry more than before.
                    form.Apply();
                }
                Assert.Equal(LipSyncSetting.EFaceElement.MOUTH_WIDE, LipSyncGlobal.LipSyncData["TH"]);
                Assert.Equal(saved.Count + 1, LipSyncGlobal.LipSyncData.Count);
            }
            finally
            {
                LipSyncGlobal.LipSyncData.Clear();
                foreach (var kv in saved) LipSyncGlobal.LipSyncData.Add(kv.Key, kv.Value);
            }
        }

        [Fact]
        public void ShowWindowOpensTheEditorOfEachKindOfObject()
        {
            // The class factory is set before any show objects are created here.
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            // (a test home holds no pattern library: its "missing" message box is closed first)
            using (new DialogCloser())
                Assert.NotNull(LorvoDex.RGB.PatternLibrary.Patterns);
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var face = new DisplayItem(show, "Face");
            show.Add(face);
            face.Add(new Segment("Mouth"));
            var lip = new AnimationLipSync(face, 0, 1000) { Text = "MAMA" };
            var sweep = new AnimationSweep(face, 1000, 500, Color.Red);
            var pattern = new AnimationPattern(face, 2000, 500);
            var cycle = new Animation_CYCLE(face, 3000, 500, new List<Color> { Color.Red, Color.Blue });
            // Four animations of different kinds at 0, 1000, 2000 and 3000 ms, each 500 or 1000 ms
            // long, so every kind opens its own editor.
            foreach (var a in new Animation[] { lip, sweep, pattern, cycle })
                face.Add(a);
            var grid = Grid(show);
            var frames = new FrameAnimation(grid, 4000, 500);
            var bars = new AnimationPixelEffect(grid, 0, 2000);
            var clipAnim = new AnimationPixelEffect(grid, 2000, 2000);
            // The clip uses the grid's 8 × 6 size and a 2000 ms length, matching clipAnim.
            var clip = new Lorvodex.Clip.ClipMaster(null, 8, 6, 2000);
            foreach (var pair in new[] { Tuple.Create(bars, (IGridObject)new Bars(null, 0, 2000)), Tuple.Create(clipAnim, (IGridObject)clip) })
            {
                var layer = new PixelEffectLayer { Name = "Layer 1" };
                pair.Item1.Add(layer);
                // ParentRow is set on each effect before it joins its layer.
                pair.Item2.ParentRow = layer;
                layer.Add(pair.Item2);
            }
            foreach (var a in new Animation[] { frames, bars, clipAnim })
                grid.Add((IGridObject)a);

            using (var form = new ShowForm(show))
            {
                form.Show();
                Application.DoEvents();
                // EditObject returns only after its dialog closes, so each handler that fills in
                // or closes a dialog is registered before the call it answers.
                using (var script = new FormScript(60))
                {
                    // Only the lip-sync dialog is confirmed with its OK button, which is why lip
                    // is the one object expected to return OK.
                    script.On<LipSyncPropertiesForm>(f => { FormScript.Find<Control>(f, "tbText").Text = "OH"; FormScript.Find<Button>(f, "bnOk").PerformClick(); });
                    script.On<AnimationSweepForm>(f => f.Close());
                    script.OnTitle("Pattern Animation", f => { Assert.NotNull(FormScript.Find<AnimationPatternControl>(f, c => true)); f.Close(); });
                    script.OnTitle("Frame Animation", f => { Assert.NotNull(FormScript.Find<FrameEditor>(f, c => true)); f.Close(); });
                    script.On<PixelEffectPropertiesForm>(f => { Assert.IsType<Bars_Control>(Field<UserControl>(f, "userControl")); f.Close(); });
                    // The clip editor gets a rectangle added and is then quit. The "Exit"
                    // confirmation is answered Yes.
                    script.On<Lorvodex.Clip.Editor.EditorForm>(f => { Field<ToolStripItem>(f, "btiAddRectangle").PerformClick(); Field<ToolStripItem>(f, "btiQuit").PerformClick(); });
                    script.Answer("Exit", "Yes");
                    // The predicate limits this catch-all Form handler to a form holding a
                    // PropertyGrid, which must be editing cycle itself.
                    script.On<Form>(f => { Assert.Same(cycle, FormScript.Find<PropertyGrid>(f, c => true).SelectedObject); f.Close(); }, f => f.Controls.OfType<PropertyGrid>().Any());
                    Assert.Equal(DialogResult.OK, form.EditObject(lip));
                    foreach (var obj in new IGridObject[] { sweep, pattern, frames, bars, clipAnim, cycle })
                        Assert.Equal(DialogResult.Cancel, form.EditObject(obj));
                }
                Assert.Equal("OH", lip.Text);
                // the clip editor works on the clip itself, so Cancel puts the copy back
                Assert.Empty(clip.ClipManager.GetClips());

                // an animated image takes a picture from the image library picker
                var picture = new AnimatedImage(grid, 5000, 500);
                grid.Add((IGridObject)picture);
                using (var script = new FormScript(30))
                {
                    // The picker is answered with a chosen file name and an OK result, without a
                    // click.
                    script.On<Lorvodex.ImageLibrary.ViewerForm>(f => { f.SelectedImageName = "star.png"; f.DialogResult = DialogResult.OK; });
                    Assert.Equal(DialogResult.OK, form.EditObject(picture));
                }
                // The image becomes one setting of the animated image. Undo removes it again, and
                // the picture is then removed from the grid so the later clicks do not land on it.
                Assert.Equal("star.png", picture.settings.Single().ImageFile);
                form.control.Undo();
                Assert.Empty(picture.settings);
                grid.Remove((IGridObject)picture);

                // a double-click on an object in the grid opens its editor too
                var bottom = Field<MyGrid>(form, "bottomGrid");
                var top = Field<MyGrid>(form, "topGrid");
                // Only one of the two timeline grids is visible, and the clicks go to that one.
                MyGrid g = bottom.Visible ? bottom : top;
                // The timeline starts at 0 ms, so XOf maps show times to on-screen x positions
                // from the start.
                g.StartMs = 0;
                int row = g.Rows.FindIndex(r => r.Row == face);
                Assert.True(row >= 0);
                using (var script = new FormScript(30))
                {
                    script.On<AnimationSweepForm>(f => f.Close());
                    // XOf(1250) falls inside the sweep, which runs from 1000 to 1500 ms. The y
                    // value skips the timeline header, counts rows from TopRow and adds half a row
                    // to land mid-row, so the double-click opens the sweep dialog.
                    FormScript.Mouse(g, "MouseDoubleClick", new Point((int)g.XOf(1250), g.TimelineHeight + (row - g.TopRow) * g.RowHeight + g.RowHeight / 2));
                }

                // an insert (ribbon) opens the editor of what it inserted
                Func<IGridRow, int> yOf = r => g.TimelineHeight + (g.Rows.FindIndex(e => e.Row == r) - g.TopRow) * g.RowHeight + g.RowHeight / 2;
                // Dragging from 5000 to 7000 ms on the pixel grid's row marks the range the insert
                // below uses.
                FormScript.Mouse(g, "MouseDown", new Point((int)g.XOf(5000), yOf(grid)));
                FormScript.Mouse(g, "MouseUp", new Point((int)g.XOf(7000), yOf(grid)));
                using (var script = new FormScript(30))
                {
                    script.On<PixelEffectPropertiesForm>(f => { Assert.IsType<Ripple_Control>(Field<UserControl>(f, "userControl")); f.Close(); });
                    // Inserting a Ripple opens its properties form, whose editor must be the
                    // Ripple control.
                    form.doInsertPixelEffect("Ripple");
                }
                // A new range from 5000 to 7000 ms is marked on the face row before a lip-sync
                // animation is added there.
                FormScript.Mouse(g, "MouseDown", new Point((int)g.XOf(5000), yOf(face)));
                FormScript.Mouse(g, "MouseUp", new Point((int)g.XOf(7000), yOf(face)));
                using (var script = new FormScript(30))
                {
                    script.On<LipSyncPropertiesForm>(f => { FormScript.Find<Control>(f, "tbText").Text = "OH"; FormScript.Find<Button>(f, "bnOk").PerformClick(); });
                    // The dialog is confirmed, so AddAnimation returns the new lip-sync animation.
                    Assert.IsType<AnimationLipSync>(form.AddAnimation(null, ShowForm.InsertingAction.LIPSYNC));
                }
            }
        }

        [Fact]
        public void PropertiesFormPreviewsTestsBeatsAndSavesItsEditorsChangeAsOneUndoableStep()
        {
            var show = new LorvoDex.Show.Show { Duration = 10000 };
            var grid = Grid(show);
            var anim = new AnimationPixelEffect(grid, 0, 2000);
            var layer = new PixelEffectLayer { Name = "Layer 1" };
            anim.Add(layer);
            var meteors = new MeteorShower(layer, 0, 2000) { Quantity = 5 };
            layer.Add(meteors);
            grid.Add((IGridObject)anim);
            var control = new Command_Controller();
            using (var form = new PixelEffectPropertiesForm(meteors, grid, control, null, 0, 2000))
            {
                form.Show();
                var editor = (MeteorShower_Control)Field<UserControl>(form, "userControl");
                // Changing the editor does not touch the effect before OK, so the quantity still
                // reads 5.
                Field<NumericUpDown>(editor, "nudQuantity").Value = 20;
                Assert.Equal(5, meteors.Quantity);

                Field<Button>(form, "bnPreview").PerformClick();
                // Preview starts the form's timer, which draws into the picture box.
                Assert.True(Field<Timer>(form, "timer").Enabled);
                var preview = Field<PictureBox>(form, "pbPreview");
                DateTime end = DateTime.Now.AddSeconds(5);
                // Messages are pumped for up to five seconds until the timer has set either image
                // of the preview box.
                while (preview.Image == null && preview.BackgroundImage == null && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.NotNull(preview.Image ?? preview.BackgroundImage);
                // A test beat is pressed during preview before OK saves.
                Field<Button>(form, "bnTestBeatA").PerformClick();
                Field<Button>(form, "bnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // OK saves the editor's quantity of 20, and a single Undo restores 5, so the save was
            // one undoable command.
            Assert.Equal(20, meteors.Quantity);
            control.Undo();
            Assert.Equal(5, meteors.Quantity);
        }

        [Fact]
        public void MegaTreeRotateFormTurnsTheTreeView()
        {
            var show = new LorvoDex.Show.Show();
            var tree = new LorvoDex.Pixel2D.PixelMegaTreeViewer(100, 200, Grid(show)) { RotateX = 10, RotateY = 20 };
            using (var form = new MegaTreeRotateForm(tree))
            {
                Assert.Equal(10, Field<TrackBar>(form, "tbRotateX").Value);
                // Moving the track bar turns the tree at once; the form is not confirmed. RotateY
                // keeps its 20.
                Field<TrackBar>(form, "tbRotateX").Value = 45;
            }
            Assert.Equal(45, (int)tree.RotateX);
            Assert.Equal(20, (int)tree.RotateY);
        }

        [Fact]
        public void FrameEditorImportsShiftsAndCopiesAFrameIntoTheAnimation()
        {
            var show = new LorvoDex.Show.Show();
            var grid = Grid(show);
            var frames = new FrameAnimation(grid, 0, 1000);
            grid.Add((IGridObject)frames);
            var editor = new FrameEditor();
            using (var host = new Form())
            {
                host.ClientSize = new Size(1000, 700);
                host.Controls.Add(editor);
                host.Show();
                // Init runs after the host is shown, with the editor already placed in it.
                editor.Init(frames, grid);
                using (var bmp = new Bitmap(8, 6))
                {
                    bmp.SetPixel(0, 0, Color.Red);
                    editor.GetType().GetMethod("ImportBitmap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { bmp });
                }
                // Shifting right moves the red pixel from (0, 0) to (1, 0).
                FormScript.Find<Button>(editor, "bnShiftRight").PerformClick();
                using (var script = new FormScript(30))
                {
                    // The copy is inserted, so the animation grows from one frame to two.
                    script.On<CopyFramePopup>(f => { Field<RadioButton>(f, "rbInsert").Checked = true; Field<Button>(f, "bnOK").PerformClick(); });
                    FormScript.Find<Button>(editor, "bnCopyTo").PerformClick();
                }
                // The editor is hidden before the host form is disposed.
                editor.Visible = false;
            }
            // frameData rows follow the grid's pixels in uniqueId order. That order turns the (x,
            // y) positions into the row indexes checked below.
            var order = grid.Pixels.OrderBy(p => p.uniqueId).ToList();
            int shifted = order.FindIndex(p => p.X == 1 && p.Y == 0), corner = order.FindIndex(p => p.X == 0 && p.Y == 0);
            Assert.Equal(2, frames.NoOfFrames);
            // Both frames hold red at (1, 0) and black at (0, 0), so the shift moved the imported
            // pixel and the copy carried it.
            Assert.Equal(new[] { 0xFF0000, 0xFF0000 }, new[] { frames.frameData[shifted, 0], frames.frameData[shifted, 1] });
            Assert.Equal(new[] { 0, 0 }, new[] { frames.frameData[corner, 0], frames.frameData[corner, 1] });
        }

        [Fact]
        public void DeletingAnEditedFrameShowsThePreviousFrameAsItWasStored()
        {
            var show = new LorvoDex.Show.Show();
            var grid = Grid(show);
            var frames = new FrameAnimation(grid, 0, 1000);
            grid.Add((IGridObject)frames);
            // One frameData row per pixel and two frames. Only the corner of frame 1 is set to
            // blue.
            frames.NoOfLEDs = grid.NumberOfPixels;
            frames.NoOfFrames = 2;
            int corner = grid.Pixels.OrderBy(p => p.uniqueId).ToList().FindIndex(p => p.X == 0 && p.Y == 0);
            frames.frameData[corner, 0] = 0x0000FF;
            var editor = new FrameEditor();
            using (var host = new Form())
            {
                host.ClientSize = new Size(1000, 700);
                host.Controls.Add(editor);
                host.Show();
                editor.Init(frames, grid);
                // Scrollbar value 2 selects the second frame, so the import below edits that frame
                // and leaves the stored first frame alone.
                FormScript.Find<HScrollBar>(editor, "hScrollBar1").Value = 2;
                using (var bmp = new Bitmap(8, 6))
                {
                    bmp.SetPixel(0, 0, Color.Red);
                    editor.GetType().GetMethod("ImportBitmap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { bmp });
                }
                using (var script = new FormScript(30))
                {
                    // The delete confirmation is answered Yes.
                    script.Answer("Delete Frame", "Yes");
                    FormScript.Find<Button>(editor, "bnDelete").PerformClick();
                }
                Assert.Equal(1, frames.NoOfFrames);
                // With frame 2 gone, the stored frame 1 still has its blue corner.
                Assert.Equal(0x0000FF, frames.frameData[corner, 0]);
                // ToArgb includes the alpha byte, and masking with 0xFFFFFF leaves only the RGB
                // value. The on-screen colour must be the stored blue, not the red of the deleted
                // edit.
                Assert.Equal(0x0000FF, grid.Pixels.First(p => p.X == 0 && p.Y == 0).colourForScreenOnly.ToArgb() & 0xFFFFFF);
            }
        }

        [Fact]
        public void PatternEditorAddsChangesAtBeatsAndASpeedChangeThroughItsDialogs()
        {
            using (new DialogCloser())
                Assert.NotNull(LorvoDex.RGB.PatternLibrary.Patterns);
            var show = new LorvoDex.Show.Show { Duration = 5000 };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            arch.Add(new Segment("Left"));
            foreach (int ms in new[] { 500, 1000, 2500 })
                show.AddBeat(ms, EBeatType.BEAT_A, false);
            var pattern = new AnimationPattern(arch, 0, 2000) { Pattern = new LorvoDex.RGB.Pattern(new Color[,] { { Color.Red, Color.Lime } }, "P") };
            arch.Add(pattern);
            var control = new Command_Controller();
            var editor = new LorvoDex.AnimationPatternControl();
            editor.commandController = control;
            editor.Initialise(pattern);
            // Invokes a private click handler with a null sender and empty event args.
            Action<string> click = name => editor.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
            using (var script = new FormScript(30))
            {
                script.On<LorvoDex.AddPatternChangeEventForm>(f => { f.SelectedType = (int)AnimationChange.ChangeType.FADE_OUT; Field<Button>(f, "bnOK").PerformClick(); });
                // One FADE_OUT change is made for each beat inside the animation, so at 500 and
                // 1000 but not at 2500.
                click("bnCreateFromBeats_Click");
                script.On<LorvoDex.AddPatternChangeEventForm>(f => { f.SelectedType = (int)AnimationChange.ChangeType.CHANGE_SPEED; f.Time = 1500; Field<Button>(f, "bnOK").PerformClick(); });
                // The speed dialog is handed the time chosen in the first dialog, 1500, and speed
                // 30 becomes the change's value.
                script.On<LorvoDex.ChangeSpeedForm>(f => { Assert.Equal(1500, f.Time); f.Speed = 30; Field<Button>(f, "bnOK").PerformClick(); });
                click("bnNew_Click");
            }
            Assert.Equal(new[] { "500 FADE_OUT", "1000 FADE_OUT", "1500 CHANGE_SPEED" }, pattern.animChange.Select(c => c.StartMs + " " + c.changeType));
            Assert.Equal(30, pattern.animChange[2].Value);
            // Two Undo steps empty the list: the beat batch was recorded as one step and the new
            // change as another.
            control.Undo();
            control.Undo();
            Assert.Empty(pattern.animChange);
        }

        [Fact]
        public void ASpeedChangeMadeAtBeatsTakesTheSpeedOfItsDialog()
        {
            using (new DialogCloser())
                Assert.NotNull(LorvoDex.RGB.PatternLibrary.Patterns);
            var show = new LorvoDex.Show.Show { Duration = 5000 };
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            arch.Add(new Segment("Left"));
            foreach (int ms in new[] { 500, 1000 })
                show.AddBeat(ms, EBeatType.BEAT_A, false);
            var pattern = new AnimationPattern(arch, 0, 2000) { Pattern = new LorvoDex.RGB.Pattern(new Color[,] { { Color.Red, Color.Lime } }, "P") };
            arch.Add(pattern);
            var editor = new LorvoDex.AnimationPatternControl();
            editor.commandController = new Command_Controller();
            editor.Initialise(pattern);
            using (var script = new FormScript(30))
            {
                // The first dialog runs once, but both changes made from the beats at 500 and 1000
                // must take the speed 30 entered in the speed dialog.
                script.On<LorvoDex.AddPatternChangeEventForm>(f => { f.SelectedType = (int)AnimationChange.ChangeType.CHANGE_SPEED; Field<Button>(f, "bnOK").PerformClick(); });
                script.On<LorvoDex.ChangeSpeedForm>(f => { f.Speed = 30; Field<Button>(f, "bnOK").PerformClick(); });
                editor.GetType().GetMethod("bnCreateFromBeats_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(new object[] { 30, 30 }, pattern.animChange.Select(c => c.Value));
        }

        [Fact]
        public void ChannelListSortsItsRowsAndRenumbersTheSelectedChannels()
        {
            var show = new LorvoDex.Show.Show();
            var arch = new DisplayItem(show, "Arch");
            show.Add(arch);
            var seg = new Segment("Left");
            arch.Add(seg);
            foreach (var name in new[] { "C", "A", "B" })
                seg.addChannel(new Channel(name, "White", seg, "NONE", "1", name[0] - 'A' + 1));
            using (var host = new Form())
            {
                var list = new ChannelList();
                host.Controls.Add(list);
                host.Show();
                list.Initialise(show);
                list.BindSegment(seg);
                // The row sequence is read lazily, so after the sort it yields the rows in their
                // new order.
                var rows = list.Grid.Rows.Cast<DataGridViewRow>();
                list.Grid.Sort(list.Grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                Assert.Equal(new[] { "A", "B", "C" }, rows.Select(r => ((Channel)r.DataBoundItem).Name));
                // Every channel is selected, so all three are renumbered.
                list.Grid.SelectAll();
                using (var script = new FormScript(30))
                {
                    script.On<RenumberChannelsForm>(f =>
                    {
                        Field<CheckBox>(f, "cbRenumber").Checked = true;
                        Field<CheckBox>(f, "cbIncrement").Checked = true;
                        Field<NumericUpDown>(f, "nChannelsPerController").Value = 16;
                        // Numbering starts at channel 10 on device 2, with increment on. Taken in
                        // name order, the channels become 10, 11 and 12.
                        Field<NumericUpDown>(f, "nChannelId").Value = 10;
                        Field<NumericUpDown>(f, "nDeviceId").Value = 2;
                        Field<Button>(f, "bnOk").PerformClick();
                    });
                    // RenumberChannels is private. Its dialog is answered by the handler above.
                    list.GetType().GetMethod("RenumberChannels", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null);
                }
            }
            Assert.Equal(new[] { "A 2/10", "B 2/11", "C 2/12" }, seg.channels.OrderBy(c => c.Name).Select(c => c.Name + " " + c.DeviceId + "/" + c.ChannelId));
        }

        [Fact]
        public void TheChannelListOffersOnlyDisplayItemsAsGroups()
        {
            var show = new LorvoDex.Show.Show();
            show.Add(new DisplayItem(show, "Arch"));
            Grid(show);
            using (var host = new Form())
            {
                var list = new ChannelList();
                host.Controls.Add(list);
                host.Show();
                list.Initialise(show);
                // Column 1 offers group names, and only the display item Arch is listed; the pixel
                // item Grid is not.
                Assert.Equal(new object[] { "Arch" }, ((DataGridViewComboBoxColumn)list.Grid.Columns[1]).Items.Cast<object>());
            }
        }
    }
}
