/*
 * Draws a mega-tree pixel layout into a bitmap: strings run from an apex at the top centre to
 * points on a flat ellipse near the bottom. The static DrawMegaTree sketches only the strings. The
 * instance version caches a grid of screen points, one per pixel, built by BuildTreeAsPoints, then
 * fills a PixelSize square at each pixel's point. The cache is reused until recalculate is passed,
 * so callers must ask for it whenever the size, layout or rotation changes.
 */
using System;
using System.Drawing;
using LorvoDex.Show;
using LorvoDex.Generic;

namespace LorvoDex.Pixel2D
{
    public class MegaTreeImage
    {
        /// <summary>
        /// Indexed by [string, position along string], with position 0 at the apex.
        /// </summary>
        PointF[,] pixelPoints;

        public bool UseScreenOnly { get; set; }

        /// <summary>
        /// Returns the cached grid itself, which is null until the first instance draw.
        /// </summary>
        public PointF[,] GetDataPoints()
        {
            return pixelPoints;
        }

        public MegaTreeImage()
        {
            UseScreenOnly = false;
            PixelSize=2;
        }

        public int PixelSize { get; set; }
        public static Bitmap DrawMegaTree(int width, int height, Color colour, int strings = 36)
        {
            try
            {
                Bitmap bmp = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Pen p = new Pen(colour);

                    // The base ellipse has a horizontal radius of half the width minus 20 and a
                    // vertical radius of 0.2 of that. Width 200 and height 300 give radius 80 and
                    // cy = 300 - 16 - 10 = 274.
                    int radius = (width / 2) - 20;
                    int cx = width / 2;
                    int cy = height - (int)(radius * 0.2) - 10;
                    Point center = new Point(width / 2, 10);

                    double delAngle = (2 * Math.PI) / strings;
                    double TWO_PI = (2 * Math.PI);
                    for (double theta = 0; theta < TWO_PI; theta += delAngle)
                    {
                        double xp = cx + radius * Math.Cos(theta);
                        double yp = cy - (radius * 0.2) * Math.Sin(theta);
                        Point p2 = new Point((int)xp, (int)yp);
                        g.DrawLine(p, p2, center);
                    }
                    p.Dispose();
                }
                return bmp;
            }
            catch (Exception) { }
            return null;
        }
        public Bitmap DrawMegaTree(IPixelLayout pixellayout, int width, int height, bool recalculate = false, Color? fixedColour = null,int rotateAngle=0)
        {
            try
            {
                // Returns null for a layout that is not a PixelItem, and also when any exception
                // is thrown, such as a pixel index outside the grid.
                if (pixellayout is PixelItem)
                {
                    PixelItem pixelItem = (PixelItem)pixellayout;
                    Bitmap bmp = new Bitmap(width, height);

                    using (Graphics g = Graphics.FromImage(bmp))
                    {

                        if ((this.pixelPoints == null) || recalculate) this.pixelPoints = BuildTreeAsPoints(pixelItem, width, height,rotateAngle);


                        foreach (Pixel p in pixelItem.Pixels)
                        {
                            Brush b;
                            if (fixedColour != null)
                            {
                                b = new SolidBrush((Color)fixedColour);
                            }
                            else if (UseScreenOnly)
                            {
                                b = new SolidBrush(p.colourForScreenOnly);
                            }
                            else
                            {
                                b = new SolidBrush(p.colour);
                            }

                            // p.X picks the string and p.Y the position along it, so they must be
                            // below pixelItem.Width and pixelItem.Height.
                            PointF point = this.pixelPoints[p.X, p.Y];
                            g.FillRectangle(b, point.X, point.Y, PixelSize, PixelSize); 
                            b.Dispose();
                        }
                    }
                    return bmp;
                }
            }
            catch (Exception) { }
            return null;
        }
        private PointF[,] BuildTreeAsPoints(PixelItem pixelItem, int width, int height,int rotateAngle=0)
        {
            PointF[,] pp = new PointF[pixelItem.Width, pixelItem.Height];

            // One string per pixel column.
            int strings = pixelItem.Width;


            int radius = (width / 2) - 20;
            int cx = width / 2;
            int cy = height - (int)(radius *0.2) - 10;
            Point centerPixel = new Point(width / 2, 10);
            
            
            double delAngle = (2 * Math.PI) / strings;
            double TWO_PI = (2 * Math.PI);
            double FROM_ANGLE = 0;
            double theta2Rotate = (Math.PI * rotateAngle) / 180.0;
            // For a half tree the step is halved and the start moves to π plus half a step, so
            // strings cover only π to 2π, where sine is negative and yp falls below cy, on the
            // front half of the ellipse. With 10 columns the step becomes 0.314 rad and the start
            // π + 0.157.
            if (pixelItem.Layout == PixelLayout.HALF_MEGATREE)
            {
                delAngle = delAngle / 2;
                FROM_ANGLE = TWO_PI / 2;
                FROM_ANGLE += delAngle / 2;
            }

            int str = 0;
            for (double theta = FROM_ANGLE; theta < TWO_PI; theta += delAngle)
            {
                double xp = cx + radius * Math.Cos(theta + theta2Rotate);
                double yp = cy - (radius * 0.2) * Math.Sin(theta + theta2Rotate);
                PointF centerString = new PointF((int)xp, (int)yp);
                // Spacing is the apex-to-base length divided by Height. Pixels are placed at
                // positions 1 to Height-1, so the last pixel stops one spacing short of the base
                // point.
                double dist = GetDistanceBetweenPoints(centerPixel, centerString) / pixelItem.Height;
                // Accumulated floating-point steps can give one extra angle, so this bound keeps
                // str inside the grid.
                if (str < pixelItem.Width)
                {
                    pp[str, 0] = centerPixel;
                    for (int col = 1; col <= (pixelItem.Height - 1); col++)
                    {
                        PointF pnt = SplitPoints(pp[str, col - 1], centerString, dist);
                        pp[str, col] = pnt;

                    }
                }
                str++;
            }

            return pp;
        }

        private double GetPathLength(Point[] points)
        {
            double dPathLength = 0;

            for (int i = 1; i < points.Length; i++)
            {
                dPathLength += GetDistanceBetweenPoints(points[i - 1], points[i]);
            }
            return dPathLength;
        }

        private double GetDistanceBetweenPoints(PointF p, PointF q)
        {
            return Math.Sqrt(Math.Pow((p.X - q.X), 2) + Math.Pow((p.Y - q.Y), 2));
        }

        /// <summary>
        /// Returns the point distance units from p toward q. With p (0,0), q (0,10) and distance 2:
        /// dist is 5, y is 10 / 5 = 2, and the result is (0,2).
        /// </summary>
        private PointF SplitPoints(PointF p, PointF q, double distance)
        {


            double dist = GetDistanceBetweenPoints(p, q) / distance;
            double x = (q.X - p.X) / dist;
            double y = (q.Y - p.Y) / dist;

            return new PointF((float)(p.X + x), (float)(p.Y + y));

        }


    }
}
