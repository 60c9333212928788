/*
 * Edits a closed shape made of a point list, drawn either as a polygon or as a smooth closed
 * curve, with optional rotation about a centre that can be moved. Points and the rotation centre
 * are stored as offsets from X and Y, which SetXYtoCenter keeps at the centre of the points'
 * bounding box. Grab-point queries rotate stored points into screen space, and drag handling
 * rotates mouse positions back before storing them. BuildPopupMenu records the mouse position in
 * the shape's own frame, and the Add Point and Delete Point handlers read that value, so they
 * depend on the menu having been built first. The points are saved as one invariant-culture
 * attribute, and SetXYtoCenter runs again when they are loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Lorvodex.Clip
{
    [Serializable]
    public class IrregularShape : ShapeObjectWithColour, IPopupMenu, IRotatable, IRotationCenter, ICustomShape
    {

        [System.ComponentModel.Category("Size")]
        [System.ComponentModel.Description("Width of the Object")]
        [System.ComponentModel.DisplayName("Width")]
        public override float Width
        {
            get
            {
                return this._width;
            }
            set
            {
                // Unlike the group, this allows any new width; an old width of zero leaves the
                // points unscaled.
                if (value != this._width
                    && OnPropertyChanging(_width, value, "Width"))
                {
                    float oldWidth = _width;
                    this._width = value;

                    if (oldWidth != 0 && this.points != null)
                    {
                        Matrix matrix = new Matrix();
                        // Points are relative to the shape centre, so scaling about the origin
                        // stretches the shape around its centre; for example, width 100 to 150
                        // moves a point at x = -50 to -75.
                        matrix.Scale(_width / oldWidth, 1, MatrixOrder.Append);
                        PointF[] transformPoints = this.points.ToArray();
                        matrix.TransformPoints(transformPoints);
                        this.points = transformPoints.ToList();

                        RebuildSpline();
                    }
                }
            }
        }

        private float _height;
        [System.ComponentModel.Category("Size")]
        [System.ComponentModel.Description("Height of the Object")]
        [System.ComponentModel.DisplayName("Height")]
        public override float Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value != _height
                    && OnPropertyChanging(_height, value, "Height"))
                {
                    float oldHeight = _height;
                    _height = value;

                    if (oldHeight != 0 && this.points != null)
                    {
                        Matrix matrix = new Matrix();
                        // Height already holds the new value here, so the ratio is new over old,
                        // as with Width.
                        matrix.Scale(1, Height / oldHeight, MatrixOrder.Append);
                        PointF[] transformPoints = this.points.ToArray();
                        matrix.TransformPoints(transformPoints);
                        this.points = transformPoints.ToList();

                        RebuildSpline();
                    }
                }
            }
        }

        [System.ComponentModel.Category("Shape")]
        [System.ComponentModel.Description("Determines if the line is straight or rounded")]
        [System.ComponentModel.DisplayName("Rounded")]
        public bool IsSpline { get; set; }

        private bool _customRotatePoint;
        [System.ComponentModel.Category("Rotation")]
        [System.ComponentModel.Description("Rotate around the center of the object or a custom point")]
        [System.ComponentModel.DisplayName("Custom Rotation Point")]
        public bool CustomRotatePoint
        {
            get
            {
                return _customRotatePoint;
            }
            set
            {
                // Turning the option off puts the centre back on the shape centre. Turning it on
                // while the centre is still at the origin moves it to offset 10,10. The grab list
                // is refreshed because the ROTATE_CENTER handle only exists while the option is
                // on.
                if (_customRotatePoint != value)
                {
                    _customRotatePoint = value;
                    if (!_customRotatePoint)
                    {
                        RotationCenter = new PointF(0, 0);
                    }
                    else if (RotationCenter.X == 0 && RotationCenter.Y == 0)
                    {
                        RotationCenter = new PointF(10, 10);
                    }
                    
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ROTATE_CENTER);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public PointF RotationCenter { get; set; }

        [NonSerialized]
        private GraphicsPath splinePath = new GraphicsPath();
        [NonSerialized]
        private PointF[] splinePoints;

        private List<PointF> points;
        [System.ComponentModel.Browsable(false)]
        public PointF[] ShapePoints
        {
            get
            {
                if (points != null)
                {
                    return points.ToArray();
                }
                return null;
            }
            set
            {
                points = value.ToList();
            }
        }

        [NonSerialized]
        PointF MousePosition;

        [NonSerialized]
        PointF draggingRotationCenter = Point.Empty;

        /// <summary>
        /// The corner arguments are absolute positions; SetXYtoCenter then turns them into offsets
        /// around the rectangle's centre.
        /// </summary>
        public IrregularShape(float startX, float startY, int endX, int endY, Color color, Color fillColor)
            : base(1, 1, 1, 1, color, fillColor)
        {
            points = new List<PointF>();
            points.Add(new PointF(startX, startY));
            points.Add(new PointF(startX, endY));
            points.Add(new PointF(endX, endY));
            points.Add(new PointF(endX, startY));

            RotationCenter = new PointF(0, 0);
            // The backing field already defaults to false, so this setter call changes nothing.
            CustomRotatePoint = false;
            // IsSpline is set before SetXYtoCenter so that the spline path is built there.
            IsSpline = true;
            SetXYtoCenter();
        }

        public IrregularShape()
            : base(150, 150, 150, 150, Color.Red, Color.Yellow)
        {
            points = new List<PointF>();
            points.Add(new PointF(100f, 100f));
            points.Add(new PointF(100f, 200f));
            points.Add(new PointF(200f, 200f));
            points.Add(new PointF(200f, 100f));

            RotationCenter = new PointF(0, 0);
            CustomRotatePoint = false;
            IsSpline = true;
            SetXYtoCenter();
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }
        public static Bitmap Icon
        {
            get
            {
                return Lorvodex.Clip.Properties.Resources.customshape;
            }
        }

        public override string DisplayName()
        {
            return "Shape";
        }

        /// <summary>
        /// Takes the bounding box of the points in absolute terms, stores its size, moves X and Y
        /// to its centre and re-expresses every point relative to that centre. For example, with X
        /// and Y at 0 and points (100,100), (100,200), (200,200), (200,100), the size becomes 100
        /// by 100, X and Y become 150, and the points become (-50,-50), (-50,50), (50,50),
        /// (50,-50).
        /// </summary>
        private void SetXYtoCenter()
        {
            float maxx = X + points.Max(p => p.X);
            float minx = X + points.Min(p => p.X);
            float maxy = Y + points.Max(p => p.Y);
            float miny = Y + points.Min(p => p.Y);
            _width = maxx - minx;
            _height = maxy - miny;
            float newx = minx + _width / 2;
            float newy = miny + _height / 2;
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = new PointF(points[i].X + X - newx, points[i].Y + Y - newy);
            }
            X = newx;
            Y = newy;
            if (IsSpline)
            {
                RebuildSpline();
            }
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1.0F, float scaleY = 1.0F)
        {
            if (!Visible)
            {
                return;
            }
            GraphicsState state = g.Save();
            try
            {
                // Rotation is applied around the rotation centre by translating to it, rotating
                // and translating back; scaling follows, so points are scaled before being
                // rotated.
                g.TranslateTransform(x, y);

                if (RotateAngle > 0 && RotateAngle < 360)
                {
                    g.TranslateTransform(RotationCenter.X, RotationCenter.Y);
                    g.RotateTransform(RotateAngle);
                    g.TranslateTransform(-RotationCenter.X, -RotationCenter.Y);
                }

                if (scaleX != 1 || scaleY != 1)
                {
                    g.ScaleTransform(scaleX, scaleY);
                }

                if (FillingColor != null)
                {
                    lock (splinePath)
                    {
                        RectangleF bounds;

                        // The brush gets the bounds of the flattened curve when one exists,
                        // otherwise a box of Width by Height centred on the origin.
                        if (IsSpline && splinePath != null)
                        {
                            bounds = splinePath.GetBounds();
                        }
                        else
                        {
                            bounds = new RectangleF(-Width / 2, -Height / 2, Width, Height);
                        }
                        using (Brush br = FillingColor.GetBrush(bounds))
                        {
                            if (br != null)
                            {
                                if (IsSpline)
                                {
                                    // The fill uses the raw points as curve control points, not
                                    // the flattened path.
                                    g.FillClosedCurve(br, points.ToArray());
                                }
                                else
                                {
                                    g.FillPolygon(br, points.ToArray());
                                }
                            }
                        }
                    }
                }
                if (DrawingColor != null)
                {
                    using (Pen pen = DrawingColor.GetPen())
                    {
                        if (pen != null)
                        {
                            // A closed curve needs more than two points; with fewer the outline
                            // falls back to a polygon even in rounded mode.
                            if (IsSpline && points.Count > 2)
                            {
                                g.DrawClosedCurve(pen, points.ToArray());
                            }
                            else
                            {
                                g.DrawPolygon(pen, points.ToArray());
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Exceptions thrown while drawing are swallowed above, so the graphics state is always
            // restored here.
            g.Restore(state);
        }

        /// <summary>
        /// Returns only the kinds requested by the flags. DRAG_POINT handles are tagged with the
        /// point's index, and the rotation-centre handle is listed only when a custom centre is
        /// enabled.
        /// </summary>
        public override List<Clip.GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            List<GrabPointInfo> ret = new List<GrabPointInfo>();

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
            {
                ret.Add(new GrabPointInfo("MOVE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.MOVE_OBJECT));
            }
            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                for (int i = 0; i < points.Count(); i++)
                {
                    ret.Add(new GrabPointInfo(i, Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                }
            }
            if (_customRotatePoint && grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ROTATE_CENTER))
            {
                ret.Add(new GrabPointInfo("ROTATE_ORIG", Cursors.SizeAll, GrabPointInfo.EGrabPointType.ROTATE_CENTER));
            }
            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
            {
                ret.Add(new GrabPointInfo("ROTATE", Cursors.Cross, GrabPointInfo.EGrabPointType.ANGLE));
            }
            return ret;
        }

        public override PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            // RotateAngle is in degrees; Rotate is given radians.
            double angle = this.RotateAngle * (Math.PI / 180);

            if (grabPointType == GrabPointInfo.EGrabPointType.ANGLE)
            {
                if (draggingRotationCenter.IsEmpty)
                {
                    // The angle handle sits 20 units left of the absolute rotation centre and is
                    // turned about that centre by the current angle.
                    return ShapeObject.Rotate(
                                new PointF(this.RotationCenter.X + this.X - 20,
                                this.RotationCenter.Y + this.Y), new PointF(this.RotationCenter.X + this.X,
                                this.RotationCenter.Y + this.Y), angle);
                }
                else
                {
                    // While the centre is being dragged, the angle handle follows it, unrotated.
                    return new PointF(draggingRotationCenter.X - 20, draggingRotationCenter.Y);
                }

            }
            else if (grabPointType == GrabPointInfo.EGrabPointType.MOVE_OBJECT)
            {
                return new PointF(this.X, this.Y);
            }
            else if (_customRotatePoint && grabPointType == GrabPointInfo.EGrabPointType.ROTATE_CENTER)
            {
                if (draggingRotationCenter.IsEmpty)
                {
                    return new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y);
                }
                else
                {
                    return new PointF(draggingRotationCenter.X, draggingRotationCenter.Y); ;
                }
            }
            else if (tag is int)
            {
                int point = (int)tag;
                // Each stored point is made absolute and rotated about the absolute centre, so its
                // handle sits where Draw shows the vertex.
                return ShapeObject.Rotate(new PointF(points[point].X + this.X, points[point].Y + this.Y), new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y), angle);
            }
            else
            {
                return Point.Empty;
            }
        }

        public override bool MoveGrabPoint(Clip.GrabPointInfo info, PointF poldPoint, PointF pnewPoint, bool isComplete)
        {
            // Rotating by 360 minus the angle undoes the shape's rotation, bringing the mouse
            // positions back into the unrotated frame in which points are stored.
            double angle = (360 - RotateAngle) * (Math.PI / 180);

            PointF oldPoint = Rotate(poldPoint, new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y), angle);
            PointF newPoint = Rotate(pnewPoint, new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y), angle);

            // An unchanged position mid-drag is not reported as a change; the completing call
            // always goes through.
            if (info == null || (oldPoint == newPoint && !isComplete))
            {
                return false;
            }

            if (info.GrabPointType == GrabPointInfo.EGrabPointType.ROTATE_CENTER)
            {
                if (!isComplete)
                {
                    // During the drag only the screen position is tracked. On completion it is
                    // stored as an offset from X and Y, taken from the unrotated mouse point.
                    draggingRotationCenter = new PointF(pnewPoint.X, pnewPoint.Y);
                }
                else
                {
                    RotationCenter = new PointF(pnewPoint.X - X, pnewPoint.Y - Y);
                    draggingRotationCenter = PointF.Empty;
                }
            }
            else if (info.GrabPointType == GrabPointInfo.EGrabPointType.ANGLE)
            {
                double nangle = Clip.ShapeObject.GetAngle(pnewPoint, new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y));

                // The angle from the rotation centre to the mouse becomes the new rotation,
                // rounded to three decimals.
                RotateAngle = (float)Math.Round(nangle, 3);
            }
            else if (info.GrabPointType == GrabPointInfo.EGrabPointType.MOVE_OBJECT)
            {
                // Moving only changes X and Y, since the points are stored relative to them.
                this.X = pnewPoint.X;
                this.Y = pnewPoint.Y;
            }
            else if (info.Tag is int)
            {
                int pnt = (int)info.Tag;
                if (pnt >= 0 && pnt < points.Count())
                {
                    // The inverse-rotated mouse point becomes the vertex's new offset. An index
                    // outside the list leaves the points unchanged, and the size is then
                    // recomputed from the point extents.
                    points[pnt] = new PointF(newPoint.X - X, newPoint.Y - Y);
                    if (isComplete && IsSpline)
                    {
                        RebuildSpline();
                    }
                    _width = points.Max(p => p.X) - points.Min(p => p.X);
                    _height = points.Max(p => p.Y) - points.Min(p => p.Y);
                }

                if (isComplete)
                {
                    // Once the drag is complete, the shape is re-centred on its new bounding box
                    // and every grab point is refreshed.
                    SetXYtoCenter();
                    if (IsSpline)
                    {
                        RebuildSpline();
                    }
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ALL);
                }
            }

            return true;
        }

        public ContextMenuStrip BuildPopupMenu(PointF mousePosition, ContextMenuStrip popup)
        {
            // A separator keeps these entries apart from items that other code has already added
            // to the popup.
            if (popup.Items.Count > 0)
            {
                popup.Items.Add(new ToolStripSeparator());
            }

            double angle = (360 - RotateAngle) * (Math.PI / 180);

            // The mouse is rotated about the absolute rotation centre, as in MoveGrabPoint.
            MousePosition = ShapeObject.Rotate(mousePosition, new PointF(this.RotationCenter.X + this.X, this.RotationCenter.Y + this.Y), angle);
            int nearestPointOnLine = Movement.GetNearestPointOnLine(
                            new PointF(MousePosition.X - this.X, MousePosition.Y - this.Y),
                            IsSpline,
                            points,
                            true, 10);
            // A non-negative result is an index into the points, stored in the item's Tag as the
            // insert position for the new point.
            if (nearestPointOnLine >= 0)
            {
                ToolStripMenuItem miAddPoint = new ToolStripMenuItem("Add Point");
                miAddPoint.Click += new EventHandler(AddPointToolStripMenuItem_Click);

                miAddPoint.Enabled = true;
                miAddPoint.Tag = nearestPointOnLine;
                popup.Items.Add(miAddPoint);
            }

            // Delete is offered only with more than three points, so at least three remain, and
            // only when the mouse lies within a 10-unit box around some vertex.
            if (points.Count > 3
                && points.Any(p => MousePosition.X - this.X >= p.X - 10 &&
                            MousePosition.X - this.X <= p.X + 10 &&
                            MousePosition.Y - this.Y >= p.Y - 10 &&
                            MousePosition.Y - this.Y <= p.Y + 10))
            {
                ToolStripMenuItem miDeletePoint = new ToolStripMenuItem("Delete Point");
                miDeletePoint.Click += new EventHandler(DeletePointToolStripMenuItem);

                miDeletePoint.Enabled = true;
                // The delete handler does not read this Tag; it finds the vertex again from
                // MousePosition.
                miDeletePoint.Tag = points.Count;
                popup.Items.Add(miDeletePoint);
            }

            return popup;
        }

        private void AddPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem
                && ((ToolStripMenuItem)sender).Tag is int)
            {
                int item = (int)((ToolStripMenuItem)sender).Tag;
                if (item >= 0 && item < points.Count())
                {
                    // Inserting before the returned index puts the new point between its
                    // neighbours; an index out of range appends it to the end instead.
                    points.Insert(item, new PointF(MousePosition.X - this.X, MousePosition.Y - this.Y));
                }
                else
                {
                    points.Add(new PointF(MousePosition.X - this.X, MousePosition.Y - this.Y));
                }
                RebuildSpline();
                // Indices shift after an insert, so the DRAG_POINT handles are rebuilt.
                OnGrabListChanged(sender, GrabPointInfo.EGrabPointType.DRAG_POINT);
            }
        }


        private void RebuildSpline()
        {
            if (IsSpline)
            {
                lock (splinePath)
                {
                    splinePath.Reset();
                    // With two or fewer points the path stays empty after the reset. Flatten
                    // replaces the curve with line segments, and their points are cached in
                    // splinePoints.
                    if (points.Count() > 2)
                    {
                        splinePath.AddClosedCurve(points.ToArray());
                        splinePath.Flatten();
                    }
                    splinePoints = splinePath.PathPoints;
                }
            }
        }

        private void DeletePointToolStripMenuItem(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Takes the first vertex inside the 10-unit box around the recorded mouse
                // position, using the same test that enabled the menu item.
                PointF pointToRemove = points.Where(p => MousePosition.X - this.X >= p.X - 10 &&
                            MousePosition.X - this.X <= p.X + 10 &&
                            MousePosition.Y - this.Y >= p.Y - 10 &&
                            MousePosition.Y - this.Y <= p.Y + 10).FirstOrDefault();

                points.Remove(pointToRemove);
                
                if (IsSpline)
                {
                    RebuildSpline();
                }

                OnGrabListChanged(sender, GrabPointInfo.EGrabPointType.DRAG_POINT);
            }
        }

        public override string toXml()
        {
            // Writes the points as a flat x,y list in invariant culture with the last comma
            // trimmed; for example, (-50,-50) and (50,0) become Points="-50,-50,50,0".
            string points = "";
            points += "Points=\"";
            foreach (PointF p in this.points)
            {
                points += "" + p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture) + ",";
            }
            points = points.TrimEnd(',');
            points += "\"";

            return SerialisationHelper.Serialise(this, points);
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != this.GetType().Name)
            {
                throw new Exception("Invalid file format");
            }

            // The other properties are set by the helper before the points are replaced.
            SerialisationHelper.SetPropertiesFromXml(this, node);

            XmlAttribute attr = node.Attributes["Points"];
            if (attr != null)
            {
                string[] thepoints = attr.Value.Split(',');
                points = new List<PointF>();
                // Values are read in pairs; an unpaired trailing value is ignored. Without a
                // Points attribute the constructor's default points remain.
                for (int i = 0; i < thepoints.Length - 1; i += 2)
                {
                    points.Add(new PointF(float.Parse(thepoints[i], CultureInfo.InvariantCulture), float.Parse(thepoints[i + 1], CultureInfo.InvariantCulture)));
                }
            }
            // Size and centre are derived again from the loaded points, and the spline is rebuilt
            // when rounded mode is on.
            SetXYtoCenter();
        }



    }
}
