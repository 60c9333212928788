/*
 * Draws a caption as a shape that can be resized like the others. Setting Caption or Font measures
 * the text and sets Width and Height to that size. Draw measures again and stretches the text from
 * its measured size to Width by Height, so a size the user changes later shows as a stretch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// A line of text centred on (X, Y), filled with the fill colour and stretched to Width by
    /// Height, so resizes and stretches act on it like on the other shapes.
    /// </summary>
    [Serializable]
    public class Text : ShapeObjectWithColour
    {
        private string _caption;
        private Font _font;

        [Category("Text"), Description("Text to display"), DisplayName("Caption")]
        public string Caption
        {
            get { return _caption; }
            set
            {
                if (value != _caption && OnPropertyChanging(_caption, value, "Caption"))
                {
                    _caption = value;
                    FitToText();
                }
            }
        }

        [Category("Text"), Description("Font of the text"), DisplayName("Font")]
        public Font Font
        {
            get { return _font; }
            set
            {
                if (value != _font && OnPropertyChanging(_font, value, "Font"))
                {
                    _font = value;
                    FitToText();
                }
            }
        }

        /// <summary>
        /// The font is stored before Caption is set through its property, so FitToText sees both
        /// and sizes the shape. The given colour is used as the fill, with no drawing colour.
        /// </summary>
        public Text(float x, float y, string text, Font font, Color color)
            : base(x, y, 10, 10, Color.Empty, color)
        {
            _font = font;
            Caption = text;
        }

        /// <summary>
        /// No caption is set, so Draw shows nothing until one is given.
        /// </summary>
        public Text()
            : base(1, 1, 10, 10, Color.Empty, Color.White)
        {
            _font = new Font(FontFamily.GenericSansSerif, 12);
        }

        /// <summary>
        /// Sets Width and Height to the measured text, except while loading, when the saved size
        /// is kept.
        /// </summary>
        private void FitToText()
        {
            if (isLoading || _font == null || string.IsNullOrEmpty(_caption))
                return;
            SizeF size = MeasureText();
            Width = size.Width;
            Height = size.Height;
        }

        private SizeF MeasureText()
        {
            // The 1 by 1 bitmap only supplies a Graphics to measure with.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
                return g.MeasureString(_caption, _font);
        }

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.text; }
        }

        public override string DisplayName()
        {
            return "Text";
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y, 1, 1);
        }

        public override void Draw(Graphics g, float x, float y, float scaleX = 1, float scaleY = 1)
        {
            if (!Visible || string.IsNullOrEmpty(_caption) || _font == null)
                return;

            SizeF size = MeasureText();
            // Guards the stretch below against dividing by zero.
            if (size.Width <= 0 || size.Height <= 0)
                return;

            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            if (scaleX != 1.0 || scaleY != 1.0)
                g.ScaleTransform(scaleX, scaleY);
            if (RotateAngle > 0.0f && RotateAngle < 360)
                g.RotateTransform(RotateAngle);
            // Applied last, so it acts on the text first. For text measured at 80 by 20 with Width
            // 160 and Height 20, the text is doubled across and only then rotated.
            g.ScaleTransform(Width / size.Width, Height / size.Height);

            if (FillingColor != null)
            {
                using (Brush brush = FillingColor.GetBrush(new RectangleF(-size.Width / 2, -size.Height / 2, size.Width, size.Height)))
                {
                    if (brush != null)
                        g.DrawString(_caption, _font, brush, -size.Width / 2, -size.Height / 2);
                }
            }
            g.Restore(state);
        }
    }
}
