/*
 * Draws a clock-face wipe: a pie in the foreground colour grows clockwise from twelve o'clock, the
 * rest of the bitmap takes the background colour, and the circle closes at the end of the
 * duration. The colour setters raise a flag, and the next DrawFrame then rebuilds the brushes
 * through InitFirstFrame, as it also does on the first frame. Each frame draws the angle stored at
 * the end of the previous frame.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.ComponentModel;
using System.Drawing;
using LorvoDex.Generic;
using LorvoDex.RGB;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable()]
    public class Clock : BasePixelEffect
    {
        public new static string DisplayName = "Clock";
        public override string Name { get { return DisplayName; } }

        /// <summary>
        /// Set by either colour setter only when the value really changes. DrawFrame clears it and
        /// rebuilds the brushes, so a colour edited during play shows on the next frame.
        /// </summary>
        private bool settingsChanged = false;

        private Color _color;
        private Color _backColor;

        #region Public Accessors
        public Color Color 
        { 
             get { return _color; }
             set 
             {
                 if (_color != value)
                 {
                     _color = value;
                     settingsChanged = true;
                 }             
             }
        }

        public Color BackColor 
        { 
             get { return _backColor; }
             set 
             {
                 if (_backColor != value)
                 {
                     _backColor = value;
                     settingsChanged = true;
                 }             
             }
        }

        #endregion

        #region Temp Values

        [NonSerialized]
        int width;
        [NonSerialized]
        int height;

        [NonSerialized]
        float angle;
        [NonSerialized]
        float step;
        [NonSerialized]
        Brush brush;
        [NonSerialized]
        Brush backBrush;
 
        #endregion

        public Clock(IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            Color = Color.White;
            BackColor = Color.Black;
        }

        public override IPlayPixelEffect Clone()
        {
            Clock dup = new Clock(null, this.StartTime, this.Duration);
            dup.Color = this.Color;
            dup.BackColor = this.BackColor;
            CopyTo(dup);
            return dup;
        }

        /// <summary>
        /// Caches the bitmap size. When Duration is above 1 it also makes both brushes and starts
        /// the angle at one step. Example: Duration 1000 and a 50 ms frame interval give 20 steps
        /// of 18 degrees. With a Duration of 1 or less no brush is made, and if none existed
        /// before, DrawFrame stops at its null check.
        /// </summary>
        private void InitFirstFrame(Graphics gc)
        {
            width = bmp.Width;
            height = bmp.Height;
            angle = 0;
            if (Duration > 1)
            {
                float stepCount = this.Duration / frameInvervalMs;
                step = 360 / stepCount;
                angle = step;
                brush = new SolidBrush(Color);
                int r = Math.Min(width, height);
                backBrush = new SolidBrush(BackColor);
            }
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            gc.TranslateTransform(width / 2, height / 2);

            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                InitFirstFrame(gc);
            }

            // The radius is the larger side, so the square from -r to r reaches past every corner
            // and the pie covers the whole bitmap.
            int r = Math.Max(width, height);

            Pen p = Pens.Red;
            Rectangle rect = new Rectangle(-r,-r,r*2,r*2);

            if (brush == null) return;

            // GDI+ angles run clockwise from three o'clock, so a start of 270 is twelve o'clock.
            gc.FillPie(brush, rect, 270, angle);
            if (angle < 360)
            {
                gc.FillPie(brush,rect,angle,30);
                // A negative sweep runs anticlockwise from twelve and paints the remaining 360
                // minus angle degrees in the background colour.
                gc.FillPie(backBrush, rect, 270, angle-360);
                // Sets the angle for the next frame from elapsed time. Example: currentMs 250 of a
                // Duration of 1000 gives 90 degrees.
                angle = (float)360 * ((float)currentMs / (float)Duration);
            }
          }

        public override void EndEffect()
        {
            if (backBrush != null) backBrush.Dispose();
            if (brush != null) brush.Dispose();
            base.EndEffect();
        }

        public override string toXml()
        {
            FontConverter fontConverter = new FontConverter();

            String xml = "";

            xml += "<" + typeof(Clock).Name + " ";
            xml += GetBaseXmlAttributes();

            xml += "Color=\"" + ColorTranslator.ToHtml(Color) + "\" ";
            xml += "BackColor=\"" + ColorTranslator.ToHtml(BackColor) + "\" ";
            xml += ">";


            xml += GetBaseXmlNodes();

            xml += "</" + typeof(Clock).Name + ">";

            return xml;
        }

        /// <summary>
        /// Rejects any element not named Clock and ignores unknown attributes. The colours go
        /// through their setters, so the next frame rebuilds the brushes.
        /// </summary>
        public override void InitialiseFromXml(XmlNode node)
        {
            FontConverter fontConverter = new FontConverter();

            if (node.Name != typeof(Clock).Name)
            {
                throw new Exception("Invalid file format");
            }

            SetBaseXmlAttributes(node);

            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Color":
                        Color = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "BackColor":
                        BackColor = ColorTranslator.FromHtml(attr.Value);
                        break;
                }
            }
        }
    }
}
