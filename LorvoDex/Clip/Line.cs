/*
 * Implements an editable polyline or rounded curve whose points are stored as offsets from the
 * object's centre at X, Y. GetGrabPoints lists the handles, and GetGrabPoint places each one on
 * screen by rotating it about RotationCenter. MoveGrabPoint undoes that rotation before it changes
 * a point, the centre, the angle or the position. When an edit completes, SetXYtoCenter recentres
 * X, Y on the points' bounding box. For rounded lines RebuildSpline caches a widened path that
 * sizes the brush in Draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;

namespace Lorvodex.Clip
{
    [Serializable]
    public class Line : ShapeObject, IPopupMenu, IRotatable, IRotationCenter, ICustomShape, IFillColorSuport
    {
        /// <summary>
        /// Flattened outline points of the widened spline, cached by RebuildSpline; while this is
        /// null, Draw recentres a rounded line, which also builds the path.
        /// </summary>
        [NonSerialized]
        private PointF[] splinePoints = null;
        /// <summary>
        /// The mouse position from BuildPopupMenu with the rotation undone, kept for the click
        /// handlers, which run later and receive only the menu item.
        /// </summary>
        [NonSerialized]
        private PointF MousePosition;
        /// <summary>
        /// Offsets from X, Y; after SetXYtoCenter their bounding box is centred on (0, 0).
        /// </summary>
        private List<PointF> points = new List<PointF>();
        /// <summary>
        /// Draw and RebuildSpline both lock on this path; because it is not serialized, it is null
        /// after deserialization until Draw creates it again.
        /// </summary>
        [NonSerialized]
        private GraphicsPath splinePath = new GraphicsPath();
        private float _height;
        private FillingColor _fillingColor = null;

        [Category("Size"), Description("Width of the Object"), DisplayName("Width")]
        public override float Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (value != _width && OnPropertyChanging(_width, value, "Width"))
                {
                    // Points are scaled horizontally by new width over old, e.g. 50 to 100 doubles
                    // every X offset from the centre. An old width of 0 leaves the points unscaled.
                    float oldWidth = _width;
                    _width = value;
                    if (oldWidth != 0 && points != null && points.Count() > 0)
                    {
                        //Stretch the Object by this Amount
                        Matrix mx = new Matrix();
                        // Scaling about the origin works because the points are offsets from the
                        // centre, so the shape stretches and stays centred.
                        mx.Scale(Width / oldWidth, 1);
                        PointF[] pts = points.ToArray();
                        mx.TransformPoints(pts);
                        points = pts.ToList();
                        RebuildSpline();
                    }
                }
            }
        }
        [Category("Size"), Description("Height of the Object"), DisplayName("Height")]
        public override float Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value != _height && OnPropertyChanging(_height, value, "Height"))
                {
                    // Same stretch as Width, applied to Y offsets; a flat line with height 0
                    // is left unscaled here.
                    float oldHeight = _height;
                    _height = value;
                    if (oldHeight != 0 && points != null && points.Count > 0)
                    {
                        //Stretch the Object by this Amount
                        Matrix mx = new Matrix();
                        mx.Scale(1, Height / oldHeight);
                        PointF[] pts = points.ToArray();
                        mx.TransformPoints(pts);
                        points = pts.ToList();
                        RebuildSpline();
                    }
                }
            }
        }
        /// <summary>
        /// Setting this does not rebuild the spline path; Draw does that through SetXYtoCenter when
        /// splinePoints is still null and there are more than two points.
        /// </summary>
        [Category("Line"), Description("Determins if the line is straight or rounded"), DisplayName("Rounded")]
        public bool IsSpline
        {
            get;
            set;
        }
        [Category("Rotation"), Description("Rotate around the center of the object or a custom point"), DisplayName("Custom Rotation Point")]
        public bool CustomRotatePoint
        {
            get
            {
                return _customRotatePoint;
            }
            set
            {
                if (_customRotatePoint != value)
                {
                    _customRotatePoint = value;
                    if (!_customRotatePoint)
                    {
                        // Turning the custom point off moves the centre back to the object centre,
                        // (0, 0) in local offsets.
                        RotationCenter = new PointF(0, 0);
                    }
                    else if (RotationCenter.X == 0 && RotationCenter.Y == 0)
                    {
                        // A centre at the origin would sit under the MOVE handle at X, Y, so
                        // turning the custom point on moves it to (10, 10) to keep the two handles
                        // apart.
                        RotationCenter = new PointF(10, 10);
                    }
                    // GetGrabPoints lists the ROTATE_CENTER handle only while the custom point is
                    // on, so the grab list has to be rebuilt.
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ROTATE_CENTER);
                }
            }
        }
        [Category("Color"), Description("Colour of the Line"), DisplayName("Line Colour")]
        public FillingColor FillingColor
        {
            get { return _fillingColor; }
            set
            {
                // Casting to object forces a reference comparison, so any overloaded equality
                // operator on FillingColor is bypassed.
                if ((object)value != _fillingColor && OnPropertyChanging(_fillingColor, value, "FillingColor"))
                {
                    _fillingColor = value;
                }
            }
        }
        private bool _customRotatePoint = false;
        [Category("Color"), Description("Width of the Line"), DisplayName("Line Width")]
        public float LineWidth
        {
            get;
            set;
        }
        [Browsable(false)]
        public PointF RotationCenter
        {
            get; set;
        }

        [Browsable(false)]
        public PointF[] ShapePoints
        {
            get
            {
                if (points != null)
                {
                    // Returns a copy, so changing the array does not change the line.
                    return points.ToArray();
                }
                return null;
            }
            set
            {
                // Replaces the list as given; it does not recentre, recompute Width and Height, or
                // rebuild the spline.
                points = value.ToList();
            }
        }

        public Line(float startX, float startY, int endX, int endY, Color color, Color fillColor)
            : base(1, 1, 1, 1)
        {
            points.Add(new PointF(startX, startY));
            points.Add(new PointF(endX, endY));
            this.FillingColor = new FillingColor(Color.Red);
            FillingColor.BlendToColor = Color.Yellow;
            LineWidth = 3;
            // Turns the absolute points into offsets about their midpoint and sets Width and
            // Height from them, replacing the base constructor's 1 by 1.
            SetXYtoCenter();
            this.FillingColor.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(Color_PropertyChanging);
        }

        public Line()
            : base(1, 1, 1, 1)
        {
            points.Add(new PointF(10, 10));
            points.Add(new PointF(20, 20));
            this.FillingColor = new FillingColor(Color.Red);
            LineWidth = 3;
            SetXYtoCenter();
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Properties.Resources.line; }
        }

        public override String DisplayName()
        {
            return "Line";
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1, float scaleY = 1)
        {
            // Returns before Save, so a hidden line has no graphics state to restore.
            if (!Visible)
            {
                return;
            }
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            g.TranslateTransform(x, y);
            // Rotation is about RotationCenter: translate to it, rotate, then translate back. This
            // matches the rotation GetGrabPoint applies to the handles, and scaling then applies
            // in the rotated frame.
            if (RotateAngle > 0 && RotateAngle < 360)
            {
                g.TranslateTransform(RotationCenter.X, RotationCenter.Y);
                g.RotateTransform(RotateAngle);
                g.TranslateTransform(-RotationCenter.X, -RotationCenter.Y);
            }
            if (scaleX != 1.0f || scaleY != 1.0f)
            {
                g.ScaleTransform(scaleX, scaleY);
            }

            if (FillingColor != null && LineWidth > 0)
            {
                if (splinePath == null)
                {
                    splinePath = new GraphicsPath();
                }
                lock (splinePath)
                {
                    if (IsSpline && splinePoints == null && points.Count > 2)
                    {
                        SetXYtoCenter();
                    }
                    // The brush bounds cover the stroke. A spline uses the widened path's bounds;
                    // otherwise the points' box grows by LineWidth on each side, so points (-5,-5)
                    // and (5,5) with width 3 give (-8, -8, 16, 16).
                    RectangleF r = IsSpline && splinePath != null ? splinePath.GetBounds() : new RectangleF(points.Min(m1 => m1.X) - LineWidth, points.Min(m2 => m2.Y) - LineWidth, points.Max(m3 => m3.X) - points.Min(m4 => m4.X) + LineWidth * 2, points.Max(m5 => m5.Y) - points.Min(m6 => m6.Y) + LineWidth * 2);
                    using (Brush b = FillingColor.GetBrush(r))
                    {
                        if (b != null)
                        {
                            using (Pen p = new Pen(b, LineWidth))
                            {
                                if (p != null)
                                {
                                    if (IsSpline)
                                    {
                                        // DrawCurve draws a cardinal spline through every point,
                                        // while DrawLines joins the points with straight segments.
                                        g.DrawCurve(p, points.ToArray());
                                    }
                                    else
                                    {
                                        g.DrawLines(p, points.ToArray());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            g.Restore(gs);
        }

        /// <summary>
        /// Works in absolute coordinates and writes _width and _height directly, so the stretching
        /// setters do not rescale the points; X, Y then moves to the box centre.
        /// </summary>
        private void SetXYtoCenter()
        {
            float maxX = X + points.Max(p => p.X);
            float minX = X + points.Min(p => p.X);
            float maxY = Y + points.Max(p => p.Y);
            float minY = Y + points.Min(p => p.Y);
            _width = maxX - minX;
            _height = maxY - minY;
            float cX = minX + Width / 2;
            float cY = minY + Height / 2;

            for (int i = 0; i < points.Count; i++)
            {
                // Each point keeps its absolute position. With X 1 and points (10,10) and (20,20),
                // the box runs from 11 to 21 and the centre is 16, so the points become (-5,-5)
                // and (5,5) and X becomes 16.
                points[i] = new PointF(points[i].X + X - cX, points[i].Y + Y - cY);
            }
            X = cX;
            Y = cY;

            if (IsSpline)
            {
                RebuildSpline();
            }
        }
        /// <summary>
        /// Widening with a pen of LineWidth turns the curve into the outline of the stroked area,
        /// and Flatten replaces curves with line segments. With two points or fewer the path is
        /// left empty and splinePoints keeps its previous value.
        /// </summary>
        private void RebuildSpline()
        {
            if (IsSpline && splinePath != null)
            {
                lock (splinePath)
                {
                    splinePath.Reset();
                    if (points.Count() > 2)
                    {
                        splinePath.AddCurve(points.ToArray());
                        using (Pen pen = new Pen(Color.Red, LineWidth))
                        {
                            splinePath.Widen(pen);
                        }
                        splinePath.Flatten();
                        splinePoints = splinePath.PathPoints;
                    }
                }
            }
        }

        public override List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            List<GrabPointInfo> lpoints = new List<GrabPointInfo>();
            if (((Enum)grabPointType).HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
            {
                lpoints.Add(new GrabPointInfo("MOVE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.MOVE_OBJECT));
            }
            if (((Enum)grabPointType).HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                for (int i = 0; i < points.Count(); i++)
                {
                    // Point handles carry their index as an int Tag, which is how GetGrabPoint and
                    // MoveGrabPoint tell them apart from the handles tagged with strings.
                    lpoints.Add(new GrabPointInfo(i, Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                }
            }
            if (_customRotatePoint && ((Enum)grabPointType).HasFlag(GrabPointInfo.EGrabPointType.ROTATE_CENTER))
            {
                lpoints.Add(new GrabPointInfo("ROTATE_ORIG", Cursors.SizeAll, GrabPointInfo.EGrabPointType.ROTATE_CENTER));
            }
            if (((Enum)grabPointType).HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
            {
                lpoints.Add(new GrabPointInfo("ROTATE", Cursors.Cross, GrabPointInfo.EGrabPointType.ANGLE));
            }
            return lpoints;
        }

        /// <summary>
        /// Screen position of the rotation centre during a drag of that handle; empty when no such
        /// drag is in progress.
        /// </summary>
        private PointF draggingRotationCenter = Point.Empty;
        public override PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            // RotateAngle is in degrees, while ShapeObject.Rotate takes radians.
            double angle = this.RotateAngle * (Math.PI / 180);
            if (grabPointType == GrabPointInfo.EGrabPointType.ANGLE)
            {
                if (draggingRotationCenter.IsEmpty)
                {
                    // The angle handle sits 20 units left of the rotation centre and turns with
                    // the line; during a centre drag it follows the drag position without
                    // rotation.
                    return ShapeObject.Rotate(new PointF(RotationCenter.X + X - 20, RotationCenter.Y + Y), new PointF(RotationCenter.X + X, RotationCenter.Y + Y), angle);
                }
                else
                {
                    return new PointF(draggingRotationCenter.X - 20, draggingRotationCenter.Y);
                }
            }
            else if (grabPointType == GrabPointInfo.EGrabPointType.MOVE_OBJECT)
            {
                return new PointF(X, Y);
            }
            else if (_customRotatePoint)
            {
                if (grabPointType == GrabPointInfo.EGrabPointType.ROTATE_CENTER)
                {
                    if (draggingRotationCenter.IsEmpty)
                    {
                        return new PointF(RotationCenter.X + X, RotationCenter.Y + Y);
                    }
                    else
                    {
                        return new PointF(draggingRotationCenter.X, draggingRotationCenter.Y);
                    }
                }
            }
            // Other types, including ROTATE_CENTER when the custom point is off, reach this
            // lookup, which needs an int index within range; anything else returns PointF.Empty.
            if (tag is int)
            {
                int index = (int)tag;

                if (index >= 0 && index < points.Count)
                {
                    // Each point is rotated about RotationCenter, so its handle sits where Draw
                    // shows the point.
                    return Rotate(new PointF(points[index].X + X, points[index].Y + Y), new PointF(RotationCenter.X + X, RotationCenter.Y + Y), angle);
                }
            }
            return PointF.Empty;
        }

        public override bool MoveGrabPoint(GrabPointInfo info, PointF poldPoint, PointF pnewPoint, bool isComplete)
        {
            // Rotating by 360 minus the angle undoes the rotation; 90 degrees gives 270, the same
            // as -90, which puts both points in the line's unrotated frame.
            double undoAngle = (360 - RotateAngle) * (Math.PI / 180);
            PointF oldPoint = ShapeObject.Rotate(poldPoint, new PointF(RotationCenter.X + X, RotationCenter.Y + Y), undoAngle);
            PointF newPoint = ShapeObject.Rotate(pnewPoint, new PointF(RotationCenter.X + X, RotationCenter.Y + Y), undoAngle);
            // Calls that are not complete and do not move the point are ignored; a completing call
            // is always processed.
            if (info == null || ((oldPoint == newPoint) && !isComplete))
            {
                return false;
            }

            if (info.GrabPointType == GrabPointInfo.EGrabPointType.ROTATE_CENTER)
            {
                if (!isComplete)
                {
                    // During the drag only a preview is stored, in screen coordinates;
                    // RotationCenter changes only when the drag completes.
                    draggingRotationCenter = new PointF(pnewPoint.X, pnewPoint.Y);
                }
                else
                {
                    RotationCenter = new PointF(newPoint.X - X, newPoint.Y - Y);
                    draggingRotationCenter = Point.Empty;
                }
            }
            else if (info.GrabPointType == GrabPointInfo.EGrabPointType.ANGLE)
            {
                double angle = ShapeObject.GetAngle(pnewPoint, new PointF(RotationCenter.X + X, RotationCenter.Y + Y));
                // Measured from the screen point without the rotation undone, because the result
                // replaces the old angle instead of adding to it.
                RotateAngle = (float)Math.Round(angle, 3);
            }
            else if (info.GrabPointType == GrabPointInfo.EGrabPointType.MOVE_OBJECT)
            {
                X = pnewPoint.X;
                Y = pnewPoint.Y;
            }
            else if (info.Tag is int)
            {
                int index = (int)info.Tag;
                if (index >= 0 && index < points.Count())
                {
                    points[index] = new PointF(newPoint.X - X, newPoint.Y - Y);
                    //If the complete flag is set, force a recalc of the Spline
                    if (isComplete && IsSpline)
                    {
                        RebuildSpline();
                    }
                    // Written to the fields, so the stretching setters do not rescale the points
                    // just edited.
                    _width = points.Max(p => p.X) - points.Min(p => p.X);
                    _height = points.Max(p => p.Y) - points.Min(p => p.Y);
                }
            }
            if (isComplete)
            {
                // Recentring moves X, Y and shifts every point, so the change is announced for all
                // handle kinds.
                SetXYtoCenter();
                if (IsSpline)
                {
                    RebuildSpline();
                }
                OnGrabListChanged(this, GrabPointInfo.EGrabPointType.ALL);
            }
            return true;
        }

        public ContextMenuStrip BuildPopupMenu(PointF mousePosition, ContextMenuStrip popup)
        {
            if (popup.Items.Count > 0)
                popup.Items.Add(new ToolStripSeparator());

            // The mouse is unrotated about the rotation centre used by the grab
            // handles.
            double angle = (360 - RotateAngle) * (Math.PI / 180);
            MousePosition = ShapeObject.Rotate(mousePosition, new PointF(RotationCenter.X + X, RotationCenter.Y + Y), angle);
            // A negative result means the mouse is not on the line, and then no insert item is
            // offered; otherwise the result is the index to insert at.
            int lineNearest = Movement.GetNearestPointOnLine(new PointF(MousePosition.X - X, MousePosition.Y - Y), IsSpline, points, false, (int)LineWidth);

            if (lineNearest >= 0)
            {
                ToolStripMenuItem tsiAdd = new ToolStripMenuItem("Insert Point On Line");
                tsiAdd.Click += new EventHandler(AddPointToolStripMenuItem_Click);
                tsiAdd.Enabled = true;
                tsiAdd.Tag = lineNearest;
                popup.Items.Add(tsiAdd);
            }

            ToolStripMenuItem tsiAdd0 = new ToolStripMenuItem("Add Point at Beginning");
            tsiAdd0.Click += new EventHandler(AddPointToolStripMenuItem_Click);
            tsiAdd0.Enabled = true;
            tsiAdd0.Tag = 0;
            popup.Items.Add(tsiAdd0);

            ToolStripMenuItem tsiAddend = new ToolStripMenuItem("Add Point at End");
            tsiAddend.Click += new EventHandler(AddPointToolStripMenuItem_Click);
            tsiAddend.Enabled = true;
            // The Tag equals the point count, one past the last index, so the click handler
            // appends the point instead of inserting it.
            tsiAddend.Tag = points.Count;
            popup.Items.Add(tsiAddend);

            // Deletion is offered only when there are more than two points, so a line keeps at
            // least two. The mouse must also lie within 10 units of a point on both axes.
            if (points.Count > 2 && points.Any
                (p => MousePosition.X - X >= p.X - 10 && 
                      MousePosition.X - X <= p.X + 10 &&
                      MousePosition.Y - Y >= p.Y - 10 && 
                      MousePosition.Y - Y <= p.Y + 10))
            {
                ToolStripMenuItem tsiDel = new ToolStripMenuItem("Delete Point");
                tsiDel.Click += DeletePointToolStripMenuItem;
                tsiDel.Enabled = true;
                // The delete handler ignores this Tag and finds the point again from
                // MousePosition.
                tsiDel.Tag = points.Count;
                popup.Items.Add(tsiDel);
            }
            return popup;
        }

        private void AddPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is int)
            {
                int pos = (int)((ToolStripMenuItem)sender).Tag;
                if (pos >= 0 && pos < points.Count)
                {
                    // The point is stored relative to X, Y at the mouse position with the rotation
                    // undone; the line is not recentred here.
                    points.Insert(pos, new PointF(MousePosition.X - X, MousePosition.Y - Y));
                }
                else
                {
                    points.Add(new PointF(MousePosition.X - X, MousePosition.Y - Y));
                }
                if (IsSpline)
                {
                    RebuildSpline();
                }
                OnGrabListChanged(sender, GrabPointInfo.EGrabPointType.DRAG_POINT);
            }
        }

        private void DeletePointToolStripMenuItem(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Uses the same 10-unit box as BuildPopupMenu, and Remove takes out the first
                // point equal to the match.
                PointF removePoint = points.Where(p => MousePosition.X - X >= p.X - 10 && MousePosition.X - X <= p.X + 10 && MousePosition.Y - Y >= p.Y - 10 && MousePosition.Y - Y <= p.Y + 10).FirstOrDefault();
                points.Remove(removePoint);
                if (IsSpline)
                {
                    RebuildSpline();
                }
                OnGrabListChanged(sender, GrabPointInfo.EGrabPointType.DRAG_POINT);
            }
        }

    }
}
