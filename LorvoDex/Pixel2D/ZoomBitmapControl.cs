/*
 * Scrollable view of a bitmap drawn at ScaleFactor zoom over a black background. Setting MemBitmap
 * or ScaleFactor resizes the scroll area to the scaled bitmap and repaints. Painting and bitmap
 * replacement share a lock on the control, so a bitmap is never swapped in the middle of a paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace LorvoDex.Pixel2D {
    public class ZoomBitmapControl : ScrollableControl {

        private Bitmap memBitmap;
        private System.ComponentModel.IContainer components;
        public Bitmap MemBitmap {
            get {
                return this.memBitmap;
            }
            set {
                lock (this) {
                    this.memBitmap = value;
                    if (value != null) {
                        UpdateScaleFactor();
                    }
                }
                this.Invalidate();
            }
        }
        public float _scale=1.0f;
        public float ScaleFactor {
            get {
                return this._scale;
            }
            set {
                this._scale = value;
                UpdateScaleFactor();
                this.Invalidate();
            }
        }

        public ZoomBitmapControl() {
            this.DoubleBuffered = true;
            InitializeComponent();
            memBitmap = new Bitmap(10,10);
        }

        protected override void OnPaint(PaintEventArgs e) {
            lock (this) {
                // A zero or negative scale paints nothing, not even the black clear.
                if (this._scale <= 0) {
                    return;
                }
                e.Graphics.Clear(Color.Black);
                if (memBitmap==null) {
                    return;
                }

                Matrix m = new Matrix(_scale, 0, 0, _scale,0,0);
                // Matrix.Translate prepends by default, so the offset is applied before scaling;
                // dividing by _scale keeps the scroll offset in screen pixels, e.g. scale 2 and
                // scroll -100 gives -50 bitmap units, which scales back to -100.
                m.Translate(AutoScrollPosition.X/_scale, AutoScrollPosition.Y/_scale);
                e.Graphics.Transform = m;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
                if (memBitmap!=null) {
                    e.Graphics.DrawImage(this.memBitmap, 0, 0);
                }
            }
        }

        private void UpdateScaleFactor() {
            // Adding 0.5 rounds the scaled size, e.g. a 10 px bitmap at scale 2.25 gives 22.5 +
            // 0.5 = 23.
            this.AutoScrollMinSize = new Size((int)(memBitmap.Width * _scale+0.5f), (int)(memBitmap.Height * _scale+0.5f));
            // Full-drag scrolling repaints the view while the scroll thumb is being dragged.
            this.SetScrollState(ScrollStateFullDrag, true);
        }

        /// <summary>
        /// Not used - handled in OnPaint.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e) {
            
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
