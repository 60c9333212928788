/*
 * Draws a text string in an LED font and moves it around a 2D display. Init looks up the font and
 * measures the text. From Style, AutoReverse and the start and end positions it then sets the
 * position, the bounds minx to maxx and miny to maxy, and the steps moveX and moveY. Draw steps
 * the position on update frames, wraps or bounces it at the bounds and reports CycleComplete on
 * those frames. All of this runtime state is non-serialized and rebuilt by Init, which must run
 * before Draw, and FontNameConverter supplies the font choices for LEDFontName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Drawing;
using System.Security;
using LorvoDex.Generic;


namespace LorvoDex.Pixel2D
{
    [Serializable]
    public class TextAnimation : Base2DAnimation
    {
        public enum TextAnimationStyle
        {
            Static,
            Left,
            Right,
            Down,
            Up,
            CustomScroll
        };

        [Category("Text")]
        [DisplayName("Colour")]
        [Description("Colour of the Text")]
        public IColourEffect Effect { get; set; }

        [Category("Text")]
        [DisplayName("Font")]
        [Description("Font to use for the Text")]
        [TypeConverter(typeof(FontNameConverter))]
        public string LEDFontName { get; set; }
        [Category("Text")]
        [DisplayName("Direction")]
        [Description("Text Direction Text")]
        public TextAnimationStyle Style { get; set; }
        [Category("Text")]
        [DisplayName("Auto Reverse")]
        [Description("Determines if text changes direction when it reaches the other side of the display area.")]
        public bool AutoReverse { get; set; }
        [Category("Text")]
        [DisplayName("Text")]
        [Description("Text string to be displayed")]
        public string Text { get; set; }

        [Category("Start Position")]
        [DisplayName("Start X axis")]
        [Description("Start Position across the display.")]
        public int StartXPos { get; set; }
        [Category("Start Position")]
        [DisplayName("Start Y axis")]
        [Description("Start Position down the display.")]
        public int StartYPos { get; set; }

        /// <summary>
        /// The end position is read only by the CustomScroll style.
        /// </summary>
        [Category("End Position")]
        [DisplayName("End X axis")]
        [Description("End Position across the display.")]
        public int EndXPos { get; set; }
        [Category("End Position")]
        [DisplayName("End Y axis")]
        [Description("End Position down the display.")]
        public int EndYPos { get; set; }

        /// <summary>
        /// Text size in pixels as measured by the font in Init.
        /// </summary>
        [NonSerialized]
        internal int TextWidth;
        [NonSerialized]
        internal int TextHeight;

        /// <summary>
        /// Current position handed to DrawString.
        /// </summary>
        [NonSerialized]
        int x;
        [NonSerialized]
        int y;
        /// <summary>
        /// While true, each update subtracts the steps instead of adding them; it flips at each
        /// bound only when AutoReverse is set.
        /// </summary>
        [NonSerialized]
        bool reverse;
        [NonSerialized]
        private LEDFont LEDFont;
        /// <summary>
        /// The position may equal a bound; only going past one counts as leaving.
        /// </summary>
        [NonSerialized]
        private int minx;
        [NonSerialized]
        private int miny;
        [NonSerialized]
        private int maxx;
        [NonSerialized]
        private int maxy;
        /// <summary>
        /// Step per update frame on each axis: -1, 0 or 1.
        /// </summary>
        [NonSerialized]
        private int moveX;
        [NonSerialized]
        private int moveY;

        public TextAnimation(string fontName, string text, TextAnimationStyle style, bool autoreverse)
        {
            // The start and end positions stay 0 and the font is looked up only in Init.
            MultiColourBlender mcb = new MultiColourBlender(1);
            mcb.AddColour(Color.Red);
            Effect = mcb;
            Style = style;
            LEDFontName = fontName;
            Text = text;
            AutoReverse = autoreverse;
        }

        public TextAnimation()
        {
            MultiColourBlender mcb = new MultiColourBlender(1);
            mcb.AddColour(Color.Red);
            Effect = mcb;
            Style = TextAnimationStyle.Static;
            Text = "YOUR TEXT...";
            AutoReverse = true;
        }

        public override void Init(IPixelLayout display)
        {
            this.LEDFont = LEDFontManager.GetFont(LEDFontName);
            // Without a font, Init returns early and leaves position, bounds and steps as they
            // were.
            if(LEDFont==null)
                return;
            TextWidth = LEDFont.MeasureTextWidth(Text);
            TextHeight = LEDFont.MeasureTextHeight(Text);

            reverse = false;
            x = StartXPos;
            y = StartYPos;

            // Without AutoReverse, the bounds let the text leave the display completely: from one
            // text width left of 0 out to the full width, and the same vertically.
            minx = 0 - TextWidth;
            miny = 0 - TextHeight;
            maxx = display.Width;
            maxy = display.Height;
            moveX = 0;
            moveY = 0;

            // With AutoReverse, the bounds keep the whole text inside the display. Example: width
            // 32 and text width 10 give x from 0 to 23.
            if (AutoReverse)
            {
                minx = 0;
                miny = 0;
                maxx = display.Width - TextWidth + 1;
                maxy = display.Height - TextHeight;
            }

            // Each single-direction style makes the start position the bound it moves away from,
            // and Static leaves both steps 0. Example: Left without AutoReverse, width 32, text
            // width 20, StartXPos 32: x steps from 31 down to -20, and at -21 it wraps to 32.
            switch (Style)
            {
                case TextAnimationStyle.Static: break;
                case TextAnimationStyle.Left:
                    moveX = -1;
                    maxx = StartXPos;
                    break;
                case TextAnimationStyle.Right:
                    moveX = 1;
                    minx = StartXPos;
                    break;
                case TextAnimationStyle.Down:
                    miny = StartYPos;
                    moveY = 1;
                    break;
                case TextAnimationStyle.Up:
                    maxy = StartYPos;
                    moveY = -1;
                    break;
                // Each axis moves from start towards end between those two values; an axis whose
                // start and end are equal does not move and keeps the default bounds.
                case TextAnimationStyle.CustomScroll:
                    if (EndXPos > StartXPos)
                    {
                        minx = StartXPos;
                        maxx = EndXPos;
                        moveX = 1;
                    }
                    else if (EndXPos < StartXPos)
                    {
                        minx = EndXPos;
                        maxx = StartXPos;
                        moveX = -1;
                    }
                    if (EndYPos > StartYPos)
                    {
                        miny = StartYPos;
                        maxy = EndYPos;
                        moveY = 1;
                    }
                    else if (EndYPos < StartYPos)
                    {
                        miny = EndYPos;
                        maxy = StartYPos;
                        moveY = -1;
                    }
                    break;
            }
        }

        protected override DrawingStatus Draw(IColourEffect background, Show.PixelItem display, DrawingFlags flags)
        {
            // A render-only pass draws the text where it is, without moving it or its colours.
            if ((flags & DrawingFlags.RenderOnly) != 0)
            {
                flags &= ~DrawingFlags.Update;
            }

            bool completeCycle = false;

            // Only one bound is handled per frame, checked in the order left, right, top, bottom.
            if ((flags & DrawingFlags.Update) != 0)
            {
                if (reverse) { x -= moveX; y -= moveY; }
                else { x += moveX; y += moveY; }
                if (x < minx)    // Gone off the left
                {
                    completeCycle = true;
                    // AutoReverse puts the position one step back inside the crossed bound and
                    // flips direction; otherwise it jumps to the opposite bound. Example, Right
                    // with bounds 0 and 23: x reaches 24 and is set to 22, then falls; at -1 it is
                    // set to 1 and climbs again.
                    if (AutoReverse) { reverse = !reverse; x = minx + ((minx > maxx) ? -1 : 1); }
                    else x = maxx;
                }
                else if (x > maxx)   // Gone off the right
                {
                    completeCycle = true;
                    if (AutoReverse) { reverse = !reverse; x = maxx + ((maxx > minx) ? -1 : 1); }
                    else x = minx;
                }
                else if (y < miny)    // Gone off the top
                {
                    completeCycle = true;
                    if (AutoReverse) { reverse = !reverse; y = miny - ((miny > maxy) ? 1 : -1); }
                    else y = maxy;
                }
                else if (y > maxy)   // Gone off the bottom 
                {
                    completeCycle = true;
                    if (AutoReverse) { reverse = !reverse; y = maxy + ((miny > maxy) ? 1 : -1); }
                    else y = miny;
                }
            }
            display.DrawString(Text, x, y, LEDFont, Effect);
            // The origin advances after drawing, so shifted colours show on the next frame.
            if ((flags & DrawingFlags.Update) != 0)
            {
                if (this.Effect != null)
                {
                    this.Effect.AdvanceOrigin();
                }
            }

            // Reported on each frame where a bound was crossed.
            if (completeCycle)
            {
                return DrawingStatus.CycleComplete;
            }
            return DrawingStatus.Running;
        }

        public override string toXml()
        {
            string xml = "";
            xml += "<TextAnimation ";
            xml += base.toXml();
            xml += "LEDFontName=\"" + SecurityElement.Escape(this.LEDFontName) + "\" ";
            // Style is written as its number and read back with Int16.Parse. AutoReverse is
            // written as True or False and read back by comparing with "True", so any other text
            // reads as false.
            xml += "Style=\"" + ((int)Style).ToString() + "\" ";
            xml += "AutoReverse=\"" + AutoReverse.ToString() + "\" ";
            // The font name and Text are escaped. The other attributes are written as they are.
            xml += "Text= \"" + SecurityElement.Escape(this.Text) + "\" ";
            xml += "StartXPos=\"" + this.StartXPos.ToString() + "\" ";
            xml += "StartYPos=\"" + this.StartYPos.ToString() + "\" ";
            xml += "EndXPos=\"" + this.EndXPos.ToString() + "\" ";
            xml += "EndYPos=\"" + this.EndYPos.ToString() + "\" ";
            xml += ">\r\n";
            if (Effect != null)
            {
                xml += this.Effect.toXml();
            }
            xml += "</TextAnimation>\r\n";
            return xml;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            if (node.Name != "TextAnimation")
            {
                throw new Exception("Invalid file format - TextAnimation Expected");
            }
            //Initialise this animation from the XML contained in 'node'
            base.InitialiseFromXml(node);
            // Unknown attributes are skipped and missing ones keep their values; the four position
            // values must fit in 16 bits.
            foreach (System.Xml.XmlNode attrib in node.Attributes)
            {
                switch (attrib.Name)
                {
                    case "LEDFontName":
                        LEDFontName = attrib.Value;
                        break;
                    case "Style":
                        Style = (TextAnimationStyle)Int16.Parse(attrib.Value);
                        break;
                    case "AutoReverse":
                        AutoReverse = (attrib.Value == "True") ? true : false;
                        break;
                    case "Text":
                        Text = attrib.Value;
                        break;
                    case "StartXPos":
                        StartXPos = Int16.Parse(attrib.Value);
                        break;
                    case "StartYPos":
                        StartYPos = Int16.Parse(attrib.Value);
                        break;
                    case "EndXPos":
                        EndXPos = Int16.Parse(attrib.Value);
                        break;
                    case "EndYPos":
                        EndYPos = Int16.Parse(attrib.Value);
                        break;


                }
            }
            if (node.HasChildNodes)
            {  //Iterate through the children to find the 'ColourBlend' node
                for (System.Xml.XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
                {
                    // Each ColourBlend child replaces Effect, so the last one wins.
                    if (child.Name == "ColourBlend")
                    {
                        Effect = new MultiColourBlender();
                        Effect.InitialiseFromXml(child);
                    }
                }
            }
        }

        public override string ToString()
        {
            return "Text Animation '" + Text + "'";
        }
    }

    /// <summary>
    /// Offers the names of the loaded LED fonts as standard values in the property editor;
    /// GetStandardValuesExclusive is not overridden, so a name outside the list can still be typed.
    /// </summary>
    public class FontNameConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is read from LEDFontManager.LedFonts each time the editor asks for values,
            // so newly loaded fonts appear.
            List<string> l = (from x in LEDFontManager.LedFonts select x.FontName).ToList();
            return new TypeConverter.StandardValuesCollection(l);
        }
    }
}
