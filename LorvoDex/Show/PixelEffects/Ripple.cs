/*
 * Draws a ring or square outline centred on the effect bitmap and grows it a little on each frame
 * for the effect's duration. InitFirstFrame turns the settings and the bitmap size into two pens
 * and a per-frame growth step. DrawFrame runs InitFirstFrame on the first frame or after any
 * displayed property changes, then draws the inner and outer shapes and enlarges them.
 * Re-initialising resets the size to 2, so changing a setting during playback restarts the ripple
 * from the centre. Settings round-trip through toXml and InitialiseFromXml as element attributes,
 * and EndEffect releases the pens.
 */
namespace LorvoDex.Show.PixelEffects
{
    [System.Serializable]
    public class Ripple : BasePixelEffect
    {
        /// <summary>
        /// These numeric values are written to XML as the Style attribute, so their order matters
        /// for saved files: CIRCLE is 0 and SQUARE is 1.
        /// </summary>
        public enum RippleStyle : int
        {
            CIRCLE,
            SQUARE
        }
        public static string DisplayName = "Ripple";        
        /// <summary>
        /// Every displayed property's setter sets this flag, but only when the value actually
        /// changes. DrawFrame checks the flag and clears it, then rebuilds the pens and steps
        /// before drawing.
        /// </summary>
        private bool settingsChanged = false;


        #region DisplayedProperties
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

        private RippleStyle _style;
        public RippleStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                if (_style != value)
                {
                    _style = value;
                    settingsChanged = true;
                }
            }
        }

        private bool _sizeToFit;
        public bool SizeToFit
        {
            get
            {
                return _sizeToFit;
            }
            set
            {
                if (_sizeToFit != value)
                {
                    _sizeToFit = value;
                    settingsChanged = true;
                }
            }
        }

        private bool _colorFill;
        public bool ColorFill
        {
            get
            {
                return _colorFill;
            }
            set
            {
                if (_colorFill != value)
                {
                    _colorFill = value;
                    settingsChanged = true;
                }
            }
        }

        private int _rippleOuterSize;
        public int RippleOuterSize
        {
            get
            {
                return _rippleOuterSize;
            }
            set
            {
                if (_rippleOuterSize != value)
                {
                    _rippleOuterSize = value;
                    settingsChanged = true;
                }
            }
        }

        private int _rippleInnerSize;
        public int RippleInnerSize
        {
            get
            {
                return _rippleInnerSize;
            }
            set
            {
                if (_rippleInnerSize != value)
                {
                    _rippleInnerSize = value;
                    settingsChanged = true;
                }
            }
        }

        private System.Drawing.Color _backColor;
        public System.Drawing.Color BackColor
        {
            get
            {
                return _backColor;
            }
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

        /// <summary>
        /// Runtime state rebuilt by InitFirstFrame and advanced by DrawFrame. It is marked
        /// NonSerialized, so binary serialisation keeps only the displayed settings.
        /// </summary>
        [System.NonSerialized]
        private int width;
        [System.NonSerialized]
        private int height;
        [System.NonSerialized]
        private System.Drawing.Pen outerPen;
        [System.NonSerialized]
        private System.Drawing.Pen innerPen;
        /// <summary>
        /// Current width and height of the inner shape in pixels. They start at 2 and grow by stepX
        /// and stepY after each drawn frame.
        /// </summary>
        [System.NonSerialized]
        private float RippleWidth;
        [System.NonSerialized]
        private float RippleHeight;
        [System.NonSerialized]
        private float stepX;
        [System.NonSerialized]
        private float stepY;

        /// <summary>
        /// Defaults go through the property setters, so a fresh effect starts with settingsChanged
        /// already set.
        /// </summary>
        public Ripple(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            Color = System.Drawing.Color.White;
            BackColor = System.Drawing.Color.Black;
            Style = RippleStyle.CIRCLE;
            SizeToFit = false;
            ColorFill = false;
            RippleInnerSize = 1;
            RippleOuterSize = 2;
        }

        public override LorvoDex.Generic.IPlayPixelEffect Clone()
        {
            // The clone is built with a null parent. The base-class CopyTo then carries over the
            // shared effect state.
            Ripple clone = new Ripple(null, StartTime, Duration);
            clone.Color = Color;
            clone.SizeToFit = SizeToFit;
            clone.Style = Style;
            clone.ColorFill = ColorFill;
            clone.BackColor = BackColor;

            CopyTo(clone);
            clone.RippleInnerSize = RippleInnerSize;
            clone.RippleOuterSize = RippleOuterSize;

            return clone;
        }

        public override string Name
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Captures the bitmap size, creates the pens and works out the growth per frame. The shape
        /// grows from 2 pixels to 6 pixels past the bitmap edge over n = Duration / frameInvervalMs
        /// frames.
        /// </summary>
        private void InitFirstFrame(System.Drawing.Graphics gc)
        {
            width = bmp.Width;
            height = bmp.Height;

            // The inner pen uses a darker shade of Color and is RippleInnerSize pixels wide. The
            // outer pen uses Color itself at RippleOuterSize pixels.
            innerPen = new System.Drawing.Pen(System.Windows.Forms.ControlPaint.Dark(Color), RippleInnerSize);
            outerPen = new System.Drawing.Pen(Color, RippleOuterSize);

            RippleWidth = 2;
            RippleHeight = 2;

            // With a Duration of 1 or less, stepX and stepY keep their earlier values. These are
            // zero on a fresh instance, so the shape stays at 2 pixels.
            if (Duration > 1)
            {
                // SizeToFit grows each axis separately to match the bitmap's shape. For a 50x20
                // bitmap with n = 20, xdiff = 54 and ydiff = 24, giving stepX 2.7 and stepY 1.2.
                if (SizeToFit)
                {
                    float xdiff = width - 2 + 6;
                    float ydiff = height - 2 + 6;
                    float n = Duration / frameInvervalMs;
                    stepX = xdiff / n;
                    stepY = ydiff / n;
                    // A non-positive step, for example from a negative n, is forced to 1 so the
                    // shape still grows.
                    if (stepX <= 0) stepX = 1;
                    if (stepY <= 0) stepY = 1;
                }
                else
                {
                    // Without SizeToFit, both axes use the larger bitmap dimension and the same
                    // step, so a circle stays round and a square stays square. A 50x20 bitmap with
                    // n = 20 gives stepX = stepY = 54 / 20 = 2.7.
                    float xdiff = System.Math.Max(width, height) - 2 + 6;
                    float n = Duration / frameInvervalMs;
                    stepX = xdiff / n;
                    if (stepX <= 0) stepX = 1;
                    stepY = stepX;
                }
            }
        }

        protected override void DrawFrame(System.Drawing.Graphics gc, bool firstFrame)
        {
            // This re-initialisation also resets RippleWidth and RippleHeight to 2.
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                InitFirstFrame(gc);
            }
            // Moves the origin to the bitmap centre so shapes can be placed at negative offsets
            // around it. ResetTransform at the end undoes this, so the shift does not carry into
            // later drawing on the same Graphics.
            gc.TranslateTransform(width / 2, height / 2);
            // Black counts as no background: only other colours clear the frame first.
            if (BackColor != System.Drawing.Color.Black)
            {
                gc.Clear(BackColor);
            }

            float left = -(RippleWidth / 2);
            float top = -(RippleHeight / 2);
            // The outer shape sits 1.5 outer pen widths outside the inner one on every side. With
            // RippleOuterSize 2 and RippleWidth 10, xgap is 3 and the outer shape spans from -8 to
            // 8.
            float xgap = (RippleOuterSize * 1.5f);
            if (Style == RippleStyle.CIRCLE)
            {
                // Fill mode paints the whole outer area solid in Color, then strokes only the
                // inner outline with the darker pen on top. The outer pen is not used here.
                if (ColorFill)
                {
                    System.Drawing.Brush br = new System.Drawing.SolidBrush(Color);
                    gc.FillEllipse(br, new System.Drawing.RectangleF(left - xgap, top - xgap, RippleWidth + xgap * 2, RippleHeight + xgap * 2));
                    gc.DrawEllipse(innerPen, new System.Drawing.RectangleF(left, top, RippleWidth, RippleHeight));
                    br.Dispose();
                }
                else
                {
                    gc.DrawEllipse(innerPen, new System.Drawing.RectangleF(left, top, RippleWidth, RippleHeight));
                    gc.DrawEllipse(outerPen, new System.Drawing.RectangleF(left - xgap, top - xgap, RippleWidth + xgap * 2, RippleHeight + xgap * 2));
                }
            }
            else
            {
                // Any Style other than CIRCLE takes this square branch, including unnamed numbers
                // cast from XML.
                if (ColorFill)
                {
                    System.Drawing.Brush br = new System.Drawing.SolidBrush(Color);
                    gc.FillRectangle(br, new System.Drawing.RectangleF(left - xgap, top - xgap, RippleWidth + xgap * 2, RippleHeight + xgap * 2));
                    gc.DrawRectangle(innerPen, left, top, RippleWidth, RippleHeight);
                    br.Dispose();
                }
                else
                {
                    gc.DrawRectangle(innerPen, left, top, RippleWidth, RippleHeight); 
                    gc.DrawRectangle(outerPen, left - xgap, top - xgap, RippleWidth + xgap * 2, RippleHeight + xgap * 2);
                }
            }
            // Growth happens after drawing, so the first frame shows the 2-pixel shape.
            RippleWidth += stepX;
            RippleHeight += stepY;

            gc.ResetTransform();
        }

        /// <summary>
        /// Releases the pens from InitFirstFrame after the base-class end handling. The null checks
        /// cover an effect that ends before its first frame was drawn.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            if (innerPen != null)
            {
                innerPen.Dispose();
            }
            if (outerPen != null)
            {
                outerPen.Dispose();
            }
        }

        /// <summary>
        /// Writes one element named after the class. It carries the base attributes plus the
        /// settings as attributes: colours as HTML colour strings, Style as its integer and
        /// booleans as 1 or 0. The base child nodes go inside.
        /// </summary>
        public override string toXml()
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            string s = "";
            s += "<" + typeof(Ripple).Name + " ";
            s += GetBaseXmlAttributes();
            s += "Color=\"" + System.Drawing.ColorTranslator.ToHtml(Color) + "\" ";
            s += "BackColor=\"" + System.Drawing.ColorTranslator.ToHtml(BackColor) + "\" ";
            s += "Style=\"" + ((int)Style).ToString() + "\" ";            
            s += "Fit=\"" + (SizeToFit ? "1" : "0") + "\" ";
            s += "Fill=\"" + (ColorFill ? "1" : "0") + "\" ";
            s += "Inner=\"" + RippleInnerSize.ToString() + "\" ";
            s += "Outer=\"" + RippleOuterSize.ToString() + "\" ";
            s += ">";
            s += GetBaseXmlNodes();
            s += "</" + GetType().Name + ">";
            return s;
        }

        /// <summary>
        /// Rejects any element not named Ripple, then applies the base attributes. Each known
        /// attribute goes through its property setter, and unknown attributes are ignored.
        /// </summary>
        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            if (node.Name != typeof(Ripple).Name)
            {
                throw new System.Exception("Invalid file format");
            }
            SetBaseXmlAttributes(node);
            foreach (System.Xml.XmlNode attrNode in node.Attributes)
            {
                switch (attrNode.Name)
                {
                    case "Color":
                        // ColorTranslator.FromHtml errors are not caught here, so a bad colour
                        // string aborts loading.
                        Color = System.Drawing.ColorTranslator.FromHtml(attrNode.Value);
                        break;
                    case "BackColor":
                        BackColor = System.Drawing.ColorTranslator.FromHtml(attrNode.Value);
                        break;
                    // A Style that fails to parse keeps the current value. A number that does
                    // parse is cast to the enum without a range check.
                    case "Style":
                        try
                        {
                            Style = (RippleStyle)System.Int32.Parse(attrNode.Value);
                        }
                        catch { }
                        break;
                    case "Fit":
                        // Any value other than "1", including "true", reads as false.
                        SizeToFit = attrNode.Value == "1" ? true : false;
                        break;
                    case "Fill":
                        ColorFill = attrNode.Value == "1" ? true : false;
                        break;
                    case "Inner":
                        try
                        {
                            RippleInnerSize = System.Int32.Parse(attrNode.Value);
                        }
                        catch { }
                        break;
                    case "Outer":
                        try
                        {
                            RippleOuterSize = System.Int32.Parse(attrNode.Value);
                        }
                        catch { }
                        break;
                }
            }  
        }
    }
}
