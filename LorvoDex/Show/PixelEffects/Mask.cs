/*
 * Overlays a pixel bitmap with opaque black areas that hide everything except a ribbon shape or
 * the drawing in a custom mask image. Init builds an overlay bitmap the size of the target in the
 * chosen style and then calls Apply, which draws the overlay onto the target through the caller's
 * Graphics. Apply does nothing until Init has built an overlay, and nothing at all for the NONE
 * style.
 */
using System;
using System.Linq;
using System.Drawing;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable()]
    public class Mask
    {
        /// <summary>
        /// Custom is an alias for CUSTOM, so Enum.Parse accepts either spelling.
        /// </summary>
        public enum MaskStyle
        {
            NONE,
            RIBBON_HORIZONTAL,
            RIBBON_VERTICAL,
            RIBBON_CROSS,
            RIBBON_DIAGONAL,
            RIBBON_DIAGONAL_TOP,
            RIBBON_DIAGONAL_BOTTOM,
            CUSTOM,
            Custom = CUSTOM
        };

        public MaskStyle Style { get; set; }
        public string CustomMaskFilename { get; set; }

        /// <summary>
        /// The overlay built by Init. It is transparent where the target should show and black
        /// where it should be hidden.
        /// </summary>
        private Image maskBmp;

        public Mask()
        {
            Style = MaskStyle.NONE;
            CustomMaskFilename = null;
        }

        /// <summary>
        /// Copies only the style and file name. The copy has no overlay, so its Apply does nothing
        /// until its own Init runs.
        /// </summary>
        public Mask(Mask orig)
        {
            Style = orig.Style;
            CustomMaskFilename = orig.CustomMaskFilename;
        }

        /// <summary>
        /// Returns at once for NONE and leaves any earlier overlay in place. Otherwise it disposes
        /// the old overlay before building a new one, so Init can be called again after a resize.
        /// </summary>
        public void Init(Graphics gc, Bitmap bmp)
        {
            if (Style == MaskStyle.NONE) return;

            if (maskBmp != null)
            {
                maskBmp.Dispose();
            }

            maskBmp = new Bitmap(bmp.Width, bmp.Height);
            using (Graphics gcm = Graphics.FromImage(maskBmp))
            {
                gcm.Clear(Color.Transparent);

                // The ribbon thickness is a quarter of the shorter side.
                int r = Math.Min(bmp.Width, bmp.Height) / 4;
                int x,y;
                Point[] points;
                switch(Style)
                {
                    case MaskStyle.RIBBON_HORIZONTAL:
                         // Example: on 32x16, r is 4 and y is 6, so rows 0 to 5 and 10 to 15 turn
                         // black and a 4-row band stays visible.
                         y = (int)((bmp.Height - r) / 2);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, 0, 0, bmp.Width, y);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, 0, y+r, bmp.Width, y);
                        break;
                    case MaskStyle.RIBBON_VERTICAL:
                         x = (int)((bmp.Width - r) / 2);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, 0, 0, x, bmp.Height);
                         // The right strip is one pixel wider and taller than the remaining space,
                         // so the rounding of x cannot leave an unmasked column at the edge.
                         gcm.FillRectangle(System.Drawing.Brushes.Black, x+r, 0, x+1, bmp.Height+1);
                        break;
                    case MaskStyle.RIBBON_CROSS:
                         y = (int)((bmp.Height - r) / 2);
                         x = (int)((bmp.Width - r) / 2);
                         // The four corner rectangles leave a plus-shaped cross r pixels wide
                         // through the centre.
                         gcm.FillRectangle(System.Drawing.Brushes.Black, 0, 0, x, y);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, 0, y+r, x, y+1);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, x+r, 0, x+1, y);
                         gcm.FillRectangle(System.Drawing.Brushes.Black, x+r, y+r, x+1, y+1);
                        break;
                    case MaskStyle.RIBBON_DIAGONAL:
                        // Example: on 32x16, r is 4, x is 30 and y is 14. The triangles
                        // (0,0),(30,0),(0,14) and (32,16),(2,16),(32,2) leave a diagonal band
                        // between them.
                        x = bmp.Width - r / 2;
                        y = bmp.Height - r / 2;
                            points = new Point[3];
                            points[0] = new Point(0, 0);
                            points[1] = new Point(x, 0);
                            points[2] = new Point(0, y);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                            points[0] = new Point(bmp.Width, bmp.Height);
                            points[1] = new Point(bmp.Width - x, bmp.Height);
                            points[2] = new Point(bmp.Width, bmp.Height - y);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                        break;
                    case MaskStyle.RIBBON_DIAGONAL_TOP:
                        x = bmp.Height / 2 - r ;
                        y = bmp.Height / 2;
                            points = new Point[3];
                            points[0] = new Point(0, 0);
                            // The top edge runs to a point above the bitmap, so the upper black
                            // area tilts and leaves a band from the left middle up to the
                            // top-right corner.
                            points[1] = new Point(bmp.Width, -r);
                            points[2] = new Point(0, y - r);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                            points = new Point[4];
                            points[0] = new Point(0, y);
                            points[1] = new Point(bmp.Width, 0);
                            points[2] = new Point(bmp.Width, bmp.Height);
                            points[3] = new Point(0, bmp.Height);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                        break;
                    case MaskStyle.RIBBON_DIAGONAL_BOTTOM:
                        x = bmp.Height / 2 - r ;
                        y = bmp.Height / 2;
                            // The mirror of the top style: this leaves a band from the bottom-left
                            // corner up to the right middle.
                            points = new Point[4];
                            points[0] = new Point(0, 0);
                            points[1] = new Point(bmp.Width, 0);
                            points[2] = new Point(bmp.Width, y-r);
                            points[3] = new Point(0, bmp.Height-r);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                            points = new Point[3];
                            points[0] = new Point(0, bmp.Height);
                            points[1] = new Point(bmp.Width, bmp.Height-y);
                            points[2] = new Point(bmp.Width, bmp.Height);
                            gcm.FillPolygon(System.Drawing.Brushes.Black, points);
                        break;
                    case MaskStyle.CUSTOM:
                        try
                        {
                            // The custom image is stretched to the target size with
                            // nearest-neighbour sampling, so mask pixels stay hard-edged. If it
                            // fails to load, the overlay stays fully transparent.
                            using (Image image = Image.FromFile(CustomMaskFilename))
                            {
                                gcm.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                gcm.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            }
                        }
                        catch(Exception)
                        {
                        }
                        break;
                }

            }

            this.Apply(gc, bmp);
        }

        /// <summary>
        /// Sets nearest-neighbour interpolation on the caller's Graphics, and the setting stays on
        /// that Graphics after the call.
        /// </summary>
        public void Apply(Graphics gc, Bitmap bmp)
        {
            if (bmp == null || maskBmp == null || Style == MaskStyle.NONE) return;

            gc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            gc.DrawImage(maskBmp, new Point(0, 0));
        }
    }

}
