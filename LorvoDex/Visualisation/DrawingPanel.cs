/*
 * Implements a scrollable WinForms canvas that edits and plays back a visualisation: a list of
 * drawing objects over an optional darkened background image, all held in one serialisable data
 * object that Save and Load write and read with BinaryFormatter. Each frame is composed into a
 * single off-screen 32-bit bitmap at drawing resolution and then copied to the screen through a
 * scale-and-scroll matrix. Mouse and key handlers switch between select, rubber-band, line-drawing
 * and object-placing modes, and they move, select and add objects in the shared item list.
 * PlayBegin sets the static playing flag and starts a background thread that repaints only flagged
 * objects into the same bitmap under a lock on it. While that flag is set, OnPaint stops
 * rebuilding the bitmap and only copies it, until PlayEnd clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using LorvoDex.Show;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using LorvoDex.Generic;
using LorvoDex.Visualisation.Properties;
using DevComponents.DotNetBar;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// The editable content lives in data. Mode, scale and images are kept outside it, and only the
    /// scale is written to the file, copied into scalePreference by Save.
    /// </summary>
    public class DrawingPanel : ScrollableControl
    {
        /// <summary>
        /// Holds the persisted state: items, display-item-to-segments map, drawing size, background
        /// filename and brightness, and scale preference. Load replaces the whole instance, so a
        /// reference to the previous object no longer reflects the panel.
        /// </summary>
        private DrawingPanelData data = new DrawingPanelData();

        /// <summary>
        /// The copy with the brightness overlay applied, drawn every frame. RefreshBackground
        /// disposes it and builds it again from the file.
        /// </summary>
        public Image background; // Background image
        /// <summary>
        /// Kept as it came from the file, so a brightness change can start again from the original
        /// pixels.
        /// </summary>
        public Image brightBackground; // Unmodified background image
        /// <summary>
        /// Screen pixels per drawing pixel: at 2.0, a 1000-wide drawing scrolls over 2000 screen
        /// pixels. OnPaint draws nothing when this is zero or negative.
        /// </summary>
        public float _scale = 1.0f;
        private String filename = "Untitled.shv";
        /// <summary>
        /// When true, every resize of the control refits the scale through AutoScale.
        /// </summary>
        private bool _autoScaleToScreen = true;

        /// <summary>
        /// RUBBER_BAND_SELECT is entered only by a left press on empty space in SELECT mode, and
        /// mouse-up returns to SELECT.
        /// </summary>
        public enum Mode
        {
            SELECT,
            DRAW_LINE,
            DRAW_OBJECT,
            RUBBER_BAND_SELECT,
        }

        /// <summary>
        /// Backing field. Several handlers assign it directly, which skips the cursor, status-bar
        /// and line reset done by the CurrentMode setter.
        /// </summary>
        private Mode currentMode;    // Current mode of the control

        /// <summary>
        /// The handle of the newest point of the line being drawn. Mouse moves drag it, and each
        /// left click leaves it in place and adds a new one.
        /// </summary>
        private GrabHandle drawLineGrabHandle; // Used when drawing lines
        /// <summary>
        /// The object that follows the pointer in DRAW_OBJECT mode. It sits in data.Items while
        /// being placed so that it paints like any other item.
        /// </summary>
        private DrawingObject drawingImage;
        private DrawingPixelGrid drawingPixelGrid;
        /// <summary>
        /// Recomputed inside OnPaint from the start and current points. OnMouseUp selects using it,
        /// so it holds the box from the most recent paint.
        /// </summary>
        private Rectangle rubberBand;   // Used when dragging a selection box

        /// <summary>
        /// Built by PlayBegin with keys of the form display item, a dash, then segment: item "Tree"
        /// with segment "Top" gives "Tree-Top". Several objects may share one key.
        /// </summary>
        private ILookup<String, DrawingObject> itemLookup;
        public bool modified;

        /// <summary>
        /// In spite of its name, OnMouseMove overwrites this with every pointer position, in
        /// drawing coordinates, so each move's delta is measured from the previous event. A left
        /// press in SELECT mode also sets it.
        /// </summary>
        private Point MouseDownPoint;     // Location where mouse was when LBUTTONDOWN was received
        /// <summary>
        /// Fixed corner of the selection box. With MouseDownPoint as the moving corner, OnPaint
        /// derives rubberBand from the two.
        /// </summary>
        private Point RubberBandStartPoint;    // Location where mouse was when LBUTTONDOWN was received

        /// <summary>
        /// Result of the last hover hit test, which runs in SELECT mode with no button held. A
        /// following left press selects or drags this object or handle.
        /// </summary>
        private DrawingObject mouseOver = null;

        /// <summary>
        /// Assigning a mode also sets the cursor (arrow for SELECT, cross for the rest) and the
        /// status-bar hint, and drops any line in progress.
        /// </summary>
        public Mode CurrentMode
        {
            set
            {
                currentMode = value;
                if (currentMode == Mode.SELECT)
                    this.Cursor = Cursors.Default;
                else
                    this.Cursor = Cursors.Cross;
                if (currentMode == Mode.DRAW_LINE || currentMode == Mode.DRAW_OBJECT)
                    VisualisationForm.SetStatusBar("Press ESC or Right-Click to finish drawing");
                else
                    VisualisationForm.SetStatusBar("");

                // Forgets the handle of a line being drawn, so the next DRAW_LINE click starts a
                // new line instead of extending the old one.
                drawLineGrabHandle = null;
            }
            get
            {
                return currentMode;
            }
        }

        public string BackgroundFilename
        {
            get
            {
                return data.backgroundFilename;
            }
            set
            {
                // Setting the name reloads the image at once. An empty name or a file that does
                // not exist leaves the panel with no background.
                data.backgroundFilename = value;
                RefreshBackground();
            }
        }


        public bool IsModified()
        {
            return modified;
        }

        public int EditorBitmapWidth
        {
            get
            {
                return data.screenWidth;
            }
            set
            {
                // Each size change rebuilds the off-screen bitmap. That rebuild clamps the stored
                // width and height to 100..5000, so assigning 8000 stores 5000.
                data.screenWidth = value;
                InitMemoryBitmap();
                UpdateScaleFactor();
                this.Invalidate();
            }
        }
        public int EditorBitmapHeight
        {
            get
            {
                return data.screenHeight;
            }
            set
            {
                data.screenHeight = value;
                InitMemoryBitmap();
                UpdateScaleFactor();
                this.Invalidate();
            }
        }

        public float ScaleFactor
        {
            get { return _scale; }
            // Only the scroll extent is updated here; the new scale shows at the next paint.
            set
            {
                _scale = value;
                UpdateScaleFactor();
            }
        }

        private void UpdateScaleFactor()
        {
            // The scroll area is the drawing size times the scale, rounded to the nearest pixel:
            // width 333 at scale 1.5 gives 499.5 + 0.5, so 500.
            this.AutoScrollMinSize = new Size((int)(data.screenWidth * _scale + 0.5f), (int)(data.screenHeight * _scale + 0.5f));
            // Full-drag scrolling repaints while the scrollbar thumb is being dragged, not only
            // when it is released.
            this.SetScrollState(ScrollStateFullDrag, true);
        }


        // Reload the background image from scratch
        public void RefreshBackground()
        {
            // Any failure while loading or lightening the image is swallowed. The fields keep
            // whatever had been assigned before the failure.
            try
            {
                // The old images are held aside and disposed only after the fields point at their
                // replacements.
                Image oldBackground = background, oldBrightBackground = brightBackground;
                if ((data.backgroundFilename != null) && (data.backgroundFilename.Length > 0) && File.Exists(data.backgroundFilename))
                {
                    brightBackground = Image.FromFile(data.backgroundFilename);
                    // MakeLighter draws on the image it is given, so it works on a clone and
                    // brightBackground keeps the original pixels.
                    background = DrawingPanel.MakeLighter((Image)brightBackground.Clone(), data.backgroundBrightness, 0, 0, 0);
                }
                else
                {
                    brightBackground = null;
                    background = null;
                }
                if (oldBackground != null)
                    oldBackground.Dispose();
                if (oldBrightBackground != null)
                    oldBrightBackground.Dispose();
                Invalidate(); // Show the new lighter background
            }
            catch
            {
            }
        }

        public int BackgroundBrightness
        {
            get
            {
                return data.backgroundBrightness;
            }
            set
            {
                // Brightness becomes the alpha of the black overlay that MakeLighter paints.
                // Color.FromArgb throws outside 0..255, and RefreshBackground's catch absorbs
                // that.
                data.backgroundBrightness = value;
                RefreshBackground();
            }
        }

        public DrawingPanel()
        {
            InitializeComponent();

            // User painting, all painting in WM_PAINT and double buffering, together with the
            // empty OnPaintBackground, put every pixel through OnPaint with no separate erase
            // step.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            BackColor = Color.Black;
            AutoScroll = true;

            // Builds the off-screen bitmap from the default data size straight away, so OnPaint
            // has a canvas from the first paint.
            InitMemoryBitmap();
            DoubleBuffered = true;
        }



        ///////
        /// Drawing Panel now uses the optimised drawing method. See http://www.codeproject.com/Articles/2798/Faster-Drawing-in-C



        private Bitmap SegmentPaintingBitmap;
        /// <summary>
        /// The off-screen canvas at drawing resolution, shared by the UI thread (OnPaint) and the
        /// play thread (DrawingThread). Both take a lock on the bitmap object before touching it.
        /// </summary>
        private Graphics SegmentPaintingGraphics;

        /// <summary>
        /// Static, so one flag covers every DrawingPanel. OnPaint, OnMouseMove and the drawing loop
        /// all read it.
        /// </summary>
        [NonSerialized()]
        public static bool playing = false;

        /// <summary>
        /// Created and started by PlayBegin. Its loop runs until PlayEnd clears playing.
        /// </summary>
        public Thread thread = null;

        private void InitMemoryBitmap()
        {
            // The graphics and the bitmap are always created together, so testing one is enough to
            // dispose both before replacing them.
            if (SegmentPaintingGraphics != null)
            {
                SegmentPaintingGraphics.Dispose();
                SegmentPaintingBitmap.Dispose();
            }


            // Clamps the drawing size into data itself: a requested 50 x 7000 becomes 100 x 5000.
            if (data.screenHeight > 5000)
                data.screenHeight = 5000;
            if (data.screenWidth > 5000)
                data.screenWidth = 5000;
            if (data.screenHeight < 100)
                data.screenHeight = 100;
            if (data.screenWidth < 100)
                data.screenWidth = 100;


            // Premultiplied ARGB is the pixel format GDI+ composites fastest, and this canvas is
            // copied to the screen on every paint.
            SegmentPaintingBitmap = new Bitmap(data.screenWidth, data.screenHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            SegmentPaintingGraphics = Graphics.FromImage(SegmentPaintingBitmap);

            // Improve quality settings
            SegmentPaintingGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            // These settings trade smoothness for speed: no antialiasing, and nearest-neighbour
            // sampling when images are stretched.
            SegmentPaintingGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            SegmentPaintingGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            SegmentPaintingGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

        }


        /// <summary>
        /// Converts screen point to graphics point. Accounts for scaling and screen scrolling
        /// </summary>
        /// <param name="p">Input in screen co-ordinates</param>
        /// <returns>Input in graphics co-ordinates</returns>
        public Point ConvertToAbsolute(Point p)
        {
            // Adds the scroll offset, then divides by the scale, truncating toward zero: with
            // scroll 200 and scale 2, a screen X of 100 becomes (100 + 200) / 2 = 150.
            return new Point((int)((p.X + this.HorizontalScroll.Value) / _scale), (int)((p.Y + this.VerticalScroll.Value) / _scale));
        }




        /// <summary>
        /// Left empty so that no background erase runs before OnPaint. OnPaint clears both surfaces
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {

                // Ensure global properties
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                if (SegmentPaintingBitmap != null)
                {
                    // During play the drawing thread owns the bitmap's content, so this phase is
                    // skipped and the last frame is only copied.
                    if (!playing)
                    {
                        // Redraw memory bitmap.
                        lock (SegmentPaintingBitmap)
                        {

                            // Wraps the off-screen graphics so that each object's Paint draws into
                            // the bitmap instead of onto the screen.
                            PaintEventArgs memPaint = new PaintEventArgs(SegmentPaintingGraphics, this.ClientRectangle);
                            SegmentPaintingGraphics.Clear(Color.Black);

                            if (background != null)
                            {
                                // Stretches the background to the drawing size, whatever the
                                // image's own dimensions.
                                SegmentPaintingGraphics.DrawImage(background, 0, 0, data.screenWidth, data.screenHeight);
                            }

                            foreach (DrawingObject o in data.Items)
                            {
                                // Hides an object only when it is invisible and its display item
                                // is a key in the segment map. Objects with no display item, or
                                // with an unmapped one, always paint. Hover hit testing uses the
                                // same rule.
                                if (o.Visible || o.DisplayItem == null || !data.Segments.ContainsKey(o.DisplayItem))
                                    o.Paint(memPaint, this);
                            }


                            // Paint rubber band select box
                            if (currentMode == Mode.RUBBER_BAND_SELECT)
                            {
                                // Normalises the two corners: start (50,80) and current (20,100)
                                // give X 20, Y 80, width 30 and height 20.
                                rubberBand.X = (RubberBandStartPoint.X < MouseDownPoint.X) ? RubberBandStartPoint.X : MouseDownPoint.X;
                                rubberBand.Y = (RubberBandStartPoint.Y < MouseDownPoint.Y) ? RubberBandStartPoint.Y : MouseDownPoint.Y;
                                rubberBand.Width = ((RubberBandStartPoint.X < MouseDownPoint.X) ? MouseDownPoint.X : RubberBandStartPoint.X) - rubberBand.X;
                                rubberBand.Height = ((RubberBandStartPoint.Y < MouseDownPoint.Y) ? MouseDownPoint.Y : RubberBandStartPoint.Y) - rubberBand.Y;

                                SegmentPaintingGraphics.DrawRectangle(Pens.Brown, rubberBand);
                            }

                        } // end lock
                    } // end not playing

                    // Draw painted memory bitmap on screen
                    lock (SegmentPaintingBitmap)
                    {
                        // The translation below divides by the scale, and a non-positive scale has
                        // nothing sensible to show, so the frame is left unpainted.
                        if (_scale <= 0)
                            return;
                        
                        // Matrix.Translate prepends by default, so the scroll offset applies in
                        // drawing units before scaling. With AutoScrollPosition.X = -200 and scale
                        // 2, the shift is -100 drawing units, which is -200 screen pixels.
                        System.Drawing.Drawing2D.Matrix mx = new System.Drawing.Drawing2D.Matrix(_scale, 0, 0, _scale, 0, 0);
                        mx.Translate(this.AutoScrollPosition.X / _scale, AutoScrollPosition.Y / _scale);

                        e.Graphics.Transform = mx;
                        e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                        e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                        e.Graphics.Clear(Color.Black);
                        e.Graphics.DrawImage(SegmentPaintingBitmap, 0, 0);
                       
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // After loading into simulator, objects will need their model positions 
        // setting
        public void InitModelPositions()
        {
            // Each item updates its own model position, through InitModelPosition, after the
            // drawing has been loaded into the simulator.
            foreach (DrawingObject d in data.Items)
                d.InitModelPosition();
        }

        // Handle mouse moves. This takes up the most of the behind the scenes work
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While playing, the pointer edits nothing and no hover test runs.
            if (playing)
                return;


         
            base.OnMouseMove(e);

            // The delta is in drawing coordinates: previous (100,100) and now (104,97) give
            // (4,-3). Storing p makes the next delta relative to this event.
            Point pLast = MouseDownPoint;
            Point p = this.ConvertToAbsolute(e.Location);
            Point diff = new Point(p.X - pLast.X, p.Y - pLast.Y);
            MouseDownPoint = p;

            switch (currentMode)
            {
                case Mode.SELECT:
                    {
                        // If left button is down, we can assume user wants to drag something.
                        if (e.Button == MouseButtons.Left)
                        {
                            // A grab handle under the pointer is dragged alone. Otherwise every
                            // selected object moves by the same delta.
                            if (mouseOver is GrabHandle)
                            {
                                mouseOver.Move(diff, this);
                                modified = true;
                            }
                            else
                            {
                                foreach (DrawingObject o in GetSelected())
                                {
                                    o.Move(diff, this);
                                    modified = true;
                                }
                            }
                        }
                        else // Check if we happen to be over an object
                        {
                            // Hover test: the first hit in item order wins. HitTest can return
                            // something other than o itself, such as a GrabHandle, which the press
                            // handler tells apart.
                            mouseOver = null;

                            foreach (DrawingObject o in data.Items)
                            {

                                if (o.Visible || o.DisplayItem == null || !data.Segments.ContainsKey(o.DisplayItem))
                                {


                                    DrawingObject hit = o.HitTest(p, this);
                                    if (hit != null)
                                    {
                                        mouseOver = hit;
                                        break;
                                    }
                                }
                            }

                            // Set cursor
                            if (mouseOver != null)
                            {
                                Cursor = mouseOver.GetMouseOverCursor();
                                // Shows the hovered object's display item and segment names in the
                                // status bar.
                                VisualisationForm.SetStatusBar(mouseOver.DisplayItem + " " + mouseOver.Segment);
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                                VisualisationForm.SetStatusBar("");
                            }
                        }
                    }
                    break;

                case Mode.RUBBER_BAND_SELECT:
                    // Only requests a repaint. OnPaint rebuilds the box from the fixed start point
                    // and the MouseDownPoint just stored.
                    Invalidate();
                    break;

                case Mode.DRAW_OBJECT:
                    if (drawingImage != null)
                    {
                        // The object being placed jumps to the pointer position instead of moving
                        // by the delta.
                        drawingImage.Position = p;
                        modified = true;
                        Invalidate();
                    }
                    break;

                case Mode.DRAW_LINE:
                    if (drawLineGrabHandle != null)
                    {
                        // The trailing point of the new line follows the pointer until the next
                        // click fixes it.
                        drawLineGrabHandle.Move(diff, this);
                        modified = true;
                    }
                    break;
            }
        }

        // Mouse wheel is used to rotate images
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One rotation step per wheel event, signed by scroll direction, whatever the delta's
            // size. Selected objects that are not images still set modified.
            base.OnMouseWheel(e);
            if (currentMode == Mode.SELECT)
            {
                foreach (DrawingObject o in GetSelected())
                {
                    if (o is DrawingImage)
                        (o as DrawingImage).Rotate(e.Delta > 0 ? 1 : -1, this);
                    modified = true;
                }
            }
        }

        // Get all selected objects in a list
        public List<DrawingObject> GetSelected()
        {
            // Returns a new list in data.Items order, so callers can remove items from data.Items
            // while looping over it.
            List<DrawingObject> selection = new List<DrawingObject>();

            foreach (DrawingObject o in data.Items)
            {
                if (o.Selected)
                    selection.Add(o);
            }
            return selection;
        }

        public void ClearSelected()
        {
            foreach (DrawingObject o in data.Items)
            {
                o.Selected = false;
                o.SelectedFirst = false;
            }
            // Passing null tells the form that nothing is selected.
            VisualisationForm.ObjectSelected(null);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Mouse-up replaces the selection with the visible objects inside the box as last
            // painted. The form is told only when exactly one object results.
            if (currentMode == Mode.RUBBER_BAND_SELECT)
            {
                // Select everything inside the rubber band
                ClearSelected();
                foreach (DrawingObject o in data.Items)
                {
                    if (o.Visible && o.IsInRegion(rubberBand, this))
                        o.Selected = true;
                }
                List<DrawingObject> l = GetSelected();
                if (l.Count == 1)
                    VisualisationForm.ObjectSelected(l[0]);
                // Assigned directly, so the cursor and status bar are not reset here.
                currentMode = Mode.SELECT;
            }
            else if (currentMode == Mode.SELECT)
            {
                // After a drag in SELECT mode, each selected object updates its model position
                // from where it now lies.
                foreach (DrawingObject o in GetSelected())
                    o.InitModelPosition();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right press finishes a line, opens the context menu, or stops placing an object,
            // depending on the mode.
            if (e.Button == MouseButtons.Right)
            {
                if (currentMode == Mode.DRAW_LINE)
                {
                    CompleteLineDrawing();
                }
                else if (currentMode == Mode.SELECT)
                {
                    // A fresh menu is built on each right click. Properties and Delete appear only
                    // when exactly one object is selected.
                    ContextMenuStrip menu = new ContextMenuStrip();
                    if (GetSelected().Count == 1)
                    {
                        ToolStripMenuItem propsMenuItem = new ToolStripMenuItem("Properties");
                        propsMenuItem.Click += new EventHandler(propsMenuItem_Click);
                        menu.Items.Add(propsMenuItem);
                        ToolStripMenuItem delMenuItem = new ToolStripMenuItem("Delete");
                        delMenuItem.Click += new EventHandler(delMenuItem_Click);
                        menu.Items.Add(delMenuItem);
                        menu.Items.Add(new ToolStripSeparator());
                    }
                    ToolStripMenuItem backgroundMenuItem = new ToolStripMenuItem("Background Image");
                    backgroundMenuItem.Click += new EventHandler(backgroundMenuItem_Click);
                    ToolStripMenuItem alwaysOnTop = new ToolStripMenuItem("Always on top");
                    alwaysOnTop.Checked = VisualisationForm.AlwaysOnTop;
                    // Clicking toggles the form's always-on-top flag rather than reading the
                    // item's check state.
                    alwaysOnTop.Click += new EventHandler(alwaysOnTop_CheckStateChanged);
                    menu.Items.Add(backgroundMenuItem);
                    menu.Items.Add(new ToolStripSeparator());
                    menu.Items.Add(alwaysOnTop);
                    menu.Show(Control.MousePosition);
                }
                else if (currentMode == Mode.DRAW_OBJECT)
                {
                    // Removes the preview that follows the pointer, asks the form to revert to
                    // select mode, and sets the mode directly.
                    StopDrawingImage();
                    VisualisationForm.RevertToSelectMode();
                    currentMode = Mode.SELECT;
                }
            }
            else
            {
                switch (currentMode)
                {
                    case Mode.SELECT:
                        // Records the press point, so the first move's delta is measured from
                        // where the button went down.
                        MouseDownPoint = ConvertToAbsolute(e.Location);
                        base.OnMouseDown(e);
                        if (mouseOver != null)
                        {
                            if (!(mouseOver is GrabHandle))
                            {
                                // Clicking an unselected object with anything other than Shift
                                // alone replaces the selection and marks it SelectedFirst. Shift
                                // alone adds it to the selection.
                                if (!GetSelected().Contains(mouseOver) && Control.ModifierKeys != Keys.Shift)
                                {
                                    ClearSelected();
                                    mouseOver.SelectedFirst = true;
                                }
                                if (!mouseOver.Selected)
                                {
                                    mouseOver.Selected = true;
                                    // The form's properties view gets the object only when it is
                                    // the sole selection; otherwise it gets null.
                                    if (GetSelected().Count == 1)
                                        VisualisationForm.ObjectSelected(mouseOver);
                                    else
                                        VisualisationForm.ObjectSelected(null);
                                }
                            }
                        }
                        else
                        {
                            // Nothing under the mouse, so start a selection box
                            ClearSelected();
                            // An empty-space press anchors the box at the press point; mouse moves
                            // then grow it.
                            RubberBandStartPoint = MouseDownPoint;
                            currentMode = Mode.RUBBER_BAND_SELECT;
                        }
                        Invalidate();
                        break;

                    case Mode.DRAW_LINE:
                        {
                            Point p = ConvertToAbsolute(e.Location);
                            // The first click creates the line at the press point and adds a
                            // second point at the same spot. That second point's handle then
                            // follows the mouse.
                            if (drawLineGrabHandle == null)
                            {
                                DrawingLine line = new DrawingLine(p.X, p.Y, this, 3f);
                                ClearSelected();
                                line.Selected = true;
                                VisualisationForm.ObjectSelected(line);
                                drawLineGrabHandle = line.Addpoint(p.X, p.Y, this);
                                data.Items.Add(line);
                                modified = true;
                            }
                            else if (e.Button == MouseButtons.Left)
                            {
                                // Each later left click adds a point to the line that owns the
                                // current handle. The new point becomes the one that follows the
                                // mouse, and the previous one stays where it was clicked.
                                drawLineGrabHandle = ((DrawingLine)drawLineGrabHandle.owner).Addpoint(p.X, p.Y, this);
                                modified = true;
                            }
                            else
                            {
                                // Right presses are handled above, so only other buttons, such as
                                // the middle one, reach this branch and end the line.
                                drawLineGrabHandle = null;
                                currentMode = Mode.SELECT;
                            }
                        }
                        break;

                    case Mode.DRAW_OBJECT:
                        if (drawingImage != null)
                        {
                            // The preview already in the list stays where it was clicked, as the
                            // placed object. Its clone is added and becomes the new preview that
                            // follows the pointer.
                            drawingImage = drawingImage.Clone();
                            data.Items.Add(drawingImage);
                            ClearSelected();
                            drawingImage.Selected = true;
                            VisualisationForm.ObjectSelected(drawingImage);
                            Invalidate();
                            modified = true;
                        }
                        break;
                }
            }
        }

        public void StopDrawingImage()
        {
            // Only the preview is removed; copies placed by earlier clicks remain in the list.
            if (drawingImage != null)
            {
                data.Items.Remove(drawingImage);
                drawingImage = null;
                ClearSelected();
                Invalidate();
            }
        }

        public void StartDrawingImage(DrawingObject newObject)
        {
            // Drops any earlier preview, then adds the new object to the list at once so it paints
            // and is selected while being placed.
            if (newObject != null)
                StopDrawingImage();
            drawingImage = newObject;
            data.Items.Add(drawingImage);
            ClearSelected();
            drawingImage.Selected = true;
            VisualisationForm.ObjectSelected(drawingImage);
            Invalidate();
            modified = true;
        }

        private void delMenuItem_Click(object sender, EventArgs e)
        {
            // Removing inside the loop is allowed because GetSelected returns a separate list.
            foreach (DrawingObject o in GetSelected())
                data.Items.Remove(o);
            Invalidate();
            modified = true;
        }

        private void alwaysOnTop_CheckStateChanged(object sender, EventArgs e)
        {
            VisualisationForm.AlwaysOnTop = !VisualisationForm.AlwaysOnTop;
        }

        private void propsMenuItem_Click(object sender, EventArgs e)
        {
            List<DrawingObject> l = GetSelected();
            if (l.Count == 1)
            {
                // The dialog is given the segment map and this panel along with the object. OK
                // marks the drawing modified.
                ObjectProperties objectProperties = new ObjectProperties(l[0],data.Segments,this);
                if (DialogResult.OK == objectProperties.ShowDialog())
                {
                    modified = true;
                    Invalidate();
                }
            }
        }

        private void backgroundMenuItem_Click(object sender, EventArgs e)
        {
            DisplayBackgroundForm();
        }

        public void DisplayBackgroundForm()
        {
            // The dialog is filled with the current values. On OK, the filename and brightness
            // setters each reload the background.
            BackgroundProperties props = new BackgroundProperties();
            props.ImageFilename = BackgroundFilename;
            props.Brightness = BackgroundBrightness;
            if (props.ShowDialog() == DialogResult.OK)
            {
                BackgroundFilename = props.ImageFilename;
                BackgroundBrightness = props.Brightness;
                modified = true;
            }
        }

        /// <summary>
        /// Paints one line, twice as wide as the image, from just outside the top-left corner to
        /// the bottom-right. That covers every pixel with the ARGB colour. With black and level
        /// 128, each pixel is blended about halfway toward black. The image passed in is changed
        /// and returned.
        /// </summary>
        public static Image MakeLighter(Image imgLight, int level, int nRed, int nGreen, int nBlue)
        {
            Graphics g = Graphics.FromImage(imgLight);
            Pen p = new Pen(Color.FromArgb(level, nRed, nGreen, nBlue), imgLight.Width * 2);
            g.DrawLine(p, -1, -1, imgLight.Width, imgLight.Height);
            p.Dispose();
            g.Save();
            g.Dispose();
            return imgLight;
        }

        /// <summary>
        /// The only setup is the Resize hook that drives automatic scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Resize += new EventHandler(DrawingPanel_Resize);
            this.ResumeLayout(false);
        }

        #region OnDoubleClick
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // A double click opens the properties dialog when exactly one object is selected.
            DisplayObjectPropertiesPopup();
        }

        public void DisplayObjectPropertiesPopup()
        {

            // If we have one, selected, display properties
            List<DrawingObject> l = GetSelected();
            if (l.Count == 1)
            {
                ObjectProperties objectProperties = new ObjectProperties(l[0], data.Segments, this);
                if (DialogResult.OK == objectProperties.ShowDialog())
                {
                    // After OK, the form is given the edited object again and the panel repaints.
                    VisualisationForm.ObjectSelected(l[0]);
                    this.Invalidate();
                    this.modified = true;
                }
            }
        }
        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // HandleKeyPress is internal so that keys can also be routed to it from outside the
            // control.
            HandleKeyPress(e);
        }

        internal void HandleKeyPress(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // In DRAW_LINE mode, Escape drops the point trailing the mouse. In DRAW_OBJECT
                // mode, it removes the preview and returns to select mode.
                case Keys.Escape: // Exit Draw Object mode
                    {
                        if (currentMode == Mode.DRAW_LINE)
                        {
                            CompleteLineDrawing();
                        }
                        else if (currentMode == Mode.DRAW_OBJECT)
                        {
                            StopDrawingImage();
                            VisualisationForm.RevertToSelectMode();
                            currentMode = Mode.SELECT;
                        }
                    }
                    break;

                case Keys.Delete: // Remove selected items
                    {
                        DeleteSelectedObjects();
                    }
                    break;
            }
        }

        /// <summary>
        /// The line handle is cleared because the line that owns it may have just been deleted.
        /// </summary>
        public void DeleteSelectedObjects()
        {

            foreach (DrawingObject o in GetSelected())
                data.Items.Remove(o);
            Invalidate();
            drawLineGrabHandle = null;
            modified = true;
        }

        /// <summary>
        /// The reference size comes from the last selected object, in item order from index 1, with
        /// SelectedFirst set, or from index 0 if none has it. Example: three selected, the second
        /// marked, gives all three the second's size. With fewer than two selected, nothing
        /// changes.
        /// </summary>
        public void MakeSameSize()
        {
            List<DrawingObject> l = GetSelected();

            int lastSelected = 0;

            // Find the last selected object, so we can use this size for all other selected items
            for (int i = 1; i < l.Count; i++)
                if (l[i].SelectedFirst)
                    lastSelected = i;

            if (l.Count < 2)
                return;
            for (int x = 0; x < l.Count; x++)
            {
                l[x].Size = l[lastSelected].Size;
                // The flag makes the play thread repaint the object on its next pass.
                l[x].NeedsRepaiting = true;
            }
            modified = true;
            Invalidate();
        }

        /// <summary>
        /// Removes the point that was trailing the mouse, so the line ends at the last clicked
        /// point.
        /// </summary>
        private void CompleteLineDrawing()
        {
            if (drawLineGrabHandle != null)
            {
                (drawLineGrabHandle.owner as DrawingLine).RemoveLastPoint();
                drawLineGrabHandle = null;
                Invalidate();
            }
        }

        public void SaveAs(String filename)
        {
            // Sets the new filename, then saves to it.
            this.filename = filename;
            Save();
        }

        public void Save()
        {
            // An existing file is first renamed to the same name with a .bak extension ("show.shv"
            // becomes "show.bak"), replacing an older backup. Failures here are ignored and saving
            // goes on.
            if (File.Exists(Filename))
            {
                try
                {
                    String bakfilename = Path.ChangeExtension(Filename, ".bak");
                    File.Delete(bakfilename);
                    File.Move(Filename, bakfilename);
                }
                catch
                {
                }
            }

            // Stores the current scale so that Load can restore it.
            data.scalePreference = this.ScaleFactor;

            FileStream s = null;
            try
            {
                // ConvertOldPixelNames reads this assembly version after a later load.
                data.ApplicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // FileMode.Create makes a new file or truncates an existing one.
                s = new FileStream(filename, FileMode.Create);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(s, data);
                // The unsaved-changes flag is cleared only when serialisation succeeds. A failure
                // is reported in a message box.
                modified = false;
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Failed to save Visualisation. Reason: " + e.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (s != null)
                    s.Close();
            }

            try
            {
                // Runs after every save attempt, successful or not, and its exceptions are
                // ignored.
                InitModelPositions();
            }
            catch
            {
            }
        }

        public String Filename
        {
            get
            {
                return filename;
            }

        }
        /// <summary>
        /// The filename is stored before opening, so Filename changes even when the load fails.
        /// SavedFileBinder takes part in resolving the types being deserialised.
        /// </summary>
        public bool Load(String filename)
        {
            bool loaded = false;
            FileStream s = null;
            try
            {
                this.filename = filename;
                s = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryFormatter b = new BinaryFormatter();
                b.Binder = new SavedFileBinder();
                data = (DrawingPanelData)b.Deserialize(s);


                // A width or height below 100 read from the file becomes 1000, not the 100 that
                // InitMemoryBitmap would clamp it to.
                if (data.screenWidth < 100)
                    data.screenWidth = 1000;
                if (data.screenHeight < 100)
                    data.screenHeight = 1000;


                InitMemoryBitmap();
                RefreshBackground();
                // A stored scale is applied only when positive; otherwise the current scale stays.
                // The scroll extent is refreshed either way.
                if (data.scalePreference > 0)
                    this.ScaleFactor = data.scalePreference;
                UpdateScaleFactor();
                Invalidate();
                loaded = true;
                // Returns true only when every step succeeded. Any exception is shown in a message
                // box, and false is returned.
                modified = false;
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Failed to Load visualisation. Reason: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                    s.Dispose();
                }
            }
            return loaded;
        }

        // In version 1, pixel objects were stored by name, but we want to save as position
        // because ultimately we will allow the renaming of pixels safely
        // This method therfore runs once after load and converts any old objects to the new storage model
        internal void ConvertOldPixelNames(Show.Show show)
        {
            // Files recorded with major version 3 or above are left alone. A null version is
            // converted too.
            if ((data.ApplicationVersion != null) &&(data.ApplicationVersion.Major >= 3))
                return;
            // Only multi-segment items are examined. ToList takes a snapshot of them first.
            foreach (DrawingObject d in data.Items.Where(i => i.MultiSegmentItem).ToList())
            {
                string[] s = d.GetSegmentOrder();
                // Only segment orders with at least one entry containing "Col:" are rewritten.
                if (s.Any(s2 => s2.Contains("Col:")))
                {
                    // Takes a long time to do this query, because it's somewhat unoptomised, but
                    // needs doing to recover old positions
                    PixelItem row = show.GetRow(d.DisplayItem) as PixelItem;
                    if (row is PixelItem)
                    {


                        List<string> result = new List<string>();

                        foreach (string s2 in s)
                        {
                            string s3 = s2;
                            // Example entry "Pixel Col:12  Row:3": the four characters after
                            // "Col:" are "12  ", which TryParse accepts with trailing spaces as
                            // 12. The text after "Row:" gives 3. The pixel at (12,3) then supplies
                            // the replacement name.
                            if (s2.Contains("Pixel Col:"))
                            {
                                int ic = s2.IndexOf("Col:");
                                int ir = s2.IndexOf("Row:");
                                if (ic > 0 && ir > 0)
                                {
                                    string col = s2.Substring(ic + 4, 4);
                                    string row2 = s2.Substring(ir + 4);
                                    int x, y;
                                    if (Int32.TryParse(col, out x) && Int32.TryParse(row2, out y))
                                    {


                                        Pixel p = row.Pixels.Where(x2 => x2.X == x && x2.Y == y).FirstOrDefault();
                                        if (p != null)
                                        {
                                            // An entry with no matching pixel, or one that does
                                            // not parse, keeps its original text.
                                            s3 = p.Name;
                                        }
                                    }

                                }

                            }
                            result.Add(s3);
                        }
                        // The order is written back whenever the row is a PixelItem, even if no
                        // entry changed.
                        d.SetSegmentOrder(result.ToArray());
                    }
                }
            }

        }


        public void ItemColourChanged(string displayItem)
        {
            if (this.IsDisposed || displayItem == null)
                return;

            // Runs on a thread-pool task and returns without waiting. The play thread repaints the
            // flagged objects on a later pass.
            Task t = Task.Run(() =>
            {

                List<DrawingObject> objs = data.Items.Where(i => i.DisplayItem == displayItem).ToList();


                foreach (DrawingObject d in objs )
                    {
                        if (d.Visible)
                            {
                                d.NeedsRepaiting = true;
                            }
                    }
            });
        }

        // Set the colour of everything. Used for black outs
        public void SetAll(Color colour)
        {
            // A one-element array, so every object shows that single colour.
            Color[] colours = new Color[] { colour };

            foreach (DrawingObject d in data.Items)
            {
                d.DisplayedColours = colours;
                d.NeedsRepaiting = true;
            }
            // During play, OnPaint only copies the bitmap; the drawing thread repaints the flagged
            // objects into it.
            this.Invalidate();
        }

        public void SetSegments(Dictionary<string, string> segments)
        {
            // Stores the given dictionary itself, so later changes to it by the caller show up
            // here.
            data.Segments = segments;
        }

        public void AddSegment(string di, string seg)
        {
            // Values are comma-separated segment lists: adding "B" to "A" gives "A,B", and adding
            // to a null or empty value gives just "B".
            if (data.Segments.ContainsKey(di))
            {
                string s = data.Segments[di];
                if ((s != null) && (s.Length > 0))
                    s += ",";
                s += seg;
                data.Segments[di] = s;
            }
            else
                data.Segments.Add(di, seg);
        }

        public void RemoveSegment(string di, string seg)
        {
            if (data.Segments.ContainsKey(di))
            {
                // A null segment removes the whole entry. Otherwise only the first match is
                // removed: removing "A" from "A,B,A" leaves "B,A".
                if (seg == null)
                    data.Segments.Remove(di);
                else
                {
                    List<string> s = data.Segments[di].Split(',').ToList();
                    s.Remove(seg);
                    data.Segments[di] = string.Join(",", s);
                }
            }
        }

        // A Display Item has been renamed. We need to echo this change in our data structure.
        internal void DisplayItemRenamed(IGridRow item, string newName)
        {
            try
            {
                // The segment list moves to the new key, and objects bound to the old name are
                // pointed at the new one. Exceptions are swallowed.
                if (data.Segments.ContainsKey(item.Name))
                {
                    string segs = data.Segments[item.Name];
                    data.Segments.Remove(item.Name);
                    data.Segments.Add(newName, segs);
                }
                foreach (DrawingObject o in data.Items)
                {
                    if (o.DisplayItem == item.Name)
                        o.DisplayItem = newName;
                }
                this.modified = true;
            }
            catch (Exception)
            {
            }
        }

        // A Segment has been renamed. We need to echo this change in our data structure.
        internal void SegmentRenamed(DisplayItem item, Segment segment, string newName)
        {
            // Rebuilds the comma list, replacing every entry equal to the old name: renaming "B"
            // to "X" in "A,B,C" gives "A,X,C".
            string segments = data.Segments[item.Name];
            string[] segs = segments.Split(',');

            string newSegs = "";
            foreach (string s in segs)
            {
                if (newSegs.Length > 0)
                    newSegs += ",";
                if (s == segment.Name)
                    newSegs += newName;
                else
                    newSegs += s;
            }
            data.Segments[item.Name] = newSegs;

            // Objects bound to that item and segment take the new segment name.
            foreach (DrawingObject d in data.Items)
                if (d.DisplayItem == item.Name && d.Segment == segment.Name)
                    d.Segment = newName;
            this.modified = true;
        }

        // Reset this control to a blank drawing
        internal void Clear()
        {
            // Disposes images, items and the off-screen canvas and resets the size to 1000 x 1000.
            // With the bitmap null, OnPaint draws nothing until InitMemoryBitmap runs again.
            // Segments, filename and modified are kept.
            if (background != null)
                background.Dispose();
            if (brightBackground != null)
                brightBackground.Dispose();
            background = null;
            brightBackground = null;
            foreach (DrawingObject d in data.Items)
                d.Dispose();
            data.Items.Clear();
            data.backgroundFilename = null;
            background = null;
            brightBackground = null;
            data.screenHeight = 1000;
            data.screenWidth = 1000;
            if (SegmentPaintingBitmap != null)
                SegmentPaintingBitmap.Dispose();
            if (SegmentPaintingGraphics != null)
                SegmentPaintingGraphics.Dispose();
            SegmentPaintingBitmap = null;
            SegmentPaintingGraphics = null;
        }


        // Called before we play, for example when the Visualise button is pressed
        // When we play, DrawingObjects don't do .Invalidate() instead, they 
        // Update the memory bitmap, so the next time we Paint, it's instant.

        internal void PlayBegin()
        {
            // Clearing the selection removes selection marks before play starts.
            ClearSelected();

            // Pre-paints the background, because the play loop repaints only flagged objects and
            // never the background.
            if (SegmentPaintingGraphics != null)
            {
                    SegmentPaintingGraphics.Clear(Color.Black);
                    if (background != null)
                    {
                        SegmentPaintingGraphics.DrawImage(background, 0, 0, data.screenWidth, data.screenHeight);
                    }
            }

            foreach (DrawingObject d in data.Items)
            {
                // Each talking face configures its own segments before play.
                if (d is DrawingTalkingFace)
                    ((DrawingTalkingFace)d).AutoConfigureSegments();
            }

            itemLookup = data.Items.ToLookup(x => x.DisplayItem + "-" + x.Segment, x => x);

            thread = new Thread(new ThreadStart(DrawingThread));
            // The flag is set before the thread starts, so its loop runs from the first check.
            playing = true;
            thread.Start();
        }

        // This thread updates the memory bitmap from non-GUI thread
        // See threading caveats:
        // http://www.codeproject.com/Articles/2798/Faster-Drawing-in-C
        internal void DrawingThread()
        {
            // Pause between passes, taken from settings with a 5 ms floor: a setting of 0 becomes
            // 5.
            int pause = Settings.Default.PaintDelay;
            if (pause < 5) pause = 5;


            // Without a canvas, for example after Clear, the thread ends at once.
            if (SegmentPaintingGraphics == null)
                return;
            PaintEventArgs memPaint = new PaintEventArgs(SegmentPaintingGraphics, this.ClientRectangle);

            VisualisationForm f = VisualisationForm.Instance();

            // Ideally should only redraw changes. For the sake of optimisation,
            // lets make sure nothing is changed before locking and painting.
            while (playing)
            {
                try
                {
                    // Each pass runs on a pool task that this thread waits for, so passes never
                    // overlap.
                    Task.Run(() =>
                    {
                        int count = 0;
                        Rectangle invalidArea = new Rectangle(); // Used to work out invalidation area
                        lock (SegmentPaintingBitmap)
                        {
                            // Items are painted in display-item name order, so where objects
                            // overlap, the later name ends up on top.
                            foreach (DrawingObject d in data.Items.OrderBy<DrawingObject, string>(i => i.DisplayItem))
                            {

                                if (d.NeedsRepaiting)
                                {
                                    d.Paint(memPaint, this);
                                    // Only the first changed object's rectangle is kept, mapped to
                                    // screen space with a 2-pixel margin. r = (100,50,20,10),
                                    // scale 2 and vertical scroll 30 give (198,68,44,24).
                                    if (count == 0)  // work out invalidation area. Only paint once if one rectangle has changed
                                    {
                                        Rectangle r = d.ClientRectangle();
                                        
                                        invalidArea = new Rectangle(
                                            (int)(r.X * this._scale - this.HorizontalScroll.Value) - 2,
                                            (int)(r.Y * this._scale - this.VerticalScroll.Value) - 2,
                                            (int)(r.Width * this._scale) + 4,
                                            (int)(r.Height * this._scale) + 4
                                            );
                                    }
                                    count++;
                                }
                            }
                        }
                        // One changed object repaints just its area, several repaint the whole
                        // control, and none repaints nothing.
                        if (count == 1)
                        {
                            Invalidate(invalidArea);
                        }
                        else if (count >1)
                        {
                            Invalidate();
                        }
                    }).Wait();
                }
                catch (Exception)
                {
                }
                // Sleeps between passes, which caps how often the bitmap is refreshed.
                Thread.Sleep(pause);
            }
        }

        internal void PlayEnd()
        {
            // The loop exits after its current pass. The full invalidate lets OnPaint rebuild the
            // bitmap in editing form.
            playing = false;
            this.Invalidate();
        }

        internal void SetObjectVisibility(string displayItem, CheckState checkState)
        {
            foreach (DrawingObject o in data.Items)
            {
                // Only Checked makes matching objects visible; Unchecked and Indeterminate both
                // hide them.
                if (o.DisplayItem == displayItem)
                    o.Visible = (checkState == CheckState.Checked);
            }
        }

        public string GetSegments(string displayItem)
        {
            // An unmapped display item gives an empty string rather than null.
            if (data.Segments.ContainsKey(displayItem))
                return data.Segments[displayItem];
            return "";
        }

        public bool AutoScaleToScreen
        {
            get
            {
                return _autoScaleToScreen;
            }
            set
            {
                _autoScaleToScreen = value;
                AutoScale();
            }
        }

        public void AutoScale()
        {
            // Fits the drawing inside the control less a 32-pixel margin, taking the smaller
            // ratio. An 800 x 600 control and a 1000 x 1000 drawing give 0.768 and 0.568, so
            // 0.568.
            float xs = ((float)this.Width - 32) / data.screenWidth;
            float ys = ((float)this.Height-32) / data.screenHeight;
         
            if (xs > ys)
               ScaleFactor = ys;
            else
               ScaleFactor = xs;
        }

        private void DrawingPanel_Resize(object sender, EventArgs e)
        {
            // Refits the scale on every resize while automatic scaling is on.
            if (AutoScaleToScreen)
                AutoScale();
        }

        internal void CropToSize()
        {
            // With a background, the drawing takes the image's pixel size. Otherwise it takes the
            // furthest right and bottom edges of the items, at least 50 each: items reaching
            // (640,30) give 640 x 50.
            if (background != null)
            {

                data.screenWidth = background.Width;
                data.screenHeight = background.Height;
                modified = true;
            }
            else
            {
                int maxWidth = data.Items.Any() ? data.Items.Max<DrawingObject>(i => i.Position.X + i.Size.Width) : 0;
                int maxHeight = data.Items.Any() ? data.Items.Max<DrawingObject>(i => i.Position.Y + i.Size.Height) : 0;
                if (maxWidth < 50)
                    maxWidth = 50;
                if (maxHeight < 50)
                    maxHeight = 50;
                data.screenWidth = maxWidth;
                data.screenHeight = maxHeight;
                modified = true;
            }
            
            // Refits the view to the new size and repaints.
            AutoScale();
            Invalidate();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the images, every item and the off-screen canvas before the base control is
            // disposed.
            if (background != null)
                background.Dispose();
            if (brightBackground != null)
                brightBackground.Dispose();
            foreach (DrawingObject d in data.Items)
                d.Dispose();
            if (SegmentPaintingBitmap != null)
                SegmentPaintingBitmap.Dispose();
            if (SegmentPaintingGraphics != null)
                SegmentPaintingGraphics.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
