/*
 * Draws a spiral-like pattern on a 2D display as a list of moving pixels. Init lays the pixels out
 * as a staircase that wraps across the width, one row at a time. Draw colours each pixel from
 * Effect and, on update frames, moves it by Increment in Direction. toXml and InitialiseFromXml
 * save and restore the settings. Draw shows nothing until Init has built the pixel list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;

namespace LorvoDex.Pixel2D
{
    using LorvoDex.Generic;

    [Serializable]
    public class Spiral : Base2DAnimation
    {
        /// <summary>
        /// Built by each Init and null after deserialization until Init runs, which Draw checks
        /// for.
        /// </summary>
        [NonSerialized]
        List<AnimationPixel> pixels;

        [Category("Settings")]
        [DisplayName("Colour")]
        [Description("Colour used for the animation")]
        public IColourEffect Effect { get; set; }

        [Category("Settings")]
        [DisplayName("Direction")]
        [Description("Direction of Spiral.")]
        public Direction Direction { get; set; }

        /// <summary>
        /// Pixels placed per row at first; Init lowers it by one at each wrap, down to 2.
        /// </summary>
        [Category("Settings")]
        [DisplayName("Horizontal")]
        [Description("Horizontal Alignment")]
        public int Horizontal { get; set; }

        /// <summary>
        /// Init increments before placing a pixel, so the first pixel sits one column after this
        /// position.
        /// </summary>
        [Category("Settings")]
        [DisplayName("Position")]
        [Description("Start Position")]
        public int StartPosition { get; set; }

        [Category("Settings")]
        [DisplayName("Increment")]
        [Description("Increment")]
        public int Increment { get; set; }

        /// <summary>
        /// Create a Spiral style 2D display animation.
        /// </summary>
        public Spiral()
        {
            MultiColourBlender mcb = new MultiColourBlender(1);
            mcb.AddColour(Color.White);
            Effect = mcb;
            this.Direction = LorvoDex.Generic.Direction.Clockwise;
            this.Increment = 1;
            this.StartPosition = 0;
            this.Horizontal = 5;
        }


        /// <summary>
        /// Initialises the animation
        /// </summary>
        public override void Init(IPixelLayout display)
        {
            if (pixels == null)
            {
                pixels = new List<AnimationPixel>();
            }
            else
            {
                pixels.Clear();
            }

            // startPos carries on from row to row without resetting, and the inner loop re-reads
            // horizontal, so a wrap shortens the current run at once. Example with width 10,
            // StartPosition 0 and Horizontal 5: row 0 gets x 1 to 5, row 1 gets 6 to 9 and then 0,
            // and that wrap cuts the run to 4, so row 2 gets 1 to 4.
            int startPos = this.StartPosition;
            int y;
            int horizontal = Horizontal;
            for (y = 0; y < display.Height; ++y)
            {
                for (int x = 0; x < horizontal; ++x)
                {
                    if (++startPos >= display.Width)
                    {
                        startPos = 0;
                        if (horizontal > 2)
                        {
                            horizontal--;
                        }
                    }
                    AnimationPixel p = new AnimationPixel(startPos, y);
                    pixels.Add(p);
                }
            }
        }


        /// <summary>
        /// Calculates and fills the display with the correct shade of colour for the next frame.
        /// </summary>
        protected override DrawingStatus Draw(IColourEffect background, Show.PixelItem display, DrawingFlags flags)
        {
            DrawingStatus status = DrawingStatus.Running;
            if (this.pixels == null)
            {
                return status;
            }
            // Each pixel is drawn before it moves, so a move shows on the next frame; Draw never
            // reports a completed cycle.
            foreach (AnimationPixel pixel in pixels)
            {
                display.SetColour(pixel.X, pixel.Y, Effect.GetShade(pixel.X, pixel.Y));
                if ((flags & DrawingFlags.Update) != 0)
                {
                    pixel.Forward(Direction, display.Width, display.Height, Increment);
                }
            }
            return status;
        }

        public override string toXml()
        {
            string xml = "";
            xml += "<Spiral ";
            xml += base.toXml();
            // Direction is written as its number; Position and Increment are read back with
            // Int16.Parse, so they must fit in 16 bits.
            xml += "Direction=\"" + ((int)Direction).ToString() + "\" ";
            xml += "Horizontal=\"" + Horizontal.ToString() + "\" ";
            xml += "Position=\"" + this.StartPosition.ToString() + "\" ";
            xml += "Increment=\"" + this.Increment.ToString() + "\" ";
            xml += ">\r\n";
            if (Effect != null)
            {
                xml += this.Effect.toXml();
            }
            xml += "</Spiral>\r\n";
            return xml;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            if (node.Name != "Spiral")
            {
                throw new Exception("Invalid file format - Spiral Expected");
            }
            //Initialise this animation from the XML contained in 'node'
            base.InitialiseFromXml(node);
            // Unknown attributes are skipped, and missing ones keep their current values.
            foreach (System.Xml.XmlNode attrib in node.Attributes)
            {
                switch (attrib.Name)
                {
                    case "Direction":
                        Direction = (Direction)Int32.Parse(attrib.Value);
                        break;
                    case "Horizontal":
                        Horizontal = Int32.Parse(attrib.Value);
                        break;
                    case "Position":
                        StartPosition = Int16.Parse(attrib.Value);
                        break;
                    case "Increment":
                        Increment = Int16.Parse(attrib.Value);
                        break;
                }
            }
            if (node.HasChildNodes)
            {  //Iterate through the children to find the 'ColourBlend' node
                // Each ColourBlend child replaces Effect with a new blender, so the last one wins;
                // with none, Effect keeps its earlier value.
                for (System.Xml.XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
                {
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
            return "Spiral";
        }
    }
}
