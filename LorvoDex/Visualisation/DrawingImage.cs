/*
 * Draws an image loaded from a file as a movable, rotatable object on the drawing panel, and
 * recolours indexed images from the active show while playing. AbsoluteRect holds position and
 * size, and every change through Position, Size or Move tells the eight grab handles to follow.
 * Paint picks the colours, rewrites the palette, rotates about the centre and then draws the
 * handles. HitTest and IsInRegion read the same rectangle, after swapping inverted edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Visualisation.Properties;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// Keeps the loaded image together with the filename it came from, which Clone uses to load the
    /// image again.
    /// </summary>
    [Serializable]
    public class ImageData
    {
        public Image ImageBmp { get; set; }

        public string ImageFilename { get; set; }
    }

    [Serializable]
    class DrawingImage : DrawingObject
    {
        /// <summary>
        /// HitTest and IsInRegion swap the edges of this rectangle when its width or height is
        /// negative.
        /// </summary>
        protected Rectangle AbsoluteRect;

        protected ImageData image = null;
        /// <summary>
        /// Angle in degrees, applied in Paint; Rotate keeps it between -359 and 359.
        /// </summary>
        protected int RotateAngle = 0;

        /// <summary>
        /// Four edge handles and four corner handles, created by the constructor and realigned
        /// through OwnerResized whenever the rectangle changes.
        /// </summary>
        private List<GrabHandle> grabHandle = new List<GrabHandle>();

        public override Point Position
        {
            set
            {
                AbsoluteRect.X = value.X;
                AbsoluteRect.Y = value.Y;
                foreach (GrabHandle hndl in grabHandle)
                {
                    hndl.OwnerResized();
                }
            }
            get
            {
                return AbsoluteRect.Location;
            }
        }

        public override Size Size
        {
            set
            {
                AbsoluteRect.Size = value;
                foreach (GrabHandle hndl in grabHandle)
                {
                    hndl.OwnerResized();
                }
            }
            get
            {
                return AbsoluteRect.Size;
            }
        }

        public override Rectangle ClientRectangle()
        {
            return new Rectangle(AbsoluteRect.X, AbsoluteRect.Y, AbsoluteRect.Width,
                AbsoluteRect.Height);
        }

        public override DrawingObject Clone()
        {
            // The copy reloads the file at the same position with a null parent, so it starts at
            // the image's own size with no rotation or display item.
            DrawingImage ret = new DrawingImage(AbsoluteRect.X, AbsoluteRect.Y, this.image.ImageFilename, null);

            return ret;
        }

        public DrawingImage(int x, int y,
                string imageFilename, DrawingPanel parent)
            : base(parent)
        {
            image = new ImageData();
            // Image.FromFile throws for a missing or unreadable file, so no object is made. The
            // rectangle then takes the image's pixel size: a 64 by 32 image at (10, 5) covers 10
            // to 74 by 5 to 37.
            image.ImageBmp = Image.FromFile(imageFilename);
            image.ImageFilename = imageFilename;

            if (image.ImageBmp != null)
            {
                Point size = new Point(image.ImageBmp.Width, image.ImageBmp.Height);

                AbsoluteRect = new Rectangle(x, y, size.X, size.Y);
            }

            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.WEST));

            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH_WEST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH_EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_WEST));
        }
        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {

            lock (this)
            {
                // Cleared under the same lock that the NeedsRepaiting setter in DrawingObject
                // takes.
                needsRepainting = false;
            }

            // Red marks an object with no display item, the designer colour is used while not
            // playing, and during playback the show supplies colours for each segment in order or
            // for the single Segment.
            List<Color> cols = new List<Color>();
            if (this.DisplayItem == null)
            {
                cols.Add(Color.Red);
            }
            else if (!DrawingPanel.playing)
            {
                cols = new List<Color>();
                cols.Add(Settings.Default.DesignerLightColor);
            }
            else if (this.MultiSegmentItem && this.Segments != null && this.Segments.Count > 0)
            {
                VisualisationForm f = VisualisationForm.Instance();
                for (int idx = 0; idx < this.Segments.Count; idx++)
                {
                    cols.AddRange(f.activeShow.GetColour(this.DisplayItem, this.Segments[idx]));
                }
            }
            else
                cols = VisualisationForm.Instance().activeShow.GetColour(this.DisplayItem, this.Segment);


            Rectangle s = AbsoluteRect;

            // Only indexed images have palette entries; the edited palette is assigned back
            // through the Palette property.
            if (image.ImageBmp.Palette.Entries.Length > 0)
                image.ImageBmp.Palette = SetPallette(image.ImageBmp.Palette, cols.ToArray());

            // Rotation is only applied for a non-zero angle; Rotate keeps it within one full turn.
            if (RotateAngle != 0 && RotateAngle >= -360 && RotateAngle <= 360)
            {
                try
                {
                    // Translating, rotating and translating back turns the drawing about the
                    // centre: (10, 20, 100, 50) pivots on (60, 45), and integer division drops
                    // half pixels.
                    e.Graphics.TranslateTransform(s.X + s.Width / 2, s.Y + s.Height / 2);
                    e.Graphics.RotateTransform(RotateAngle);
                    e.Graphics.TranslateTransform(-(s.X + s.Width / 2), -(s.Y + s.Height / 2));
                }
                catch
                {
                    // Ignore if the rotation causes a float overrun
                }
            }

            e.Graphics.DrawImage(image.ImageBmp, s);
            // Clears the rotation so the grab handles and any later drawing are not turned.
            e.Graphics.ResetTransform();

            if (Selected && !DrawingPanel.playing)
            {
                foreach (GrabHandle hndl in grabHandle)
                {
                    hndl.Paint(e, panel);
                }
            }
        }

        public override bool IsInRegion(Rectangle rect, DrawingPanel panel)
        {
            int top = AbsoluteRect.Top;
            int bottom = AbsoluteRect.Bottom;
            int left = AbsoluteRect.Left;
            int right = AbsoluteRect.Right;

            if (AbsoluteRect.Bottom < AbsoluteRect.Top)
            {
                top = AbsoluteRect.Bottom;
                bottom = AbsoluteRect.Top;
            }
            if (AbsoluteRect.Right < AbsoluteRect.Left)
            {
                left = AbsoluteRect.Right;
                right = AbsoluteRect.Left;
            }

            Rectangle rectBnd = Rectangle.FromLTRB(left, top, right, bottom);
            // IntersectsWith ignores rectangles that only share an edge, whereas HitTest counts
            // points on the edge.
            if (rect.IntersectsWith(rectBnd))
            {
                return true;
            }
            return false;

        }
        public override DrawingObject HitTest(Point pnt, DrawingPanel panel)
        {

            Point pnt2 = pnt;

            if (selected)
            {
                // Handles are tested before the body, so a click on a handle returns what that
                // handle's HitTest gives and not the image.
                foreach (GrabHandle hndl in grabHandle)
                {
                    DrawingObject cursorIsInside = hndl.HitTest(pnt, panel);
                    if (cursorIsInside != null)
                    {
                        return cursorIsInside;
                    }
                }
            }

            int top = AbsoluteRect.Top;
            int bottom = AbsoluteRect.Bottom;
            int left = AbsoluteRect.Left;
            int right = AbsoluteRect.Right;
            if (AbsoluteRect.Bottom < AbsoluteRect.Top)
            {
                top = AbsoluteRect.Bottom;
                bottom = AbsoluteRect.Top;
            }
            if (AbsoluteRect.Right < AbsoluteRect.Left)
            {
                right = AbsoluteRect.Left;
                left = AbsoluteRect.Right;
            }

            // Edges count as inside; with X 50 and width -20, left becomes 30 and right becomes
            // 50.
            if (pnt2.X >= left && pnt2.X <= right && pnt2.Y >= top && pnt2.Y <= bottom)
            {
                return this;
            }
            return null;

        }

        public override void Move(Point loc, DrawingPanel panel)
        {
            // loc is an offset and not a target: (5, -3) moves the image 5 pixels right and 3 up.
            AbsoluteRect.Location = new Point(AbsoluteRect.Location.X + loc.X,
                AbsoluteRect.Location.Y + loc.Y);
            foreach (GrabHandle hndl in grabHandle)
            {
                hndl.OwnerResized();
            }
            panel.Invalidate();
        }

        public void Rotate(int degrees, DrawingPanel panel)
        {
            // Angles wrap at a full turn either way, so the image keeps rotating.
            this.RotateAngle = (this.RotateAngle + degrees) % 360;
            panel.Invalidate();
        }

        protected ColorPalette SetPallette(ColorPalette pal, Color[] displayedColours)
        {
            // Writes the colours into pal.Entries and returns the same pal; entries from index 10
            // on are not touched, and an empty colour array changes nothing.
            Color[] entries = pal.Entries;
            int idx = 0;
            foreach (Color c in displayedColours)
            {
                // Colours are spread round-robin over the first ten entries (all of a shorter
                // palette); with three colours, entry 0, 3, 6 and 9 get the first, 1, 4 and 7 the
                // second, and 2, 5 and 8 the third.
                for (int i = idx; i < Math.Min(10, entries.Length); i += displayedColours.Length)
                {
                    entries[i] = c;
                }
                idx++;
            }
            return pal;

        }
        public override void Dispose()
        {
            base.Dispose();
            // Releases the image that Paint draws, so the object is not painted after this.
            if (image.ImageBmp != null)
                image.ImageBmp.Dispose();
        }
    }
}
