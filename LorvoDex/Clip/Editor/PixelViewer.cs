/*
 * Renders a pixel layout on a scrollable control at an adjustable zoom. Init measures the pixels'
 * bounding box and picks a rendering path by layout: a MegaTreeImage for mega trees, a small
 * MBitmap plus a mask overlay with round holes for grids, and otherwise a bitmap built from the
 * pixel shapes. Every paint builds a fresh bitmap from the current pixel colours, draws it scaled
 * by Zoom and resizes the control to match. Zoom and outline changes raise events that
 * PixelViewForm uses to keep its controls in step.
 */
using Lorvodex.ImageLibrary;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Lorvodex.Clip.Editor
{
    public class PixelBitmapEventArgs : EventArgs
    {
        public Bitmap Bitmap { get; set; }
        public IPixelLayout PixelItem { get; set; }
    }

    public class PixelViewer : ScrollableControl
    {
        #region Properties

        private MBitmap mBitmap = null;
        private Bitmap overlay = null;
        private IPixelLayout pixelItem = null;

        /// <summary>
        /// Bounding box of the layout's pixel coordinates, set by Init; grid pixels are drawn at
        /// their offset from PixelMinX and PixelMinY.
        /// </summary>
        public int PixelMinX { get; private set; }
        public int PixelMinY { get; private set; }
        public int PixelScreenWidth { get; private set; }
        public int PixelScreenHeight { get; private set; }

        #endregion

        #region Zoom

        /// <summary>
        /// Values outside 0 to 100 are ignored, but OnZoomChanged still fires with the unchanged
        /// value. The control is invalidated on every set, even when the value is the same.
        /// </summary>
        public int Zoom
        {
            get { return _zoom; }
            set
            {
                if (value >= 0 && value <= 100)
                {
                    _zoom = value;
                }

                if (OnZoomChanged != null)
                {
                    OnZoomChanged(this, _zoom);
                }
                this.Invalidate();
            }
        }

        public event EventHandler<int> OnZoomChanged;

        #endregion

        #region Outline

        /// <summary>
        /// Acts only on a real change: it rebuilds the overlay so the dark red rings appear or
        /// vanish, raises OnShowOutlineChanged, and repaints at once with Refresh.
        /// </summary>
        public bool ShowLedOutline
        {
            get
            {
                return _showLedOutline;
            }
            set
            {
                if (_showLedOutline != value)
                {
                    _showLedOutline = value;

                    CreateOverlayBitmap();

                    if (OnShowOutlineChanged != null)
                    {
                        OnShowOutlineChanged(this, _showLedOutline);
                    }
                    this.Refresh();
                }
            }
        }

        public event EventHandler<bool> OnShowOutlineChanged;

        #endregion

        #region MegaTree

        int _treeRotate;
        bool TreeRecalculate = false;
        private bool _showLedOutline;
        MegaTreeImage megaTree = null;

        public int TreeRotate
        {
            get
            {
                return _treeRotate;
            }
            // A new angle sets TreeRecalculate so the next paint passes it to DrawMegaTree;
            // OnPaint clears the flag after that one bitmap.
            internal set
            {
                if (value != _treeRotate)
                {
                    _treeRotate = value;
                    TreeRecalculate = true;
                    this.Invalidate(true);
                }
            }
        }

        #endregion

        /// <summary>
        /// Overlay pixels per layout pixel: each grid pixel becomes a 10×10 cell in the overlay and
        /// in the stretched grid bitmap.
        /// </summary>
        private int drawingScale = 10;
        private int _zoom = 50;
        private Boolean scaleToFitRequested = true;
        int displayWidth = 0;
        int displayHeight = 0;
        private System.ComponentModel.IContainer components = null;

        public PixelViewer()
            : base()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            AutoScroll = true;
            this.DoubleBuffered = true;

            // No handlers are subscribed yet, and setting ShowLedOutline builds no overlay here
            // because pixelItem is still null.
            this.Zoom = 5;
            this.ShowLedOutline = true;

        }

        /// <summary>
        /// Enumerable.Min and Max throw on an empty sequence, so the layout needs at least one
        /// pixel. Example: X values from 3 to 12 give PixelMinX 3 and PixelScreenWidth 10. Layouts
        /// other than the two mega tree kinds and GRID set up neither a tree nor a grid bitmap.
        /// </summary>
        public void Init(IPixelLayout pixelItem)
        {
            this.pixelItem = pixelItem;
            var pixels = pixelItem.GetPixels();
            PixelMinX = pixels.Min(p => p.X);
            PixelMinY = pixels.Min(p => p.Y);
            PixelScreenWidth = pixels.Max(p => p.X) - PixelMinX + 1;
            PixelScreenHeight = pixels.Max(p => p.Y) - PixelMinY + 1;

            if (pixelItem.Layout == PixelLayout.MEGATREE || pixelItem.Layout == PixelLayout.HALF_MEGATREE)
            {
                megaTree = new MegaTreeImage();
                megaTree.UseScreenOnly = false;
                megaTree.PixelSize = 5;
                return;
            }

            if (pixelItem.Layout == PixelLayout.GRID)
            {
                // One bitmap pixel per grid cell; CreateBitmapFromPixels stretches it when
                // painting.
                mBitmap = new MBitmap(PixelScreenWidth, PixelScreenHeight);
                mBitmap.Clear(Color.Black);
                CreateOverlayBitmap();
                return;
            }
        }

        /// <summary>
        /// Builds a black mask drawingScale times the bounding box, with a cyan circle per pixel.
        /// MakeTransparent then turns each circle into a hole, so colour drawn underneath shows
        /// only inside the circles. Example: PixelScreenWidth 10 gives a 100-pixel-wide mask, and a
        /// pixel at X 5 with PixelMinX 3 gets a 10×10 circle starting at x 20. The dark red ring is
        /// not cyan, so it stays opaque.
        /// </summary>
        private void CreateOverlayBitmap()
        {
            if (pixelItem == null)
            {
                return;
            }

            // The previous overlay is disposed before it is replaced, because this runs again on
            // every outline toggle.
            if (overlay != null)
            {
                overlay.Dispose();
            }
            overlay = new Bitmap(PixelScreenWidth * drawingScale, PixelScreenHeight * drawingScale);

            using (var overlayGraphics = Graphics.FromImage(overlay))
            {
                overlayGraphics.FillRectangle(Brushes.Black, 0, 0, PixelScreenWidth * drawingScale, PixelScreenHeight * drawingScale);

                foreach (var p in pixelItem.GetPixels())
                {
                    overlayGraphics.FillEllipse(Brushes.Cyan, (p.X - PixelMinX) * drawingScale,
                                                     (p.Y - PixelMinY) * drawingScale, drawingScale, drawingScale);
                    if (ShowLedOutline)
                    {
                        overlayGraphics.DrawEllipse(Pens.DarkRed, (p.X - PixelMinX) * drawingScale,
                                                     (p.Y - PixelMinY) * drawingScale, drawingScale, drawingScale);
                    }
                }
            }

            overlay.MakeTransparent(Color.Cyan);

        }

        /// <summary>
        /// Returns a new bitmap that the caller must dispose; OnPaint does this through its using
        /// block.
        /// </summary>
        public Bitmap GetPixelShapeBitmap()
        {
            if (pixelItem == null)
            {
                return null;
            }

            var pixels = pixelItem.GetPixels();
            if (pixelItem.Layout == PixelLayout.SHAPE)
            {
                int scale = 1;  // Don't change this variable... set shapeSize below
                // Circle diameter by integer division: width 100, height 60 and 40 pixels give 2 ×
                // (160 / 40) = 8, so the bitmap is 108×68. When the result is 3 or less (for
                // example 20, 20 and 50 pixels give 0), circles become 10 wide and coordinates are
                // multiplied by 10.
                int shapeSize = 2 * ((pixelItem.Width + pixelItem.Height) / pixels.Count());

                if (shapeSize <= 3)
                {
                    shapeSize = 10;
                    scale = 10;
                }

                Bitmap newBmp = new Bitmap((pixelItem.Width * scale) + shapeSize, (pixelItem.Height * scale) + shapeSize);
                using (Graphics gra = Graphics.FromImage(newBmp))
                {
                    gra.Clear(Color.Black);
                    foreach (var p in pixelItem.GetPixels())
                    {
                        try
                        {
                            // Pixels whose channels are all 10 or below are left as background
                            // black.
                            if (p.colour.R > 10 || p.colour.G > 10 || p.colour.B > 10)
                            {
                                using (var brush = new SolidBrush(p.colour))
                                {
                                    gra.FillEllipse(brush, new System.Drawing.Rectangle(p.X * scale, p.Y * scale, shapeSize, shapeSize));
                                }
                            }
                        }
                        catch
                        {
                            //no corresponding pixel
                        }
                    }
                }
                return newBmp;
            }
            else
            {
                // Pixels go in at their raw coordinates, not offset by the minimum. The try wraps
                // the whole loop, so the first pixel that throws ends the copy and keeps the
                // pixels already set.
                var tempMB = new MBitmap(pixelItem.Width, pixelItem.Height);
                try
                {
                    foreach (var p in pixels)
                    {
                        tempMB.SetPixel(p.X, p.Y, p.colour);
                    }
                }
                catch
                {
                    //no corresponding pixel
                }

                // Cloned before tempMB is disposed, so the caller gets a bitmap of its own.
                var bm = (Bitmap)tempMB.Bitmap.Clone();
                tempMB.Dispose();
                return bm;
            }
        }


        /// <summary>
        /// Background erasing is skipped; only OnPaint draws on the control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Picks the renderer by which object exists: the mega tree first, then the grid overlay,
        /// then the shape path. The tree is drawn at 400×800 with the current rotation and the
        /// recalculation flag.
        /// </summary>
        private Bitmap GetBitmap()
        {
            if (megaTree != null)
            {
                var result = megaTree.DrawMegaTree(pixelItem, 400, 800, TreeRecalculate, null, TreeRotate);
                return result;
            }
            else if (overlay != null)
            {
                return CreateBitmapFromPixels();
            }
            else
            {
                return GetPixelShapeBitmap();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Bitmap bm = GetBitmap())
            {
                TreeRecalculate = false;
                if (bm != null)
                {
                    // Maps Zoom 0 to 100 onto a scale of 0.15 to 4.15, so Zoom 5 gives 0.35 and
                    // Zoom 50 gives 2.15; ScaleToFit inverts this formula.
                    float scale = (float)((((double)Zoom / 100.0) * 4.0) + 0.15);
                    e.Graphics.ScaleTransform(scale, scale);
                    e.Graphics.DrawImage(bm, new Point(0, 0));

                    if (overlay != null)
                    {
                        displayWidth = overlay.Width;
                        displayHeight = overlay.Height;
                        // Sizing the control to the scaled image is what lets the parent scroll
                        // it. The grid path uses the overlay's size, which matches the bitmap
                        // built over it.
                        this.Width = (int)(overlay.Width * scale);
                        this.Height = (int)(overlay.Height * scale);

                    }
                    else
                    {
                        displayWidth = bm.Width;
                        displayHeight = bm.Height;
                        this.Width = (int)(bm.Width * scale);
                        this.Height = (int)(bm.Height * scale);
                    }

                    if (scaleToFitRequested)
                    {
                        // Runs once, after displayWidth and displayHeight are known; the Zoom it
                        // sets invalidates the control and causes a repaint at the fitted size.
                        ScaleToFit();
                        scaleToFitRequested = false;
                    }
                }

            }
        }

        /// <summary>
        /// Writes each current pixel colour into the small grid bitmap and stretches it by
        /// drawingScale with nearest-neighbour sampling, so each pixel becomes a solid 10×10 block.
        /// It then lays the overlay on top so colour shows only through the round holes. Returns
        /// null when there is no grid bitmap.
        /// </summary>
        private Bitmap CreateBitmapFromPixels()
        {
            if (mBitmap != null)
            {
                foreach (var p in pixelItem.GetPixels())
                {
                    mBitmap.SetPixel(p.X - PixelMinX, p.Y - PixelMinY, p.colour);
                }

                var width = PixelScreenWidth * drawingScale;
                var height = PixelScreenHeight * drawingScale;
                var newBitmap = new Bitmap(width, height);
                using (Graphics gfx = Graphics.FromImage(newBitmap))
                {
                    gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    // With nearest-neighbour stretching, the half-pixel offset keeps the edge
                    // blocks the same size as the others.
                    gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;

                    var bm = mBitmap.Bitmap;

                    gfx.Clear(Color.Black);
                    gfx.DrawImage(bm, new RectangleF(0, 0, width, height), new RectangleF(0, 0, bm.Width, bm.Height),
                                GraphicsUnit.Pixel);
                    gfx.DrawImage(overlay, new RectangleF(0, 0, width, height));
                }
                return newBitmap;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Inverts the OnPaint scale formula for each axis and keeps the smaller zoom so the whole
        /// image fits. Example: a 284×227 parent and a 100×100 image give zooms 67.25 and 53, so
        /// Zoom becomes 53. The Zoom setter ignores a result above 100 or below 0. This needs a
        /// parent and the display size set by OnPaint.
        /// </summary>
        internal void ScaleToFit()
        {
            float newScaleX = ((float)this.Parent.Width / (float)displayWidth) - 0.15f;
            float newZoomX = (newScaleX / 4.0f) * 100.0f;
            float newScaleY = ((float)this.Parent.Height / (float)displayHeight) - 0.15f;
            float newZoomY = (newScaleY / 4.0f) * 100.0f;

            this.Zoom = (int)Math.Min(newZoomX, newZoomY);
        }

        /// <summary>
        /// Only Ctrl on its own zooms, because ModifierKeys must equal Control exactly. Each wheel
        /// step changes Zoom by one within 0 to 100, and the event is marked handled so it is not
        /// passed on to the parent.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                (e as HandledMouseEventArgs).Handled = true;

                if (e.Delta < 0 && _zoom > 0)
                {
                    this.Zoom--;
                }
                else if (e.Delta > 0 && _zoom < 100)
                {
                    this.Zoom++;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
