/*
 * Draws a pinwheel that turns each frame: the graphics origin moves to the bitmap centre, rotates
 * by an accumulated angle, and alternating-colour pie slices fill a square around it. Each
 * property setter raises settingsChanged only when its value differs, and DrawFrame then rereads
 * the bitmap size while keeping the angle. The angle resets only on the first frame. toXml and
 * InitialiseFromXml carry the four settings as attributes, with colours as HTML strings, next to
 * the base attributes and nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Alternating two-colour pie slices turning about the bitmap centre by a fixed angle each
    /// frame.
    /// </summary>
    [Serializable]
    public class PinWheel : BasePixelEffect
    {
        /// <summary>
        /// Cleared at the start of the next DrawFrame, after which width and height are reread from
        /// bmp.
        /// </summary>
        bool settingsChanged = false;

        public override string Name
        {
            get
            {
                return PinWheel.DisplayName;
            }
        }

        public Color Color1
        {
            get
            {
                return _color1;
            }
            set
            {
                if (_color1 != value)
                {
                    _color1 = value;
                    settingsChanged = true;
                }
            }
        }
        public Color Color2
        {
            get
            {
                return _color2;
            }
            set
            {
                if (_color2 != value)
                {
                    _color2 = value;
                    settingsChanged = true;
                }
            }
        }
        public int NumberOfSpokes
        {
            get
            {
                return _numberOfSpokes;
            }
            set
            {
                if (_numberOfSpokes != value)
                {
                    _numberOfSpokes = value;
                    settingsChanged = true;
                }
            }
        }
        public int Advancement
        {
            get
            {
                return _advancement;
            }
            set
            {
                if (_advancement != value)
                {
                    _advancement = value;
                    settingsChanged = true;
                }
            }
        }


        private Color _color1;
        private Color _color2;
        private int _numberOfSpokes;
        private int _advancement;

        /// <summary>
        /// Cached bitmap size, refreshed only on the first frame or after a setting change, so the
        /// centre and slice square follow that snapshot.
        /// </summary>
        [NonSerialized]
        int width;
        [NonSerialized]
        int height;
        /// <summary>
        /// Accumulated turn in degrees, kept across settings changes and advanced after each frame
        /// is drawn.
        /// </summary>
        [NonSerialized]
        float rotateAngle;

        public static string DisplayName = "PinWheel";


        public PinWheel(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Color1 = Color.White;
            Color2 = Color.Black;
            NumberOfSpokes = 6;
            Advancement = 10;


        }

        public override Generic.IPlayPixelEffect Clone()
        {
            // The copy has no parent row; CopyTo carries over the base class state.
            PinWheel p = new PinWheel(null, this.StartTime, this.Duration);
            p.Color1 = Color1;
            p.Color2 = Color2;
            p.NumberOfSpokes = this.NumberOfSpokes;
            p.Advancement = Advancement;
            this.CopyTo(p);
            return p;
            
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                width = bmp.Width;
                height = bmp.Height;
                // A settings change keeps the current angle so editing mid-show does not jump the
                // rotation.
                if (firstFrame)
                {
                    rotateAngle = 0;
                }
            }
            // Translating before rotating makes the slices turn about the bitmap centre rather
            // than its top-left corner.
            gc.TranslateTransform(width / 2, height / 2);
            gc.RotateTransform(rotateAngle);

            int max = Math.Max(width, height);
            // A square twice the larger dimension keeps the slices covering the bitmap at any
            // rotation.
            Rectangle r = new Rectangle(-max, -max, max * 2, max * 2);
            Brush col1 = new SolidBrush(Color1);
            Brush col2 = new SolidBrush(Color2);
            // Floating-point division so the slices share the full circle exactly; 0 spokes draws
            // no slices.
            float degrees = 360f / this.NumberOfSpokes;
            // An odd number of slices leaves two neighbours the same colour.
            Brush b = col1;
            // Stopping half a slice short of 360 absorbs float drift in the running angle: with 6
            // spokes the angles are 0, 60 up to 300, and 360 fails the test against 330, so
            // exactly six slices are drawn.
            for (float angle = 0f; this.NumberOfSpokes > 0 && angle < 360 - degrees / 2; angle += degrees)
            {
                gc.FillPie(b, r, angle, degrees);
                if (b == col1)
                    b = col2;
                else
                    b = col1;
            }

            col1.Dispose();
            col2.Dispose();


            rotateAngle += this.Advancement;
            // Keeps the angle bounded; it may equal 360 or go negative with negative advancement.
            if (rotateAngle > 360)
            {
                // With Advancement 10 the angle reaches 360 after 36 frames and stays there, then
                // 370 on the next frame becomes 10.
                rotateAngle -= 360;
            }
        }

        public override void EndEffect()
        {
            base.EndEffect();
        }
        public override void SkipFrame()
        {
        }


        public override string toXml()
        {
            System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();

            return "" +
                "<" + typeof(PinWheel).Name + " " +
                this.GetBaseXmlAttributes() +
                "Color1=\"" + ColorTranslator.ToHtml(Color1) + "\" " +
                "Color2=\"" + ColorTranslator.ToHtml(Color2) + "\" " +
                "Number=\"" + NumberOfSpokes.ToString() + "\" " +
                "Adv=\"" + Advancement.ToString() + "\" " +
                ">" +
                GetBaseXmlNodes() +
                "</" + this.GetType().Name + ">";

        }

        public override void InitialiseFromXml(XmlNode node)
        {
            System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();
            
            // The element name must match the class name exactly, or loading stops with an
            // exception before any setting is applied.
            if (node.Name != typeof(PinWheel).Name)
            {
                throw new System.Exception("Invalid file format");
            }
            this.SetBaseXmlAttributes(node);
            // Values go through the property setters, so a loaded change raises settingsChanged;
            // attributes with other names are ignored.
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {

                    case "Color1":
                        this.Color1 = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "Color2":
                        this.Color2 = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "Number":
                        // int.Parse throws on text that is not an integer. A count of 0 or below
                        // makes the slice loop draw nothing.
                        this.NumberOfSpokes = int.Parse(attr.Value);
                        break;
                    case "Adv":
                        this.Advancement = int.Parse(attr.Value);
                        break;
                }

            }

        }


    }
}
