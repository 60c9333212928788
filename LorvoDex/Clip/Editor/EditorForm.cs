/*
 * Hosts the clip editor: a ClipMaster holding clip objects and animations is shown in a tree, a
 * screen view, a property grid and an optional pixel preview, and ribbon buttons add, delete, copy
 * and animate its objects. The tree is the selection source, and its SelectionChanged handler
 * drives the screen view, the property grid and which ribbon groups are enabled. Clip time moves
 * only through sliderItem1: its ValueChanged event calls GotoTime, which sets the clip time and
 * flags a redraw. Playback uses a timer and a stopwatch to advance that slider. A background task
 * polls the redraw flag to render frames, raise OnNewBitmapForPixels and optionally transmit to
 * hardware.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Printing;

using Lorvodex.Clip;
using System.Timers;
using LorvoDex.Generic;

namespace Lorvodex.Clip.Editor
{
    public partial class EditorForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Vars

        /// <summary>
        /// Pixel layout that frames are rendered for and transmitted to. It stays null when the
        /// parameterless constructor is used, which leaves live output disabled.
        /// </summary>
        private IPixelLayout PixelItem;

        /// <summary>
        /// The clip being edited. Import replaces it wholesale, so other code must read it through
        /// this property rather than cache it.
        /// </summary>
        public ClipMaster master { get; private set; }


        /// <summary>
        /// Redraw request flag. The UI thread sets it, and the loop in StartPixelViewerTask clears
        /// it before calling DisplayOnPixels.
        /// </summary>
        private bool pixelUpdateRequired;
        /// <summary>
        /// Drives playback ticks. Its Elapsed event is raised off the UI thread, so Timer_Elapsed
        /// marshals its work back with BeginInvoke.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Re-entrancy guard. While true, slider and transition handlers return early, so that
        /// construction and GotoTime can set control values without those changes feeding back into
        /// the clip.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Set only when Cancel is confirmed; EditorForm_FormClosing turns it into
        /// DialogResult.Cancel, and every other way of closing yields OK.
        /// </summary>
        private bool exitWithoutSaving;

        /// <summary>
        /// Raised from DisplayOnPixels, which runs on the background task, so subscribers are
        /// called on that thread and not on the UI thread.
        /// </summary>
        public event EventHandler<PixelBitmapEventArgs> OnNewBitmapForPixels;

        [NonSerialized]
        private Bitmap bmp;
        /// <summary>
        /// Frame scaled to the pixel viewer's PixelWidth by PixelHeight. It is created on first use
        /// and reused for every later render that is not in CLIP mode.
        /// </summary>
        private Bitmap sizedBmp;



        #endregion

        #region DisplayItem Defaults

        /// <summary>
        /// Default width for new objects, a sixth of the clip width in integer division; a 500 wide
        /// clip gives 83.
        /// </summary>
        private int CreateWidth
        {
            get { return master.ScreenWidth / 6; }
        }

        /// <summary>
        /// Default height for new objects, a sixth of the clip height; a 500 high clip gives 83.
        /// </summary>
        private int CreateHeight
        {
            get { return master.ScreenHeight / 6; }
        }

        /// <summary>
        /// Default left position for new objects, a tenth of the clip width; 500 gives 50.
        /// </summary>
        private int CreateX
        {
            get { return master.ScreenWidth / 10; }
        }

        /// <summary>
        /// Default top position for new objects, a tenth of the clip height; 500 gives 50.
        /// </summary>
        private int CreateY
        {
            get { return master.ScreenHeight / 10; }
        }

        #endregion

        /// <summary>
        /// Builds the editor around a fresh clip with no pixel layout, so the pixel viewer starts
        /// with nothing and live output stays off.
        /// </summary>
        public EditorForm()
        {
            // Raised before InitializeComponent and the control setup below, so handlers fired by
            // those property changes return early.
            isLoading = true;

            this.DoubleBuffered = true;
           
            InitializeComponent();

            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);



            master = new ClipMaster(null, 500, 500, 1000);
            master.OnDurationChanged += Master_OnDurationChanged;

            master.SetMs(0);
            // The slider's range is the clip duration in milliseconds, so a slider value is read
            // directly as a clip time.
            sliderItem1.Maximum = master.Duration ;

            // Must be a boxed float, because Timer_Elapsed and btiBeatA_Click unbox it with a
            // float cast; a double here would throw InvalidCastException.
            btiSpeed.Tag = 1.0f;

            treeViewer1.InitTreeView(master);
            treeViewer1.SelectionChanged += TreeViewer1_SelectionChanged;
            treeViewer1.DeleteRequest += TreeViewer1_DeleteRequest;
            screenViewer.Init(master);
            screenViewer.ClipObjectSelected += screenViewer_ClipObjectSelected;
            screenViewer.DraggingObject += screenViewer_DraggingObject;
            screenViewer.DeleteObjectRequest += screenViewer_DeleteObjectRequest;
            screenViewer.CopyObjectRequest += ScreenViewer_CopyObjectRequest;
            screenViewer.PasteObjectRequest += ScreenViewer_PasteObjectRequest;
            pixelViewer.Init(null);
            // Runs while isLoading is still true, so filling the transition controls does not
            // write back into master.Transition.
            InitTransitions();

            isLoading = false;

            master.EditorModeVisibility = cbiVisibleFirstFrame.Checked;

            ribbonControl1.SelectedRibbonTabItem = ribbonTabItem1;

            // There is no pixel layout to transmit to. OnLoad also sets this, and with a null
            // PixelItem it evaluates to false there too.
            swLiveOutput.Enabled = false;


        }



        /// <summary>
        /// Builds the editor for a given pixel layout and clip. A null clip is replaced by a new
        /// one, and a layout that is null or has no pixels collapses the preview pane.
        /// </summary>
        public EditorForm( IPixelLayout pixelItem, ClipMaster clipmaster)
        {
            isLoading = true;

            this.DoubleBuffered = true;

            PixelItem = pixelItem;

            InitializeComponent();

            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);

            if (clipmaster == null)
            {
                master = new ClipMaster(null, 500, 500 , 5000);
            }
            else
            {
                master = clipmaster;
            }
            
            // Copies the checkbox's designer default (checked) into the clip before its first
            // SetMs, so the first frame is drawn with that setting.
            master.EditorModeVisibility = cbiVisibleFirstFrame.Checked;
            master.OnDurationChanged += Master_OnDurationChanged;

            master.SetMs(0);
            sliderItem1.Maximum = master.Duration ;

            btiSpeed.Tag = 1.0f;

            treeViewer1.InitTreeView(master);
            treeViewer1.SelectionChanged += TreeViewer1_SelectionChanged;
            treeViewer1.DeleteRequest += TreeViewer1_DeleteRequest;
            screenViewer.Init(master);
            screenViewer.ClipObjectSelected += screenViewer_ClipObjectSelected;
            screenViewer.DraggingObject += screenViewer_DraggingObject;
            screenViewer.DeleteObjectRequest += screenViewer_DeleteObjectRequest;
            screenViewer.CopyObjectRequest += ScreenViewer_CopyObjectRequest;
            screenViewer.PasteObjectRequest += ScreenViewer_PasteObjectRequest;





            // Enumerates the layout's pixels only to test whether there is at least one; an empty
            // layout is treated the same as having none.
            if (pixelItem != null && pixelItem.GetPixels().Count() > 0)
            {
                pixelViewer.Init(pixelItem);
            }
            else
            {
                // Hiding the preview pane also hides the button that switches the pane between the
                // right side and the bottom, because it would have nothing to move.
                splitContainer2.Panel2Collapsed = true;
                btiPixelViewer.Visible = false;
            }

            InitTransitions();
            isLoading = false;

            ribbonControl1.SelectedRibbonTabItem = ribbonTabItem1;

        }

        /// <summary>
        /// Keeps the time slider in step when the clip duration changes. The value is clamped first
        /// so it is inside the new range before the maximum shrinks; for example, a value of 4000
        /// with a new duration of 3000 moves to 3000, and that change also runs GotoTime through
        /// the slider's event.
        /// </summary>
        private void Master_OnDurationChanged(object sender, int durationMs)
        {
            if (sliderItem1.Value > durationMs)
            {
                sliderItem1.Value = durationMs;
            }
               
            sliderItem1.Maximum = durationMs;

        }

        /// <summary>
        /// Paste from the screen view goes through the tree viewer, which owns the clipboard logic
        /// for both views.
        /// </summary>
        private void ScreenViewer_PasteObjectRequest(object sender, EventArgs e)
        {
            treeViewer1.PasteFromClipboard();
        }

        /// <summary>
        /// The boolean argument is passed as true in every copy call in this form.
        /// </summary>
        private void ScreenViewer_CopyObjectRequest(object sender, IDrawable e)
        {
            treeViewer1.CopyToClipboard(e, true);
        }



        /// <summary>
        /// Runs the same confirm-and-delete path used by the ribbon and the tree, then requests a
        /// pixel redraw.
        /// </summary>
        private void screenViewer_DeleteObjectRequest(object sender, IDrawable e)
        {
            HandleDeleteObject(e);
            pixelUpdateRequired = true;
        }

        /// <summary>
        /// Dragging changes position values shown in the property grid, so the grid is refreshed
        /// and the pixel preview is flagged for redraw on each drag event.
        /// </summary>
        private void screenViewer_DraggingObject(object sender, IDrawable e)
        {
            advPropertyGrid1.RefreshProperties();
            pixelUpdateRequired = true;
        }

        /// <summary>
        /// Selection made on the screen view is pushed into the tree. The tree's SelectionChanged
        /// event then updates the property grid and the ribbon, so the tree remains the single
        /// place that handles selection.
        /// </summary>
        private void screenViewer_ClipObjectSelected(object sender, IDrawable e)
        {
            treeViewer1.SelectObject(e);
        }

        /// <summary>
        /// Central selection handler. The screen view is cleared first, then the screen view and
        /// the property grid are set from the selected item, and finally the ribbon groups are
        /// enabled to match.
        /// </summary>
        private void TreeViewer1_SelectionChanged(object sender, object selected)
        {
            if (isLoading)
            {
                return;
            }

            if (selected != null)
            {
                screenViewer.ClearSelection();

                if (selected is IDrawable)
                {
                    if (selected is IClipObject)
                    {
                        // get a clone. Playing clips provides a clone.
                        // we must deal with the actual item because we are
                        // editing this.


                        var p = master.ClipManager.GetPlayingClip(((IClipObject)selected).Name);
                        // The screen view highlights the playing instance returned by the
                        // ClipManager, found by name, while the property grid below edits the
                        // object that was selected.
                        screenViewer.Select((IDrawable)p);

                        advPropertyGrid1.SelectedObject = selected;
                    } else 
                    if (selected is Animation)
                    {
                        var a = selected as Animation;
                        // Selecting an animation moves the editor to its start time, so it can be
                        // seen where it begins; a negative StartTime leaves the current time
                        // unchanged.
                        if (a.StartTime >= 0)
                        {
                            GotoTime(a.StartTime);
                        }

                        screenViewer.Select(selected as IDrawable);
                        advPropertyGrid1.SelectedObject = selected;
                    }
                    else
                    {
                        screenViewer.Select(selected as IDrawable);

                        advPropertyGrid1.SelectedObject = selected;
                    }


                }
                else
                {
                    // Items that cannot be drawn, such as the clip itself, are shown only in the
                    // property grid.
                    advPropertyGrid1.SelectedObject = selected;
                }


            }
            else
            {
                screenViewer.ClearSelection();

                advPropertyGrid1.SelectedObject = null;
            }

            // Runs for a null selection too, which disables all three groups that depend on a
            // selection.
            UpdateRibbonBar(selected);
        }

        private void TreeViewer1_DeleteRequest(object sender, object selected)
        {
            HandleDeleteObject(selected);
        }



        /// <summary>
        /// Fills the transition and beat combo boxes and loads the clip's saved transition into
        /// them. The order of entries matters: each combo's SelectedIndex is cast directly to
        /// TransitionStyle or EBeatType, both when loading here and when saving in
        /// cbTransitionIn_SelectedIndexChanged.
        /// </summary>
        private void InitTransitions()
        {
            cbTransitionIn.Items.Add("None");
            cbTransitionIn.Items.Add("Fade In");
            cbTransitionIn.Items.Add("In from Right ");
            cbTransitionIn.Items.Add("In from Left");
            cbTransitionIn.Items.Add("In from Bottom");
            cbTransitionIn.Items.Add("In from Top");
            cbTransitionIn.Items.Add("Fade In from Right ");
            cbTransitionIn.Items.Add("Fade In from Left");
            cbTransitionIn.Items.Add("Fade In from Bottom");
            cbTransitionIn.Items.Add("Fade In from Top");
            cbTransitionIn.Items.Add("Swipe Left");
            cbTransitionIn.Items.Add("Swipe Right");
            cbTransitionIn.Items.Add("Swipe Up");
            cbTransitionIn.Items.Add("Swipe Down");
            cbTransitionIn.Items.Add("Implode");
            cbTransitionIn.Items.Add("Zoom In");
            cbTransitionIn.Items.Add("Zoom Out");
            // Index 0 is the fallback if the clip has no transition or a saved value cannot be
            // applied.
            cbTransitionIn.SelectedIndex = 0;

            cbTransitionOut.Items.Add("None");
            cbTransitionOut.Items.Add("Fade Out");
            cbTransitionOut.Items.Add("Out to Left");
            cbTransitionOut.Items.Add("Out to Right");
            cbTransitionOut.Items.Add("Out to top");
            cbTransitionOut.Items.Add("Out to Bottom");
            cbTransitionOut.Items.Add("Fade Out to Left");
            cbTransitionOut.Items.Add("Fade Out to Right");
            cbTransitionOut.Items.Add("Fade Out to Top");
            cbTransitionOut.Items.Add("Fade Out to Bottom");
            cbTransitionOut.Items.Add("Swipe Left");
            cbTransitionOut.Items.Add("Swipe Right");
            cbTransitionOut.Items.Add("Swipe Up");
            cbTransitionOut.Items.Add("Swipe Down");
            cbTransitionOut.Items.Add("Explode");
            cbTransitionOut.Items.Add("Zoom In");
            cbTransitionOut.Items.Add("Zoom Out");
            cbTransitionOut.SelectedIndex = 0;

            cbStepOnBeat.Items.Add("NONE");
            cbStepOnBeat.Items.Add("BEAT_A");
            cbStepOnBeat.Items.Add("BEAT_B");
            cbStepOnBeat.Items.Add("BEAT_C");
            cbStepOnBeat.Items.Add("BEAT_C");


            // Each value is restored in its own try block, so one value that fails leaves that
            // control at its default and the rest still load.
            if (master != null && master.Transition != null)
            {

                try
                {
                    cbTransitionIn.SelectedIndex = (int)master.Transition.InStyle;
                }
                catch { }


                try
                {
                    cbTransitionOut.SelectedIndex = (int)master.Transition.OutStyle;
                }
                catch { }

                try
                {
                    // Durations are stored in milliseconds and shown in seconds; an InDuration of
                    // 1500 displays as 1.5.
                    tbDurationIn.Text = (master.Transition.InDuration / 1000.0f).ToString();
                }
                catch { }

                try
                {
                    tbDurationOut.Text = (master.Transition.OutDuration / 1000.0f).ToString();
                }
                catch { }

                try
                {
                    tbStepsIn.Text = (master.Transition.StepsIn).ToString();
                }
                catch { }

                try
                {
                    tbStepsOut.Text = (master.Transition.StepsOut).ToString();
                }
                catch { }

                try
                {
                    cbStepOnBeat.SelectedIndex = (int)master.Transition.StepOnBeat;
                }
                catch { }

            }
        }

        /// <summary>
        /// Animations and repeaters can only be attached to a clip object. Delete is enabled for
        /// any selection, although HandleDeleteObject ignores the ClipMaster root.
        /// </summary>
        private void UpdateRibbonBar(object selectedObject)
        {
            rbAddAnimations.Enabled = selectedObject is IClipObject;
            rbDelete.Enabled = selectedObject != null;
            rbRepeaters.Enabled = selectedObject is IClipObject; ;

        }

        #region Events Play / Stop/ Etc

        /// <summary>
        /// Shared by both sliders, but only changes that come from sliderItem1 move the clip;
        /// changes to slider1 do nothing here. The isLoading test stops the assignment inside
        /// GotoTime from calling it again.
        /// </summary>
        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (sender == sliderItem1)
                {
                    GotoTime(sliderItem1.Value);
                }
            }
        }

        /// <summary>
        /// The single path for setting clip time. Times outside 0 to Duration are ignored.
        /// isLoading is held true while the slider is set, so its ValueChanged event does not call
        /// this method again.
        /// </summary>
        private void GotoTime(float timeMs)
        {
            if (master != null)
            {
                if (timeMs >= 0 && timeMs <= master.Duration)
                {
                    isLoading = true;
                    sliderItem1.Value = (int)timeMs;
                    // Formats milliseconds as seconds with three decimals; a value of 1234 shows
                    // as 1.234 Seconds.
                    lbiElapsed.Text = (sliderItem1.Value / 1000.0f).ToString("0.000") + " Seconds";

                    master.SetMs(sliderItem1.Value);
                    RefreshClip();

                    isLoading = false;
                }
            }
        }

        /// <summary>
        /// Moves the pixel preview between the right side (vertical split) and the bottom
        /// (horizontal split) of the screen view.
        /// </summary>
        private void btiPixelViewer_Click(object sender, EventArgs e)
        {
            if (splitContainer2.Orientation == Orientation.Vertical)
            {
                splitContainer2.Orientation = Orientation.Horizontal;
            }
            else
            {
                splitContainer2.Orientation = Orientation.Vertical;
            }
        }




        #endregion




        #region Import/Export
        private void btiExport_Click(object sender, EventArgs e)
        {
            if (master != null)
            {
                var dlg = new SaveFileDialog();
                dlg.Filter = "Exported Clip (*.xml)  | *.xml";
                dlg.FileName = "ExportedClip.xml";
               
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The dialog is not disposed here. Export only runs when the user confirms a
                    // file name.
                    master.Export(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Replaces the edited clip with one loaded from file. If Import returns null, the current
        /// clip and all views stay as they were.
        /// </summary>
        private void btiImport_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "Exported Clip (*.xml) | *.xml";
            dlg.FileName = "ExportedClip.xml";
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Cleared before the swap so the background loop does not render a frame while
                // master is being replaced; RefreshClip below sets it again once the views point
                // at the new clip.
                pixelUpdateRequired = false;

                var clip = ClipMaster.Import(dlg.FileName);
               


                if (clip != null)
                {
                    master = clip;

                    // The imported clip gets the editor's current settings and duration listener,
                    // and then the tree and screen view are rebuilt around it, before the first
                    // frame is drawn at time 0.
                    master.EditorModeVisibility = cbiVisibleFirstFrame.Checked;
                    master.OnDurationChanged += Master_OnDurationChanged;
                    sliderItem1.Maximum = clip.Duration;
                    treeViewer1.InitTreeView(clip);
                    screenViewer.Init(clip);

                    master.SetMs(0);
                    RefreshClip();
                }


            }
        }
        #endregion


        #region Copy / Paste

        /// <summary>
        /// Copies whatever the tree has selected, which may be null when nothing is selected.
        /// </summary>
        private void btiCopy_Click(object sender, EventArgs e)
        {
            treeViewer1.CopyToClipboard(treeViewer1.SelectedObject, true);
        }

        private void btiPaste_Click(object sender, EventArgs e)
        {
            treeViewer1.PasteFromClipboard();
        }

        /// <summary>
        /// The object is copied before the delete prompt, so it stays on the clipboard even if the
        /// user then declines the delete.
        /// </summary>
        private void btiCut_Click(object sender, EventArgs e)
        {
            var obj = treeViewer1.SelectedObject;
            if (obj != null)
            {
                treeViewer1.CopyToClipboard(obj, true);
                HandleDeleteObject(obj);
            }
        }



        #endregion

        #region Beat Events Test

        /// <summary>
        /// Measures real time since PlayStart. Both the playback ticks and the beat test buttons
        /// read it, multiplied by the speed factor.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Shared Click handler for all four beat buttons; the sender chooses the beat type. The
        /// beat time is elapsed real time scaled by speed, plus the clip's StartTime; for example,
        /// 3000 ms elapsed at speed 1/2 gives 1500 + StartTime.
        /// </summary>
        private void btiBeatA_Click(object sender, EventArgs e)
        {
            var sp = (float)btiSpeed.Tag;

            var currentMs = (int)(sw.ElapsedMilliseconds * sp) + master.StartTime;
            if (sender == btiBeatA)
            {
                master.PlayBeat(EBeatType.BEAT_A, currentMs);
            } else 
            if (sender == btiBeatB)
            {
                master.PlayBeat(EBeatType.BEAT_B, currentMs);
            }
            else
            if (sender == btiBeatC)
            {
                master.PlayBeat(EBeatType.BEAT_C, currentMs);
            }
            else
            if (sender == btiBeatD)
            {
                master.PlayBeat(EBeatType.BEAT_D, currentMs);
            }
        }
        #endregion

        #region Exit

        /// <summary>
        /// Closes normally, so EditorForm_FormClosing sets DialogResult to OK.
        /// </summary>
        private void btiOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a Yes answer exits; No and Cancel both keep the editor open.
        /// </summary>
        private void btiQuit_Click(object sender, EventArgs e)
        {
            if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to exit the Clip Editor without saving changes?", "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                exitWithoutSaving = true;
                this.Close();
            }
            
        }


        #endregion



        /// <summary>
        /// After any property edit, a clip object's change is reported to the ClipManager, and the
        /// clip is re-evaluated at the current slider time so the edit shows at once. The tree is
        /// rebound in case names changed, a redraw is requested, and the grid reloads values that
        /// the clip may have recalculated.
        /// </summary>
        private void advPropertyGrid1_PropertyValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (advPropertyGrid1.SelectedObject is IClipObject)
            {
                master.ClipManager.DefaultClipEdited((IClipObject)advPropertyGrid1.SelectedObject);
            }

            master.SetMs(sliderItem1.Value);

            treeViewer1.BindTree();
            RefreshClip();

            advPropertyGrid1.RefreshPropertyValues();
        }



        #region Animation Buttons

        private void btiMove_Click(object sender, EventArgs e)
        {
       
            // The movement spans the screen with a 10 pixel inset; on a 500 by 500 clip it runs
            // from (10,10) to (490,490).
            AddAnimation(new Movement(10, 10, master.ScreenWidth - 10, master.ScreenHeight - 10));

          
        }

        private void btiRotation_Click(object sender, EventArgs e)
        {
            AddAnimation(new Rotator());
        }

        /// <summary>
        /// Attaches a transformation to the clip object selected in the tree, and does nothing if
        /// the selection is not a clip object. The animation refers to the object by Name and is
        /// given the full clip duration. It is added to both the tree and the clip, and selecting
        /// it runs the selection handler, which may move to its start time.
        /// </summary>
        private void AddAnimation(ITransformation transform)
        {
            var clip = treeViewer1.SelectedObject as IClipObject;
            if (clip != null)
            {
                var anim = new Animation(clip.Name, transform, master.Duration);
                treeViewer1.Add(anim);
                master.Add(anim);
                treeViewer1.BindTree();

                treeViewer1.SelectObject(anim);
            }
        }


        private void btiStretch_Click(object sender, EventArgs e)
        {
            AddAnimation(new Stretch());
        }

        private void bniColourChange_Click(object sender, EventArgs e)
        {
            AddAnimation(new ColorChange() as ITransformation);
        }

        private void btiChangeOpacity_Click(object sender, EventArgs e)
        {
            AddAnimation(new Fade() as ITransformation);
        }

        private void btiVisibility_Click(object sender, EventArgs e)
        {
            AddAnimation(new Visibility() as ITransformation);
        }

        private void bniPulse_Click(object sender, EventArgs e)
        {
            AddAnimation(new Pulse() as ITransformation);
        }

        private void btiResize_Click(object sender, EventArgs e)
        {
            AddAnimation(new Resize());
        }

        #endregion


        #region Repeater Buttons

        private void btiMultiple_Click(object sender, EventArgs e)
        {
            AddAnimation(new Multiply() as ITransformation);
        }

        private void btiStarfield_Click(object sender, EventArgs e)
        {
            AddAnimation(new Starfield() as ITransformation);
        }

        private void btiSnowing_Click(object sender, EventArgs e)
        {
            AddAnimation(new Snowing() as ITransformation);
        }

        #endregion






        private void btiAddText_Click(object sender, EventArgs e)
        {
   
            // Text uses the form's own font and white colour and is placed at the default
            // position. Its size comes from the text, so no default width or height is passed.
            Text t = new Text(CreateX, CreateY, "Text...",this.Font,Color.White);
            master.ClipManager.AddClip(t);
            treeViewer1.Add(t);
            treeViewer1.SelectObject(t);
            RefreshClip();
        }

        private void btiAddRectangle_Click(object sender, EventArgs e)
        {
            AddClipObject(new Lorvodex.Clip.Rectangle(CreateX, CreateY, CreateWidth, CreateHeight, Color.Green, Color.Yellow));
        }

        private void btiAddCircle_Click(object sender, EventArgs e)
        {
            AddClipObject(new Circle(CreateX, CreateY, CreateWidth, CreateWidth, Color.Red, Color.Yellow));
        }

        private void btiAddTriangle_Click(object sender, EventArgs e)
        {
            // The shape is made with 3 sides and a radius of half the default width; a 500 wide
            // clip gives 83 / 2 = 41.
            AddClipObject(new Polygon(CreateX, CreateY, 3, CreateWidth/2, Color.Red, Color.Yellow));
        }

        private void btiAddPolygon_Click(object sender, EventArgs e)
        {
            // The same polygon type as the triangle, here with 7 sides.
            AddClipObject(new Polygon(CreateX, CreateY, 7, CreateWidth/2, Color.Red, Color.Yellow));
        }

        private void btiAddStar_Click(object sender, EventArgs e)
        {
            AddClipObject(new Star(CreateX, CreateY, 5, CreateWidth/2, Color.Red, Color.Yellow));
        }

        private void btiAddImage_Click(object sender, EventArgs e)
        {
            var frm = new Lorvodex.ImageLibrary.ViewerForm();
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                  // Only runs if the image library dialog returns OK. The image is placed by the
                  // name it returns, in a square box of the default width.
                  AddClipObject(new ClipImage(CreateX, CreateY, CreateWidth, CreateWidth, frm.SelectedImageName));
            }

           
        }

        private void btiLine_Click(object sender, EventArgs e)
        {
            AddClipObject(new Line(CreateX,CreateY,5, (CreateWidth)/2, Color.Red, Color.Yellow));
        }

        private void btiBlob_Click(object sender, EventArgs e)
        {
            AddClipObject(new IrregularShape(CreateX, CreateY, CreateWidth,CreateHeight, Color.Red, Color.Yellow));
        }

        private void btiAddGroup_Click(object sender, EventArgs e)
        {
            AddClipObject(new ClipObjectGroup());
        }


        /// <summary>
        /// Registers a new object with the clip, then with the tree, whose Add return value becomes
        /// the object's ZOrder. Only drawable objects are selected afterwards, and a redraw is
        /// requested in every case.
        /// </summary>
        private void AddClipObject(IClipObject obj)
        {
            master.ClipManager.AddClip(obj);
            obj.ZOrder = treeViewer1.Add(obj);

            if (obj is IDrawable)
            {
                treeViewer1.SelectObject(obj as IDrawable);
            }


            RefreshClip();
        }


        #region Delete Object

        private void btiDelete_Click(object sender, EventArgs e)
        {
            var obj = treeViewer1.SelectedObject;
            if (obj != null)
            {
                HandleDeleteObject(obj);
            }
           
        }

        /// <summary>
        /// Shared confirm-and-delete path for the ribbon, the tree, the screen view and Cut. The
        /// ClipMaster root is never deleted. Only Yes removes the object from both the tree and the
        /// clip; No and Cancel leave everything unchanged.
        /// </summary>
        private void HandleDeleteObject(object obj)
        {
            if (obj != null)
            {
                if (obj is ClipMaster)
                {
                    return;
                }

                string name = "Selected Object";

                if (obj is Animation)
                {
                    name = ((Animation)obj).DisplayName();
                }
                else
                    if (obj is IClipObject)
                    {
                        name = ((IClipObject)obj).DisplayName();
                    }


                if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to delete the '" + name + "'?", "Confirm Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    treeViewer1.DeleteObject(obj);
                    master.DeleteObject(obj);
                    screenViewer.ClearSelection();
                }
            }
        }
        #endregion




        #region Play Events

        /// <summary>
        /// The buttons act on whichever slider is visible. slider1 sits in panelEx1, which the
        /// designer hides, so in practice sliderItem1 moves, and its ValueChanged event then sets
        /// the clip time.
        /// </summary>
        private void pbFirst_Click(object sender, EventArgs e)
        {
            if (slider1.Visible)
            {
                slider1.Value = slider1.Minimum;
            }

            if (sliderItem1.Visible)
            {
                sliderItem1.Value = sliderItem1.Minimum;
            }
        }

        private void bnLast_Click(object sender, EventArgs e)
        {
            if (slider1.Visible)
            {
                slider1.Value = slider1.Maximum;
            }

            if (sliderItem1.Visible)
            {
                sliderItem1.Value = sliderItem1.Maximum;
            }
        }

        private void bnFwd_Click(object sender, EventArgs e)
        {

            // Integer division gives a step of 41 ms, about one frame at 24 per second.
            var step = 1000 / 24; // 24 frames per second

            if (slider1.Visible)
            {
                // A step is only taken if it stays inside the range; at 980 of 1000 the slider
                // does not move, because 980 + 41 = 1021.
                if ((slider1.Value + step) <= slider1.Maximum)
                {
                    slider1.Value = slider1.Value + step;
                }
            }

            if (sliderItem1.Visible)
            {
                if ((sliderItem1.Value + step) <= sliderItem1.Maximum)
                {
                    sliderItem1.Value = sliderItem1.Value + step;
                }
            }
        }

        private void pbBack_Click(object sender, EventArgs e)
        {

            var step = 1000 / 24; // 24 frames per second

            if (slider1.Visible)
            {
                // The same single-frame step backwards; at 30 ms the slider does not move, because
                // 30 - 41 is below the minimum of 0.
                if ((slider1.Value - step) >= slider1.Minimum)
                {
                    slider1.Value = slider1.Value - step;
                }
            }

            if (sliderItem1.Visible)
            {
                if ((sliderItem1.Value - step) >= sliderItem1.Minimum)
                {
                    sliderItem1.Value = sliderItem1.Value - step;
                }
            }
        }

        private void pbPlay_Click(object sender, EventArgs e)
        {
            PlayStart();
        }



        private void bnStop_Click(object sender, EventArgs e)
        {
            PlayStop();
            }

        /// <summary>
        /// Cycles the playback speed 1/1, 1/2, 1/4 and back to 1/1, using the button text as the
        /// state. The factor in Tag scales stopwatch time, so at 1/2 two real seconds advance the
        /// clip by one second.
        /// </summary>
        private void btiSpeed_Click(object sender, EventArgs e)
        {
            if (btiSpeed.Text == "1/1")
            {
                btiSpeed.Text = "1/2";
                btiSpeed.Tag = 1.0f / 2.0f;
                btiSpeed.Refresh();
                btiSpeed.RecalcSize();
            }
            else if (btiSpeed.Text == "1/2")
            {
                btiSpeed.Text = "1/4";
                btiSpeed.Tag = 1.0f / 4.0f;
                btiSpeed.Refresh();
                btiSpeed.Parent.RecalcSize();
            }
            else
            {
                btiSpeed.Text = "1/1";
                btiSpeed.Tag = 1.0f;
              
            }

        }

        /// <summary>
        /// Starts playback from time 0. All editing and navigation controls are disabled so nothing
        /// else moves the slider or changes the clip while the timer drives it; Stop stays enabled.
        /// </summary>
        private void PlayStart()
        {
            // Integer division gives an interval of 41 ms between ticks.
            timer.Interval = 1000/24; // 24 fps as default.


            
            if (slider1.Visible)
            {
                slider1.Value = 0;
            }

            if (sliderItem1.Visible)
            {
                // Setting the slider to 0 runs GotoTime(0) through its ValueChanged event, so the
                // clip is at its start before the timer begins.
                sliderItem1.Value = 0;
            }

            slider1.Enabled = false;
            btiSpeed.Enabled = false;
            btiFwd.Enabled = false;
            btiFirst.Enabled = false;
            btiLast.Enabled = false;
            btiPlay.Enabled = false;
            btiBack.Enabled = false;
            sliderItem1.Enabled = false;
           

            pbFwd.Enabled = false;
            pbFirst.Enabled = false;
            pbLast.Enabled = false;
            pbPlay.Enabled = false;
            pbBack.Enabled = false;

            rbAddAnimations.Enabled = false;
            rbAddObjects.Enabled = false;
            treeViewer1.Enabled = false;
            advPropertyGrid1.Enabled = false;

            // A beat test button is enabled only when the clip has a trigger for that beat type,
            // so pressing it will have an effect.
            btiBeatA.Enabled = master.HasBeatTigger(EBeatType.BEAT_A);
            btiBeatB.Enabled = master.HasBeatTigger(EBeatType.BEAT_B);
            btiBeatC.Enabled = master.HasBeatTigger(EBeatType.BEAT_C);
            btiBeatD.Enabled = master.HasBeatTigger(EBeatType.BEAT_D);

            // The stopwatch is reset and started before the timer, so the first tick measures time
            // from this moment.
            sw.Reset();
            sw.Start();

            
            timer.Start();
        }

        /// <summary>
        /// Stops the ticks and re-enables the controls that PlayStart disabled. The add-animation
        /// group is enabled whatever is selected, and the beat buttons are disabled again.
        /// </summary>
        private void PlayStop()
        {
            timer.Stop();

            slider1.Enabled = true;
            btiSpeed.Enabled = true;
            btiFwd.Enabled = true;
            btiFirst.Enabled = true;
            btiLast.Enabled = true;
            btiPlay.Enabled = true;
            btiBack.Enabled = true;
            sliderItem1.Enabled = true;

            pbFwd.Enabled = true;
            pbFirst.Enabled = true;
            pbLast.Enabled = true;
            pbPlay.Enabled = true;
            pbBack.Enabled = true;

            rbAddAnimations.Enabled = true;
            rbAddObjects.Enabled = true;
            treeViewer1.Enabled = true;
            advPropertyGrid1.Enabled = true;

            btiBeatA.Enabled = false;
            btiBeatB.Enabled = false;
            btiBeatC.Enabled = false;
            btiBeatD.Enabled = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so all slider and stopwatch work is posted to the UI
        /// thread. While scaled elapsed time is below the slider maximum, the slider follows it,
        /// and its event moves the clip. At the end the clip either restarts from 0 when Loop is
        /// checked, or is set to its last frame and playback stops.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    var sp = (float)btiSpeed.Tag;

                    // Example: at speed 1/4 with a 5000 ms clip, playback ends after 20000 ms of
                    // real time.
                    if ((sw.ElapsedMilliseconds * sp) < sliderItem1.Maximum)
                    {
                        if (sliderItem1.Visible)
                        {
                            sliderItem1.Value = (int)(sw.ElapsedMilliseconds * sp);
                        }
                        return;
                    }

                    if (cbiRepeat.Checked)
                    {
                        slider1.Value = 0;
                        sliderItem1.Value = 0;
                        sw.Reset();
                        sw.Start();
                        return;
                    }

                    slider1.Value = slider1.Maximum;
                    sliderItem1.Value = sliderItem1.Maximum;
                    PlayStop();
                    sw.Stop();
                }));
            }
            catch (Exception ex)
            {
                // An exception raised while posting the tick to the UI thread is written to debug
                // output, so the timer callback does not throw.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
        #endregion


        #region Display on Pixels / etc

        /// <summary>
        /// Renders one frame for the pixel preview. It runs on the background task started by
        /// StartPixelViewerTask, and any exception is written to debug output so the polling loop
        /// keeps going.
        /// </summary>
        private void DisplayOnPixels()
        {
            try
            {
                // The bitmap is created at the clip's screen size and reused until that size
                // changes, which is why it is cleared to black before every draw.
                if (bmp == null || bmp.Width != master.ScreenWidth || bmp.Height != master.ScreenHeight)
                {
                    bmp = new Bitmap(master.ScreenWidth, master.ScreenHeight);
                }


                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    master.Draw(g);
                }



                // apply Transition
                if (master.Transition != null)
                {
                   
                    // The transition works on the finished frame at the current clip time, and its
                    // returned bitmap becomes the frame used below.
                    bmp = master.Transition.Apply(bmp, (int)master.currentMs, master.Duration);
                }


                // In CLIP mode, subscribers receive the full clip-resolution frame.
                // Otherwise the frame is first scaled into sizedBmp at the viewer's pixel size.
                // For example, a 500x500 clip on a 50x25 layout has each LED covering a 10x20
                // block.
                if (master.PixelDisplayMode == ClipMaster.EPixelDisplayMode.CLIP)
                {
                    if (OnNewBitmapForPixels != null)
                    {
                        var e = new PixelBitmapEventArgs()
                        {
                            Bitmap = bmp,
                            PixelItem = PixelItem
                        };


                        OnNewBitmapForPixels.Invoke(this, e);
                        // Repainting the viewer is posted to the UI thread because this method
                        // runs on the background task.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            pixelViewer.Invalidate(true);
                            pixelViewer.Update();
                        }));
                    }

                }
                else
                {


                    // we must resize the bmp to the pixel screen size.

                    if (sizedBmp == null)
                    {
                        sizedBmp = new Bitmap(pixelViewer.PixelWidth, pixelViewer.PixelHeight);
                    }


                    using (var g = Graphics.FromImage(sizedBmp))
                    {
                        g.DrawImage(bmp, new RectangleF(0, 0, sizedBmp.Width, sizedBmp.Height), new RectangleF(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                    }


                    if (OnNewBitmapForPixels != null)
                    {
                        var e = new PixelBitmapEventArgs()
                        {
                            Bitmap = sizedBmp,
                            PixelItem = PixelItem
                        };

                        OnNewBitmapForPixels.Invoke(this, e);
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            pixelViewer.Invalidate(true);

                        }));
                    }
                   
                    // push the bitmap to pixels



                }

                // Frames go to hardware only when the layout can transmit and the live output
                // switch is on; otherwise the frame is only shown in the preview.
                if (PixelItem != null)
                {
                    var t = PixelItem as ITransmit;
                    if (t != null)
                    {
                        if (swLiveOutput.Value)
                        {
                            t.TransmitRS485(true);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                System.Diagnostics.Debug.WriteLine(x.Message);
            }
        }

        #endregion



        /// <summary>
        /// Repaints the screen view at once, and leaves the pixel preview to the background loop by
        /// setting the flag.
        /// </summary>
        private void RefreshClip()
        {
            screenViewer.Invalidate(true);
            pixelUpdateRequired = true;
        }




        /// <summary>
        /// Starts the pixel render loop after the base load has run. Live output is offered only
        /// when the layout supports transmitting and reports that it can.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            StartPixelViewerTask();
            var pit = PixelItem as ITransmit;
            swLiveOutput.Enabled = pit != null && pit.CanTransmit();
        }

        /// <summary>
        /// Polls the redraw flag about every 33 ms, since 1000 / 30 in integer division is 33. The
        /// flag is cleared before drawing, so a request made during a draw is picked up on the next
        /// pass. The loop ends once the pixel viewer is hidden, and sbtiPixelViewer_ValueChanged
        /// starts a new one when it is shown again.
        /// </summary>
        private void StartPixelViewerTask()
        {
            System.Threading.Tasks.Task.Run(() =>
                {


                    while (pixelViewer != null && pixelViewer.Visible == true)
                    {



                        if (pixelUpdateRequired)
                        {
                            pixelUpdateRequired = false;
                            DisplayOnPixels();
                        }

                       

                        System.Threading.Thread.Sleep(1000 / 30); ;
                    }
                });
        }

        /// <summary>
        /// Stops playback and disposes the timer and both frame bitmaps. If live output was on, all
        /// LEDs are turned off and that blank frame is sent, so the hardware does not keep showing
        /// the last frame. DialogResult reports whether the edit should be kept.
        /// </summary>
        private void EditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlayStop();

            timer.Enabled = false;
            timer.Dispose();

            if (sizedBmp != null)
            {
                sizedBmp.Dispose();
            }


            if (bmp != null)
            {
                bmp.Dispose();
            }

            if (swLiveOutput.Value)
            {
                var t = PixelItem as ITransmit;
                if (t != null)
                {
                    PixelItem.AllLedsOff(false);
                    t.TransmitRS485(true);
                }
            }

            if (exitWithoutSaving)
            {
                // Only the confirmed Cancel path reaches here; OK and the window's own close
                // button both return OK.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
           
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
          
        }


        /// <summary>
        /// Applies the first-frame visibility setting and redraws at time 0. If the slider is above
        /// 0, resetting it runs GotoTime through its event; at 0 the value does not change, so no
        /// event fires, and the time is set and redrawn directly.
        /// </summary>
        private void cbiVisibleFirstFrame_Click(object sender, EventArgs e)
        {
            master.EditorModeVisibility = cbiVisibleFirstFrame.Checked;

            if (sliderItem1.Value > 0)
            {
                sliderItem1.Value = 0;
            }
            else
            {
                master.SetMs(0);
                RefreshClip();
            }
            
        }

        /// <summary>
        /// Shows or hides the pixel preview. Showing it restarts the render loop, which exits while
        /// the viewer is hidden, and offers live output again. Hiding it switches live output off
        /// first, which blanks the LEDs through swLiveOutput_ValueChanged, and then disables the
        /// switch.
        /// </summary>
        private void sbtiPixelViewer_ValueChanged(object sender, EventArgs e)
        {
            if (sbtiPixelViewer.Value)
            {

                splitContainer2.Panel2Collapsed = false;
                pixelViewer.Visible = true; 
                btiPixelViewer.Enabled = true;
                StartPixelViewerTask();

                var t = PixelItem as ITransmit;
                swLiveOutput.Enabled = t != null && t.CanTransmit();


            }
            else
            {

                
                pixelViewer.Visible = false; ;
                splitContainer2.Panel2Collapsed = true;
                btiPixelViewer.Enabled = false;

                if (swLiveOutput.Value)
                {
                    swLiveOutput.Value = false;
                }
                swLiveOutput.Enabled = false;
            }
        }



        /// <summary>
        /// Shared handler for every transition control: both style combos, both durations, both
        /// step counts and the beat combo. Each field is parsed and marked red or white on its own.
        /// master.Transition is written, and created if missing, only when every field is valid.
        /// </summary>
        private void cbTransitionIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                {
                    return;
                }

                float inDur = 0;
                float outDur = 0;
                int stepsIn = 0;
                int stepsOut = 0;

                bool success = true;



                // Durations are entered in seconds and must not be negative; the text 1.5 becomes
                // 1500 ms when stored below.
                if (!float.TryParse(tbDurationIn.Text, out inDur))
                {
                    tbDurationIn.TextBox.BackColor = Color.Red; 
                    success = false;
                }
                else
                    if (inDur < 0)
                    {
                        tbDurationIn.TextBox.BackColor = Color.Red;
                        success = false;
                    }
                    else
                    {
                        tbDurationIn.TextBox.BackColor = Color.White;
                    }


                if (!float.TryParse(tbDurationOut.Text, out outDur))
                {
                    tbDurationOut.TextBox.BackColor = Color.Red;
                    success = false;
                    
                }
                else if (outDur < 0)
                {
                    tbDurationOut.TextBox.BackColor = Color.Red;
                    success = false;
                }
                else
                {
                    tbDurationOut.TextBox.BackColor = Color.White;
                }

                // Step counts only need to parse as integers.
                if (!int.TryParse(tbStepsIn.Text, out stepsIn))
                {
                    tbStepsIn.TextBox.BackColor = Color.Red;
                    success = false;
                    
                }
                else
                {
                    tbStepsIn.TextBox.BackColor = Color.White;
                }

                if (!int.TryParse(tbStepsOut.Text, out stepsOut))
                {
                    tbStepsOut.TextBox.BackColor = Color.Red;
                    success = false;
                   
                }
                else
                {
                    tbStepsOut.TextBox.BackColor = Color.White;
                }

                if (success)
                {
                    // The two durations together must fit within the clip. For example, 1.5 in
                    // plus 2.0 out is 3500 ms, which fails for a 3000 ms clip, and both duration
                    // fields turn red.
                    if (((outDur + inDur) * 1000) > master.Duration)
                    {
                        tbDurationIn.TextBox.BackColor = Color.Red;
                        tbDurationOut.TextBox.BackColor = Color.Red;
                        success = false;
                    }
                    else
                    {
                        tbDurationIn.TextBox.BackColor = Color.White;
                        tbDurationOut.TextBox.BackColor = Color.White;
                    }

                }


                if (success)
                {

                    if (master.Transition == null)
                    {
                        master.Transition = new LorvoDex.Show.PixelEffects.Transition();
                    }

                    // The combo indexes are cast straight to the enums, which relies on the item
                    // order set in InitTransitions.
                    master.Transition.InStyle = (TransitionStyle)cbTransitionIn.SelectedIndex;
                    master.Transition.InDuration = (int)(inDur * 1000);
                    master.Transition.OutStyle = (TransitionStyle)cbTransitionOut.SelectedIndex;
                    master.Transition.OutDuration = (int)(outDur * 1000);

                    master.Transition.StepsIn = stepsIn;
                    master.Transition.StepsOut = stepsOut;

                    master.Transition.StepOnBeat = (EBeatType)cbStepOnBeat.SelectedIndex;

                }

            }
            catch (Exception x)
            {
                System.Diagnostics.Debug.WriteLine(x.Message);
            }
        }



        /// <summary>
        /// Turning live output off turns all LEDs off and sends that blank frame once. Turning it
        /// on needs no action here, because DisplayOnPixels checks the switch on each render pass.
        /// </summary>
        private void swLiveOutput_ValueChanged(object sender, EventArgs e)
        {
            if (!swLiveOutput.Value )
            {
                var t = PixelItem as ITransmit;
                if (t != null)
                {
                    PixelItem.AllLedsOff(false);
                    t.TransmitRS485(true);
                }
            }
        }

    }
}
