/*
 * Edits the frames of a FrameAnimation one at a time by changing the screen-only colour of each
 * Pixel in a PixelItem grid shown by a PixelLayoutControl. Init binds an animation and grid,
 * converts old-format frame data, and loads frame 1. The scrollbar, the animation's updateDisplay
 * callback, Copy To and Delete each change currentFrameIdx, and each first writes back the frame
 * being left if frameModified is set. Painting, colour picks, shifts, imports and pastes only
 * recolour pixels and set frameModified. Edits reach the animation through SaveToFrameData on a
 * frame change, in Save, or when the control is hidden.
 */
using LorvoDex.Pixel2D;
using LorvoDex.Show;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LorvoDex.Designer
{
    public partial class FrameEditor : UserControl
    {
        /// <summary>
        /// Returns 0 until Init has bound an animation, and the same holds for Duration.
        /// </summary>
        public int StartTime
        {
            get
            {
                if (frameAnimation != null)
                    return frameAnimation.StartTime;
                return 0;
            }
        }

        public int Duration
        {
            get
            {
                if (frameAnimation != null)
                    return frameAnimation.Duration;
                return 0;
            }
        }

        private Generic.Command_Controller CmdControl = new Generic.Command_Controller();
        private FrameAnimation frameAnimation = null;
        /// <summary>
        /// 1-based index of the frame in the grid, matching the scrollbar value; -1 means no frame
        /// is loaded, or Save has already written it, and this blocks further saves.
        /// </summary>
        private int currentFrameIdx = -1;
        private PixelItem pixelGrid = null;
        /// <summary>
        /// Stays true while Init sets up the scrollbar, so that its ValueChanged handler does not
        /// save or load frames during setup.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Set by every edit and cleared after each save or load, so a frame that was not changed
        /// is not written back.
        /// </summary>
        private bool frameModified = false;
        /// <summary>
        /// False is select mode: the layout control allows selection, and a colour pick recolours
        /// the selected pixels.
        /// </summary>
        private bool PaintMode = false;

        /// <summary>
        /// Pixels cannot be moved and the layout control works on screen-only colours; PaintMode
        /// starts false, so the select button is the one highlighted.
        /// </summary>
        public FrameEditor()
        {
            InitializeComponent();
            colourBar1.OnColourSelected += new ColourBar.ColourSelected(colourBar1_OnColourSelected);
            this.VisibleChanged += new EventHandler(FrameEditor_VisibleChanged);

            this.wireControl1.AllowMove = false;
            this.wireControl1.useScreenOnly = true;
            this.wireControl1.OnPixel_Click += wireControl1_OnPixel_Click;
            this.bnPaintMode.BackColor = PaintMode ? System.Drawing.Color.Coral : System.Drawing.SystemColors.Control;
            this.bnSelectMode.BackColor = !PaintMode ? System.Drawing.Color.Coral : System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// The left button paints the foreground swatch colour and any other button paints the
        /// background one; a click that hits no pixel arrives as null and is ignored.
        /// </summary>
        void wireControl1_OnPixel_Click(object sender, Pixel pixel, MouseEventArgs e)
        {
            if (pixel == null)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                pixel.colourForScreenOnly = btnForeColour.BackColor;
            else
                pixel.colourForScreenOnly = btnBackColour.BackColor;

            wireControl1.Redraw();
            this.frameModified = true;
        }

        /// <summary>
        /// Hiding the control is one of the points where pending edits are flushed.
        /// </summary>
        void FrameEditor_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                Save();
        }

        /// <summary>
        /// Writes pending edits of the frame shown into the animation: when the editor is hidden,
        /// and by its host on OK (a closing dialog does not hide it under Mono). The frame index
        /// is reset so they are not saved twice.
        /// </summary>
        public void Save()
        {
            if (currentFrameIdx != -1 && pixelGrid != null && frameModified)
            {
                frameAnimation.SaveToFrameData(pixelGrid, currentFrameIdx);
                currentFrameIdx = -1;
                frameModified = false;
            }
        }

        public void Init(FrameAnimation newframeAnimation, PixelItem pixelGrid)
        {
            // Edits of the previous animation are written through the old frameAnimation field
            // before that field is replaced below.
            if (frameModified && currentFrameIdx != -1 && this.pixelGrid != null)
            {
                frameAnimation.SaveToFrameData(this.pixelGrid, currentFrameIdx);
                frameModified = false;
            }

            if (frameAnimation != null)
            {
                currentFrameIdx = -1;
                // Unhooks the old animation so that its playback no longer drives this editor; on
                // the first call there is nothing to unhook.
                frameAnimation.updateDisplay -= frameAnimation_updateDisplay;
            }

            this.hScrollBar1.Minimum = 1;

            this.frameAnimation = newframeAnimation;
            frameAnimation.updateDisplay += frameAnimation_updateDisplay;
            // Set before the scrollbar Value changes below, so the ValueChanged handler skips its
            // load; the frame is loaded explicitly after conversion.
            this.loading = true;

            this.pixelGrid = pixelGrid;

            this.wireControl1.Init(pixelGrid);
            // The scale is the trackbar value divided by 10: the default 10 gives 1.0, and the
            // range 1–100 gives 0.1–10.
            this.wireControl1.ScaleFactor = trackBar1.Value / 10f;
            this.wireControl1.DisplayColours = true;
            this.wireControl1.DisplayLedId = false;
            this.hScrollBar1.Maximum = frameAnimation.NoOfFrames;
            // With LargeChange 1 the highest value a user can scroll to is Maximum − 1 + 1 =
            // Maximum, so with 12 frames, frame 12 can be reached.
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.SmallChange = 1;
            this.hScrollBar1.Value = 1;
            this.currentFrameIdx = 1;
            this.lbFrameNo.Text = this.currentFrameIdx.ToString() + "/" + frameAnimation.NoOfFrames.ToString();
           
            // Old-format data is converted once. Each frame is read with the flag on and written
            // back with it off, so every frame ends up stored in the new format. The loop uses
            // pixelGrid as scratch space, which is why frame 1 is loaded again afterwards.
            if (frameAnimation.pre2017Data)
            {
                for (int i = 1; i <= frameAnimation.NoOfFrames; i++)
                {
                    frameAnimation.pre2017Data = true;
                    frameAnimation.LoadFromFrameData(pixelGrid, i);
                    frameAnimation.pre2017Data = false;
                    frameAnimation.SaveToFrameData(pixelGrid, i);
                }
                frameAnimation.pre2017Data = false;

            }
            frameAnimation.LoadFromFrameData(pixelGrid, this.currentFrameIdx);
            frameModified = false;

            this.wireControl1.Redraw();
            loading = false;
        }

         /// <summary>
         /// The animation calls this with the frame it moves to. Edits of the frame shown are
         /// saved, and the new index is recorded, before the scrollbar moves; the scrollbar's
         /// handler then finds nothing modified and only loads and draws. Returns true only when
         /// visible and the scrollbar had to move, marshalled through BeginInvoke when called off
         /// the UI thread. Otherwise returns false and loads nothing.
         /// </summary>
         private bool frameAnimation_updateDisplay(FrameAnimation sender, int frameIdx)
        {
            if (currentFrameIdx > 0 && frameModified && pixelGrid != null)
            {
                frameAnimation.SaveToFrameData(pixelGrid, currentFrameIdx);
                frameModified = false;
            }
            currentFrameIdx = frameIdx;

            if (this.Visible && this.hScrollBar1.Value != frameIdx)
            {

                if (InvokeRequired)
                {
                    this.BeginInvoke(new System.Action(delegate() 
                        {
                            try
                            {
                                this.hScrollBar1.Value = frameIdx;
                            }
                            catch { } // Catch incase control is in middle of disposing
                        }));
                }
                else
                {
                    this.hScrollBar1.Value = frameIdx;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The save must come before currentFrameIdx changes, or the edits would be written into
        /// the newly selected frame.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                if (currentFrameIdx > 0 && frameModified)
                    frameAnimation.SaveToFrameData(pixelGrid, currentFrameIdx);

                currentFrameIdx = this.hScrollBar1.Value;

                this.lbFrameNo.Text = this.currentFrameIdx.ToString() + "/" + frameAnimation.NoOfFrames.ToString();
                frameAnimation.LoadFromFrameData(pixelGrid, this.currentFrameIdx);
                frameModified = false;

                this.wireControl1.Redraw();
            }
        }

        /// <summary>
        /// The same scale rule as in Init: a value of 25 gives 2.5. Invalidate(true) repaints the
        /// child controls too.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            float val = this.trackBar1.Value;
            val = val / 10;
            this.wireControl1.ScaleFactor = val;
            this.Invalidate(true);
        }

        /// <summary>
        /// Besides setting the matching swatch, the picked colour is applied at once to every
        /// selected pixel, whether it was picked as foreground or background.
        /// </summary>
        private void colourBar1_OnColourSelected(object sender, System.Drawing.Color colour, bool background)
        {
            if (background)
                btnBackColour.BackColor = colour;
            else
                btnForeColour.BackColor = colour;

            foreach (Pixel pixel in this.wireControl1.SelectedLEDs)
            {
                pixel.colourForScreenOnly = colour;
            }

            this.wireControl1.Redraw();
            this.frameModified = true;
        }

        /// <summary>
        /// Sets every pixel of the frame to black and marks the frame modified.
        /// </summary>
        private void bnClear_Click(object sender, EventArgs e)
        {
            foreach (Pixel pixel in pixelGrid.Pixels)
            {
                pixel.colourForScreenOnly = Color.Black;
            }
            frameModified = true;
            this.wireControl1.Redraw();
        }

        /// <summary>
        /// Pixels are visited from largest X down. Each one passes its colour to the nearest pixel,
        /// by X plus Y distance, with a strictly larger X, and then turns black. Going from the far
        /// side first means a moved colour lands on a pixel that has already been visited, so it is
        /// not moved again. Pixels with no target drop their colour. For a single row coloured A,
        /// B, C the result is black, A, B.
        /// </summary>
        private void bnShiftRight_Click(object sender, EventArgs e)
        {
            foreach (Pixel pixel in pixelGrid.Pixels.OrderByDescending(o => o.X))
            {
                List<Pixel> otherPixels = pixelGrid.Pixels.Where(n => n.X > pixel.X).ToList().OrderBy(a=> Math.Abs(a.X-pixel.X)+Math.Abs(a.Y-pixel.Y)).ToList();
                Pixel other = null;
                if (otherPixels.Count > 0)
                    other = otherPixels.Take(1).FirstOrDefault();

                if (other != null)
                    other.colourForScreenOnly = pixel.colourForScreenOnly;
                pixel.colourForScreenOnly = Color.Black;
            }
            frameModified = true;
            this.wireControl1.Redraw();
        }

        /// <summary>
        /// The same scheme as shifting right, visiting from smallest Y and moving each colour to
        /// smaller Y; the top row's colours are dropped.
        /// </summary>
        private void bnShiftUp_Click(object sender, EventArgs e)
        {
            foreach (Pixel pixel in pixelGrid.Pixels.OrderBy(o => o.Y))
            {
                List<Pixel> otherPixels = pixelGrid.Pixels.Where(n => n.Y < pixel.Y).ToList().OrderBy(a=> Math.Abs(a.Y-pixel.Y)+Math.Abs(a.X-pixel.X)).ToList();
                Pixel other = null;
                if (otherPixels.Count > 0)
                    other = otherPixels.Take(1).FirstOrDefault();

                if (other != null)
                    other.colourForScreenOnly = pixel.colourForScreenOnly;
                pixel.colourForScreenOnly = Color.Black;
            }
            frameModified = true;
            this.wireControl1.Redraw();

        }

        /// <summary>
        /// Visits from largest Y and moves each colour to larger Y; the bottom row's colours are
        /// dropped.
        /// </summary>
        private void bnShiftDown_Click(object sender, EventArgs e)
        {
            foreach (Pixel pixel in pixelGrid.Pixels.OrderByDescending(o => o.Y))
            {
                List<Pixel> otherPixels = pixelGrid.Pixels.Where(n => n.Y > pixel.Y).ToList().OrderBy(a=> Math.Abs(a.Y-pixel.Y)+Math.Abs(a.X-pixel.X)).ToList();
                Pixel other = null;
                if (otherPixels.Count > 0)
                    other = otherPixels.Take(1).FirstOrDefault();

                if (other != null)
                    other.colourForScreenOnly = pixel.colourForScreenOnly;
                pixel.colourForScreenOnly = Color.Black;
            }
            frameModified = true;
            this.wireControl1.Redraw();
        }

        /// <summary>
        /// Visits from smallest X and moves each colour to smaller X; the leftmost column's colours
        /// are dropped.
        /// </summary>
        private void bnShiftLeft_Click(object sender, EventArgs e)
        {
            foreach (Pixel pixel in pixelGrid.Pixels.OrderBy(o => o.X))
            {
                List<Pixel> otherPixels = pixelGrid.Pixels.Where(n => n.X < pixel.X).ToList().OrderBy(a=> Math.Abs(a.X-pixel.X)+Math.Abs(a.Y-pixel.Y)).ToList();
                Pixel other = null;
                if (otherPixels.Count > 0)
                    other = otherPixels.Take(1).FirstOrDefault();

                if (other != null)
                    other.colourForScreenOnly = pixel.colourForScreenOnly;
                pixel.colourForScreenOnly = Color.Black;
            }
            frameModified = true;
            this.wireControl1.Redraw();
        }

        /// <summary>
        /// Edits are saved only once the dialog returns OK, just before PerformCopy runs. Its
        /// return value becomes the current frame. Setting the scrollbar Value fires its handler,
        /// which loads and draws that frame when the value changes.
        /// </summary>
        private void bnCopyTo_Click(object sender, EventArgs e)
        {
            CopyFramePopup popup = new CopyFramePopup(this.frameAnimation, this.pixelGrid, this.currentFrameIdx);
            if (popup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frameModified)
                {
                    frameAnimation.SaveToFrameData(pixelGrid, currentFrameIdx);
                    frameModified = false;
                }

                this.currentFrameIdx = popup.PerformCopy();

                this.hScrollBar1.Maximum = frameAnimation.NoOfFrames;
                this.hScrollBar1.Value = currentFrameIdx;
                this.lbFrameNo.Text = this.currentFrameIdx.ToString() + "/" + frameAnimation.NoOfFrames.ToString();
            }
        }

        /// <summary>
        /// Refuses to delete the only frame. After a deletion the previous frame is shown, or frame
        /// 1 if the first frame was deleted: deleting frame 3 of 5 shows frame 2 of 4.
        /// frameModified is cleared first so that the scrollbar handler cannot write the deleted
        /// frame's pixels into its neighbour.
        /// </summary>
        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (this.frameAnimation.NoOfFrames > 1)
            {
                if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you wish to delete this frame ?", "Delete Frame", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    frameAnimation.DeleteFrame(currentFrameIdx);
                    frameModified = false;
                    currentFrameIdx = (currentFrameIdx > 1) ? currentFrameIdx - 1 : 1;
                    this.hScrollBar1.Maximum = frameAnimation.NoOfFrames;
                    this.hScrollBar1.Value = currentFrameIdx;
                    frameAnimation.LoadFromFrameData(pixelGrid, currentFrameIdx);
                    this.wireControl1.Redraw();
                    this.lbFrameNo.Text = this.currentFrameIdx.ToString() + "/" + frameAnimation.NoOfFrames.ToString();
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("A Frame Animation must contain at least one Frame.", "Cannot Delete Frame", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Both mode buttons are wired to this handler, so clicking either one flips the mode, even
        /// the one already highlighted. Paint mode turns off selection in the layout control.
        /// </summary>
        private void bnPaintMode_Click(object sender, EventArgs e)
        {
            PaintMode = !PaintMode;
            this.bnPaintMode.BackColor = PaintMode ? System.Drawing.Color.Coral : System.Drawing.SystemColors.Control;
            this.bnSelectMode.BackColor = !PaintMode ? System.Drawing.Color.Coral : System.Drawing.SystemColors.Control;
            this.wireControl1.AllowSelect = !PaintMode;
        }

        /// <summary>
        /// Any failure to load the file or cast it to a Bitmap shows a single error box.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog Open = new OpenFileDialog();
            Open.Filter = "Image Files|*.gif;*.bmp;*.png;*.jpg|All Files|*.*";
            Open.CheckFileExists = true;
            if (Open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Image img = Image.FromFile(Open.FileName);
                    ImportBitmap((Bitmap)img);
                }
                catch
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Failed to open the selected image file", "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// On a size mismatch, Yes stretches the image to the grid size. No draws it unscaled at
        /// the top-left of a new grid-sized bitmap, which crops a larger image and leaves the
        /// uncovered area at the bitmap's initial colour. Each pixel then takes the colour at its
        /// X,Y, and the bounds check skips pixels that fall outside the bitmap.
        /// </summary>
        private void ImportBitmap(Bitmap bmp)
        {
            try
            {
                if (bmp.Width != pixelGrid.Width || bmp.Height != pixelGrid.Height)
                {
                    if (DevComponents.DotNetBar.MessageBoxEx.Show("Image is a diffent size. Do you want to scale the image to fit?", "Import image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        bmp = new Bitmap(bmp, new Size(pixelGrid.Width, pixelGrid.Height));
                    }
                    else
                    {
                        Bitmap tmpBmp = new Bitmap(pixelGrid.Width, pixelGrid.Height);
                        System.Drawing.Graphics g = Graphics.FromImage(tmpBmp);
                        g.DrawImage(bmp, new Point(0, 0));
                        g.Dispose();
                        bmp = tmpBmp;
                    }
                }
                foreach (Pixel pixel in pixelGrid.Pixels)
                {
                    if (pixel.X < bmp.Width && pixel.Y < bmp.Height)
                        pixel.colourForScreenOnly = bmp.GetPixel(pixel.X, pixel.Y);
                }
                wireControl1.Redraw();
                this.frameModified = true;
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Failed to import image - " + ex.Message, "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a grid-sized bitmap from each pixel's screen colour at its X,Y, so every pixel
        /// must lie inside the grid's Width and Height or SetPixel throws.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Bitmap bmp = new Bitmap(pixelGrid.Width,pixelGrid.Height);
            foreach (Pixel pixel in pixelGrid.Pixels)
            {
                bmp.SetPixel(pixel.X,pixel.Y,pixel.colourForScreenOnly);
            }
            DataObject data = new DataObject();
            data.SetData(DataFormats.Bitmap, false, bmp);
            Clipboard.SetDataObject(data);
        }

        /// <summary>
        /// Does nothing unless the clipboard holds an image; a pasted image goes through the same
        /// size handling as an imported file.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsImage())
            {
                Image img = Clipboard.GetImage();
                ImportBitmap((Bitmap)img);
            }
           
        }
    }
}
