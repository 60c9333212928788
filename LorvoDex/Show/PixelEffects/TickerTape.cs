/*
 * Draws a text banner that scrolls right to left across a pixel effect's bitmap, or along the
 * bitmap's height when VerticalTicker turns the drawing 90 degrees. Public properties hold the
 * settings, and each setter flags a change so that the next DrawFrame call rebuilds the brushes
 * and the text size. DrawFrame calls InitFirstFrame on the first frame to lay out start and end
 * positions relative to the bitmap centre, then moves the text by stepX on each later frame. toXml
 * and InitialiseFromXml write and read the same attribute names, and EndEffect disposes the two
 * brushes that InitFirstFrame creates.
 */
using System;
using System.ComponentModel;
using System.Xml;
using LorvoDex.Pixel2D;
using LorvoDex.Generic;
using System.Drawing.Design;
using System.Drawing;

namespace LorvoDex.Show.PixelEffects
{
	[Serializable()]
    public class TickerTape : BasePixelEffect
    {
        /// <summary>
        /// Shared name returned by Name; it is a public static field, so changing it affects every
        /// TickerTape.
        /// </summary>
        public static string DisplayName = "Ticker Tape";

        /// <summary>
        /// Raised by a property setter when a value really changes and cleared by DrawFrame once it
        /// has rebuilt brushes and metrics; clearing it never resets the scroll position.
        /// </summary>
        private bool settingsChanged = false;

        public Color _color;
        public Color _backColor;
        public string _text;
        public VerticalAlignment _verticalAlignment;
        public Font _font;
        public bool _verticalTicker;
        public bool _rotate;

        #region params

        public override string Name
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Each setter below returns early on an equal value, so only a real change raises
        /// settingsChanged.
        /// </summary>
        public Color Color
        {
            get => _color;
            set
            {
                if (_color == value) return;
                _color = value;
                settingsChanged = true;
            }
        }

        public Color BackColor
        {
            get => _backColor;
            set
            {
                if (_backColor == value) return;
                _backColor = value;
                settingsChanged = true;
            }
        }

        public string Text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                settingsChanged = true;
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get => _verticalAlignment;
            set
            {
                if (_verticalAlignment == value) return;
                _verticalAlignment = value;
                settingsChanged = true;
            }
        }

        public Font Font
        {
            get => _font;
            set
            {
                if (_font == value) return;
                _font = value;
                settingsChanged = true;
            }
        }

        public bool VerticalTicker
        {
            get => _verticalTicker;
            set
            {
                if (_verticalTicker == value) return;
                _verticalTicker = value;
                settingsChanged = true;
            }
        }

        public bool Rotate
        {
            get => _rotate;
            set
            {
                if (_rotate == value) return;
                _rotate = value;
                settingsChanged = true;
            }
        }
        #endregion

        /// <summary>
        /// Layout and drawing state rebuilt by InitFirstFrame and left out of serialization. X and
        /// Y are measured from the bitmap centre, because DrawFrame moves the origin there.
        /// </summary>
        [NonSerialized()]
        private int width;
        [NonSerialized()]
        private int height;
        [NonSerialized()]
        private int startX;
        [NonSerialized()]
        private int endX;
        [NonSerialized()]
        private int startY;
        [NonSerialized()]
        private int endY;
        [NonSerialized()]
        private int stepX;
        [NonSerialized()]
        private int stepY;
        [NonSerialized()]
        private int currentX;
        [NonSerialized()]
        private int currentY;
        /// <summary>
        /// Time per step, in the units of Duration; it holds 5 only until InitFirstFrame computes
        /// it from Duration.
        /// </summary>
        [NonSerialized()]
        private int stepDuration = 5;
        [NonSerialized()]
        private SizeF stringMetrics;
        [NonSerialized()]
        private Brush brush;
        [NonSerialized()]
        private Brush backbrush;

        /// <summary>
        /// Defaults go through the setters, so a new instance starts with settingsChanged already
        /// true.
        /// </summary>
        public TickerTape(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            // Object specific default values
            Color = Color.White;
            BackColor = Color.Red;
            Text = "Your Ticker Tape Message.......";
            VerticalAlignment = VerticalAlignment.Center;
            Font = new Font(FontFamily.GenericSansSerif, 6);
            Rotate = false;
            VerticalTicker = false;
        }

        public override IPlayPixelEffect Clone()
        {
            // The copy has no parent, and Font is assigned by reference, so both instances share
            // one Font object.
            var newCopy = new TickerTape(null, StartTime, Duration);
            newCopy.Color = Color;
            newCopy.BackColor = BackColor;
            newCopy.Text = Text;
            newCopy.Font = Font;
            newCopy.VerticalAlignment = VerticalAlignment;
            newCopy.Rotate = Rotate;
            newCopy.VerticalTicker = VerticalTicker;
            CopyTo(newCopy);
            return newCopy;
        }

        /// <summary>
        /// Rebuilds the bitmap size, brushes and text metrics on every call, but lays out the
        /// scroll path only when firstFrame is true, so a settings change during a run keeps the
        /// current position.
        /// </summary>
        private void InitFirstFrame(Graphics gc, bool firstFrame)
        {
            width = bmp.Width;
            height = bmp.Height;
            brush = new SolidBrush(Color);
            backbrush = new SolidBrush(BackColor);
            stringMetrics = gc.MeasureString(Text, Font);
            if (!firstFrame) return;

            // A vertical ticker is drawn turned by 90 degrees, so the X path spans the bitmap
            // height and the Y alignment spans the width.
            if (VerticalTicker)
            {
                startX = height / 2;
                endX = -height / 2 - (int)Math.Ceiling(stringMetrics.Width);
                stepX = -1;
                switch (VerticalAlignment)
                {
                    case VerticalAlignment.Top:
                        startY = -width / 2;
                        endY = startY;
                        break;
                    case VerticalAlignment.Bottom:
                        startY = width / 2 - (int)Math.Ceiling(stringMetrics.Height);
                        endY = startY;
                        break;
                    case VerticalAlignment.Center:
                        startY = 0 - (int)Math.Ceiling(stringMetrics.Height/2);
                        endY = startY;
                        break;
                }
            }
            else
            {
                // The text starts with its left edge at the right border and ends once its right
                // edge has passed the left border. Example: width 40 and text width 25.3 give
                // startX 20 and endX -20 - 26 = -46, a run of 66 pixels.
                startX = width / 2;
                endX = -width / 2 - (int)Math.Ceiling(stringMetrics.Width);
                stepX = -1;
                // Top puts the text at the top edge, Bottom raises it by its own height so it sits
                // on the bottom edge, and Center shifts it up by half its height.
                switch (VerticalAlignment)
                {
                    case VerticalAlignment.Top:
                        startY = -height / 2;
                        endY = startY;
                        break;
                    case VerticalAlignment.Bottom:
                        startY = height / 2 - (int)Math.Ceiling(stringMetrics.Height);
                        endY = startY;
                        break;
                    case VerticalAlignment.Center:
                        startY = 0 - (int)Math.Ceiling(stringMetrics.Height / 2);
                        endY = startY;
                        break;
                }
            }
            // Spreads the run over Duration at one pixel per step; if that step would be shorter
            // than frameInvervalMs, the step grows to fit the available frames. Example with
            // Duration 100, a 66 pixel run and frameInvervalMs 50: 100/66 = 1 is below 50, so
            // steps = 2, stepsize = 33, stepX = -33 and stepDuration = 100/(66/33) = 50.
            if (Duration > 1)
            {
                stepDuration = Duration / (Math.Abs(startX - endX) / Math.Abs(stepX));
                if (stepDuration < frameInvervalMs)
                {
                    int steps = Duration / frameInvervalMs;
                    float stepsize = (float)Math.Abs(startX - endX) / (float)steps;
                    stepX = (int)(stepX * Math.Ceiling(stepsize));
                    stepDuration = Duration / (Math.Abs(startX - endX) / Math.Abs(stepX));
                }
            }
            // Start position for the first drawn frame.
            currentX = startX;
            currentY = startY;
        }

        /// <summary>
        /// Returns true once the current position has reached or passed the end in the direction of
        /// travel on either axis; an axis whose step is 0 never counts as complete.
        /// </summary>
        public bool isComplete()
        {
            if ((stepX<0 && currentX <= endX) ||
                (stepX>0 && currentX >= endX) ||
                (stepY <0 && currentY <= endY) ||
                 (stepY>0 && currentY >= endY)) return true;
            else return false;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // On the first frame or after a settings change, the text is drawn at its laid-out
            // position without moving.
            if (firstFrame || settingsChanged)
            {
                InitFirstFrame(gc, firstFrame);
                settingsChanged = false;
            }
            else
            {
                // Moves by one step. Past the end, the position returns to the start only when
                // currentMs is 0; otherwise the text keeps moving beyond endX.
                currentX += stepX;
                currentY += stepY;
                if ((stepX < 0 && currentX < endX) ||
                    (stepX > 0 && currentX > endX) ||
                    (stepY < 0 && currentY < endY) ||
                     (stepY > 0 && currentY > endY))
                {
                    if (currentMs == 0)
                    {
                        currentX = startX;
                        currentY = startY;
                    }
                }
            }
            
            // Moves the origin to the bitmap centre so the centre-relative positions apply; the
            // rotations then turn the text about that centre, by 180 degrees for Rotate and by a
            // further 90 for a vertical ticker.
            gc.TranslateTransform(width / 2f, height / 2f);
            if (Rotate) gc.RotateTransform(180);
            if (VerticalTicker) gc.RotateTransform(90);
            if (backbrush != null)
            {
                // The background covers exactly the measured text box at the text's position,
                // rounded up to whole pixels.
                gc.FillRectangle(backbrush, new Rectangle(currentX, currentY, (int)Math.Ceiling(stringMetrics.Width), (int)Math.Ceiling(stringMetrics.Height)));
            }
            gc.DrawString(Text, Font, brush, currentX, currentY);
        }

        /// <summary>
        /// Runs the base end step first, then disposes the brushes created by InitFirstFrame.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            if (brush != null)
                brush.Dispose();
            if (backbrush != null)
                backbrush.Dispose();
        }

        /// <summary>
        /// Writes one element named after the type, with the base attributes and this effect's
        /// settings as attributes and the base nodes as content; InitialiseFromXml reads back the
        /// same attribute names.
        /// </summary>
        public override string toXml()
        {
            var fc = new FontConverter();
            string retVal = "";
            retVal += "<" + typeof(TickerTape).Name + " ";
            retVal += GetBaseXmlAttributes();
            retVal += "Color=\"" + ColorTranslator.ToHtml(Color) + "\" ";
            retVal += "BackColor=\"" + ColorTranslator.ToHtml(BackColor) + "\" ";
            // Text passes through Show.HtmlEncode before it goes into the attribute value.
            retVal += "Text=\"" + Show.HtmlEncode(Text) + "\" ";
            retVal += "VerticalAlignment=\"" + VerticalAlignment.ToString() + "\" ";
			// FontConverter turns the font into a single string, which InitialiseFromXml parses
			// back with the same converter.
			retVal += "Font=\"" + fc.ConvertToString(Font) + "\" ";
            retVal += "VerticalTicker=\"" + VerticalTicker.ToString() + "\" ";
            retVal += "Rotate=\"" + Rotate.ToString() + "\" ";
            retVal += ">";
            retVal += GetBaseXmlNodes();
            retVal += "</" + GetType().Name + ">";
            return retVal;
        }
        public override void InitialiseFromXml(XmlNode node)
        {
            var fc = new FontConverter();
            // Accepts the plain type name and the EffectsEditor.TickerTape form; any other element
            // name throws.
            if (node.Name != typeof(TickerTape).Name && node.Name != "EffectsEditor.TickerTape") throw new Exception("Invalid file format");
            SetBaseXmlAttributes(node);
            // Each known attribute goes through its property setter, so a changed value raises
            // settingsChanged. Unknown attributes are ignored, and bad enum or bool text makes
            // Enum.Parse or bool.Parse throw.
            foreach (XmlNode nodeCurr in node.Attributes)
            {
                switch (nodeCurr.Name)
                {
                    case "Color":
                        Color = ColorTranslator.FromHtml(nodeCurr.Value);
                        break;
                    case "BackColor":
                        BackColor = ColorTranslator.FromHtml(nodeCurr.Value);
                        break;
                    case "VerticalAlignment":
                        VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), nodeCurr.Value);
                        break;
					case "Font":
						Font = (Font)fc.ConvertFromString(nodeCurr.Value);
						break;
                    case "Text":
                        Text = nodeCurr.Value;
                        break;
                    case "VerticalTicker":
                        VerticalTicker = bool.Parse(nodeCurr.Value);
                        break;
                    case "Rotate":
                        Rotate = bool.Parse(nodeCurr.Value);
                        break;
                }
            }
        }
    }
}
