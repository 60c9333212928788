/*
 * Builds and draws a 2D view of a cone of pixel strings: one apex point and a ring of string ends,
 * with pixel colours taken from an IPixelLayout. recalculate must run before Draw. It generates
 * the 3D points, rotates them about the base centre by RotateX/Y/Z and projects them into the 2D
 * array point3D. Draw then snapshots the layout's pixels and paints each string as evenly spaced
 * dots running from the apex towards its end. SetPixel and DrawPixelString lock on the viewer, so
 * SetPixel waits while a string is being drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    public class PixelMegaTreeViewer
    {

        public int width;
        public int height;
        public int depth;

        private IPixelLayout pixelGrid;
        // Rotation display values
        double xRotation;
        public double RotateX { get { return xRotation; } set { xRotation = value; } }
        double yRotation;
        public double RotateY { get { return yRotation; } set { yRotation = value; } }
        double zRotation;
        public double RotateZ { get { return zRotation; } set { zRotation = value; } }


        /// <summary>
        /// Replaced by the layout's Width and Height in the constructor unless the layout is null.
        /// </summary>
        public int numStrings = 10;
        public int pixelsPerString = 10;

        private Math3D.Point3D cubeOrigin;
        private Math3D.Camera camera1 = new Math3D.Camera();
        private PointF[] point3D; // coordiantes of the 3d geometry
        public Point drawOrigin = new Point(0, 0);

        public PixelMegaTreeViewer(int Diameter, int Height, IPixelLayout pixelGrid)
        {
            // A null layout leaves every field at its default, including a null pixelGrid and
            // cubeOrigin.
            if (pixelGrid == null) return;
            this.width = Diameter;
            this.height = Height;
            this.depth = Diameter;
            this.numStrings = pixelGrid.Width;
            this.pixelsPerString = pixelGrid.Height;
            this.pixelGrid = pixelGrid;
            // Centre of the ring at y = height, which is the pivot for the rotations; halving uses
            // integer division, e.g. a diameter of 101 gives 50.
            cubeOrigin = new Math3D.Point3D(width / 2, height, depth / 2);
        }

        /// <summary>
        /// Calculate the 2d coords to draw
        /// </summary>
        public void recalculate()
        {
            // Index 0 holds the apex and indices 1..numStrings hold the projected string ends.
            point3D = new PointF[numStrings + 1];
            Point draw = new Point(0, 0);
            Math3D.Point3D endPoint = new Math3D.Point3D(0, 0, 0);


            // A scaling factor for making the drawings fit the PictureBox frame
            double drawingScale = 500;

            Math3D.Point3D[] points3d = createMegaTreePoints(width, height, depth, numStrings);

            Math3D.Point3D cameraOffset = new Math3D.Point3D(0, 0, 0);
            // Calculate an appropriate Z-coordinate (focal length) for our Camera
            double focalLength = -(cameraOffset.X - cubeOrigin.X) *
                drawingScale / cubeOrigin.X + cameraOffset.Z;
            // With cameraOffset at zero, the focal length above reduces to drawingScale for any
            // non-zero cubeOrigin.X, so the camera sits at Z = 500 and level with cubeOrigin in X
            // and Y.
            camera1.Position = new Math3D.Point3D(
            cubeOrigin.X,
            cubeOrigin.Y,
            focalLength);

            //  Move to world centre and then do the rotations
            points3d = Math3D.Translate(points3d, cubeOrigin, endPoint);
            // Translate changes points in place and the array overloads overwrite the entries, so
            // the same points3d array carries through every step.
            points3d = Math3D.RotateX(points3d, xRotation);
            points3d = Math3D.RotateY(points3d, yRotation);
            points3d = Math3D.RotateZ(points3d, zRotation);
            // shift back to origin before projection
            points3d = Math3D.Translate(points3d, endPoint, cubeOrigin);
           

            //  End of the 3D Geometry calculations
            for (int i = 0; i < point3D.Length; i++)
            {
                Math3D.Point3D actualPoint = points3d[i];
                // Points whose Z is not less than the camera's are scaled by drawingScale / 0.1
                // (5000) with Y negated and no Z division; the rest are divided by their Z
                // distance from the camera, with Y negated.
                if (actualPoint.Z - camera1.Position.Z >= 0)
                {
                    point3D[i].X = (float)((int)((-(actualPoint.X - camera1.Position.X)) / -0.1f * drawingScale) + drawOrigin.X);
                    point3D[i].Y = (float)((int)((actualPoint.Y - camera1.Position.Y) / -0.1f * drawingScale) + drawOrigin.Y);
                }
                else
                {
                    draw.X = (int)(((cubeOrigin.X - camera1.Position.X)) /
                   (cubeOrigin.Z - camera1.Position.Z) * drawingScale) + drawOrigin.X;
                    draw.Y = (int)(-(cubeOrigin.Y - camera1.Position.Y) /
                   (cubeOrigin.Z - camera1.Position.Z) * drawingScale) + drawOrigin.Y;
                    point3D[i].X = (float)(((actualPoint.X - camera1.Position.X)) /
                (actualPoint.Z - camera1.Position.Z) * drawingScale + drawOrigin.X);
                    point3D[i].Y = (float)(-(actualPoint.Y - camera1.Position.Y) /
                    (actualPoint.Z - camera1.Position.Z) * drawingScale + drawOrigin.Y);

                    // Truncates to whole pixels, like the integer cast in the other branch.
                    point3D[i].X = (int)point3D[i].X;
                    point3D[i].Y = (int)point3D[i].Y;
                }
               

            }


        }

        /// <summary>
        /// Needs at least one point; the result always starts at (0, 0), and only its size carries
        /// the rounded X and Y spans.
        /// </summary>
        public static Rectangle getBounds(PointF[] points)
        {
            double minX = points[0].X;
            double maxX = points[0].X;
            double minY = points[0].Y;
            double maxY = points[0].Y;
            for (int i = 1; i < points.Length; i++)
            {
                if (points[i].X < minX) minX = points[i].X;
                if (points[i].X > maxX) maxX = points[i].X;
                if (points[i].Y < minY) minY = points[i].Y;
                if (points[i].Y > maxY) maxY = points[i].Y;
            }
            Rectangle r = new Rectangle(0, 0, (int)Math.Round(maxX - minX), (int)Math.Round(maxY - minY));
            return r;
        }

        public Bitmap Draw()
        {
            Rectangle r = getBounds(point3D);
            r.Width += drawOrigin.X;
            r.Height += drawOrigin.Y;
            Bitmap tempBitmap = new Bitmap(r.Width, r.Height);
            Graphics g = Graphics.FromImage(tempBitmap);

            // Perform off-thread copy of pixel array we can iterate through.
            PixelItem pixelItem = (PixelItem)pixelGrid;
            Pixel[] pixelCopy = new Pixel[pixelItem.Pixels.Count];
            pixelItem.Pixels.CopyTo(pixelCopy);
            for (int i = 1; i <= numStrings; i++)
            {
                // End point i draws string numStrings - i, so with 10 strings the first end point
                // shows string 9 and the last shows string 0.
                DrawPixelString(g,numStrings-i, point3D[0], point3D[i], pixelCopy);
            }
            g.Dispose();



            return tempBitmap;
        }

        public bool ShowOutline { get; set; }


        public void DrawPixelString(Graphics g,int stringIdx, PointF start, PointF end, Pixel[] pixelCopy)
        {

            lock (this) {
                // work out the incremental distances the pixel should be along the string.
                float deltaX = (end.X - start.X) / pixelsPerString;
                float deltaY = (end.Y - start.Y) / pixelsPerString;
                float x = start.X;
                float y = start.Y;

                for (int pixel = 0; pixel < pixelsPerString; pixel++) {
                    Color? col = null;
                    // Linear search of the snapshot for each pixel: the first entry with matching
                    // X (string) and Y (position) wins, and no match draws no dot unless
                    // ShowOutline is set.
                    Pixel z = pixelCopy.Where(p => p.X == stringIdx && p.Y == pixel).FirstOrDefault();
                    if (z != null) col = z.colourForScreenOnly;
                    if (ShowOutline) {
                        // if we're drawing the shape, and there's no pixel here, draw a grey.
                        if (col == null || (col.HasValue && (col.Value == Color.Black || col.Value.ToArgb()==0))) {
                            col = Color.FromArgb(255, 60, 60, 60);
                        }
                    }
                    if (col != null) {
                        using (Brush b = new SolidBrush(col.Value)) {
                            g.FillRectangle(b, new RectangleF(x, y, 2, 2));
                        }
                    }
                    x += deltaX;
                    y += deltaY;
                }
            }
        }

        public static Math3D.Point3D[] createMegaTreePoints(int width, int height, int depth, int NoOfPoints)
        {
            // Returns NoOfPoints + 1 points: the apex at y = 0 over the centre, then NoOfPoints
            // string ends evenly spaced on a circle of radius width / 2 at y = height.
            var points = new Math3D.Point3D[NoOfPoints + 1];
            points[0] = new Math3D.Point3D(width / 2, 0, depth / 2);
            Point centre = new Point(width / 2, depth / 2);
            var size = (width / 2); // max radius
            var angle = (2 * Math.PI / NoOfPoints);

            for (int i = 1; i <= NoOfPoints; i++)
            {
                double newAngle = angle * (i);
                int y = (int)Math.Round(centre.Y + size * Math.Sin(newAngle));
                // E.g. width and depth 100 with 4 points gives an angle of 90°, so point 1 lands
                // at x = 50 + 50·cos 90° = 50, z = 50 + 50·sin 90° = 100.
                int x = (int)Math.Round(centre.X + size * Math.Cos(newAngle));

                points[i] = new Math3D.Point3D(x, height, y);
            }
            return points;
        }

        /// <summary>
        /// Writes the colour to every string and pixel position through the layout, without taking
        /// the viewer lock.
        /// </summary>
        public void SetAll(Color col) {
            for (var x = 0; x < this.numStrings; x++) {
                for (var y = 0; y < this.pixelsPerString; y++) {
                    this.pixelGrid.SetColour(x, y, col);
                }
            }
        }

        /// <summary>
        /// Sets the pixel in the 3D drawing
        /// </summary>
        /// <param name="stringIdx">Index of the string.</param>
        /// <param name="pixelIdx">Index of the pixel along the string.</param>
        /// <param name="colour"></param>
        public void SetPixel(int stringIdx, int pixelIdx, Color colour) {
            // Out-of-range indices are ignored without error.
            if (stringIdx>=0 && stringIdx<this.numStrings && pixelIdx>=0 && pixelIdx<this.pixelsPerString) {
                lock (this) {
                    this.pixelGrid.SetColour(stringIdx, pixelIdx, colour);
                }
            }
        }
    }
}
