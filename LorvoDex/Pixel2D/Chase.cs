/*
 * Sweeps a whole line of pixels across the display, each pixel drawn with a tail. Vertical
 * directions move a full row and the other directions move a full column. Init must run before
 * Draw, because it builds the moving position from the display size and zeroes the pass counter.
 * Each Draw paints the line, moves it when the Draw flag is set, and counts passes. Unless
 * AutoRepeat is set, it reports completion once the count exceeds MaxRepeats. toXml and
 * InitialiseFromXml save and restore the settings, with the colour effect stored as a ColourBlend
 * child.
 */
using System;
using System.ComponentModel;

using System.Xml;

namespace LorvoDex.Pixel2D
{
    [Serializable]
    public class Chase : Base2DAnimation
    {
        /// <summary>
        /// Neither field is saved; Init rebuilds both.
        /// </summary>
        [NonSerialized]
        AnimationPixel pixel;
        [NonSerialized]
        int repeats = 0;

        [Category("Settings")]
        [DisplayName("Colour")]
        [Description("Colour used for the animation")]
        public IColourEffect Effect
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Direction")]
        [Description("Direction of the Chase.")]
        public LorvoDex.Generic.Direction ChaseDirection
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Tail Size")]
        [Description("Size of any trail behind the bullet.")]
        public int TailLength
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Advancement")]
        [Description("Pixels to advance each shot by")]
        public int Advancement
        {
            get;
            set;
        }

        public Chase()
        {
            MultiColourBlender blender = new MultiColourBlender(1);
            blender.AddColour(System.Drawing.Color.White);
            Effect = blender;
            TailLength = 5;
            ChaseDirection = LorvoDex.Generic.Direction.N2S;
            Advancement = 1;
            repeats = 1;
        }

        public override void Init(LorvoDex.Generic.IPixelLayout display)
        {

            // Draw uses only this position's Y for vertical chases and only its X for horizontal
            // ones.
            pixel = new AnimationPixel(ChaseDirection, 0, display.Width, display.Height);
            repeats = 0;
        }

        protected override DrawingStatus Draw(IColourEffect background, Show.PixelItem display, DrawingFlags flags)
        {
            DrawingStatus ret = DrawingStatus.Running;
            bool movePixels = false;

             // N2S and S2N draw one pixel per column at the current Y, which forms a row. Every
             // other direction draws one pixel per row at the current X.
             if (ChaseDirection == LorvoDex.Generic.Direction.N2S || ChaseDirection == LorvoDex.Generic.Direction.S2N)
             {
                for (int i = 0; i < display.Width; i++)
                {
                    AnimationPixel a = new AnimationPixel(i, pixel.Y);
                    // A false result from DrawWithTail for any pixel on the line sets movePixels,
                    // which feeds the pass count below.
                    if (!a.DrawWithTail(Effect, background, display, TailLength, ChaseDirection))
                        if(!movePixels)
                            movePixels = true; 
                }
             }
             else
                for (int i = 0; i < display.Height; i++)
                {
                    AnimationPixel a = new AnimationPixel(pixel.X, i);
                    if (!a.DrawWithTail(Effect, background, display, TailLength, ChaseDirection))
                        if (!movePixels)
                                movePixels = true; 
                }
            

            if ((flags & DrawingFlags.Draw) > 0)
            {
                // While passes remain, or AutoRepeat is set, the bounded Forward is used and its
                // true result also counts as a pass. On the last allowed pass the unbounded
                // overload is used. For example, with MaxRepeats 3, repeats 0 and 1 take the
                // bounded form and repeats 2 takes the unbounded one.
                if (AutoRepeat || repeats + 1 < MaxRepeats)
                {
                    if(pixel.Forward(ChaseDirection, display.Width, display.Height, Advancement))
                        movePixels = true;
                }
                else
                    pixel.Forward(ChaseDirection, Advancement);
            }
            // Passes count only when AutoRepeat is off. With MaxRepeats 1, two counted passes are
            // needed before AnimationComplete.
            if (movePixels && !AutoRepeat)
            {
                repeats++;
                if (repeats > MaxRepeats)
                    ret = DrawingStatus.AnimationComplete;
            }

            return ret;
        }

        #region Serialisation
        public override string toXml()
        {
            string x = "";
            x += "<Chase ";
            x += base.toXml();

            // The base attributes come first. The direction is written as its integer value.
            x += "Direction=\"" + ((int)ChaseDirection).ToString() + "\" ";
            x += "TailSize=\"" + TailLength.ToString() + "\" ";
            x += "Advancement=\"" + Advancement.ToString() + "\" ";
            x += ">\r\n";
            if (Effect != null)
                x += Effect.toXml();
            x += "</Chase>\r\n";

            return x;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Chase")
                throw new Exception("Invalid file format - Chase Expected");

            base.InitialiseFromXml(node);

            foreach (XmlNode attribute in node.Attributes)
                switch (attribute.Name)
                {
                    case "Direction":
                        // Attributes are matched by name, so their order does not matter and
                        // unknown names are skipped. TailSize and Advancement go through
                        // Int16.Parse, so values outside the 16-bit range throw.
                        ChaseDirection = (LorvoDex.Generic.Direction)int.Parse(attribute.Value);
                        break;
                    case "TailSize":
                        TailLength = Int16.Parse(attribute.Value);
                        break;
                    case "Advancement":
                        Advancement = Int16.Parse(attribute.Value);
                        break;

                }

            if (node.HasChildNodes)
                for (XmlNode childnode = node.FirstChild; childnode != null; childnode = childnode.NextSibling)
                {
                    // Each ColourBlend child replaces Effect with a new blender, so the last one
                    // wins. With no such child, the constructor's white blender stays.
                    if (childnode.Name == "ColourBlend")
                    {
                        Effect = new MultiColourBlender();
                        Effect.InitialiseFromXml(childnode);
                    }
                }
        }
        #endregion

        public override string ToString()
        {
            return "Chase";
        }
    }
}
