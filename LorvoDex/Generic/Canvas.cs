/*
 * Keeps an off-screen bitmap with a Graphics bound to it, and each paint copies that bitmap
 * unscaled to the panel's top-left corner. Callers draw into frame through gc and then invalidate
 * the panel; VideoPlayer.PlayFrame does this while holding a lock on frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Generic
{
    public class Canvas : System.Windows.Forms.Panel
    {
        public Bitmap frame;
        public Graphics gc;

        /// <summary>
        /// Takes ownership of bmp: the previous bitmap and graphics are disposed first, and bmp is
        /// disposed by the next Init or by Dispose. Until Init runs, OnPaint draws nothing.
        /// </summary>
        public void Init(Bitmap bmp)
        {
            this.DoubleBuffered = true;

            if (gc != null) gc.Dispose();
            if (frame != null) frame.Dispose();
            frame = bmp;
            gc = Graphics.FromImage(frame);
            // SourceCopy replaces destination pixels, alpha included, instead of blending them, so
            // each new frame fully overwrites the last one.
            gc.CompositingMode =
              System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            gc.CompositingQuality =
              System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            gc.InterpolationMode =
              System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            gc.SmoothingMode =
              System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
        }
        /// <summary>
        /// Left empty so the background is not erased before the frame is drawn, which avoids
        /// flicker between the erase and the redraw.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (gc != null) gc.Dispose();
            if (frame != null) frame.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (frame != null)
                {
                    // Locks the same object PlayFrame locks while writing, so a frame is never
                    // copied to the screen half-drawn.
                    lock (frame)
                    {
                        e.Graphics.DrawImageUnscaled(frame, new Point(0, 0));
                    }
                }
            }
            catch (Exception exc)
            {
                // if threaded, form may get closed
            }
        }
    }
}
