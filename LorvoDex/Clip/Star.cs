/*
 * Describes a star shape and draws it with GDI+. GetPoints builds the corner polygon about the
 * origin from NumberOfPoints, InnerRatio, Width and Height. Draw moves the origin to the given
 * position, applies scale and rotation, and then fills and outlines that polygon. Both setters
 * take a value only when it is in range and OnPropertyChanging agrees, so a rejected value leaves
 * the old one in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// A star of 3 to 20 points centred on (X, Y). The outer points touch the Width by Height
    /// ellipse; the inner corners sit at InnerRatio of it.
    /// </summary>
    [Serializable]
    public class Star : ShapeObjectWithColour
    {
        private int _numberOfPoints = 5;
        private float _innerRatio = 0.4f;

        [Category("Type"), Description("Number of points of the star"), DisplayName("Number of Points")]
        public int NumberOfPoints
        {
            get { return _numberOfPoints; }
            set
            {
                // Accepts 3 to 20. A value out of range, equal to the current one, or refused by
                // OnPropertyChanging is ignored and the field keeps its value.
                if (value > 2 && value <= 20 && value != _numberOfPoints && OnPropertyChanging(_numberOfPoints, value, "NumberOfPoints"))
                    _numberOfPoints = value;
            }
        }

        [Category("Type"), Description("Size of the inner corners relative to the points (0 to 1)"), DisplayName("Inner Ratio")]
        public float InnerRatio
        {
            get { return _innerRatio; }
            set
            {
                // Accepts values above 0 up to 1, where 1 puts the inner corners on the outer
                // ellipse.
                if (value > 0 && value <= 1 && value != _innerRatio && OnPropertyChanging(_innerRatio, value, "InnerRatio"))
                    _innerRatio = value;
            }
        }

        /// <summary>
        /// The radius becomes both Width and Height as a diameter. The setter drops an out-of-range
        /// point count, which leaves 5.
        /// </summary>
        public Star(float x, float y, int numberOfPoints, float radius, Color color, Color fillColour)
            : base(x, y, radius * 2, radius * 2, color, fillColour)
        {
            NumberOfPoints = numberOfPoints;
        }

        public Star()
            : base(1, 1, 10, 10, Color.Red, Color.Yellow)
        {
        }

        /// <summary>
        /// Corner points about the origin, the first point straight up.
        /// </summary>
        private PointF[] GetPoints()
        {
            PointF[] points = new PointF[_numberOfPoints * 2];
            // Outer and inner corners alternate, so 2n corners are spaced pi/n apart. With 5
            // points each step is 36 degrees.
            double step = Math.PI / _numberOfPoints;
            for (int i = 0; i < points.Length; i++)
            {
                // Starts at -90 degrees, which is straight up because Y grows downward in GDI+. i
                // = 1 then lands at -54 degrees on an inner corner.
                double angle = -Math.PI / 2 + i * step;
                float r = (i % 2 == 0) ? 1 : _innerRatio;
                points[i] = new PointF((float)(Math.Cos(angle) * Width / 2 * r), (float)(Math.Sin(angle) * Height / 2 * r));
            }
            return points;
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.star; }
        }

        public override string DisplayName()
        {
            return "Star";
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y, 1, 1);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1, float scaleY = 1)
        {
            if (!Visible)
                return;

            PointF[] points = GetPoints();
            // The state is restored at the end so the translation, scale and rotation do not carry
            // into the caller's later drawing.
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            if (scaleX != 1.0 || scaleY != 1.0)
                g.ScaleTransform(scaleX, scaleY);
            if (RotateAngle > 0.0f && RotateAngle < 360)
                g.RotateTransform(RotateAngle);

            if (FillingColor != null)
            {
                // The brush gets the shape's bounding box about the origin, so a brush that
                // depends on bounds spans the whole star.
                using (Brush brush = FillingColor.GetBrush(new RectangleF(-Width / 2, -Height / 2, Width, Height)))
                {
                    if (brush != null)
                        g.FillPolygon(brush, points);
                }
            }
            if (DrawingColor != null)
            {
                using (Pen pen = DrawingColor.GetPen())
                {
                    if (pen != null)
                        g.DrawPolygon(pen, points);
                }
            }
            g.Restore(state);
        }
    }
}
