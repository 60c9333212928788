/*
 * Draws an arch as a dashed line of bulbs on the visualisation drawing panel, and lets the user
 * select, move and resize it there. The arch fills the upper half of an ellipse inside
 * AbsoluteRect. InitArchPoints samples that curve into points and a GraphicsPath, and Split cuts
 * it into equal-length pieces when the item has several segments. Paint rebuilds that geometry on
 * demand, then strokes the whole path or one path per segment. The colours come from the active
 * show during playback, or from a designer colour otherwise. InitModelPosition uses the same
 * cached segment points to write model coordinates back onto the show's grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;



namespace LorvoDex.Visualisation
{
    /// <summary>
    /// The NonSerialized geometry caches come back null after deserialisation, and Paint rebuilds
    /// them whenever points is null.
    /// </summary>
    [Serializable]
    class DrawingArch : DrawingObject
    {
        /// <summary>
        /// The arch's Absolute position and size relative
        /// to the top-left corner (0, 0) of the drawing
        /// panel
        /// </summary>
        [NonSerialized]
        protected GraphicsPath path;
        /// <summary>
        /// The sampled arch curve, in absolute panel coordinates, kept for splitting into segments.
        /// </summary>
        [NonSerialized]
        PointF[] points;
        /// <summary>
        /// One point list per segment, cut from points by Split; InitModelPosition reads the first
        /// point of each list.
        /// </summary>
        [NonSerialized]
        List<List<PointF>> linePoints;
        /// <summary>
        /// One GraphicsPath per segment, built from linePoints and drawn in the multi-segment
        /// branch of Paint.
        /// </summary>
        [NonSerialized]
        List<GraphicsPath> gSegPath;

        protected Rectangle AbsoluteRect;//Can't serialise rectangles 

        //The divisions between the bulbs, these are included on the arch using dashes.
        public float bulbHeight { get; set; }
        /// <summary>
        /// Used as the on-length of the dash pattern; GDI+ scales dash lengths by the pen width,
        /// which is bulbHeight.
        /// </summary>
        public float bulbWidth { get; set; }
        /// <summary>
        /// Used as the off-length of the dash pattern, also scaled by the pen width.
        /// </summary>
        public float bulbSpacing { get; set; }

        /// <summary>
        /// Gets or sets the location of this item
        /// (None-scaled, i.e. at normal zoom)
        /// </summary>
        public override Point Position
        {
            get {return AbsoluteRect.Location;}
            set
            {
                // Only the location changes, so the width and height of the arch are kept.
                AbsoluteRect.X = value.X;
                AbsoluteRect.Y = value.Y;
                // Each grab handle is told to recompute its own position from the owner's new
                // bounds.
                if(grabHandle != null)
                {
                    foreach (GrabHandle gb in grabHandle)
                    {
                        gb.OwnerResized();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the item
        /// (None-scaled, i.e. at normal zoom)
        /// </summary>
        public override Size Size
        {
            get {return AbsoluteRect.Size;}
            set 
            {
                // Points are not rebuilt here; Paint rebuilds them only while the item is selected
                // outside playback, or when none exist yet.
                AbsoluteRect.Size = value;
                if (grabHandle != null)
                {
                    foreach (GrabHandle gb in grabHandle)
                    {
                        gb.OwnerResized();
                    }
                }
            }
        }

        public override Rectangle ClientRectangle()
        {
            return new Rectangle(AbsoluteRect.X, AbsoluteRect.Y, AbsoluteRect.Width, AbsoluteRect.Height);
        }

        //The grabhandles that allow us to resize, move, etc, this object.
        private List<GrabHandle> grabHandle = new List<GrabHandle>();

        /// <summary>
        /// A new arch is 200 by 100 with its top-left at the click point, and draws dashes 2 wide
        /// and 2 apart at a pen width of 2.
        /// </summary>
        public DrawingArch(int x, int y, DrawingPanel parent)
            : base(parent)
        {
            //The origin of this DrawingObject is the mouse
            //position on the DrawingPanel
            AbsoluteRect = new Rectangle(x, y, 200, 100);

            bulbHeight = 2;
            bulbSpacing = 1;
            bulbWidth = 1;

            //Initialize the grab handles for this object
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.NORTH));
            // Only three handles are used: top, bottom-right and bottom-left.
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_EAST));
            grabHandle.Add(new GrabHandle(parent, this, GrabHandle.GrabStyle.SOUTH_WEST));
        }



        public override DrawingObject Clone()
        {
            // Only the location is carried over; the clone gets the default 200 by 100 size and
            // default bulb settings, and has no parent panel.
            return new DrawingArch(AbsoluteRect.X, AbsoluteRect.Y, null);
        }


        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            try
            {

                // The flag is cleared before drawing, so a repaint request that arrives during the
                // draw is kept for the next pass.
                lock (this)
                {
                    needsRepainting = false;
                }


                // This reads as (not playing and selected) or points is null, so during playback
                // geometry is built only once and reused.
                if (!DrawingPanel.playing && selected || points == null)
                {
                    //Create the points for the image, point are relative to zero.
                    InitArchPoints(AbsoluteRect.X, AbsoluteRect.Y, AbsoluteRect.Width, AbsoluteRect.Height);
                }

                // Segments are drawn separately only when segment paths exist; otherwise the whole
                // arch is stroked as one path.
                if (MultiSegmentItem && gSegPath.Count > 0)
                {
                    bool switcher = false;
                    VisualisationForm vForm = VisualisationForm.Instance();
                    // With no active show, nothing is drawn for this item, including its grab
                    // handles.
                    if (vForm.activeShow == null)
                        return;

                    List<List<Color>> colours = new List<List<Color>>(Segments.Count);

                    for (int i = 0; i < Segments.Count; i++)
                    {
                        // Each segment's colour list comes from the show, keyed by the display
                        // item and that segment.
                        colours.Add(vForm.activeShow.GetColour(DisplayItem, Segments[i]));
                    }


                    for (int i = 0; i < Segments.Count; i++)
                    {
                        Pen p = null;
                        Brush b = null;
                        List<Color> col = colours[i];

                        if (!DrawingPanel.playing)
                        {
                            //Display our greyscale design if we're not in Playback mode
                            //And we haven't selected any data to assign to the Drawing object
                            if (switcher)
                            {
                                p = new Pen(System.Drawing.Color.White, bulbHeight);
                            }
                            else
                            {
                                p = new Pen(Properties.Settings.Default.DesignerLightColor, bulbHeight);
                            }
                            // Outside playback, the segments alternate between white and the
                            // designer colour so their boundaries can be seen.
                            switcher = !switcher;


                        }
                        else if (col.Count == 1)
                        {
                            //Single coloured pen
                            if (col[0] == System.Drawing.Color.Empty)
                            {
                                // An empty colour is drawn black, the same as a segment with no
                                // colour at all.
                                p = new Pen(System.Drawing.Color.Black, bulbHeight);
                            }
                            else
                            {
                                p = new Pen(col[0], bulbHeight);

                            }

                        }
                        else if (col.Count == 0)
                        {
                            p = new Pen(System.Drawing.Color.Black, bulbHeight);
                        }
                        else
                        {
                            //Multicoloured pen
                            b = this.CreateTexturedBrush(10, col.ToArray());
                            // With several colours, a textured brush is made from them and the pen
                            // paints with that brush.
                            p = new Pen(b, bulbHeight);
                        }

                        // For example, bulbWidth 1, bulbSpacing 1 and bulbHeight 2 give dashes 2
                        // pixels long with 2-pixel gaps.
                        float[] dashValues = { bulbWidth, bulbSpacing };
                        p.DashPattern = dashValues;
                        e.Graphics.DrawPath(p, gSegPath[i]);

                        // The brush and pen are made fresh for each segment, so both are disposed
                        // before the next one.
                        if (b != null)
                        {
                            b.Dispose();
                        }
                        p.Dispose();


                    }
                }
                else
                {


                    //Check if we're in playmode, and if this item is bound to an
                    //ILightingSource (such as a universe)
                    //If both are true, then draw appropriately
                    List<Color> colours = new List<Color>();

                    // An arch with no display item assigned is drawn red in every mode.
                    if (DisplayItem == null)
                    {
                        colours.Add(Color.Red);
                    }
                    else if (DrawingPanel.playing)
                    {
                        // During playback, the colours come from the show; outside playback the
                        // list stays empty and falls through to the designer colour.
                        colours = VisualisationForm.Instance().activeShow.GetColour(DisplayItem, Segment);
                    }



                    Pen p;
                    Brush b = null;
                    if (colours == null || colours.Count == 0)
                    {
                        p = new Pen(Properties.Settings.Default.DesignerLightColor, bulbHeight);
                    }
                    else if (colours.Count == 1)
                    {
                        p = new Pen(colours[0], bulbHeight);
                    }
                    else
                    {
                        // Unlike the segment branch, the texture size here is the number of
                        // colours.
                        b = this.CreateTexturedBrush(colours.Count, colours.ToArray());
                        p = new Pen(b, bulbHeight);
                    }

                    float[] dashValues = { bulbWidth, bulbSpacing };
                    p.DashPattern = dashValues;
                    e.Graphics.DrawPath(p, path);
                    if (b != null)
                    {
                        b.Dispose();
                    }

                    p.Dispose();
                }
                // Grab handles are painted after the arch so they sit on top of it.
                if (Selected)
                {
                    //Paint the edges if we're selected
                    foreach (GrabHandle gb in grabHandle)
                    {
                        gb.Paint(e, panel);
                    }
                }
            }
            catch (Exception)
            {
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
            // Width or height may be negative after a resize, so the edges are put in order before
            // the intersection test.
            int yTop;
            int yBottom;
            int xLeft;
            int xRight;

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


            // A rectangle with a swapped top and bottom would have negative height, and
            // IntersectsWith would not match it.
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
            if (selected && grabHandle != null)
            {
                // While selected, handles are tested before the body, so a click on a handle
                // starts a resize rather than a move.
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

            // The same edge swap as IsInRegion, so a resize that flips the box still hits
            // correctly.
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
                // Both edges count as inside, so a point on the border hits the arch.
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
            // loc is an offset, not a new location; for example, (5, -3) moves the box 5 right and
            // 3 up.
            AbsoluteRect.Location = new Point(AbsoluteRect.Location.X + loc.X, AbsoluteRect.Location.Y + loc.Y);
            if (grabHandle != null)
            {
                foreach (GrabHandle gb in grabHandle)
                {
                    gb.OwnerResized();
                }

                // The panel is invalidated so the moved arch and its handles are redrawn.
                panel.Invalidate();
            }
        }

        /// <summary>
        /// Reset the first few indexes of the pallette.
        /// </summary>
        /// <param name="pal"></param>
        /// <param name="displayedColours"></param>
        /// <returns></returns>
        protected ColorPalette SetPallette(ColorPalette pal, Color[] displayedColours)
        {
            Color[] entries = pal.Entries;

            int i = 0;
            foreach (Color colour in displayedColours)
            {
                // Cycles the colours through the first 10 entries; with 3 colours, entries 0, 3, 6
                // and 9 take the first, 1, 4 and 7 the second, and 2, 5 and 8 the third.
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

                // Per-segment positions need the cached points from InitArchPoints, so this is
                // only useful after at least one paint has built them.
                if (MultiSegmentItem && points != null && points.Length > 1)
                {
                    if(linePoints == null )
                    { return; }
                    for (int i = 0; i < Segments.Count; i++)
                    {
                        // Stops if there are more segments than split pieces, so only segments
                        // with geometry get a position.
                        if (i == linePoints.Count)
                        { break; }

                        // Each segment's model position is the start point of its piece, with the
                        // fractional part truncated.
                        LorvoDex.Generic.IGridRow row = vForm.activeShow.GetRow(DisplayItem, Segments[i]);

                        if (row is Generic.IModel)
                        {
                            ((Generic.IModel)row).ModelX = (int)linePoints[i][0].X;
                            ((Generic.IModel)row).ModelY = (int)linePoints[i][0].Y;
                            ((Generic.IModel)row).ModelZ = 1;
                        }
                    }


                }
                else
                {
                    // A single-segment arch uses its top-left corner as its model position.
                    Generic.IGridRow row = vForm.activeShow.GetRow(this.DisplayItem, this.Segment);
                    if (row is Generic.IModel)
                    {
                        ((Generic.IModel)row).ModelX = this.Position.X;
                        ((Generic.IModel)row).ModelY = this.Position.Y;
                        ((Generic.IModel)row).ModelZ = 1;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Creates the Arch's points using a sin function.
        private void InitArchPoints(int startX, int startY, int archWidth, int archHeight)
        {
            //Reset our old path
            if (path != null)
                path.Dispose();

            // Previous paths are disposed before they are replaced, because GraphicsPath holds
            // native resources.
            if (gSegPath == null)
            {
                gSegPath = new List<GraphicsPath>();
            }
            else if (gSegPath.Count > 0)
            {
                foreach (GraphicsPath p in gSegPath)
                {
                    p.Dispose();
                }
                gSegPath.Clear();
            }

            // Twenty steps over the half-turn give angle steps of pi/20, so the curve is sampled
            // about 21 times from 0 to pi.
            int steps = 20;

            List<PointF> points = new List<PointF>();


            // Both radii start from the width; the vertical radius is scaled to the height below
            // through ratio.
            int pathCentreHeight = archWidth / 2;
            int pathCentreWidth = archWidth / 2;

            double step = (2 * Math.PI) / steps / 2;
            double maxRad = Math.PI;
            double startRad = 0;

            // ratio equals width / (2 × height), so pathCentreHeight / ratio works out to
            // archHeight; for a 200 by 100 box, ratio is 1 and the peak rises exactly 100.
            double ratio = (double)archWidth / (double)archHeight / 2;
            // At rad 0 the point is at the right foot, and at pi at the left foot, so the path
            // runs right to left and segment 0 starts on the right.
            for (double rad = startRad; rad <= maxRad; rad += step)
            {
                double x = pathCentreWidth + (pathCentreHeight * Math.Cos(rad));
                double y = 0 - ((pathCentreHeight * 1 / ratio) * Math.Sin(rad));

                // y is zero or negative and is added to the bottom edge, so the feet lie on the
                // bottom of the box and the top of the curve touches its top edge.
                points.Add(new PointF((float)x + startX, (float)y + startY + archHeight));
            }


            this.points = points.ToArray();

            path = new GraphicsPath();
            path.AddLines(this.points);

            if (MultiSegmentItem && Segments != null && Segments.Count > 0)
            {
                // Split returns null for fewer than 2 points, and the segment loop below then
                // fails; Paint's catch swallows that failure.
                linePoints = Split(this.points, Segments.Count);

                gSegPath = new List<GraphicsPath>();
                for (int i = 0; i < Segments.Count; i++)
                {
                    if (i == linePoints.Count)
                    { break; }
                    GraphicsPath p = new GraphicsPath();
                    p.AddLines(linePoints[i].ToArray());
                    gSegPath.Add(p);
                }
            }

        }

        /// <summary>
        /// Splits a line up.
        /// </summary>
        /// <param name="srcPoints">The source array of points to split</param>
        /// <param name="segments">The number of segments to split it into</param>
        /// <returns>A list of equal line segments</returns>
        internal List<List<PointF>> Split(PointF[] srcPoints, int segments)
        {
            if (srcPoints.Length < 2)
            {
                return null;
            }

            // Each piece gets an equal share of the total arc length, not an equal number of
            // sample points.
            double segmentLength = GetPathLength(srcPoints) / segments;

            GraphicsPath resultPath = new GraphicsPath();
            List<List<PointF>> results = new List<List<PointF>>();


            List<PointF> currentResultPath = null;
            int v = 1;
            // The current cut point; every distance below is measured from it, not from the
            // previous source vertex.
            PointF lastSlicePoint = srcPoints[0];

            for (int i = 0; i < segments; i++)
            {
                currentResultPath = new List<PointF>();
                currentResultPath.Add(lastSlicePoint);
                results.Add(currentResultPath);

                double currentLength = 0;
                double tl = 0;
                // Whole source vertices are taken while the next one still fits in the remaining
                // length, and v never passes the final point.
                while (v < srcPoints.Length - 1 && ((tl = GetDistanceBetweenPoints(lastSlicePoint, srcPoints[v])) < segmentLength - currentLength))
                {
                    lastSlicePoint = srcPoints[v];
                    currentResultPath.Add(lastSlicePoint);
                    v++;
                    currentLength += tl;
                }
                if (i < segments - 1)
                {
                    double el = segmentLength - currentLength;
                    // A non-final piece ends at a new point placed the leftover distance along the
                    // edge toward the next vertex; the next piece starts there.
                    PointF sp = SplitPoints(lastSlicePoint, srcPoints[v], el);
                    currentResultPath.Add(sp);
                    lastSlicePoint = sp;
                }
                else
                {
                    // The last piece always ends at the final source point, which absorbs rounding
                    // error. For (0,0), (10,0), (20,0) in 2 pieces, the result is [(0,0),(10,0)]
                    // and [(10,0),(10,0),(20,0)].
                    currentResultPath.Add(srcPoints[v]);

                }
            }

            return results;

        }



        /// <summary>
        /// Gets path length.
        /// </summary>
        /// <param name="points">The points.</param>
        /// <returns>Path length.</returns>
        private double GetPathLength(PointF[] points)
        {
            double length = 0;
            // Sums the straight edges between consecutive points; an array of 0 or 1 points gives
            // 0.
            for (int i = 1; i < points.Length; i++)
            {
                length += GetDistanceBetweenPoints(points[i - 1], points[i]);
            }
            return length;
        }

        /// <summary>
        /// Gets distance between points.
        /// </summary>
        /// <param name="p">Point.</param>
        /// <param name="q">Another point.</param>
        /// <returns>Distance.</returns>
        private double GetDistanceBetweenPoints(PointF p, PointF q)
        {
            double dx = p.X - q.X;
            double dy = p.Y - q.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Splits points.
        /// </summary>
        /// <param name="p">First point.</param>
        /// <param name="q">Second point.</param>
        /// <param name="distance">Distance/length.</param>
        /// <returns>Slice point.</returns>
        private PointF SplitPoints(PointF p, PointF q, double distance)
        {
            double pqDistance = GetDistanceBetweenPoints(p, q);
            // t is how many times distance fits into the edge, so dividing the edge vector by t
            // scales it to the requested length.
            double t = pqDistance / distance;
            double vectX = (q.X - p.X) / t;
            double vectY = (q.Y - p.Y) / t;
            // For p (0,0), q (10,0) and distance 4: t is 2.5, the vector is (4,0), and the result
            // is (4,0).
            return new PointF((float)((p.X + vectX)), (float)(p.Y + vectY));
        }





    }
}
