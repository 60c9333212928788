using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Axis-aligned box of Width × Height centred on (X, Y) before rotation.
    /// </summary>
    [Serializable]
    public class Rectangle : ShapeObjectWithColour
    {
        public Rectangle(int x, int y, int width, int height, Color color, Color fillColor)
            : base(x, y, width, height, color, fillColor)
        {
        }
        public Rectangle()
            : base(1, 1, 10, 10, Color.Red, Color.Yellow)
        {
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get
            {
                return (Properties.Resources.rectangle);
            }
        }

        public override string DisplayName()
        {
            return "Rectangle";
        }

        /// <summary>
        /// This method is used to draw the object. It assumes some mechanism has been put into
        /// place to have already transformed the coordinate space to one where the shapes
        /// X & Y properties have had any required translation made 
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            Draw(g, X, Y, 1,1);
        }

        /// <summary>
        /// Draws the rectangle into a graphics object. Also performs scaling, if necessary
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
            
            // The graphics state is saved so the transform can be restored for the shapes drawn
            // after this one.
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            // Scaling applies when either factor is not 1.
            if (scaleX != 1.0 || scaleY != 1.0)
                g.ScaleTransform(scaleX, scaleY);
            // Angles of 0 or below, and 360 or above, are treated as no rotation.
            if (RotateAngle > 0.0f && RotateAngle < 360)
                g.RotateTransform(RotateAngle); 

            //draw the brush
            if (FillingColor != null)
            {
                // Fill and outline are drawn about the origin, so the rotation turns the box about
                // its centre (X, Y).
                using (Brush brush = FillingColor.GetBrush(new RectangleF(-Width / 2, -Height / 2, Width, Height)))
                {
                    if (brush != null)
                    {
                        g.FillRectangle(brush, -Width / 2, -Height / 2, Width, Height);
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
                        // The outline is drawn after the fill so it stays visible on top.
                        g.DrawRectangle(pen, -Width / 2, -Height / 2, Width, Height);
                    }
                }
            }
            g.Restore(state);
        }


    }
}
