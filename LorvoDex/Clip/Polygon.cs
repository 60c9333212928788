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
    /// <summary>
    /// Polygon of 3 to 10 sides. Its points are offsets from the centre (X, Y). When Regular is set
    /// the points are rebuilt from Width and Height. Otherwise each vertex is edited on its own and
    /// stored as it is.
    /// </summary>
    [Serializable]
    public class Polygon : ShapeObjectWithColour, ICustomShape
    {
        [Category("Size")]
        [Description("Width of the Object")]
        [DisplayName("Width")]
        public override float Width
        {
            get { return _width; }
            set
            {
                // Only a regular polygon is rebuilt on resize. An irregular one keeps its
                // hand-placed points whatever the Width.
                if (value != _width &&  OnPropertyChanging(_width, value, "Width"))
                {
                    _width = value; 
                    if(points!=null && Regular)
                        CreateRegularPolygonPoints(X, Y, points.Length);
                }
            }
        }
        [Category("Size")]
        [Description("Height of the Object")]
        [DisplayName("Height")]
        public override float Height
        {
            get { return _height; }
            set
            {
                if (value != _height && OnPropertyChanging(_height, value, "Height"))
                {
                    _height = value;
                    if(points!=null && Regular)
                        CreateRegularPolygonPoints(X, Y, points.Length);
                }
            }
        }

        [Category("Type")]
        [Description("Type of Polygon")]
        [DisplayName("Number of Sides")]
        public int NumberOfSides
        {
            get { if(points!=null)
                    return points.Length;
                return 0;   
            }
            set
            {
                // Only 3 to 10 sides are accepted, matching CreateRegularPolygonPoints, which
                // throws outside that range. Out-of-range values are ignored without an error.
                if (value > 2 && value <= 10 && value != NumberOfSides && OnPropertyChanging(NumberOfSides, value, "NumberOfSides"))
                {
                    CreateRegularPolygonPoints(X, Y, value);
                    // The number of drag handles depends on the point count, so listeners must
                    // rebuild their grab list.
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.DRAG_POINT);
                }
            }
        }

        private float _width, _height;
        private bool _regular;

        [Category("Type")]
        [Description("Defines if polygon is regular or irregular shape.")]
        [DisplayName("Regular Shape")]
        public bool Regular
        {
            get { return _regular; }
            set
            {
                if (value != _regular)
                {
                    _regular = value;
                    // Switching back to regular discards any hand-edited vertices. Switching to
                    // irregular keeps the current points as the starting shape.
                    if (_regular && NumberOfSides > 2)
                    {
                        CreateRegularPolygonPoints(X, Y, NumberOfSides);
                    }
                    OnGrabListChanged(this, GrabPointInfo.EGrabPointType.DRAG_POINT);
                }
            }
        }

        [Browsable(false)]
        public PointF[] ShapePoints
        {
            get { return points; }
            set
            {
                points = value;
            }
        }

        protected PointF[] points;

        /// <summary>
        /// The bounding box is 2·radius square. For example, radius 20 gives Width and Height of
        /// 40, so the vertices lie on a circle of radius 20.
        /// </summary>
        public Polygon(float x, float y, int numberOfPoints, float radius, Color color, Color fillColour) 
            : base(x, y, radius*2, radius*2, color, fillColour)
        {
            // Regular is set before the points exist, so its setter skips the rebuild
            // (NumberOfSides is 0) and the next line builds them.
            Regular = true;
            CreateRegularPolygonPoints(x,y,numberOfPoints);
        }

        public Polygon()
            : base(1, 1, 10, 10, Color.Red, Color.Yellow)
        {
            // No points are created here. points stays null until NumberOfSides is set or the
            // points are loaded from XML, and Draw returns early until then.
            Regular = true;
        }

        #region Helper Function
        /// <summary>
        /// this method sets the points for a regular polygon.
        /// </summary>
        /// <param name="numberOfPoints">polygon is number of points</param>
        private void CreateRegularPolygonPoints(float x, float y, int numberOfPoints)
        {
            if (numberOfPoints < 3 || numberOfPoints > 10)
                throw new Exception("Unsupported Polygon");

            X = x;
            Y = y;
            points = new PointF[numberOfPoints];
            double fixedangle = 0;
            if (numberOfPoints == 3)
                fixedangle = 90 - 60; //fixed angle is 30 deg (90-60) and the angle turned is 360/3, hence the 60
            if (numberOfPoints == 4)
                fixedangle = 0; //because the angle turned is 360/4, then the fixed angle must be zero.
            else if (numberOfPoints == 5)
                fixedangle = 360 - (90 - 72); //fixed angle is -18 deg (90-72) and the angle turned is 360/5, hence the 72
            // The vertices are spread evenly around an ellipse with semi-axes Width/2 and
            // Height/2, starting at fixedangle degrees. For example, 4 sides at 40×40 gives
            // (20,0), (0,20), (-20,0), (0,-20).
            double angle = 2 * Math.PI / numberOfPoints;
            double th = fixedangle * (Math.PI / 180);
            for (int i = 0; i < numberOfPoints; i++)
            {
                float vectorX = (float)(Math.Cos(th) * Width / 2);
                float vectorY = (float)(Math.Sin(th) * Height / 2);
                points[i] = new PointF(vectorX, vectorY);
                th += angle;
            }
        }
        #endregion

        

        /// <summary>
        /// Returns the name of the object.
        /// </summary>
        /// <returns></returns>
        public override string DisplayName()
        {
            if (points == null)
                return "Polygon";
            switch(points.Length)
            {
                case 3: return "Triangle";
                case 4: return "Rectangle";
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10: return "Polygon";
                default: return "Undefined";
            }
        }

        /// <summary>
        /// Returns an icon that represents the development shape object.
        /// </summary>
        /// <returns></returns>
        public override Bitmap GetIcon()
        {
            if (NumberOfSides == 3)
                return TriangleIcon;
            return Icon;
        }

        public static Bitmap Icon
        {
            get
            {
                return (Properties.Resources.polygon);
            }
        }

        public static Bitmap TriangleIcon
        {
            get
            {
                return (Properties.Resources.triangle);
            }
        }

        /// <summary>
        /// This method is used to draw the object. It assumes some mechanism has been put into
        /// place to have already transformed the coordinate space to one where the shapes
        /// X & Y properties have had any required translation made 
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            Draw(g, X, Y, 1, 1);
        }

        /// <summary>
        /// Draws the polygon into a graphics object. Also performs scaling, if necessary
        /// </summary>
        /// <param name="g">Graphics Obj</param>
        /// <param name="x">X axis position of the Object</param>
        /// <param name="y">Y axis position of the Object</param>
        /// <param name="scaleX">scaling percentage on X Axis</param>
        /// <param name="scaleY">scaling percentage on y Axis</param>
        public override void Draw(Graphics g, float x, float y, float scaleX = 1, float scaleY = 1)
        {
            if (!Visible)
                return;

            if(points==null)
                return;

            // The transform is saved and restored so the translation, scale and rotation do not
            // leak into shapes drawn later.
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            // Scaling is applied when either factor differs from 1.
            if (scaleX != 1.0 || scaleY != 1.0)
                g.ScaleTransform(scaleX, scaleY);
            if (RotateAngle > 0.0f && RotateAngle < 360)
                g.RotateTransform(RotateAngle);
            
            //draw the brush
            if (FillingColor != null)
            {
                // The gradient spans the bounding box centred on the origin, the same space the
                // points live in.
                using (Brush brush = FillingColor.GetBrush(new RectangleF(-Width / 2, -Height / 2, Width, Height)))
                {
                    if (brush != null)
                    {
                        g.FillPolygon(brush, points);
                    }
                }
            }

            //now draw the line
            if (DrawingColor != null)
            {
                using (Pen pen = DrawingColor.GetPen())
                {
                    if (pen != null)
                    {
                        g.DrawPolygon(pen, points);
                    }
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// Gets the list of points that can be used to move or manipulate the shape.
        /// </summary>
        /// <param name="grabPointType"></param>
        /// <returns></returns>
        public override List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            // A regular polygon uses the base class handles, and those resize it through Width and
            // Height instead of through single vertices.
            if (Regular)
                return base.GetGrabPoints(grabPointType);

            List<GrabPointInfo> ret = new List<GrabPointInfo>();
            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
                ret.Add(new GrabPointInfo("MOVE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.MOVE_OBJECT));
            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
                ret.Add(new GrabPointInfo("ROTATE", Cursors.Cross, GrabPointInfo.EGrabPointType.ANGLE));

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                // One DRAG_POINT handle per vertex, tagged with the vertex index that GetGrabPoint
                // and MoveGrabPoint expect.
                for(int i=0;i< points.Count();i++)
                    ret.Add(new GrabPointInfo(i, Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
            }
            return ret;
        }

        /// <summary>
        /// Get the Screen point for a specified Grab Point - Ensures the specifed GrabPoint is pushed around by any rotation present on shape.
        /// </summary>
        /// <param name="grabPointType"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public override PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            if (Regular)
                return base.GetGrabPoint(grabPointType, tag);

            if (tag is string)
            {
                if ((string)tag == "MOVE" && grabPointType.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
                {
                    return new PointF(X, Y);
                }
                if ((string)tag == "ROTATE" && grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
                {
                    return Rotate(new PointF(X - Width / 4, Y), new PointF(X, Y), RotateAngle * TO_RADIANS);
                }
            }

            if (tag is int && grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                int index = (int)tag;
                var angle = RotateAngle * TO_RADIANS ;
                // The vertex offset is moved to screen space by adding the centre, then turned by
                // the shape's rotation about that centre.
                return Rotate(new PointF(points[index].X + X, points[index].Y + Y), new PointF(X, Y), angle);
            }
            return Point.Empty;
        }

        /// <summary>
        /// Moves the specified grab point to nex postion. Ensures that the specifed GrabPoint is properly pulled around by any rotation present on shape.
        /// </summary>
        public override bool MoveGrabPoint(GrabPointInfo info, PointF poldPoint, PointF pnewPoint, bool isComplete)
        {
            if (Regular)
            {
                base.MoveGrabPoint(info, poldPoint, pnewPoint, isComplete);
                // After the base class changes the position or size, the points are regenerated to
                // fit the new Width and Height.
                CreateRegularPolygonPoints(X, Y, points.Count());
                return true;
            }

            //Moving the object..
            if (info != null && info.Tag is string)
            {
                if ((string)info.Tag == "MOVE")
                {
                    X = pnewPoint.X;
                    Y = pnewPoint.Y;
                }
                else if ((string)info.Tag == "ROTATE")
                {
                    double angle = GetAngle(pnewPoint, new PointF(X, Y));
                    RotateAngle = (float)angle;
                }
            }
            //moving the drag points
            else if (info != null && info.Tag is int)
            {
                int index = (int)info.Tag;
                if (index >= 0 && index < points.Count())
                {
                    // The inverse rotation, 360 minus the angle, turns the screen point back into
                    // the shape's unrotated frame before it is stored as an offset.
                    var angle = (360 - RotateAngle) * TO_RADIANS;

                    //Pull the dragged point around to the current angle
                    PointF p = Rotate(pnewPoint, new PointF(X, Y), angle);
                    points[index] = new PointF(p.X - X, p.Y - Y);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Serialises this shape object to an xml string so it can be reconstituted in InitialiseFromXml
        /// </summary>
        /// <returns></returns>
        public override string toXml()
        {
            string pointData = null;
            // Vertices are written only for irregular polygons. A regular one is rebuilt from its
            // other properties on load.
            if (!Regular)
            {
                pointData = "Points=\"";
                foreach(PointF p in points)
                {
                    // Points are stored as a flat list "x,y,x,y,...". The numbers use the invariant
                    // culture, so a decimal separator never adds extra commas.
                    pointData += p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture) + ",";
                }
                pointData = pointData.TrimEnd(new char[] { ',' });
                pointData += "\"";
            }
            return (SerialisationHelper.Serialise(this,pointData));
        }

        // Sets the properties of the instantiated type based on the xml node passed in
        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);

            // This runs after the other properties are set, so the explicit points replace any
            // regular points created while Width, Height or Regular were applied.
            var pointString = node.Attributes["Points"];
            if(pointString!=null)
            {
                var points = pointString.Value.Split(new char[] { ',' });
                ShapePoints = new PointF[points.Count() / 2];
                int count = 0;
                // An odd count of numbers leaves the last one unused.
                for (int i = 0; i < points.Length - 1; i += 2)
                {
                    ShapePoints[count++] = new PointF(float.Parse(points[i], CultureInfo.InvariantCulture), float.Parse(points[i + 1], CultureInfo.InvariantCulture));
                }
            }            
        }
    }

}
