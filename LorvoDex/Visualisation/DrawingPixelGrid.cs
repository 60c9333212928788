using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LorvoDex.Show;
using System.Threading.Tasks;

using LorvoDex.Visualisation.Properties;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// The cached bitmap is not serialised; Paint fetches it again when needed.
    /// </summary>
    [Serializable]
    class DrawingPixelGrid : DrawingObject
    {
        /// <summary>
        /// The items absolute position and size relative
        /// to the top-left corner (0, 0) of the drawing
        /// panel
        /// </summary>
        protected Rectangle AbsoluteRect;
        [NonSerialized]
        private Bitmap bmp;//We cant serialize bitmaps

        /// <summary>
        /// Gets or sets the location of this item
        /// (None-scaled, i.e. at normal zoom)
        /// </summary>
        public override Point Position
        {
            get { return AbsoluteRect.Location; }
            set
            {
                AbsoluteRect.X = value.X;
                AbsoluteRect.Y = value.Y;
                // Each handle positions itself from the owner's rectangle, so all eight are told
                // of the change.
                foreach (GrabHandle gb in grabHandle)
                {
                    gb.OwnerResized();
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the item
        /// (None-scaled, i.e. at normal zoom)
        /// </summary>
        public override Size Size
        {
            get { return AbsoluteRect.Size; }
            set
            {
                AbsoluteRect.Size = value;
                foreach (GrabHandle gb in grabHandle)
                {
                    gb.OwnerResized();
                }
            }
        }

        public override Rectangle ClientRectangle()
        {
            return new Rectangle(AbsoluteRect.X, AbsoluteRect.Y, AbsoluteRect.Width, AbsoluteRect.Height);
        }


        /// <summary>
        /// The grabhandles that allow us to resize, move, etc, this object.
        /// </summary>
        private List<GrabHandle> grabHandle = new List<GrabHandle>();

        /// <summary>
        /// Like the arch, it starts as a 200x100 box at the click point. It has eight handles, so
        /// it can be resized from every side and corner.
        /// </summary>
        public DrawingPixelGrid(int x, int y, DrawingPanel parent)
            : base(parent)
        {
            //The origin of this DrawingObject is the mouse
            //position on the DrawingPanel
            AbsoluteRect = new Rectangle(x, y, 200, 100);

            //Initialize the grab handles for this object
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.WEST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH_WEST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH_EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_WEST));
        }

        /// <summary>
        /// Only the position is copied. The size goes back to 200x100 and the copy has no parent
        /// panel.
        /// </summary>
        public override DrawingObject Clone()
        {
            return new DrawingPixelGrid(AbsoluteRect.X, AbsoluteRect.Y, null);
        }
        


        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            // In design mode the bitmap is discarded and fetched again in the designer colour on
            // every paint. This way edits to the pixel item show up straight away.
            if (!DrawingPanel.playing)
            {
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }

                lock (this)
                {
                    needsRepainting = false;
                }
                VisualisationForm vForm = VisualisationForm.Instance();
                // An unbound grid, or one whose show returns no bitmap, is drawn as a beige
                // placeholder.
                if (vForm != null && !string.IsNullOrEmpty(DisplayItem))
                {
                    bmp = vForm.activeShow.GetPixelGridBitmap(DisplayItem, Settings.Default.DesignerLightColor);
                }

                if (bmp == null)
                {
                    e.Graphics.FillRectangle(Brushes.Beige, AbsoluteRect);
                }
                else
                {
                    e.Graphics.DrawImage(bmp, AbsoluteRect);
                }


                if (Selected)
                {
                    //Paint the edges if we're selected
                    foreach (GrabHandle gb in grabHandle)
                    {
                        gb.Paint(e, panel);
                    }
                }
            }
            else
            {
                // During playback the bitmap is rebuilt only when needsRepainting is set;
                // otherwise the cached one is redrawn as is.
                if (needsRepainting)
                {
                    if (bmp != null)
                    {
                        bmp.Dispose();
                        bmp = null;
                    }

                    lock (this)
                    {
                        needsRepainting = false;
                    }
                    VisualisationForm vForm = VisualisationForm.Instance();
                    // Wait blocks painting until the bitmap is ready. A failure inside the task
                    // comes out of Paint as an AggregateException, since there is no catch here.
                    Task.Run(() => { bmp = vForm.activeShow.GetPixelGridBitmap(DisplayItem, null); }).Wait();

                }

                if (bmp != null)
                {
                    // Black is filled first so any transparent pixels in the bitmap read as unlit.
                    // If there is no bitmap, nothing is drawn and no handles appear during
                    // playback.
                    e.Graphics.FillRectangle(Brushes.Black, this.AbsoluteRect);
                    e.Graphics.DrawImage(bmp, this.AbsoluteRect);
                }
            }



        }

        /// <summary>
        /// Returns whether or not this DrawingObject is within
        /// the specified rectangle region
        /// </summary>
        /// <param name="rect">The region boundaries</param>
        /// <param name="panel">The drawing panel we are drawing on to</param>
        /// <returns></returns>
        public override bool IsInRegion(Rectangle rect, DrawingPanel panel)
        {
            int yTop;
            int yBottom;
            int xLeft;
            int xRight;

            yTop = AbsoluteRect.Top;
            yBottom = AbsoluteRect.Bottom;
            xLeft = AbsoluteRect.Left;
            xRight = AbsoluteRect.Right;

            // A handle dragged past the opposite edge leaves a negative width or height. Swapping
            // keeps xLeft/yTop as the smaller coordinates.
            if (AbsoluteRect.Bottom < AbsoluteRect.Top)
            {
                yTop = AbsoluteRect.Bottom;
                yBottom = AbsoluteRect.Top;
            }
            if (AbsoluteRect.Right < AbsoluteRect.Left)
            {
                xRight = AbsoluteRect.Left;
                xLeft = AbsoluteRect.Right;
            }


            Rectangle rect2 = Rectangle.FromLTRB(xLeft, yTop, xRight, yBottom);


            if (rect.IntersectsWith(rect2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check to see if we have hit this particular DrawingObject or one
        /// of its GrabHandles (only if Selected is True)
        /// </summary>
        /// <param name="pnt">The point to check</param>
        /// <param name="panel">The drawing panel we are drawing on to</param>
        /// <returns></returns>
        public override DrawingObject HitTest(Point pnt, DrawingPanel panel)
        {
            Point p = pnt;
            int yTop;
            int yBottom;
            int xLeft;
            int xRight;

            //first hit test the grabhandles
            if (selected)
            {
                foreach (GrabHandle gb in grabHandle)
                {
                    DrawingObject tmp = gb.HitTest(pnt, panel);
                    if (tmp != null)
                    {
                        return tmp;
                    }
                }
            }

            //now hit test ourselves


            yTop = AbsoluteRect.Top;
            yBottom = AbsoluteRect.Bottom;
            xLeft = AbsoluteRect.Left;
            xRight = AbsoluteRect.Right;

            if (AbsoluteRect.Bottom < AbsoluteRect.Top)
            {
                yTop = AbsoluteRect.Bottom;
                yBottom = AbsoluteRect.Top;
            }
            if (AbsoluteRect.Right < AbsoluteRect.Left)
            {
                xRight = AbsoluteRect.Left;
                xLeft = AbsoluteRect.Right;
            }

            //Check to see if we're within our grips
            if (p.X >= xLeft && p.X <= xRight && p.Y >= yTop && p.Y <= yBottom)
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Move the specified point
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="?"></param>
        /// <returns></returns>
        public override void Move(Point loc, DrawingPanel panel)
        {
            AbsoluteRect.Location = new Point(AbsoluteRect.Location.X + loc.X, AbsoluteRect.Location.Y + loc.Y);
            foreach (GrabHandle gb in grabHandle)
            {
                gb.OwnerResized();
            }

            panel.Invalidate();
        }

        /// <summary>
        /// Reset the first few indexes of the pallette.
        /// </summary>
        /// <param name="pal"></param>
        /// <param name="displayedColours"></param>
        /// <returns></returns>
        protected ColorPalette SetPallette(ColorPalette pal, Color[] displayedColours)
        {
            // The palette needs at least 10 entries. The colours repeat across entries 0-9, and an
            // empty array changes nothing.
            Color[] entries = pal.Entries;

            int i = 0;
            foreach (Color colour in displayedColours)
            {
                for (int j = i; j < 10; j += displayedColours.Length)
                {
                    entries[j] = colour;
                }
                i++;
            }

            return pal;
        }


        public override void InitModelPosition()
        {
            try
            {
                VisualisationForm vForm = VisualisationForm.Instance();


                PixelItem item = vForm.activeShow.GetRow(this.DisplayItem) as PixelItem;
                if (item == null)
                {
                    return;
                }

                // Maps pixel-grid coordinates onto the drawn box. For example, a 200x100 box
                // showing a 20x10 item gives a scale of 10, so pixel (3,4) at position (50,60)
                // becomes model (80,100). Width and Height must be non-zero.
                float scaleX = (float)this.Size.Width / (float)item.Width;
                float scaleY = (float)this.Size.Height / (float)item.Height;

                foreach (Pixel p in item.Pixels)
                {
                    // Results are truncated to int and mark each pixel's top-left, not its centre.
                    p.ModelX = (int)(Position.X + (p.X * scaleX));
                    p.ModelY = (int)(Position.Y + (p.Y * scaleY));
                    p.ModelZ = 1;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the cached bitmap is released here.
        /// </summary>
        public override void Dispose()
        {
            if (bmp != null) { bmp.Dispose(); }
        }
    }
}
