/*
 * Draws a text string into the effect bitmap in a chosen colour and font. The text is aligned
 * inside a rectangle centred on the bitmap and can be rotated about the centre. DrawFrame rebuilds
 * the string format, brush and layout rectangle on the first frame or after any displayed property
 * changes, then draws the text on every frame. Nothing is drawn until Font is set, since the
 * constructor sets only Color and Text. Settings round-trip through XML attributes, with the font
 * stored as a FontConverter string.
 */
using LorvoDex.Generic;
using System.Windows.Forms;
using LorvoDex.Pixel2D;

namespace LorvoDex.Show.PixelEffects
{
    [System.Serializable]
    public class StaticText : BasePixelEffect
    {
        public static string DisplayName = "Text";
        private bool settingsChanged = false;

        #region DisplayedProperties
        private int _rotateAngle;
        public int RotateAngle
        {
            get
            {
                return _rotateAngle;
            }
            set
            {
                if (_rotateAngle != value)
                {
                    _rotateAngle = value;
                    settingsChanged = true;
                }
            }
        }

        private System.Drawing.Color _color;
        public System.Drawing.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    settingsChanged = true;
                }
            }
        }

        private string _text;
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    settingsChanged = true;
                }
            }
        }

        private HorizontalAlignment _horizontalAlignment;
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return _horizontalAlignment;
            }
            set
            {
                if (_horizontalAlignment != value)
                {
                    _horizontalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        private VerticalAlignment _verticalAlignment;
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return _verticalAlignment;
            }
            set
            {
                if (_verticalAlignment != value)
                {
                    _verticalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        private System.Drawing.Font _font;
        public System.Drawing.Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                if (_font != value)
                {
                    _font = value;
                    settingsChanged = true;
                }
            }
        }
        #endregion

        #region Intermediate/Runtime variables
        [System.NonSerialized]
        private int width;
        [System.NonSerialized]
        private int height;
        [System.NonSerialized]
        private System.Drawing.SizeF stringMetrics;
        /// <summary>
        /// Holds the alignment mapping applied when the string is laid out in rect.
        /// </summary>
        [System.NonSerialized]
        private System.Drawing.StringFormat format;
        [System.NonSerialized]
        private System.Drawing.Brush brush;
        /// <summary>
        /// Layout rectangle centred on the origin, with its width and height swapped for
        /// near-vertical angles.
        /// </summary>
        [System.NonSerialized]
        private System.Drawing.Rectangle rect;
        #endregion

        public StaticText(IGridRow parent, int startTime=0, int duration=100) : base(parent, startTime, duration)
        {
            Color = System.Drawing.Color.White;
            Text = "Your Text";
        }

        public override IPlayPixelEffect Clone()
        {
            StaticText clone = new StaticText(null, StartTime, Duration);
            clone.Color = Color;
            clone.Text = Text;
            // Assigns the same Font object, so the clone and the original share one instance.
            clone.Font = Font;
            clone.HorizontalAlignment = HorizontalAlignment;
            clone.VerticalAlignment = VerticalAlignment;
            clone.RotateAngle = RotateAngle;
            
            CopyTo(clone);

            return clone;
        }

        public override string Name
        {
            get { return DisplayName; }
        }

        protected override void DrawFrame(System.Drawing.Graphics gc, bool firstFrame)
        {
            // All layout state is rebuilt only here, so frames between setting changes reuse
            // format, brush and rect.
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                width = bmp.Width;
                height = bmp.Height;

                System.Random rnd = new System.Random();

                // Replaces the base class's bmp with a new blank bitmap of the same size.
                bmp = new System.Drawing.Bitmap(width, height);

                format = new System.Drawing.StringFormat();
                // Left, Right and Center map to StringAlignment Near, Far and Center within rect.
                switch (HorizontalAlignment)
                {
                    case HorizontalAlignment.Center:
                        format.Alignment = System.Drawing.StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Left:
                        format.Alignment = System.Drawing.StringAlignment.Near;
                        break;
                    case HorizontalAlignment.Right:
                        format.Alignment = System.Drawing.StringAlignment.Far;
                        break;
                }
                // Top, Bottom and Center map to Near, Far and Center for the line alignment in the
                // same way.
                switch (VerticalAlignment)
                {
                    case VerticalAlignment.Center:
                        format.LineAlignment = System.Drawing.StringAlignment.Center;
                        break;
                    case VerticalAlignment.Top:
                        format.LineAlignment = System.Drawing.StringAlignment.Near;
                        break;
                    case VerticalAlignment.Bottom:
                        format.LineAlignment = System.Drawing.StringAlignment.Far;
                        break;
                }
                brush = new System.Drawing.SolidBrush(Color);
                // The rectangle is centred on the origin to match the translation to the bitmap
                // centre below.
                rect = new System.Drawing.Rectangle(-width / 2, -height / 2, width, height);
                // Angles from 45 to 135 inclusive, or strictly between 225 and 315, count as
                // near-vertical, so the rectangle's sides are swapped. A 100x20 bitmap at 90
                // degrees gives a 20x100 rectangle at (-10, -50), which covers the bitmap once
                // rotated.
                if (
                    (RotateAngle >= 45 && RotateAngle <= 135) ||
                    (RotateAngle > 225 && RotateAngle < 315))
                {
                    rect = new System.Drawing.Rectangle(-height / 2, -width / 2, height, width);
                }
            }


            // Nothing is drawn while Font is null or before the brush exists.
            if (Font != null && brush != null)
            {
                gc.TranslateTransform(width / 2, height / 2);
                // Angles of 0, negative angles and angles of 360 or more draw without rotation.
                if (RotateAngle > 0 && RotateAngle < 360)
                {
                    gc.RotateTransform(RotateAngle);
                }
                gc.DrawString(Text, Font, brush, rect, format);
            }
        }

        /// <summary>
        /// Disposes the brush created in DrawFrame after the base-class end handling.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            if (brush != null)
            {
                brush.Dispose();
            }
        }

        /// <summary>
        /// Colour goes out as an HTML colour string and the font as its FontConverter string. Text
        /// passes through Show.HtmlEncode before being placed in the attribute.
        /// </summary>
        public override string toXml()
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            string s = "";
            s += "<" + typeof(StaticText).Name + " ";
            s += GetBaseXmlAttributes();
            s += "RotateAngle=\"" + RotateAngle.ToString() + "\" ";
            s += "Color=\"" + System.Drawing.ColorTranslator.ToHtml(Color) + "\" ";
            s += "HorizontalAlignment=\"" + HorizontalAlignment.ToString() + "\" ";
            s += "VerticalAlignment=\"" + VerticalAlignment.ToString() + "\" ";
            s += "Font=\"" + fc.ConvertToString(Font) + "\" ";
            s += "Text=\"" + Show.HtmlEncode(Text) + "\" ";
            s += ">";
            s += GetBaseXmlNodes();
            s += "</" + GetType().Name + ">";
            return s;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            // Also accepts the name EffectsEditor.StaticText. Parse errors in any attribute below
            // are not caught and abort loading.
            if (node.Name != typeof(StaticText).Name && node.Name != "EffectsEditor.StaticText")
            {
                throw new System.Exception("Invalid file format");
            }
            SetBaseXmlAttributes(node);
            foreach (System.Xml.XmlNode attrNode in node.Attributes)
            {
                switch (attrNode.Name)
                {
                    case "RotateAngle":
                        RotateAngle = System.Int32.Parse(attrNode.Value);
                        break;
                    case "Color":
                        Color = System.Drawing.ColorTranslator.FromHtml(attrNode.Value);
                        break;
                    case "HorizontalAlignment":
                        HorizontalAlignment = (HorizontalAlignment)System.Enum.Parse(typeof(HorizontalAlignment), attrNode.Value);
                        break;
                    case "VerticalAlignment":
                        VerticalAlignment = (VerticalAlignment)System.Enum.Parse(typeof(VerticalAlignment), attrNode.Value);
                        break;
                    case "Font":
                        // Rebuilds the font from the string that FontConverter.ConvertToString
                        // wrote in toXml.
                        Font = (System.Drawing.Font)fc.ConvertFromString(attrNode.Value);
                        break;
                    case "Text":
                        Text = attrNode.Value;
                        break;
                }
            }
        }
    }
}
