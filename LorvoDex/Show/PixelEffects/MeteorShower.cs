/*
 * Animates falling meteors. Each meteor is a point drawn as a round head with a triangular tail
 * that fades to black above it, and it moves down one pixel per frame. DrawFrame rebuilds the
 * whole set on the first frame or after a tracked setting changes, then draws and moves each
 * meteor. Any meteor that leaves the bitmap is replaced by a new one at the top. toXml and
 * InitialiseFromXml store Size, Color, Quantity and TailLength as attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class MeteorShower : BasePixelEffect
    {
        public static String DisplayName = "Meteor Shower";

        /// <summary>
        /// Raised by the Color, TailLength, Quantity and Size setters, and only when the value
        /// actually changes. DrawFrame clears it when it rebuilds the meteors.
        /// </summary>
        private bool settingsChanged = false;

        public override string Name
        {
            get { return DisplayName; }
        }

        Color _color;
        public Color Color
        {
            get { return _color; }
            set { if (_color != value) { _color = value; settingsChanged = true; } }
        }

        int _tailLength;
        public int TailLength
        {
            get { return _tailLength; }
            set { if (_tailLength != value) { _tailLength = value; settingsChanged = true; } }
        }

        int _quantity;
        public int Quantity
        {
            get { return _quantity; }
            set { if (_quantity != value) { _quantity = value; settingsChanged = true; } }
        }

        int _size;
        public int Size
        {
            get { return _size; }
            set { if (_size != value) { _size = value; settingsChanged = true; } }
        }

        /// <summary>
        /// Head positions of the meteors. moveX and moveY are one step shared by every meteor, set
        /// to 0 and 1 each time CreateMeteor runs.
        /// </summary>
        [NonSerialized]
        List<Point> points = new List<Point>();
        [NonSerialized]
        int moveX;
        [NonSerialized]
        int moveY;
        [NonSerialized]
        Random random = new Random();

        public MeteorShower(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Color = Color.White;
            Quantity = 5;
            Size = 1;
            TailLength = 5;
        }

        public override LorvoDex.Generic.IPlayPixelEffect Clone()
        {
            MeteorShower clone = new MeteorShower(null, this.StartTime, this.Duration);
            clone.Color = this.Color;
            clone.Size = this.Size;
            clone.TailLength = this.TailLength;
            clone.Quantity = this.Quantity;
            this.CopyTo(clone);

            return clone;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;

                points.Clear();
                // The inclusive bound creates Quantity + 1 meteors, for example 6 for the default
                // of 5, spread over the full height.
                for (int i = 0; i <= Quantity; i++)
                {
                    CreateMeteor(false);
                }
            }

            Brush brush = new SolidBrush(Color);
            for (int i = 0; i < points.Count; ++i)
            {
                int X = points[i].X;
                int Y = points[i].Y;

                GraphicsPath path = new GraphicsPath();
                List<Point> pointsList = new List<Point>();
                // Tail triangle: its base runs across the head's middle and its apex sits
                // TailLength pixels above the head's centre.
                pointsList.Add(new Point(X, Y + (Size / 2)));
                pointsList.Add(new Point(X + (Size / 2), Y - TailLength));
                pointsList.Add(new Point(X + Size, Y + (Size / 2)));
                path.AddLines(pointsList.ToArray());
                // A vertical gradient runs from Color at the head to black at the apex.
                // Max(TailLength, 1) keeps the two gradient points apart when TailLength is 0.
                LinearGradientBrush tailBrush = new LinearGradientBrush(new Point(0, Y), new Point(0, Y - Math.Max(TailLength, 1)), Color, Color.Black);
                gc.FillPath(tailBrush, path);

                gc.FillEllipse(brush, new Rectangle(X, Y, Size, Size));
                Point location = new Point(points[i].X + moveX, points[i].Y + moveY);
                // A meteor is gone once it is more than TailLength + 5 pixels outside any edge. It
                // is then removed and a new one starts just above the top, so the count stays the
                // same.
                if (location.X > bmp.Width + TailLength + 5 || location.X < -TailLength - 5 || location.Y < -TailLength - 5 || location.Y > bmp.Height + TailLength + 5)
                {
                    points.RemoveAt(i);
                    CreateMeteor(true);
                }
                else
                {
                    points[i] = new Point(location.X, location.Y);
                }
            }

            brush.Dispose();
        }

        private void CreateMeteor(bool top)
        {
            int Y = 0;
            int X = 0;
            X = random.Next(0, bmp.Width);
            // New meteors from the top start at Y between -5 and -1. The initial ones start
            // anywhere from -5 to Height + 4.
            Y = top ? random.Next(-5, 0) : random.Next(-5, bmp.Height + 5);
            moveY = 1;
            moveX = 0;
            points.Add(new Point(X, Y));
        }

        #region Load / Save

        public override string toXml()
        {
            // Color is stored as an HTML colour string through ColorTranslator and read back with
            // FromHtml.
            return ""
                +
                "<" + typeof(MeteorShower).Name + " "
                    + GetBaseXmlAttributes()
                    + "Size=\"" + Size.ToString() + "\" "
                    + "Color=\"" + System.Drawing.ColorTranslator.ToHtml(Color) + "\" "
                    + "Quantity=\"" + Quantity.ToString() + "\" "
                    + "TailLength=\"" + TailLength.ToString() + "\" "
                + ">"
                + "\r\n"
                + GetBaseXmlNodes()
                +
                "</" + GetType().Name + ">";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != typeof(MeteorShower).Name)
            {
                throw new Exception("Invalid file format");
            }
            this.SetBaseXmlAttributes(node);
            foreach (XmlNode attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "Quantity":
                        Quantity = int.Parse(attribute.Value);
                        break;
                    case "TailLength":
                        // TailLength and Size are parsed as short, so values outside the short
                        // range throw.
                        TailLength = short.Parse(attribute.Value);
                        break;
                    case "Size":
                        Size = short.Parse(attribute.Value);
                        break;
                    case "Color":
                        Color = System.Drawing.ColorTranslator.FromHtml(attribute.Value);
                        break;
                }
            }
        }
        #endregion
    }
}
