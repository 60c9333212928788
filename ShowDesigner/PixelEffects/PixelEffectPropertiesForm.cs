/*
 * Edits one pixel effect in a modal dialog and turns the edits into undoable commands. The
 * constructor clones the effect and fills the Time, Properties, Mask, Advanced and Beats tabs from
 * it, and the per-type property control edits that clone directly. Preview makes a second clone
 * and starts a Windows Forms timer. Each tick plays a frame, copies it to the pixel item,
 * optionally transmits it to the hardware, and draws it in the chosen view. On OK the tab values
 * are written into the clone, and each readable and writable property of the original is compared
 * with the clone's. Each difference is executed as a PropertyChange_Cmd inside one transaction.
 * Closing the form by any route stops the preview and blanks live output if it is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using LorvoDex.Generic;
using LorvoDex.Designer.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class PixelEffectPropertiesForm : Form
    {
        /// <summary>
        /// Working copy that every tab and the property control write to; the original only changes
        /// through the commands built in bnOK_Click.
        /// </summary>
        private IPixelEffect pixelEffect = null;
        /// <summary>
        /// The effect as it sits in its grid row. It is the target of the PropertyChange_Cmd
        /// objects and the reference for neighbour lookups in CreateUserControl.
        /// </summary>
        private IPixelEffect origPixelEffect = null;
        private IPixelLayout pixelItem = null;
        /// <summary>
        /// The per-type property editor currently hosted in pnlProperties. It is replaced whenever
        /// a different settings set is chosen.
        /// </summary>
        private UserControl userControl = null;
        private Command_Controller cmd_controller;
        /// <summary>
        /// Drives the preview. Its interval is set from the fps box when Preview starts, so the 50
        /// set in the constructor is only an initial value.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private EDisplayMode displayMode = EDisplayMode.Screen;
        private LorvoDex.Pixel2D.PixelLayoutControl pixelLayoutControl = null;
        private LorvoDex.Pixel2D.MegaTreeImage megaTreeViewer = null;
        /// <summary>
        /// Set when the preview box is resized in mega tree mode. The next tick passes it to
        /// DrawMegaTree once and then clears it.
        /// </summary>
        private bool recalcMegaTree = false;
        private enum EDisplayMode
        {
            Screen,
            PixelGrid,
            MegaTree
        }
        private ShowForm showForm;
        private int bmpWidth;
        private int bmpHeight;
        /// <summary>
        /// Canvas sized to the preview bitmap. Each tick clears it and draws the frame onto it
        /// before it is shown in pbPreview, whose Zoom layout scales it to fit.
        /// </summary>
        private System.Drawing.Bitmap LocalBitmap;
        /// <summary>
        /// Second clone, taken from pixelEffect when Preview starts, so playing frames never
        /// advances the state being edited.
        /// </summary>
        IPixelEffect pixelEffectPreview;
        /// <summary>
        /// Kept so the property control can be rebuilt with the same time bounds when another
        /// settings set is selected.
        /// </summary>
        private int startTime;
        private int duration;

        public PixelEffectPropertiesForm(IPixelEffect effect, IPixelLayout pixelItem, Command_Controller cmd_controller, ShowForm showForm, int startTime = -1, int duration = -1)
        {
            // Controls must exist before any tab is filled, so this stays first.
            this.InitializeComponent();
            this.origPixelEffect = effect;
            this.cmd_controller = cmd_controller;
            this.showForm = showForm;
            this.startTime = startTime;
            this.duration = duration;
            // Edits go to a clone. The original is only changed through commands on OK, so Cancel
            // leaves it untouched. A new effect, not built yet, first takes its default set as
            // its first build would, so an unchanged OK compares equal.
            if (effect.DefaultSettings == null)
                effect.LoadSettings(0);
            // The clone is taken before InitPropertiesTab because the property control is bound to
            // the object it receives.
            this.pixelEffect = effect.Clone() as IPixelEffect;
            this.pixelItem = pixelItem;
            this.InitPropertiesTab(startTime, duration);
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
            lblTitle.Text = pixelEffect.Name;
            // The icon is found by matching the effect's Name against each registered effect's
            // DisplayName. With no match, pbIcon keeps no image.
            PixelEffectInfo e = PixelUtilities.GetPixelEffectsInfo().Where(p => p.DisplayName == pixelEffect.Name).FirstOrDefault();
            if (e != null)
                this.pbIcon.BackgroundImage = e.Icon;
            this.DoubleBuffered = true;
            this.InitAdvancedTab(effect, this.pixelItem);
            this.InitMaskTab(effect);
            this.InitBeatsTab(effect);
            // Live output is only possible for a PixelItem whose CanTransmit returns true. Other
            // layouts leave the switch disabled.
            this.swLiveOutput.Enabled = (this.pixelItem is PixelItem) && ((PixelItem)this.pixelItem).CanTransmit();
        }

        /// <summary>
        /// Opens the editor for a pixel effect: the clip editor (013) for a ClipMaster, which
        /// edits the clip in place (Cancel puts the copy taken before back), and this form for
        /// every other effect.
        /// </summary>
        public static DialogResult Edit(IPlayPixelEffect effect, IPixelLayout pixelItem, Command_Controller cmd_controller, ShowForm showForm, int startTime = -1, int duration = -1)
        {
            // A ClipMaster gets its own editor and never reaches the command path below. The
            // backup restores it on any result other than OK.
            if (effect is Lorvodex.Clip.ClipMaster)
            {
                Lorvodex.Clip.ClipMaster clip = (Lorvodex.Clip.ClipMaster)effect;
                Lorvodex.Clip.ClipMaster backup = (Lorvodex.Clip.ClipMaster)clip.Clone();
                using (Lorvodex.Clip.Editor.EditorForm editor = new Lorvodex.Clip.Editor.EditorForm(pixelItem, clip))
                {
                    DialogResult result = editor.ShowDialog();
                    if (result != DialogResult.OK)
                        clip.CopyFrom(backup);
                    return result;
                }
            }
            // The form is disposed as soon as ShowDialog returns, so callers only see the
            // DialogResult.
            using (PixelEffectPropertiesForm form = new PixelEffectPropertiesForm((IPixelEffect)effect, pixelItem, cmd_controller, showForm, startTime, duration))
                return form.ShowDialog();
        }

        #region Properties
        /// <summary>
        /// Builds the property editor for the clone and hooks its change notification, so that
        /// later value edits reach a running preview.
        /// </summary>
        private void InitPropertiesTab(int startTime, int duration)
        {
            pnlProperties.Controls.Clear();
            userControl = CreateUserControl(pixelEffect, startTime, duration);
            userControl.Dock = DockStyle.Fill;
            pnlProperties.Controls.Add(userControl);
            if (userControl is IValueChangeNotification)
                ((IValueChangeNotification)userControl).OnValuesChanged += new EventHandler<EventArgs>(PixelEffectPropertiesForm_OnValuesChanged);
        }

        /// <summary>
        /// Given a pixelEffect this creates the corresponding user control.
        /// </summary>
        /// <param name="effect"></param>
        /// <returns></returns>
        public UserControl CreateUserControl(IPixelEffect effect, int startTime, int duration)
        {
            // Works out the range the time control allows: by default 0 to 2000, narrowed to the
            // window passed in, replaced by the parent grid's span when there is one, then clamped
            // between the neighbouring objects. Example: grid start 1000 and duration 5000 give
            // 1000 to 6000. A previous object at 1200 lasting 500 raises the minimum to 1700, and
            // a next object at 4000 lowers the maximum to 4000.
            var parentRow = this.origPixelEffect.ParentRow;
            var parentGrid = parentRow.ParentGrid;
            int minStartTime = 0;
            int maxStartTime = 2000;
            if (startTime != -1 && duration != -1)
            {
                minStartTime = startTime;
                maxStartTime = startTime + duration;
            }
            if (parentGrid != null)
            {
                minStartTime = parentGrid.StartTime;
                maxStartTime = minStartTime + parentGrid.Duration;
            }
            // Neighbours are looked up from the range's bound to the effect's edges. The original
            // is filtered out by reference, since the row holds the original and not the clone.
            List<IGridObject> prevObjects = parentRow.GetObjectsAt(minStartTime, effect.StartTime, true, false);
            List<IGridObject> nextObjects = parentRow.GetObjectsAt(effect.StartTime + effect.Duration, maxStartTime, true, false);
            var prevObject  = prevObjects.Where(o => o != this.origPixelEffect).OrderByDescending(x => x.StartTime).FirstOrDefault();
            var nextObject = nextObjects.Where(o => o != this.origPixelEffect).OrderBy(x => x.StartTime).FirstOrDefault();
            if (prevObject != null)
            {
                minStartTime = prevObject.StartTime + prevObject.Duration;
            }
            if (nextObject != null)
            {
                maxStartTime = nextObject.StartTime;
            }

            // Every call reinitialises both the time control and the transition control, so
            // switching settings sets reloads them from the clone's times and the original's
            // transition.
            startTimeDurationControl1.Init(effect.StartTime, effect.Duration, minStartTime, maxStartTime);
            startTimeDurationControl1.OnDurationChanged += new StartTimeDurationControl.DurationChangedHandler(startTimeDurationControl1_OnDurationChanged);

            transitionUserControl1.Init(origPixelEffect.Duration, origPixelEffect.Transition);
            // The first matching type test wins, so a subclass must be tested before its base
            // class. Any type not listed here returns null.
            if (effect is Snowing)
            {
                return new Snowing_Control((Snowing)effect);
            }
            else if (effect is TickerTape)
            {
                return new TickerTape_Control((TickerTape)effect);
            }
            else if (effect is StaticText)
            {
                return new StaticText_Control((StaticText)effect);
            }
            else if (effect is StaticImage)
            {
                return new StaticImage_Control((StaticImage)effect);
            }
            else if (effect is BouncingBall)
            {
                return new BouncingBall_Control((BouncingBall)effect);
            }
            else if (effect is ColourGradient)
            {
                return new ColourGradient_Control((ColourGradient)effect);
            }
            else if (effect is MeteorShower)
            {
                return new MeteorShower_Control((MeteorShower)effect);
            }
            else if (effect is Bars)
            {
                return new Bars_Control((Bars)effect);
            }
            else if (effect is ShockwaveFlash)
            {
                return new ShockwaveFlash_Control((ShockwaveFlash)effect);
            }
            else if (effect is Video)
            {
                return new Video_Control((Video)effect);
            }
            else if (effect is SpiralEffect)
            {
                return new SpiralEffect_Control((SpiralEffect)effect);
            }
            else if (effect is Ripple)
            {
                return new Ripple_Control((Ripple)effect);
            }
            else if (effect is Clock)
            {
                return new Clock_Control((Clock)effect);
            }
            else if (effect is PinWheel)
            {
                return new PinWheel_Control((PinWheel)effect);
            }
            else if (effect is ImageRotator)
            {
                return new ImageRotator_Control((ImageRotator)effect);
            }
            else if (effect is GraphicEqualiser)
            {
                return new GraphicEqualiser_Control((GraphicEqualiser)effect);
            }
            else if (effect is CountdownEffect)
            {
                return new Countdown_Control((CountdownEffect)effect);
            }
            else if (effect is Kaleidoscope)
            {
                return new Kaleidoscope_Control((Kaleidoscope)effect);
            }
            else if (effect is Tetris)
            {
                return new Tetris_Control((Tetris)effect);
            }
            else if (effect is SpotlightEffect)
            {
                return new Spotlight_Control((SpotlightEffect)effect);
            }
            else if (effect is Mosaic)
            {
                return new Mosaic_Control((Mosaic)effect);
            }
            else if (effect is RunningTrack)
            {
                return new RunningTrack_Control((RunningTrack)effect);
            }
            else if (effect is FlameCannon)
            {
                return new FlameCannon_Control((FlameCannon)effect);
            }
            return null;
        }


        #endregion

        #region Events

        /// <summary>
        /// Save out values and exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnOK_Click(object sender, EventArgs e)
        {
            // The preview clone is ended before its values are left behind.
            if (timer.Enabled)
            {
                pixelEffectPreview.EndEffect();
                timer.Stop();
            }
            // Past a duration of 10000, the user is asked about suppressing event building. Cancel
            // aborts the whole OK and leaves the dialog open, Yes ticks the box, and No continues
            // unchanged.
            if (pixelEffect.Duration > 10000 && !cbxSuppressEventBuilding.Checked)
            {              
                DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show("For effects with long durations it is recommended that the building of events\nis suppressed to speed up performance and reduce memory usage and file size.\n\n With suppressed events the effect will still run but you will need to export the show for use in the Show Player.\n\n Would you like to suppress the building of events for this effect?", "Suppress Events?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        cbxSuppressEventBuilding.Checked = true;
                    }
                }
            }
            // What the control shows is written to the clone, and to the set in use, as a change
            // made in the dialog is.
            if (userControl is ISaveProperties && ((ISaveProperties)userControl).Save())
                pixelEffect.SaveSettings();
            // Tab values are written into the clone in the same way Preview does, so both see the
            // same state.
            SaveTransition();
            pixelEffect.Mask = GetMask();
            pixelEffect.StartTime = startTimeDurationControl1.StartTime;
            pixelEffect.Duration = startTimeDurationControl1.Duration;
            pixelEffect.BeatMarkerA = (BeatAction)cboMarkerA.SelectedIndex;
            pixelEffect.BeatMarkerB = (BeatAction)cboMarkerB.SelectedIndex;
            pixelEffect.BeatMarkerC = (BeatAction)cboMarkerC.SelectedIndex;
            pixelEffect.BeatMarkerD = (BeatAction)cboMarkerD.SelectedIndex;

            // All property commands below share this one transaction id, which groups the whole OK
            // into one transaction.
            var cmdId = cmd_controller.BeginTransaction();
            pixelEffect.LoadSettings(0);
            // Properties are visited in name order so that commands are executed in a fixed order.
            foreach (var prop in origPixelEffect.GetType().GetProperties().OrderBy(x => x.Name))
            {
                if (prop.CanRead && prop.CanWrite)
                {
                    // Interface-typed properties are skipped unless their name starts with
                    // "Transition". A command is created only when the clone's value differs from
                    // the original's by content, so an OK that changes nothing adds no undo step.
                    if (!prop.PropertyType.IsInterface || prop.Name.StartsWith("Transition"))
                    {
                        object oldValue = prop.GetValue(origPixelEffect, null);
                        object newValue = prop.GetValue(pixelEffect, null);
                        // Comparison goes through Content, so two different Mask or Transition
                        // instances holding the same values count as equal and produce no command.
                        if (!object.Equals(Content(oldValue), Content(newValue)))
                        {
                            var cmd = new PropertyChange_Cmd(origPixelEffect, prop.Name, newValue, oldValue);
                            cmd_controller.Execute(cmd, cmdId);
                        }
                    }
                }
            }
            // Setting DialogResult before Close makes ShowDialog in Edit return OK. FormClosing
            // still runs afterwards.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Private Methods

        /// <summary>
        /// A property's value as compared on OK: a value type as itself; a list, an array or a
        /// font in the effect's own text form; a settings set, a mask and a transition by what
        /// they hold. A missing text is empty and a missing mask is one of style NONE.
        /// </summary>
        private object Content(object value)
        {
            // Value types are returned unchanged, so enums and numbers are compared by
            // object.Equals directly.
            if (value is ValueType)
                return value;
            Mask mask = value as Mask;
            ITransition transition = value as ITransition;
            // Example: a Custom mask with file "a.gif" becomes "Custom,a.gif". Any NONE mask
            // becomes null, so differing filenames on unused masks do not count as a change.
            if (mask != null)
                value = mask.Style == Mask.MaskStyle.NONE ? null : mask.Style + "," + mask.CustomMaskFilename;
            else if (transition != null)
                value = string.Join(",", transition.InDuration, transition.InStyle, transition.OutDuration, transition.OutStyle, transition.StepOnBeat, transition.StepsIn, transition.StepsOut);
            else if (value is Dictionary<string, string>)
                value = string.Join("\n", ((Dictionary<string, string>)value).OrderBy(kv => kv.Key).Select(kv => kv.Key + "=" + kv.Value));
            // Every reference value ends up as serialized text, and a null result is turned into
            // an empty string, so equality is decided on strings.
            return ((BasePixelEffect)pixelEffect).SerializeObject(value) ?? "";
        }

        /// <summary>
        /// Reads only public instance properties declared on the effect's own type, not inherited
        /// ones, keyed by property name. A null effect gives null.
        /// </summary>
        private Dictionary<string, object> GetSettings(IPixelEffect effect)
        {
            if (effect == null)
                return null;
            Dictionary<string, object> settings = new Dictionary<string, object>();
            foreach (var property in effect.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                object value = property.GetValue(effect, null);
                settings.Add(property.Name, value);
            }
            return settings;
        }

        /// <summary>
        /// Same property set as GetSettings, but only properties whose value differs from the
        /// default effect's by object.Equals are kept. Reference types therefore compare by their
        /// own Equals.
        /// </summary>
        private Dictionary<string, object> GetCustomSettings(IPixelEffect defaultEffect, IPixelEffect effect)
        {
            if (effect == null || defaultEffect == null)
                return null;
            Dictionary<string, object> settings = new Dictionary<string, object>();
            foreach (var property in effect.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                object dValue = property.GetValue(defaultEffect, null);
                object value = property.GetValue(effect, null);
                if (!object.Equals(dValue, value))
                    settings.Add(property.Name, value);
            }
            return settings;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The Windows Forms timer ticks on the UI thread, so this lock only guards against
                // re-entry from that thread.
                lock (timer)
                {
                    // The layout is cleared before each frame so that pixels not drawn this frame
                    // do not keep the previous colour.
                    pixelItem.AllLedsOff(true);
                    pixelEffectPreview.PlayNextFrame(true, -1, false);

                    var lstPixelItem = new List<IPixelLayout>();
                    lstPixelItem.Add(pixelItem);
                    var bmp = pixelEffectPreview.GetBitmap();
                    // A frame without a bitmap skips copying and drawing for this tick. The timer
                    // keeps running.
                    if (bmp == null)
                        return;
                    // CopyBlack is a shared flag on PixelUtilities, so it is set before each copy.
                    // The screen copy leaves black pixels out, and the hardware copy below
                    // includes them.
                    PixelUtilities.CopyBlack = false;
                    PixelUtilities.CopyImageToPixels(bmp, lstPixelItem, true);
                    PixelItem pixItem = pixelItem as PixelItem;
                    // Sending to the controllers happens only while the live switch is on, and
                    // only for a PixelItem.
                    if (pixItem != null && swLiveOutput.Value == true)
                    {
                        PixelUtilities.CopyBlack = true;
                        PixelUtilities.CopyImageToPixels(bmp, lstPixelItem, false);
                        pixItem.TransmitRS485(true);
                    }

                    switch (this.displayMode)
                    {
                        case EDisplayMode.PixelGrid:
                            if (this.pixelLayoutControl != null && this.pixelLayoutControl.Visible == true)
                            {
                                this.pixelLayoutControl.Redraw();
                            }
                            break;
                        case EDisplayMode.MegaTree:
                            // The mega tree is drawn at 60% of the preview's width and 90% of its
                            // height. A 400 by 495 box gives 240 by 445.
                            if (this.pixelItem is PixelItem
                               && this.megaTreeViewer != null)
                            {
                                // Angle is 90 for the MegaTree layout and 0 for HALF_MEGATREE.
                                int tAngle = 0;
                                if (((PixelItem)pixelItem).Layout == PixelLayout.MEGATREE)
                                    tAngle = 90;
                                this.pbPreview.BackgroundImage = this.megaTreeViewer.DrawMegaTree(this.pixelItem, (int)(pbPreview.Width * 0.6), (int)(pbPreview.Height * 0.9), this.recalcMegaTree, null, tAngle);
                                this.pbPreview.Invalidate();
                                this.recalcMegaTree = false;
                            }
                            break;
                        default:
                            if (bmp != null && this.LocalBitmap != null)
                            {
                                using (System.Drawing.Graphics gx = System.Drawing.Graphics.FromImage(this.LocalBitmap))
                                {
                                    // Clearing first matters when the frame is smaller than the
                                    // canvas or transparent in places, since otherwise older
                                    // frames show through.
                                    gx.Clear(System.Drawing.Color.Black);//stops distortion of video frames leaving behind artifacts
                                    gx.DrawImageUnscaled(bmp, new System.Drawing.Point(0, 0));
                                }
                                this.pbPreview.BackgroundImage = this.LocalBitmap;
                                this.pbPreview.Invalidate();
                            }
                            break;
                    }
                    // Lets a property control that implements IFramePlayed react after each frame.
                    if (userControl != null && userControl is IFramePlayed)
                        ((IFramePlayed)userControl).FramePlayed();
                }
            }
            catch (Exception) { }
        }

        private void PixelEffectPropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route, OK, Cancel or the window frame, stops a running preview first.
            if (timer.Enabled)
            {
                pixelEffectPreview.EndEffect();
                timer.Stop();
            }
            // The timer is disposed here, so the form cannot start another preview after closing.
            timer.Dispose();
            // With live output on, the hardware is blanked and sent once more, so the lights do
            // not keep the last preview frame.
            if (this.swLiveOutput.Value == true)
            {
                PixelItem pixItem = pixelItem as PixelItem;
                if (pixItem != null)
                {
                    pixItem.AllLedsOff(false);
                    pixItem.TransmitRS485(true);
                }
            }
        }

        #endregion

        #region View Control

        private void InitScreenView()
        {
            // The grid control is only hidden, not removed, so returning to Pixels mode reuses it.
            if(this.pixelLayoutControl != null)
                this.pixelLayoutControl.Visible = false;
            this.pbPreview.BackgroundImage = null;
            this.displayMode = EDisplayMode.Screen;
        }

        private void pbPreview_Resize(object sender, EventArgs e)
        {
            // Grid mode rescales at once. Mega tree mode only flags a rebuild, which the next tick
            // performs.
            if (this.displayMode == EDisplayMode.PixelGrid)
                this.AutoSizePixelGridView();
            else if (this.displayMode == EDisplayMode.MegaTree)
                this.recalcMegaTree = true;
        }

        private void bnPreview_Click(object sender, EventArgs e)
        {
            // The button toggles. While the timer runs, a click stops the preview and re-enables
            // the editing controls.
            if (timer.Enabled)
            {
                pixelEffectPreview.EndEffect();
                timer.Stop();

                this.userControl.Enabled = true;
                this.startTimeDurationControl1.Enabled = true;
                this.transitionUserControl1.Enabled = true;
                bnPreview.Text = "Preview";
                this.stpMask.Enabled = true;
            }
            else
            {
                // Nothing happens unless both the transition and the time control report valid
                // input.
                if (transitionUserControl1.isValid && startTimeDurationControl1.isValid)
                {
                    startTimeDurationControl1.Enabled = false;
                    this.transitionUserControl1.Enabled = false;
                    this.stpMask.Enabled = false;
                    this.bnPreview.Text = "Please Wait";
                    this.bnPreview.Enabled = false;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    pixelEffect.Transition = transitionUserControl1.Transition;
                    pixelEffect.Mask = GetMask();
                    pixelEffect.StartTime = startTimeDurationControl1.StartTime;
                    pixelEffect.Duration = startTimeDurationControl1.Duration;
                    pixelEffect.BeatMarkerA = (BeatAction)cboMarkerA.SelectedIndex;
                    pixelEffect.BeatMarkerB = (BeatAction)cboMarkerB.SelectedIndex;
                    pixelEffect.BeatMarkerC = (BeatAction)cboMarkerC.SelectedIndex;
                    pixelEffect.BeatMarkerD = (BeatAction)cboMarkerD.SelectedIndex;
                    var lstPixelItem = new List<IPixelLayout>();
                    lstPixelItem.Add(pixelItem);
                    var lstDisplayItems = new List<string>();
                    // Checked items on the Advanced tab count towards the bitmap size along with
                    // the pixel item itself.
                    foreach (string s in clbDisplayItems.CheckedItems)
                        lstDisplayItems.Add(s);
                    
                    AnimationPixelEffect.CalculateBitmapSize(pixelItem, lstDisplayItems, out bmpWidth, out bmpHeight);
                    // A bitmap with no area cannot be previewed, so every control is restored and
                    // the timer is never started.
                    if (bmpWidth <= 0 || bmpHeight <= 0)
                    {
                        this.timer.Stop();
                        this.userControl.Enabled = true;
                        startTimeDurationControl1.Enabled = true;
                        this.transitionUserControl1.Enabled = true;
                        bnPreview.Text = "Preview";
                        this.stpMask.Enabled = true;
                        this.bnPreview.Enabled = true;
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    // The previous canvas is disposed before a new one of the current size
                    // replaces it.
                    if (LocalBitmap != null)
                        LocalBitmap.Dispose();
                    LocalBitmap = new System.Drawing.Bitmap(bmpWidth, bmpHeight);
                    pixelEffectPreview = pixelEffect.Clone() as IPixelEffect;
                    // The preview clone is taken after all tab values are copied into pixelEffect,
                    // so it plays exactly what the tabs show.
                    pixelEffectPreview.BeginEffect(lstPixelItem, bmpWidth, bmpHeight, 50, true, false);
                    PixelUtilities.CopyBlack = false;
                    // The first frame is put on the pixels before the timer's first tick.
                    PixelUtilities.CopyImageToPixels(pixelEffectPreview.GetBitmap(), lstPixelItem, true);
                    bnPreview.Text = "Stop";
                    this.bnPreview.Enabled = true;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // The interval is 1000 divided by fps in integer arithmetic, so 20 fps gives
                    // 50 ms and 30 fps gives 33 ms. The fps box minimum of 1 keeps the divisor
                    // above zero.
                    timer.Interval = 1000/this.nudFps.Value;
                    timer.Start();
                }
            }
        }

        void Player_showStoppingHandler()
        {
            // The handler removes itself first, so it runs once per subscription.
            ShowForm.Player.showStoppingHandler -= new ShowPlayer.ShowStoppedHandler(Player_showStoppingHandler);
            pixelEffectPreview.EndEffect();
            this.timer.Stop();

            this.userControl.Enabled = true;
            this.startTimeDurationControl1.Enabled = true;
            this.transitionUserControl1.Enabled = true;
            bnPreview.Text = "Preview";
            this.stpMask.Enabled = true;                  
        }

        private void InitMegaTreeView()
        {
            // The viewer is created on first use and kept for later switches back to this mode.
            if(this.megaTreeViewer == null)
            {
                this.megaTreeViewer = new Pixel2D.MegaTreeImage();
                this.megaTreeViewer.UseScreenOnly = true;
            }
            this.displayMode = EDisplayMode.MegaTree;
        }

        private void InitPixelGridView()
        {
            // The caller only enters grid mode for a PixelItem, which is what guarantees
            // pixelLayoutControl is set by the next statement.
            if(this.pixelLayoutControl == null && this.pixelItem is PixelItem)
            {
                this.pixelLayoutControl = new Pixel2D.PixelLayoutControl();
                this.pixelLayoutControl.Init(this.pixelItem as PixelItem);
                this.pixelLayoutControl.DisplayColours = true;
                this.pixelLayoutControl.DisplayLedId = false;
                this.pixelLayoutControl.DisplayWiring = false;
                this.pixelLayoutControl.AllowSelect = false;
                this.pixelLayoutControl.Dock = DockStyle.Fill;
                // The control is added inside pbPreview with Fill docking, so it covers the
                // picture while visible.
                this.pbPreview.Controls.Add(this.pixelLayoutControl);
            }
            this.pixelLayoutControl.Visible = true;
            this.AutoSizePixelGridView();
            this.displayMode = EDisplayMode.PixelGrid;
        }

        private void AutoSizePixelGridView()
        {
            System.Drawing.Size bmpSize = this.pixelLayoutControl.GetBitmapSize();
            float wRatio = (float)(pbPreview.Width) / bmpSize.Width;
            float hRatio = (float)(pbPreview.Height) / bmpSize.Height;

            // The smaller ratio keeps the whole layout in view. A 400 by 495 box and a 200 by 100
            // bitmap give ratios 2 and 4.95, so the scale is 2.
            this.pixelLayoutControl.ScaleFactor = Math.Min(wRatio, hRatio);
        }

        #endregion

        #endregion

        #region GUI Controls

        /// <summary>
        /// "Pixels" uses the tree view for HALF_MEGATREE and MEGATREE layouts and the grid for other
        /// layouts. Non-PixelItem items keep the current mode.
        /// </summary>
        private void switchButton1_ValueChanged(object sender, EventArgs e)
        {
            if (swDisplayMode.Value == true)
            {
                if (this.pixelItem is PixelItem)
                {
                    if (((PixelItem)this.pixelItem).Layout == PixelLayout.HALF_MEGATREE
                        || ((PixelItem)this.pixelItem).Layout == PixelLayout.MEGATREE)
                    {
                        this.InitMegaTreeView();
                    }
                    else
                    {
                        this.InitPixelGridView();
                    }
                }
            }
            else
            {
                // Off always returns to the plain screen view, whatever the item type.
                this.InitScreenView();
            }
        }

        #endregion

        #region Mask



        private void InitMaskTab(IPixelEffect effect)
        {
            // The list order has to match the MaskStyle values, because the index is cast to
            // MaskStyle in GetMask and the style is cast back to an index below.
            cbMaskStyle.Items.Add("None");
            cbMaskStyle.Items.Add("Horizontal Ribbon");
            cbMaskStyle.Items.Add("Vertical Ribbon");
            cbMaskStyle.Items.Add("Crossing Ribbon");
            cbMaskStyle.Items.Add("Diagonal Ribbon");
            cbMaskStyle.Items.Add("Diagonal Ribbon (Top)");
            cbMaskStyle.Items.Add("Diagonal Ribbon (Bottom)");
            cbMaskStyle.Items.Add("Custom Mask");

            // Selecting an entry raises SelectedIndexChanged, which also sets the custom file
            // controls' visibility to match.
            cbMaskStyle.SelectedIndex = 0;

            if (effect != null && effect.Mask != null)
            {
                try
                {
                    // A style with no matching entry throws on assignment. The catch leaves "None"
                    // selected.
                    cbMaskStyle.SelectedIndex = (int)(effect.Mask.Style);
                    if (effect.Mask.Style == Mask.MaskStyle.Custom)
                    {
                        this.tbCustomMaskFile.Text = effect.Mask.CustomMaskFilename;
                    }
                }
                catch
                {
                }
            }
        }

        private Mask GetMask()
        {
            // A new Mask is built on each call. The filename is only carried for the custom style,
            // so any text left in the box is dropped for other styles.
            Mask mask = new Mask();
            mask.Style = (Mask.MaskStyle)cbMaskStyle.SelectedIndex;
            if (mask.Style == Mask.MaskStyle.Custom)
            {
                mask.CustomMaskFilename = this.tbCustomMaskFile.Text;
            }
            return mask;
        }

        private void cbMaskStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 7 is the "Custom Mask" entry added by InitMaskTab.
            lbCustomMask.Visible = (cbMaskStyle.SelectedIndex == 7);
            tbCustomMaskFile.Visible = (cbMaskStyle.SelectedIndex == 7);
        }

        private void tbCustomMaskFile_ButtonCustomClick(object sender, EventArgs e)
        {
            // The dialog opens on the current filename and offers .gif files first. The text box
            // only changes on OK.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = tbCustomMaskFile.Text;

            dlg.Filter = "Image Files|*.gif|All Files|*.*";

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbCustomMaskFile.Text = dlg.FileName;
            }
        }


        #endregion

        #region Transitions

        private void startTimeDurationControl1_OnDurationChanged(object sender, int newDuration)
        {
            // Keeps the transition control's limits in step with the duration being edited.
            this.transitionUserControl1.DurationChanged(newDuration);
        }

        private void SaveTransition()
        {
            pixelEffect.Transition = transitionUserControl1.Transition;
        }
        #endregion

        #region Advanced
        private void InitAdvancedTab(IPixelEffect effect, IPixelLayout pixelItem)
        {
            // The Advanced settings come from the effect's parent grid when that grid is an
            // AnimationPixelEffect. Otherwise they fall back to defaults.
            AnimationPixelEffect animation = effect.ParentRow.ParentGrid as AnimationPixelEffect;
            if (pixelItem != null)
            {
                // The pixel item must also be an IGridRow, because its parent grid is where the
                // show is found.
                LorvoDex.Show.Show show = ((IGridRow)pixelItem).ParentGrid as LorvoDex.Show.Show;
                if (show != null)
                {
                    foreach (var row in show.GetRows())
                    {
                        if (row is PixelItem)
                        {

                            string shortTitle = ((PixelItem)row).Name;
                            if (shortTitle != ((IGridRow)pixelItem).Name)
                            {
                                // Another item is offered only if at least one of its pixels has a
                                // positive model coordinate and at least one of its child rows is
                                // an IModel with a positive coordinate. The item being edited is
                                // excluded by name.
                                if (((PixelItem)row).Pixels.Any(t => (t.ModelX > 0 || t.ModelY > 0 || t.ModelZ > 0)))
                                {
                                    if (((IGridDisplay)row).GetRows().Any(t => (t is IModel && (((IModel)t).ModelX > 0 || ((IModel)t).ModelY > 0 || ((IModel)t).ModelZ > 0))))
                                    {
                                        bool b = false;
                                        if (animation != null
                                            && animation.AdditionalPixelItems != null
                                            && animation.AdditionalPixelItems.Contains(shortTitle))
                                            b = true;
                                        this.clbDisplayItems.Items.Add(shortTitle, b);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (animation != null)
            {
                try
                {
                    // A zero interval throws DivideByZeroException, which is absorbed and leaves
                    // the designer's 20 fps.
                    nudFps.Value = 1000 / animation.FrameIntervalMs;
                }
                catch { }
            }
            
            if (animation != null)
            {
                this.cbxSuppressEventBuilding.Checked = animation.SuppressEventBuilding;
            }
            else
            {
                // Without an animation grid, event building starts out suppressed.
                this.cbxSuppressEventBuilding.Checked = true;
            }
        }

        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            for(int i = 0; i < clbDisplayItems.Items.Count; i++)
            {
                clbDisplayItems.SetItemChecked(i, true);
            }
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDisplayItems.Items.Count; i++)
            {
                clbDisplayItems.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Snapshot of the checked Advanced items, in list order, built fresh on each read.
        /// </summary>
        public List<string> AdditionalPixelItems
        {
            get
            {
                  var additionalItems = new List<string>();
                  foreach (string s in clbDisplayItems.CheckedItems)
                      additionalItems.Add(s);
                  return additionalItems;
            }
        }

        public int FrameIntervalMs
        {
            get
            {
                // Converts fps back to milliseconds with integer division, so 7 fps gives 142.
                return 1000 / this.nudFps.Value;
            }
        }

        public bool SuppressEventBuilding
        {
            get
            {
                return this.cbxSuppressEventBuilding.Checked;
            }
        }

        #endregion

        #region Beats

        private void InitBeatsTab(IPixelEffect effect)
        {
            // The seven entries map by index to the BeatAction values, since the selection is cast
            // both ways.
            string[] items = { "None", "Properties - Default and 1", "Properties - Default and 2",
                               "Properties - Default and 3", "Properties - 1 and 2",
                               "Properties - 1 and 3", "Properties - 2 and 3"
                             };
            cboMarkerA.Items.AddRange(items);
            cboMarkerB.Items.AddRange(items);
            cboMarkerC.Items.AddRange(items);
            cboMarkerD.Items.AddRange(items);

            // Each marker is set in its own try, so one value with no entry does not stop the
            // others. Each assignment also raises SelectedIndexChanged, which enables the settings
            // buttons to match.
            try
            {
                cboMarkerA.SelectedIndex = (int)effect.BeatMarkerA;
            }
            catch { };

            try
            {
                cboMarkerB.SelectedIndex = (int)effect.BeatMarkerB;
            }
            catch { };

            try
            {
                cboMarkerC.SelectedIndex = (int)effect.BeatMarkerC;
            }
            catch { };

            try
            {
                cboMarkerD.SelectedIndex = (int)effect.BeatMarkerD;
            }
            catch { };
        }

        private void cboMarker_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableSettingsButtons();
        }

        private void EnableSettingsButtons()
        {
            // The Default button is always enabled. Buttons 1 to 3 are enabled again from the
            // union of what the four markers use.
            this.bnDefaultProp.Enabled = true;
            this.bnProp1.Enabled = false;
            this.bnProp2.Enabled = false;
            this.bnProp3.Enabled = false;
            EnableButtons(cboMarkerA.SelectedIndex);
            EnableButtons(cboMarkerB.SelectedIndex);
            EnableButtons(cboMarkerC.SelectedIndex);
            EnableButtons(cboMarkerD.SelectedIndex);
        }

        private void EnableButtons(int selectedBeatSetting)
        {
            // Example: marker A on index 4 ("1 and 2") and marker B on index 6 ("2 and 3")
            // together enable buttons 1, 2 and 3. Index 0 or no selection enables nothing.
            switch (selectedBeatSetting)
            {
                case 1:
                    this.bnProp1.Enabled = true;
                    break;
                case 2:
                    this.bnProp2.Enabled = true;
                    break;
                case 3:
                    this.bnProp3.Enabled = true;
                    break;
                case 4:
                    this.bnProp1.Enabled = true;
                    this.bnProp2.Enabled = true;
                    break;
                case 5:
                    this.bnProp1.Enabled = true;
                    this.bnProp3.Enabled = true;
                    break;
                case 6:
                    this.bnProp2.Enabled = true;
                    this.bnProp3.Enabled = true;
                    break;

            }
        }

        private void bnPropertySettings_Click(object sender, EventArgs e)
        {
            // The old editor is removed and disposed before a new one is built for the chosen set.
            this.pnlProperties.Controls.Remove(this.userControl);
            this.userControl.Dispose();
            this.userControl = null;
            // The four buttons act as a radio group: all are cleared, then only the clicked one is
            // checked. The checked button is also what later code reads as the active set.
            bnDefaultProp.Checked = false;
            bnProp1.Checked = false;
            bnProp2.Checked = false;
            bnProp3.Checked = false;
            // The clicked button picks the settings index, 1 to 3, loaded into the clone. Any
            // other sender, including Default, loads index 0.
            if (sender == bnProp1)
            {
                this.pixelEffect.LoadSettings(1);
                this.userControl = CreateUserControl(pixelEffect, this.startTime, this.duration);
                bnProp1.Checked = true;
            }
            else if (sender == bnProp2)
            {
                this.pixelEffect.LoadSettings(2);
                this.userControl = CreateUserControl(pixelEffect, this.startTime, this.duration);
                bnProp2.Checked = true;
            }
            else if (sender == bnProp3)
            {
                this.pixelEffect.LoadSettings(3);
                this.userControl = CreateUserControl(pixelEffect, this.startTime, this.duration);
                bnProp3.Checked = true;
            }
            else
            {
                this.pixelEffect.LoadSettings(0);
                this.userControl = CreateUserControl(pixelEffect, this.startTime, this.duration);
                bnDefaultProp.Checked = true;
            }
            this.userControl.Dock = DockStyle.Fill;
            this.pnlProperties.Controls.Add(userControl);
            if (userControl is IValueChangeNotification)
                ((IValueChangeNotification)userControl).OnValuesChanged += new EventHandler<EventArgs>(PixelEffectPropertiesForm_OnValuesChanged);
            // A running preview is switched to the same set, so the set being edited is the one on
            // screen.
            if (this.pixelEffectPreview != null)
            {
                if (this.bnProp1.Checked)
                    this.pixelEffectPreview.LoadSettings(1);
                else if (this.bnProp2.Checked)
                    this.pixelEffectPreview.LoadSettings(2);
                else if (this.bnProp3.Checked)
                    this.pixelEffectPreview.LoadSettings(3);
                else
                    this.pixelEffectPreview.LoadSettings(0);
            }
        }

        /// <summary>
        /// Captures value changes from the property control and applies them
        /// to the running preview effect.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PixelEffectPropertiesForm_OnValuesChanged(object sender, EventArgs e)
        {
            // The edited values are saved into the clone's sets first. All four sets are then
            // copied to the preview, so a set edited earlier is not lost there.
            this.pixelEffect.SaveSettings();
            if (this.pixelEffectPreview != null)
            {
                this.pixelEffectPreview.Settings1 = this.pixelEffect.Settings1;
                this.pixelEffectPreview.Settings2 = this.pixelEffect.Settings2;
                this.pixelEffectPreview.Settings3 = this.pixelEffect.Settings3;
                this.pixelEffectPreview.DefaultSettings = this.pixelEffect.DefaultSettings;
                // After copying, the preview reloads the set whose button is checked, which shows
                // the change at once.
                if (this.bnProp1.Checked)
                    this.pixelEffectPreview.LoadSettings(1);
                else if (this.bnProp2.Checked)
                    this.pixelEffectPreview.LoadSettings(2);
                else if (this.bnProp3.Checked)
                    this.pixelEffectPreview.LoadSettings(3);
                else
                    this.pixelEffectPreview.LoadSettings(0);
            }
        }
        
        private void bnTestBeatA_Click(object sender, EventArgs e)
        {
            // All four test buttons share this handler and go by the sender. Without a running
            // preview, a click does nothing.
            if (pixelEffectPreview != null)
            {
                if (sender == bnTestBeatA)
                    pixelEffectPreview.PlayBeat(EBeatType.BEAT_A, 0);
                else if (sender == bnTestBeatB)
                    pixelEffectPreview.PlayBeat(EBeatType.BEAT_B, 0);
                else if (sender == bnTestBeatC)
                    pixelEffectPreview.PlayBeat(EBeatType.BEAT_C, 0);
                else if (sender == bnTestBeatD)
                    pixelEffectPreview.PlayBeat(EBeatType.BEAT_D, 0);
            }
        }
        #endregion

        private void swLiveOutput_ValueChanged(object sender, EventArgs e)
        {
            // Turning the switch off blanks the hardware once. Turning it on needs nothing here,
            // because each tick transmits while it is on.
            if (swLiveOutput.Value == false)
            {
                PixelItem pixItem = pixelItem as PixelItem;
                if (pixItem != null)
                {
                    pixItem.AllLedsOff(false);
                    pixItem.TransmitRS485(true);
                }
            }
        }
    }
}
