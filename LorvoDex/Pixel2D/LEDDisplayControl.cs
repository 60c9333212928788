/*
 * Draws a grid of LED pixels as circles into an off-screen buffer and copies that buffer to the
 * screen on each paint. Init or Open sets the animation manager and pixel item, and then Reset
 * sizes the LEDs and reallocates the buffer; later resizes repeat that work. A right-click menu
 * lets the user edit grid properties, background effect, wiring and outline display. Save writes a
 * header of three integers followed by the animation manager's own data, and Open reads them back
 * in that order, allowing only integers in the header.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using LorvoDex.Show;
using LorvoDex.Generic;

namespace LorvoDex.Pixel2D
{
    public class LEDDisplayControl : System.Windows.Forms.UserControl
    {
        private const System.Drawing.BufferedGraphics NO_MANAGED_BACK_BUFFER = null;

        /// <summary>
        /// Shared buffered-graphics context; its MaximumBuffer also sets the area that
        /// DrawLedDisplay clears and frames.
        /// </summary>
        private System.Drawing.BufferedGraphicsContext GraphicManager;
        /// <summary>
        /// Back buffer for the whole client area; it stays null until Reset or a resize with a
        /// pixel item set, and OnPaint falls back to base painting while it is null.
        /// </summary>
        private System.Drawing.BufferedGraphics		   ManagedBackBuffer;
        public bool DisplayEnabled { get; set; }

        public delegate void DisplayProperties(object sender);
        public event DisplayProperties displayProperties;

        // LED Settings
        public LorvoDex.Show.PixelItem LedDisplay;

        /// <summary>
        /// Diameter of each LED circle, while LedSpacing is the step between grid positions;
        /// CalculateLedSize rewrites both.
        /// </summary>
        private int LedSize = 10;
        private int LedSpacing = 10;
        public Animation2DManager AnimMgr;
        private IContainer components;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripMenuItem backgroundColourToolStripMenuItem;
        private ToolStripMenuItem wiringToolStripMenuItem;
        private ToolStripMenuItem showLEDOutlineToolStripMenuItem;

        public LEDDisplayControl()
        {
            InitializeComponent();
            this.Resize += new System.EventHandler(LEDDisplayControl_Resize);
            ShowLedOutline = true;
            DisplayEnabled = true;
            // Together with the empty OnPaintBackground override, this leaves all drawing to
            // OnPaint and the back buffer.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Disposed += new EventHandler(LEDDisplayControl_Disposed);
        }


        /// <summary>
        /// Stops and disposes the animation manager before releasing the back buffer.
        /// </summary>
        void LEDDisplayControl_Disposed(object sender, EventArgs e)
        {
            if (AnimMgr != null) { AnimMgr.Stop(); AnimMgr.Dispose(); AnimMgr = null; }
            if (ManagedBackBuffer != null)
            {
                ManagedBackBuffer.Dispose();
            }
        }

        private void MemoryCleanup(System.Object sender, EventArgs e)
        {
            if (ManagedBackBuffer != null)
            {
                ManagedBackBuffer.Dispose();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // When disabled, nothing is drawn, and because the background is not painted either,
            // the screen keeps what was last shown.
            if (DisplayEnabled == false) return;
            
            if (ManagedBackBuffer != null)
            {
                // Use the buffered graphics to draw to the screen
                DrawLedDisplay(ManagedBackBuffer.Graphics);
                ManagedBackBuffer.Render(pe.Graphics);
            }
            else
            {
                // Draw the control normally
                base.OnPaint(pe);
            }
        }

        /// <summary>
        /// Any exception is swallowed here, including a missing AnimMgr, which CalculateLedSize
        /// reads without a null check.
        /// </summary>
        private void LEDDisplayControl_Resize(object sender, EventArgs e)
        {
            try
            {
                CalculateLedSize();

                if (LedDisplay != null)
                {
                    // Allow the buffered graphics to take up as much memory
                    // as it wants to
                    GraphicManager = BufferedGraphicsManager.Current;
                    // The buffer limit here is width × size, whereas Reset uses (width + 1) ×
                    // spacing + size; for a 28×16 grid at 10 that gives 280×160 here and 290×180
                    // there.
                    GraphicManager.MaximumBuffer =
                        new Size(LedDisplay.Width * LedSize, LedDisplay.Height * LedSize);

                    // Recreate the backbuffer used for the control
                    BufferedGraphics oldBuffer = ManagedBackBuffer;
                    // The new buffer is allocated before the old one is disposed, so
                    // ManagedBackBuffer never refers to a disposed buffer.
                    using (Graphics target = CreateGraphics())
                        ManagedBackBuffer =
                            GraphicManager.Allocate(target,
                            ClientRectangle);
                    if (oldBuffer != null) oldBuffer.Dispose();

                    // Redraw the control
                    Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Both arguments must be non-null, because Reset dereferences the pixel item and
        /// CalculateLedSize dereferences the manager.
        /// </summary>
        public void Init(Animation2DManager animMgr, LorvoDex.Show.PixelItem ledDisplay)
        {
            AnimMgr = animMgr;
            LedDisplay = ledDisplay;

            Reset();
        }

        /// <summary>
        /// Reset has no try block, so failures reach the caller; Open catches them, but Init does
        /// not.
        /// </summary>
        void Reset()
        {
            // Allow the buffered graphics to take up as much memory
            // as it wants to
            CalculateLedSize();
            GraphicManager = BufferedGraphicsManager.Current;
            GraphicManager.MaximumBuffer =
                new Size((LedDisplay.Width + 1) * LedSpacing + LedSize, (LedDisplay.Height + 1) * LedSpacing + LedSize);

            // Recreate the backbuffer used for the control
            BufferedGraphics oldBuffer = ManagedBackBuffer;
            using (Graphics target = CreateGraphics())
                ManagedBackBuffer =
                    GraphicManager.Allocate(target,
                    ClientRectangle);
            if (oldBuffer != null) oldBuffer.Dispose();

            // Redraw the control
            Refresh();
        }

        /// <summary>
        /// Fits the LEDs to the control by integer division on the smaller axis. For example, a
        /// 281×176 control with a 28×16 grid gives 10 and 11, so size and spacing are 10.
        /// </summary>
        private void CalculateLedSize()
        {
            if (LedDisplay != null)
            {
                int ledWidth = Width / LedDisplay.Width;
                int ledHeight = Height / LedDisplay.Height;
                if (ledWidth < ledHeight)
                {
                    LedSize = ledWidth;
                    LedSpacing = ledWidth;
                }
                else
                {
                    LedSize = ledHeight;
                    LedSpacing = ledHeight;
                }

                // A control smaller than the grid gives 0 here, and this clamps the result to 1.
                if (LedSize <= 0) { LedSize = 1; LedSpacing = 1; }

                // Calculate the minimum distance between pixels
                int minDistance = -1;
                // Only grids with more than two pixels are measured. The distance is taken from
                // the first pixel to each later pixel and truncated to an integer.
                if (AnimMgr.PixelGrid.Pixels.Count > 2)
                {
                    float lastX = AnimMgr.PixelGrid.Pixels[0].X;
                    float lastY = AnimMgr.PixelGrid.Pixels[0].Y;
                    for (int p = 1; p < AnimMgr.PixelGrid.Pixels.Count; p++)
                    {
                        float width = Math.Abs(lastX - AnimMgr.PixelGrid.Pixels[p].X);
                        float height = Math.Abs(lastY - AnimMgr.PixelGrid.Pixels[p].Y);
                        double distance = Math.Sqrt(Math.Pow(width, 2) + Math.Pow(height, 2));
                        if (minDistance == -1 || distance < minDistance)
                        {
                            minDistance = (int)distance;
                        }
                    }


                    // A result above 2 switches to direct coordinates. For example, a nearest
                    // pixel at (12,5) from the first gives 13, so LEDs are 13 wide and placed at
                    // X×1, Y×1.
                    if (minDistance != -1 && minDistance > 2)
                    {
                        LedSize = minDistance;
                        LedSpacing = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Left empty so the background is not erased before the buffered draw.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) { }


        private void DrawLedDisplay(System.Drawing.Graphics g)
        {
            if (LedDisplay != null)
            {
                // Clears and frames the MaximumBuffer area rather than the client rectangle, so
                // the red border follows the grid size set by Reset or Resize.
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, GraphicManager.MaximumBuffer.Width, GraphicManager.MaximumBuffer.Height));
                g.DrawRectangle(Pens.Red, new Rectangle(0, 0, GraphicManager.MaximumBuffer.Width - 1, GraphicManager.MaximumBuffer.Height - 1));

                foreach (var p in LedDisplay.Pixels)
                {
                    // Black pixels get no fill, so only their outline shows when outlines are on.
                    if (p.colour != Color.Black)
                    {
                        g.FillEllipse(new Pen(p.colour).Brush, new Rectangle(p.X * LedSpacing, p.Y * LedSpacing, LedSize, LedSize));
                    }
                    if (ShowLedOutline == true)
                    {
                        g.DrawEllipse(Pens.DarkGray, new Rectangle(p.X * LedSpacing, p.Y * LedSpacing, LedSize, LedSize));
                    }
                }
            }
        }

        #region File Functionality
        /// <summary>
        /// Returns true only after all four writes succeed. On any exception, a message box is
        /// shown and false is returned, while finally still closes the stream.
        /// </summary>
        public bool Save(string filename)
        {
            bool retValue = false;
            System.IO.FileStream stream = null;
            try
            {
                stream = new FileStream(filename, FileMode.Create);
                if (stream == null)
                    throw new Exception("Unable to create file");

                // Now write the data
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, LedDisplay.Width);
                formatter.Serialize(stream, LedDisplay.Height);
                // A constant count of 1 is written as the third header integer; Open reads it and
                // does not use it.
                formatter.Serialize(stream, 1);
                AnimMgr.Serialize(stream);
                retValue = true;
            }
            catch (Exception ex)
            {

                MessageBox.Show("Error Saving file -" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
            finally
            {
                if (stream != null)
                    stream.Close();

            }
            return retValue;
        }

        /// <summary>
        /// Open must read in the same order that Save writes: width, height, count, then the
        /// animation manager's data.
        /// </summary>
        public bool Open(string filename)
        {
            bool retValue = false;
            System.IO.FileStream stream = null;
            try
            {
                // The old manager is disposed and replaced first. If a later step throws, the
                // control keeps the new, empty manager and pixel item.
                if (AnimMgr != null) AnimMgr.Dispose();
                AnimMgr = new Animation2DManager();
                LedDisplay = new LorvoDex.Show.PixelItem();
                AnimMgr.PixelGrid = LedDisplay;

                stream = new FileStream(filename, FileMode.Open);
                if (stream == null)
                    throw new Exception("Unable to open file");

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new BinaryFormatter();
                // Limits header deserialization to System.Int32; any other type name throws a
                // SerializationException, which reaches the catch below.
                formatter.Binder = new HeaderBinder();
                int width = (int)formatter.Deserialize(stream);
                int height = (int)formatter.Deserialize(stream);
                int count = (int)formatter.Deserialize(stream);
                // Only the three header values pass through the binder; the manager's data is read
                // by its own Deserialize method.
                AnimMgr.Deserialize(stream);
                // The file keeps only the grid size, so the grid is rebuilt from the header.
                LedDisplay.SetGridSize(width, height, new System.Collections.Generic.List<RGB_Controller>());
                AnimMgr.PixelGrid = LedDisplay;

                // Reset runs after the grid size is set, because it needs the width and height to
                // size the LEDs and the buffer.
                Reset();
                AnimMgr.Start(true);
                retValue = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Openning file -" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
            finally
            {
                if (stream != null)
                    stream.Close();

            }
            return retValue;
        }

        // Only plain integers are allowed in the file header
        private sealed class HeaderBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(int).FullName)
                    return typeof(int);
                throw new SerializationException("Unexpected type in file header: " + typeName);
            }
        }

        #endregion

        #region Properties
        public bool ShowLedOutline { get; set; }
        #endregion

        /// <summary>
        /// The menu is shown by hand on right-click at the cursor position, since it is not
        /// attached as the control's ContextMenuStrip.
        /// </summary>
        private void LEDDisplayControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenu.Show(this, e.Location);
            }
        }

        private void backgroundColourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is given a Clone() of the current background effect, and the manager's
            // effect is replaced only when the dialog returns OK.
            using (ColourEffectForm form = new ColourEffectForm(AnimMgr.BackgroundEffect.Clone() as IColourEffect))
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        AnimMgr.BackgroundEffect = form.GetEffect();
                    }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the dialog with the current grid values. On OK, it applies the new name and
            // size, then calls Init to recompute the LED size and rebuild the buffer.
            PixelItemPropertiesForm f = new PixelItemPropertiesForm(false);
            f.GridWidth = LedDisplay.Width;
            f.GridHeight = LedDisplay.Height;
            f.GridName = LedDisplay.Name;
            f.Controllers = LedDisplay.controllers;
            
            if (f.ShowDialog() == DialogResult.OK)
            {

                LedDisplay.Name = f.GridName;
                LedDisplay.SetGridSize(f.GridWidth, f.GridHeight, f.Controllers);
                AnimMgr.PixelGrid = LedDisplay;
                Init(AnimMgr, LedDisplay);
                this.Invalidate();
            }
        }

        private void wiringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WireForm f = new WireForm(LedDisplay);
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.Invalidate();
            }
        }

        private void showLEDOutlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the menu check from the current property value and then copies it back, so the
            // menu and the property stay equal; both start as true.
            showLEDOutlineToolStripMenuItem.Checked = !ShowLedOutline;
            ShowLedOutline = showLEDOutlineToolStripMenuItem.Checked;
            this.Invalidate();
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container, which owns the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundColourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLEDOutlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.backgroundColourToolStripMenuItem,
            this.wiringToolStripMenuItem,
            this.showLEDOutlineToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(178, 114);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // backgroundColourToolStripMenuItem
            // 
            this.backgroundColourToolStripMenuItem.Name = "backgroundColourToolStripMenuItem";
            this.backgroundColourToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.backgroundColourToolStripMenuItem.Text = "Background Colour";
            this.backgroundColourToolStripMenuItem.Click += new System.EventHandler(this.backgroundColourToolStripMenuItem_Click);
            // 
            // wiringToolStripMenuItem
            // 
            this.wiringToolStripMenuItem.Name = "wiringToolStripMenuItem";
            this.wiringToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.wiringToolStripMenuItem.Text = "Wiring";
            this.wiringToolStripMenuItem.Click += new System.EventHandler(this.wiringToolStripMenuItem_Click);
            // 
            // showLEDOutlineToolStripMenuItem
            // 
            this.showLEDOutlineToolStripMenuItem.Checked = true;
            this.showLEDOutlineToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLEDOutlineToolStripMenuItem.Name = "showLEDOutlineToolStripMenuItem";
            this.showLEDOutlineToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.showLEDOutlineToolStripMenuItem.Text = "Show LED Outline";
            this.showLEDOutlineToolStripMenuItem.Click += new System.EventHandler(this.showLEDOutlineToolStripMenuItem_Click);
            // 
            // LEDDisplayControl
            // 
            this.Name = "LEDDisplayControl";
            this.Size = new System.Drawing.Size(281, 176);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LEDDisplayControl_MouseClick);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
