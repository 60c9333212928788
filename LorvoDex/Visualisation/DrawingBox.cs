using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// A shape drawn inside a box that is moved and resized by eight grab handles, as the pixel
    /// grid is. The mega tree and the talking face draw inside one.
    /// </summary>
    [Serializable]
    abstract class DrawingBox : DrawingObject
    {
        protected Rectangle AbsoluteRect;

        private List<GrabHandle> grabHandle = new List<GrabHandle>();

        public DrawingBox(int x, int y, int width, int height, DrawingPanel parent)
            : base(parent)
        {
            AbsoluteRect = new Rectangle(x, y, width, height);
            foreach (GrabHandle.GrabStyle style in new GrabHandle.GrabStyle[] { GrabHandle.GrabStyle.NORTH, GrabHandle.GrabStyle.EAST,
                GrabHandle.GrabStyle.SOUTH, GrabHandle.GrabStyle.WEST, GrabHandle.GrabStyle.NORTH_WEST, GrabHandle.GrabStyle.NORTH_EAST,
                GrabHandle.GrabStyle.SOUTH_EAST, GrabHandle.GrabStyle.SOUTH_WEST })
                grabHandle.Add(new GrabHandle(parent, this, style));
        }

        public override Point Position
        {
            get { return AbsoluteRect.Location; }
            set
            {
                AbsoluteRect.Location = value;
                foreach (GrabHandle gb in grabHandle)
                    gb.OwnerResized();
            }
        }

        public override Size Size
        {
            get { return AbsoluteRect.Size; }
            set
            {
                AbsoluteRect.Size = value;
                foreach (GrabHandle gb in grabHandle)
                    gb.OwnerResized();
            }
        }

        public override Rectangle ClientRectangle()
        {
            return Normalised();
        }

        /// <summary>
        /// The box with its edges in order, also after a handle was dragged past the opposite edge.
        /// </summary>
        protected Rectangle Normalised()
        {
            return Rectangle.FromLTRB(Math.Min(AbsoluteRect.Left, AbsoluteRect.Right), Math.Min(AbsoluteRect.Top, AbsoluteRect.Bottom),
                Math.Max(AbsoluteRect.Left, AbsoluteRect.Right), Math.Max(AbsoluteRect.Top, AbsoluteRect.Bottom));
        }

        public override bool IsInRegion(Rectangle rect, DrawingPanel panel)
        {
            return rect.IntersectsWith(Normalised());
        }

        public override DrawingObject HitTest(Point pnt, DrawingPanel panel)
        {
            if (selected)
            {
                foreach (GrabHandle gb in grabHandle)
                {
                    DrawingObject tmp = gb.HitTest(pnt, panel);
                    if (tmp != null)
                        return tmp;
                }
            }
            Rectangle r = Normalised();
            if (pnt.X >= r.Left && pnt.X <= r.Right && pnt.Y >= r.Top && pnt.Y <= r.Bottom)
                return this;
            return null;
        }

        public override void Move(Point loc, DrawingPanel panel)
        {
            Position = new Point(AbsoluteRect.X + loc.X, AbsoluteRect.Y + loc.Y);
            panel.Invalidate();
        }

        protected void PaintGrabHandles(PaintEventArgs e, DrawingPanel panel)
        {
            if (Selected && !DrawingPanel.playing)
            {
                foreach (GrabHandle gb in grabHandle)
                    gb.Paint(e, panel);
            }
        }

        /// <summary>
        /// The pen for a list of colours from the show: black for none, a plain colour for one, a
        /// pattern of bulbs for several.
        /// </summary>
        protected Pen CreatePen(List<Color> colours, float width)
        {
            if (colours == null || colours.Count == 0 || (colours.Count == 1 && colours[0] == Color.Empty))
                return new Pen(Color.Black, width);
            if (colours.Count == 1)
                return new Pen(colours[0], width);
            return new Pen(CreateTexturedBrush(2, colours.ToArray()), width);
        }
    }
}
