/*
 * Draws an ellipse centred on the shape's X and Y, filled with its fill colour and outlined with
 * its outline colour, and supplies the toolbox icon and display name; position, size, rotation and
 * colours come from ShapeObjectWithColour.
 */
using System;
using System.Drawing;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    [Serializable]
    public class Circle : ShapeObjectWithColour
    {
        public Circle(float x, float y, float width, float height, Color color, Color fillColour) : 
            base(x, y, width, height, color, fillColour)
        {
        }

        /// <summary>
        /// Gives a 10 by 10 circle centred at (1, 1) with a red outline and a yellow fill.
        /// </summary>
        public Circle() : base(1, 1, 10, 10, Color.Red, Color.Yellow)
        {

        }

        public override void Draw(Graphics g)
        {
            Draw(g, this.X, this.Y);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1.0f, float scaleY = 1.0f)
        {
            
            if (!Visible)
                return;

            // Saving the state lets Restore undo the translate, scale and rotate below, so they
            // never leak into whatever the caller draws next.
            System.Drawing.Drawing2D.GraphicsState State = g.Save();
            // With the origin at the centre, the ellipse is drawn at -Width/2, -Height/2, and the
            // later transforms scale and rotate it about its own centre.
            g.TranslateTransform(x, y);
            // Scaling is applied when either factor differs from 1.
            if (scaleX != 1.0f || scaleY != 1.0f)
                g.ScaleTransform(scaleX, scaleY);

            // Only angles strictly between 0 and 360 rotate, so 0 and 360 skip the call.
            if (RotateAngle > 0 && RotateAngle < 360)
                g.RotateTransform(RotateAngle);

            if (this.FillingColor != null)
            {
                using (System.Drawing.Brush b = this.FillingColor.GetBrush(new RectangleF(- Width / 2, - Height / 2, Width, Height)))
                {
                    if (b != null)
                    {
                        g.FillEllipse(b, - Width / 2, - Height / 2, Width, Height);
                    }
                }
            }
            if (this.DrawingColor != null)
            {
                using (System.Drawing.Pen p = this.DrawingColor.GetPen())
                {
                    if (p != null)
                    {
                        g.DrawEllipse(p, - Width / 2, - Height / 2, Width, Height);
                    }
                }
            }
            g.Restore(State);
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get
            {
                return Resources.circle;
            }
        }

        public override string DisplayName()
        {
            return "Circle";
        }
    }
}
