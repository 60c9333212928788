/*
 * Animates a set of meteors, each a stored point drawn with a fading tail, moving one pixel per
 * frame in one of four straight directions. Init fills the list with randomly placed meteors. Each
 * Draw paints every meteor, moves it when the Draw flag is set, and swaps any that have gone past
 * the display and a margin for a new one spawned just off the entry edge. While the Finishing flag
 * is set, no new meteors are spawned and the shower drains. toXml and InitialiseFromXml store the
 * settings, with the colour effect as a ColourBlend child.
 */
using System;
using System.Collections.Generic;

namespace LorvoDex.Pixel2D
{
    [Serializable]
    public class MeteorShower : Base2DAnimation
    {
        [System.ComponentModel.Category("Meteor")]
        [System.ComponentModel.Description("Colour style of the Meteor")]
        [System.ComponentModel.DisplayName("Colour")]
        public IColourEffect Effect
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Meteor")]
        [System.ComponentModel.Description("Direction of Meteor's")]
        [System.ComponentModel.DisplayName("Direction")]
        public LorvoDex.Generic.Direction Style
        {
            get;
            set;
        }


        [System.ComponentModel.Category("Meteor")]
        [System.ComponentModel.Description("Length of Meteor's Tail.")]
        [System.ComponentModel.DisplayName("Tail Length")]
        public int TailLength
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Meteor")]
        [System.ComponentModel.Description("Number of Meteors")]
        [System.ComponentModel.DisplayName("Quantity")]
        public int Quantity
        {
            get;
            set;
        }


        /// <summary>
        /// The stored meteor points are shared by Init, CreateMeteor and Draw. One Random instance
        /// serves every spawn.
        /// </summary>
        List<System.Drawing.Point> points = new List<System.Drawing.Point>();
        Random random = new Random();
        public MeteorShower()
        {
            MultiColourBlender blender = new MultiColourBlender(1);
            blender.AddColour(System.Drawing.Color.White);
            Effect = blender;
            TailLength = 5;
            Style = LorvoDex.Generic.Direction.S2N;
            Quantity = 5;

        }

        public override void Init(LorvoDex.Generic.IPixelLayout display)
        {
            points.Clear();
            // The loop runs from 0 to Quantity inclusive, so Quantity 5 gives 6 meteors.
            for (int i = 0; i <= Quantity; i++)
                CreateMeteor(display, false);
        }

        /// <summary>
        /// With top set, a meteor spawns in a 5-pixel band just outside the entry edge. Otherwise
        /// it spawns anywhere from 5 pixels before the display to 5 past it. Random.Next excludes
        /// its upper bound, so an E2W top spawn lands at an X from Width to Width + 4. A style
        /// outside the four cases leaves the point at (0,0).
        /// </summary>
        void CreateMeteor(LorvoDex.Generic.IPixelLayout display, bool top)
        {
            int x =0, y = 0;
            switch (Style)
            {
                case LorvoDex.Generic.Direction.E2W:
                    x = top ? random.Next(display.Width, display.Width + 5): random.Next(-5, display.Width + 5);
                    y = random.Next(0, display.Height);
                    break;
                case LorvoDex.Generic.Direction.W2E:
                    x = top ? random.Next(-5, 0) : random.Next(-5, display.Width + 5) ;
                    y = random.Next(0, display.Height);
                    break; 
                case LorvoDex.Generic.Direction.S2N:
                    x = random.Next(0, display.Width);
                    y = top ? random.Next(-5, 0): random.Next(-5,  display.Height + 5);
                    break;
                case LorvoDex.Generic.Direction.N2S:
                    x = random.Next(0, display.Width);
                    // For N2S, start-up Y is drawn only from the band Height − 5 to Height + 4,
                    // not across the whole display.
                    y = top ? random.Next(display.Height, display.Height + 5) : random.Next(display.Height - 5, display.Height + 5);
                    break;
            }
            points.Add(new System.Drawing.Point(x, y));
        }

        protected override DrawingStatus Draw(IColourEffect background, Show.PixelItem display, DrawingFlags flags)
        {
            for (int i = 0; i < points.Count; i++)
            {
                int incX = 0, incY = 0;
                switch (Style)
                {
                    case LorvoDex.Generic.Direction.E2W:
                        incX = -1;
                        break;
                    case LorvoDex.Generic.Direction.W2E:
                        incX = 1;
                        break;
                    case LorvoDex.Generic.Direction.S2N:
                        // S2N moves toward larger Y and N2S toward smaller Y, which matches where
                        // each spawns from.
                        incY = 1;
                        break;
                    case LorvoDex.Generic.Direction.N2S:
                        incY = -1;
                        break;
                }

                // The meteor is drawn before it moves, so each frame shows the position it had on
                // entry.
                DrawMeteor(background, display, points[i], incX, incY);
                if ((flags & DrawingFlags.Draw) > 0)
                {
                    var j = new System.Drawing.Point(points[i].X + incX, points[i].Y + incY);
                    // A meteor is removed once its next position lies more than TailLength + 5
                    // outside the display on any side. For example, with Width 20 and TailLength
                    // 5, that means X > 30 or X < −10.
                    if ((j.X > display.Width + TailLength + 5) || (j.X < -TailLength - 5) ||
                        (j.Y < -TailLength - 5) || (j.Y > display.Height + TailLength + 5))
                    {
                        // Stepping i back makes the loop visit the element that shifted into this
                        // slot. A replacement is appended, so it is drawn and moved in this same
                        // call.
                        points.RemoveAt(i--);
                        if ((flags & DrawingFlags.Finishing) == 0)
                            CreateMeteor(display, true);

                    }
                    else
                    {
                        //Move
                        points[i] = j;
                    }
                }
            }
            // This animation never reports completion itself.
            return DrawingStatus.Running;
        }

        private void DrawMeteor(IColourEffect background, LorvoDex.Generic.IPixelLayout display, System.Drawing.Point point, int incX, int incY)
        {
            int oldU = point.X, oldV = point.Y;

            // Each step from 1 to TailLength paints one pixel, starting at the stored point and
            // stepping in the direction of travel. A TailLength of 0 or less draws nothing.
            int end = TailLength;
            for (int i = 1; i <= end; i++)
            {
                System.Drawing.Color c = Effect.GetShade(i, i);
                // The effect's weight is i / TailLength, so TailLength 5 gives 0.2, 0.4, 0.6, 0.8
                // and 1.0. The stored point is therefore the faint end, and the far end shows the
                // full effect colour.
                display.SetColour(oldU, oldV, c.Blend(background.GetShade(oldU, oldV), ((float)i / end)));
                oldU += incX;
                oldV += incY;
            }
        }

        #region Serialisation
        public override string toXml()
        {
            string x = "";
            x += "<MeteorShower ";
            x += base.toXml();

            // Style is written as its integer value, and the base attributes come first.
            x += "Style=\"" + ((int)Style).ToString() + "\" ";
            x += "Quantity=\"" + Quantity.ToString() + "\" ";
            x += "TailLength=\"" + TailLength.ToString() + "\" ";
            x += ">\r\n";
            if (Effect != null)
                x += Effect.toXml();
            x += "</MeteorShower>\r\n";
            return x;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            if (node.Name != "MeteorShower")
                throw new Exception("Invalid file format - MeteorShower Expected");

            base.InitialiseFromXml(node);
            foreach (System.Xml.XmlNode attribute in node.Attributes)
                switch (attribute.Name)
                {
                    case "Style":
                        Style = (LorvoDex.Generic.Direction)int.Parse(attribute.Value);
                        break;
                    case "Quantity":
                        // Quantity accepts any int, while TailLength goes through Int16.Parse and
                        // throws outside the 16-bit range.
                        Quantity = int.Parse(attribute.Value);
                        break;
                    case "TailLength":
                        TailLength = Int16.Parse(attribute.Value);
                        break;

                }

            if (node.HasChildNodes)
                for (System.Xml.XmlNode childnode = node.FirstChild; childnode != null; childnode = childnode.NextSibling)
                {
                    // Each ColourBlend child replaces Effect with a new blender, so the last one
                    // wins.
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
            return "Meteor Shower";
        }
    }
}
