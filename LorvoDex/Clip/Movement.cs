/*
 * Animates a clip object along a path of points that the user edits on screen, and saves and loads
 * that path as XML. Transform reads the point list, either as straight segments or as a flattened
 * spline cached in splinePoints, and places the object at the given percentage of the path's total
 * length. The grab-point, drawing and popup-menu members all edit or read the same points list.
 * Edits that change the path rebuild or clear the spline cache so that the next Transform follows
 * the new shape.
 */
namespace Lorvodex.Clip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Drawing;
    using System.Xml.Linq;
    using System.Drawing.Drawing2D;
    using System.Globalization;

    /// <summary>Defines the <see cref="Movement" /> </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Movement : IPropertyTransform, ITransformation, ISerialiseXml, IDrawable, IGrabPointSupport, IPopupMenu
    {
        /// <summary>
        /// The field: target keeps subscribers out of binary serialization. The event is raised
        /// after a point is inserted or deleted, so an editor can reload its grab points.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event EventHandler<GrabPointInfo.EGrabPointType> GrabPointListModified;

        /// <summary>
        /// Index 0 is the start and the last entry is the end. Both constructors add two points,
        /// and the Delete Point menu item is only offered while there are more than two.
        /// </summary>
        private List<PointF> points = new List<PointF>();

        /// <summary>
        /// These spline fields are a cache and are not serialized. After deserialization
        /// splinePoints is null, so Transform rebuilds it on first use.
        /// </summary>
        [NonSerializedAttribute()]
        private GraphicsPath splinePath;

        [NonSerializedAttribute()]
        private PointF[] splinePoints;

        /// <summary>
        /// This holds the click position from BuildPopupMenu. The menu click handlers run later and
        /// have no position of their own, so they read it from here.
        /// </summary>
        [NonSerializedAttribute()]
        private PointF MousePosition;

        /// <summary>
        /// The object's location when the animation starts, used to restore it at 100% when
        /// FinalState is the enum's zero value. (0,0) doubles as "not captured", so an object
        /// starting at the origin is recaptured on every call.
        /// </summary>
        [NonSerializedAttribute()]
        private PointF clipOrigLocation = PointF.Empty;

        public Movement(float startX, float startY, float endX, float endY)
        {
            this.points.Add(new PointF(startX, startY));
            this.points.Add(new PointF(endX, endY));
            this.FinalState = EFinalState.FINAL;
        }

        public Movement()
        {
            this.points.Add(new PointF(10, 10));
            this.points.Add(new PointF(100, 100));
            this.FinalState = EFinalState.FINAL;
        }

        [Category("Begin Position"), Description("Start X position of the animation"), DisplayName("Begin X")]
        public float XStart
        {
            get { return this.Start.X; }
            // PointF is a struct, so one coordinate cannot be changed in place. A new point goes
            // through the Start setter, which also clears the spline cache.
            set { this.Start = new PointF(value,this.Start.Y); }
        }

        [Category("Begin Position"), Description("Start Y position of the animation"), DisplayName("Begin Y")]
        public float YStart
        {
            get { return this.Start.Y; }
            set { this.Start = new PointF(this.Start.X,value); }
        }

        [Category("End Position"), Description("End X position of the animation"), DisplayName("End X")]
        public float XEnd
        {
            get { return this.End.X; }
            set { this.End = new PointF(value, this.End.Y); }
        }

        [Category("End Position"), Description("End Y position of the animation"), DisplayName("End Y")]
        public float YEnd
        {
            get { return this.End.Y; }
            set { this.End = new PointF(this.End.X,value); }
        }

        [Category("Animation"), Description("Determins if the movement path is straight lines or rounded"), DisplayName("Rounded")]
        public bool IsSpline { get; set; }

        [Category("Animation"), Description("State after the animation"), DisplayName("Final State")]
        public EFinalState FinalState { get; set; }


        private PointF Start
        {
            get { return this.points[0]; }
            // Setting splinePoints to null makes the next Transform rebuild the spline from the
            // edited points.
            set { this.points[0] = value; this.splinePoints = null; }
        }

        private PointF End
        {
            get {  return this.points.Last(); }
            set { this.points[this.points.Count() - 1] = value; this.splinePoints = null; }
        }

        /// <summary>
        /// Always returns true. Progress from 0 to below 99, or exactly 100 when FinalState is
        /// FINAL, places the object along the path. At 100 with any other final state, the object
        /// is restored or hidden instead.
        /// </summary>
        public bool Transform(IClipObject obj, float percentComplete)
        {
            // Capturing at 0% records each run's starting location, so the restore at 100% returns
            // the object to where that run began.
            if (percentComplete == 0 || this.clipOrigLocation == PointF.Empty)
            {
                this.clipOrigLocation = new PointF(obj.X, obj.Y);
            }
            
            if ((percentComplete >= 0 && percentComplete < 99) ||
                (percentComplete == 100 && this.FinalState == EFinalState.FINAL))
            {
                PointF[] pointsToUse = null;

                if (this.IsSpline)
                {
                    // The cache is rebuilt only when it was cleared. MoveGrabPoint refreshes it
                    // only when a drag completes.
                    if (this.splinePoints == null)
                    {
                        this.splinePath = BuildSplinePath(this.points, false);
                        this.splinePoints = this.splinePath.PathPoints;
                    }

                    pointsToUse = this.splinePoints;
                }
                else
                {
                    pointsToUse = points.ToArray();
                }

                if (pointsToUse != null)
                {
                    // This converts the percentage into a distance along the path. For example,
                    // with points (0,0), (30,40) and (30,100), the segments are 50 and 60 long, so
                    // the total is 110. At 50%, the distance is 55.
                    var total = GetTotalDistance(pointsToUse) / 100 * percentComplete;
                    // Continuing the example, 55 passes the first segment and leaves 5 on the
                    // second, which runs straight down. The object lands at (30,45).
                    var newPoint = GetPointAtGivenDistance(pointsToUse, (float)total);

                    obj.X = newPoint.X;
                    obj.Y = newPoint.Y;
                }
            }
            else if (percentComplete == 100)
            {
                // This branch covers 100% when FinalState is the enum's zero value. The object
                // goes back to the location captured at the start, if one was captured.
                if(this.FinalState == default(EFinalState))
                {
                    if (this.clipOrigLocation != PointF.Empty)
                    {
                        obj.X = this.clipOrigLocation.X;
                        obj.Y = this.clipOrigLocation.Y;
                    }
                }
                else if(this.FinalState == EFinalState.INVISIBLE)
                {
                    obj.Visible = false;
                }
            }

            return true;
        }

        public string DisplayName()
        {
            return "Move";
        }

        public override string ToString()
        {
            return "Move";
        }

        /// <summary>
        /// Sums the Euclidean length of each consecutive pair of points. Null, empty or
        /// single-point input gives 0.
        /// </summary>
        public static double GetTotalDistance(PointF[] p)
        {
            if(p == null)
            {
                return 0;
            }

            double distance = 0;
            for (int i = 1; i < p.Length; i++)
            {
                var p1X = p[i - 1].X;
                var p1Y = p[i - 1].Y;

                var p2X = p[i].X;
                var p2Y = p[i].Y;

                distance += Math.Sqrt(Math.Pow(p2X - p1X, 2) + Math.Pow(p2Y - p1Y, 2));
            }

            return distance;
        }

        /// <summary>
        /// Walks the segments and subtracts each segment's length until the remaining distance
        /// falls inside one, then interpolates along that segment. Fewer than two points give
        /// (0,0), and a distance beyond the total gives the last point.
        /// </summary>
        public static PointF GetPointAtGivenDistance(PointF[] p, float distance)
        {
            if (p == null || p.Length < 2)
            {
                return Point.Empty;
            }

            if(distance == 0)
            {
                return p[0];
            }

            var distanceLeft = (double)distance;
            for (int i = 1; i < p.Length; i++)
            {
                var p1X = p[i - 1].X;
                var p1Y = p[i - 1].Y;

                var p2X = p[i].X;
                var p2Y = p[i].Y;

                var segmentDis = Math.Sqrt(Math.Pow(p2X - p1X, 2) + Math.Pow(p2Y - p1Y, 2));

                // Landing exactly on a segment's end returns that vertex without any
                // interpolation.
                if(segmentDis == distanceLeft)
                {
                    return p[i];
                }
                else if(segmentDis > distanceLeft)
                {
                    // Reaching this branch means segmentDis > distanceLeft > 0, because a zero
                    // remainder was returned earlier. A zero-length segment therefore never
                    // reaches this division.
                    double vX = (p2X - p1X) / segmentDis;
                    double vY = (p2Y - p1Y) / segmentDis;

                    // The point is p1 plus the unit direction scaled by the remaining distance.
                    // For example, going from (0,0) to (30,40) with 25 left gives (15,20).
                    double x = p1X + vX * distanceLeft;
                    double y = p1Y + vY * distanceLeft;

                    return new PointF((float)x, (float)y);
                }
                else
                {
                    distanceLeft -= segmentDis;
                }
            }

            return p.Last();
        }

        /// <summary>
        /// AddCurve builds a cardinal spline through the points. Flatten then replaces its Bezier
        /// pieces with straight segments, so PathPoints becomes a polyline that the distance
        /// functions can measure.
        /// </summary>
        private static GraphicsPath BuildSplinePath(List<PointF> points, bool isClosed = false)
        {
            GraphicsPath path = new GraphicsPath();
            // A curve needs at least two points; two give a straight curve between them.
            if (points.Count() > 1)
            {
                if (isClosed)
                {
                    path.AddClosedCurve(points.ToArray());
                }
                else
                {
                    path.AddCurve(points.ToArray());
                }

                path.Flatten();
            }

            return path;
        }

        /// <summary>
        /// Returns the index at which a new point should be inserted so that it lands on the line
        /// under pointToFind, or -1 if the point is off the line. The pen width sets the hit
        /// tolerance, and any exception also yields -1.
        /// </summary>
        public static int GetNearestPointOnLine(PointF pointToFind, bool isSpline, List<PointF> points, bool isClosedCurve = false, int penWidth = 10)
        {
            int idx = 0; // index of line between the two nearest points pointToFind falls between
            try
            {
                using (GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    using (Pen pen = new System.Drawing.Pen(Color.Magenta, penWidth))
                    {
                        if (isSpline)
                        {
                            path.AddCurve(points.ToArray());
                            path.Flatten();

                            // is the current point over the path?
                            if (path.IsOutlineVisible(pointToFind, pen))
                            {
                                idx = 1; // start idx at 1 so we can still calc idx-1 if the point to find is on the first flat curve
                                // The flattened points are copied out before Reset, because Reset
                                // clears the path data they come from.
                                PointF[] flattenedPoints = path.PathData.Points;
                                PointF currentFoundPoint;

                                path.Reset();
                                
                                   
                                // The path is rebuilt from longer and longer prefixes of the
                                // flattened points until the prefix reaches pointToFind. idx then
                                // marks roughly where along the curve the hit lies. A closed curve
                                // starts with 4 points and an open one with 3.
                                if (isClosedCurve)
                                {
                                    idx = 3;
                                    path.AddClosedCurve(flattenedPoints.Take(++idx).ToArray());
                                }
                                else
                                {
                                    idx = 2;
                                    path.AddCurve(flattenedPoints.Take(++idx).ToArray());
                                }

                                while (idx < flattenedPoints.Count() - 1 && !path.IsOutlineVisible(pointToFind, pen))
                                {
                                    path.Reset();

                                    if (isClosedCurve)
                                    {
                                        path.AddClosedCurve(flattenedPoints.Take(++idx).ToArray());
                                    }
                                    else
                                    {
                                        path.AddCurve(flattenedPoints.Take(++idx).ToArray());
                                    }
                                }


                                // This walks back from the hit position to the nearest earlier
                                // original point, found within a 10-unit box around a flattened
                                // point. The result is that point's index plus one, which puts the
                                // insertion just after it.
                                for (int reverseIdx = idx; reverseIdx >= 0; reverseIdx--)
                                {
                                    //grab the index of the nearest point
                                    currentFoundPoint = points.Where(c =>
                                        flattenedPoints[reverseIdx].X - 10 <= c.X && flattenedPoints[reverseIdx].X + 10 >= c.X &&
                                        flattenedPoints[reverseIdx].Y - 10 <= c.Y && flattenedPoints[reverseIdx].Y + 10 >= c.Y).FirstOrDefault();

                                    // FirstOrDefault returns PointF.Empty when no original point
                                    // lies within the box, and the walk then continues further
                                    // back.
                                    if (!currentFoundPoint.IsEmpty)
                                    {
                                        return points.IndexOf(currentFoundPoint) + 1;
                                    }
                                }

                                return -1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            path.AddLines(points.ToArray());

                            // is the current point over the path?
                            if (path.IsOutlineVisible(pointToFind, pen))
                            {
                                idx = 1; // start idx at 1 so we can still calc idx-1 if the point to find is on the first segment
                                path.Reset();
                                // Segments are added one at a time until the path covers
                                // pointToFind. For example, with points A, B and C and a click on
                                // B–C, the test fails on A–B, B–C is added, and idx becomes 2.
                                // Inserting at 2 puts the new point between B and C.
                                path.AddLine(points[0], points[1]);

                                while(idx < points.Count() - 1 && !path.IsOutlineVisible(pointToFind, pen))
                                {
                                    // points[idx] is read before ++idx runs, so this adds the
                                    // segment from point idx to point idx+1.
                                    path.AddLine(points[idx], points[++idx]);
                                }
                                
                                return idx;
                            }

                            return -1;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return -1;
        }

        #region IGrabPointSupport Members
        /// <summary>
        /// Returns one drag point per path point, passing its index. GetGrabPoint and MoveGrabPoint
        /// treat an int tag as an index into points.
        /// </summary>
        public List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            var gPoints = new List<GrabPointInfo>();

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                for(int i = 0; i < this.points.Count(); i++)
                {
                    gPoints.Add(new GrabPointInfo(i, Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                }
            }
                
            return gPoints;
        }

        public PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            // A non-int tag gives (0,0). An int outside the list makes the List indexer throw.
            if (tag is int)
            {
                var idx = (int)tag;

                return this.points[idx];
            }

            return Point.Empty;
        }

        /// <summary>
        /// Returns true only when the tag is a valid index. Intermediate drag calls only move the
        /// point, and the spline is rebuilt once isComplete is true, so Transform may use the old
        /// curve until then.
        /// </summary>
        public bool MoveGrabPoint(GrabPointInfo info, PointF oldPoint, PointF newPoint, bool isComplete)
        {
            if (info != null)
            {
                if (info.Tag is int)
                {
                    var idx = (int)info.Tag;
                    
                    if (idx >= 0 && idx < this.points.Count())
                    {
                        this.points[idx] = newPoint;

                        if(isComplete && this.IsSpline)
                        {
                            this.splinePath = BuildSplinePath(this.points, false);
                            this.splinePoints = this.splinePath.PathPoints;
                        }
                            
                        return true;
                    }
                }
            }

            if (isComplete && this.IsSpline)
            {
                this.splinePath = BuildSplinePath(this.points, false);
                this.splinePoints = this.splinePath.PathPoints;
            }

            return false;
        }

        #endregion

        #region IDrawable Members
        /// <summary>
        /// Draws straight from the point list rather than from the cache. DrawCurve and AddCurve
        /// use the same default tension, so the drawn curve matches the animated path.
        /// </summary>
        public void Draw(Graphics e)
        {
            if(this.IsSpline)
            {
                e.DrawCurve(Pens.Magenta, this.points.ToArray());
            }
            else
            {
                e.DrawLines(Pens.Magenta, this.points.ToArray());
            }

            var fnt = new Font(FontFamily.GenericSansSerif, 10);

            e.DrawString("Start", fnt, Brushes.Red, new PointF(this.Start.X, this.Start.Y));
            e.DrawString("End", fnt, Brushes.Red, new PointF(this.End.X, this.End.Y));
        }
        #endregion

        #region IPopupMenu Members

        public ContextMenuStrip BuildPopupMenu(PointF mousePosition, ContextMenuStrip popup)
        {
            // Stored for the click handlers, which insert or delete relative to this position.
            this.MousePosition = mousePosition;

            // This uses the default pen width of 10 as the hit tolerance, and treats the curve as
            // open to match BuildSplinePath.
            var idx = Movement.GetNearestPointOnLine(mousePosition, this.IsSpline, this.points);

            if(idx >= 0)
            {
                var menuItem = new ToolStripMenuItem("Insert Point On Line");
                menuItem.Click += new System.EventHandler(AddPointToolStripMenuItem_Click);
                menuItem.Enabled = true;
                menuItem.Tag = idx;
                popup.Items.Add(menuItem);
            }

            var beginningPointMenuItem = new ToolStripMenuItem("Add Point at Beginning");
            beginningPointMenuItem.Click += new System.EventHandler(AddPointToolStripMenuItem_Click);
            beginningPointMenuItem.Enabled = true;
            // Tag 0 makes AddPointToolStripMenuItem_Click insert before the current start point.
            beginningPointMenuItem.Tag = 0;
            popup.Items.Add(beginningPointMenuItem);

            var endPointMenuItem = new ToolStripMenuItem("Add Point at End");
            endPointMenuItem.Click += new System.EventHandler(AddPointToolStripMenuItem_Click);
            endPointMenuItem.Enabled = true;
            // A tag equal to Count falls outside the valid insert range, so the click handler
            // appends the point instead. For example, with 3 points the tag is 3 and the new point
            // is added last.
            endPointMenuItem.Tag = this.points.Count();
            popup.Items.Add(endPointMenuItem);

            // Delete is offered only while more than two points remain and the click lies within a
            // 10-unit box around some point.
            if (this.points.Count() > 2 && this.points.Any(p => mousePosition.X >= (p.X - 10) && mousePosition.X <= (p.X + 10) && mousePosition.Y >= (p.Y - 10) && mousePosition.Y <= (p.Y + 10)))
            {
                var deletePointMenuItem = new ToolStripMenuItem("Delete Point");
                deletePointMenuItem.Click += new System.EventHandler(DeletePointToolStripMenuItem);
                deletePointMenuItem.Enabled = true;
                deletePointMenuItem.Tag = this.points.Count();
                popup.Items.Add(deletePointMenuItem);
            }

            return popup;
        }

        /// <summary>
        /// The menu item's Tag selects the position. After inserting, the spline is rebuilt and
        /// listeners are told that the whole grab-point set changed.
        /// </summary>
        private void AddPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(sender is ToolStripMenuItem)
            {
                if (((ToolStripMenuItem)sender).Tag is int)
                {
                    var idx = (int)((ToolStripMenuItem)sender).Tag;

                    if(idx >= 0 && idx < this.points.Count)
                    {
                        this.points.Insert(idx, this.MousePosition);
                    }
                    else // idx is all those Append option indexes so just add to the end
                    {
                        this.points.Add(this.MousePosition);
                    }

                    if (this.IsSpline)
                    {
                        this.splinePath = BuildSplinePath(this.points, false);
                        this.splinePoints = this.splinePath.PathPoints;
                    }

                    if (this.GrabPointListModified != null)
                    {
                        this.GrabPointListModified(sender, GrabPointInfo.EGrabPointType.ALL);
                    }
                }
            }
        }

        private void DeletePointToolStripMenuItem(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // The handler searches again for the first point within 10 units of the stored
                // click position.
                var foundPoint = this.points.Where(p => this.MousePosition.X >= (p.X - 10) && this.MousePosition.X <= (p.X + 10) && this.MousePosition.Y >= (p.Y - 10) && this.MousePosition.Y <= (p.Y + 10)).FirstOrDefault();

                this.points.Remove(foundPoint);


                if (this.IsSpline)
                {
                    this.splinePath = BuildSplinePath(this.points, false);
                    this.splinePoints = this.splinePath.PathPoints;
                }

                if (this.GrabPointListModified != null)
                {
                    this.GrabPointListModified(sender, GrabPointInfo.EGrabPointType.DRAG_POINT);
                }
            }
        }
        #endregion

        #region ISerialiseXml Members

        /// <summary>
        /// For example, two points (10,10) and (100,100) with IsSpline off give IsSpline="0" and
        /// Points="10,10,100,100". FinalState is written as its enum member name.
        /// </summary>
        public virtual string toXml()
        {
            string xml = "";

            xml += "<" + GetType().Name + " ";
            xml += "IsSpline=\"" + (this.IsSpline ? "1" : "0") + "\" ";
            xml += "FinalState=\"" + this.FinalState + "\" ";
            xml += "Points=\"";

            foreach (var point in this.points)
            {
                // Writes a flat x,y,x,y list in the invariant culture's number format, and
                // InitialiseFromXml parses it the same way.
                xml += point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture) + ",";
            }
            // This drops the comma left after the final y value. An empty point list yields
            // Points="".
            xml = xml.TrimEnd(',');

            xml += "\" />";

            return xml;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The element name must equal the runtime type name, the same name that toXml writes.
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            // Any attribute that is missing leaves the current value, such as the constructor
            // defaults, unchanged.
            var isSplineAttrib = node.Attributes["IsSpline"];
            if(isSplineAttrib != null)
            {
                this.IsSpline = (isSplineAttrib.Value.ToString() == "1");
            }

            var finalStateAttrib = node.Attributes["FinalState"];
            if (finalStateAttrib != null)
                this.FinalState = (EFinalState)Enum.Parse(typeof(EFinalState), finalStateAttrib.Value);

            var pointsAttrib = node.Attributes["Points"];
            if(pointsAttrib != null)
            {
                var splitString = pointsAttrib.Value.Split(',');

                // The point list is replaced entirely rather than merged, and the spline cache is
                // not cleared here.
                this.points = new List<PointF>();

                // Values are read in x,y pairs. For example, "10,10,100,100" splits into 4 items,
                // and i=0 and i=2 give two points. A trailing unpaired value is skipped, and an
                // empty string gives no points.
                for (int i = 0; i < splitString.Count() - 1; i+=2) // +=2 as we are looking at x and y values
                {
                    this.points.Add(new PointF(float.Parse(splitString[i], CultureInfo.InvariantCulture), float.Parse(splitString[i + 1], CultureInfo.InvariantCulture)));
                }
            }
        }

        #endregion

        #region IResources Members

        public Bitmap GetIcon()
        {
            // Returns the same static resource bitmap that Icon exposes.
            return Icon;
        }

        public static Bitmap Icon
        {
            get
            {
                return Lorvodex.Clip.Properties.Resources.move;
            }
        }

        #endregion
    }
}
