/*
 * Fires bullets, which are AnimationPixels with tails, in BulletDirection from launch points that
 * step along Movement. Init builds Number evenly spaced launch points in start and fires one
 * bullet from each into pixels. Draw does nothing until Init has built both lists. On non-Early
 * frames with the Draw flag, a frame counter decides when every launch point fires again and moves
 * on by Space. Tracking that shift gives CycleComplete once it spans the display along Movement.
 * Every frame draws all bullets, advances them when Draw is set, drops those whose DrawWithTail
 * returns false, and reports AnimationComplete when none are left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml;

namespace LorvoDex.Pixel2D
{
    [Serializable]
   public class RapidFire : Base2DAnimation
   {
       /// <summary>
       /// Neither list is saved; Init rebuilds both.
       /// </summary>
       [NonSerialized]
       List<AnimationPixel> pixels;
       [NonSerialized]
       List<AnimationPixel> start;

        /// <summary>
        /// gapCount counts qualifying frames since the last volley. count tracks how far the launch
        /// points have shifted along Movement.
        /// </summary>
        int gapCount = 0;
        int count = 0;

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
        [Description("Direction of the bullets.")]
        public LorvoDex.Generic.Direction BulletDirection
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Movement")]
        [Description("Movement for following bullets")]
        public LorvoDex.Generic.Direction Movement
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
        [DisplayName("Gap")]
        [Description("Gap between shots")]
        public int Gap
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Space")]
        [Description("Space between shots")]
        public int Space
        {
            get;
            set;
        }

        [Category("Settings")]
        [DisplayName("Number")]
        [Description("Number of simultaneous shots")]
        public int Number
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

       public RapidFire() {

           MultiColourBlender blender = new MultiColourBlender(1);
           blender.AddColour(System.Drawing.Color.White);
           Effect = blender;
           TailLength = 5;
           BulletDirection = LorvoDex.Generic.Direction.N2S;
           Movement = LorvoDex.Generic.Direction.W2E;
           Gap = 1;
           Number = 1;
           Space = 1;
           Advancement = 1;
       }

       public override void Init(LorvoDex.Generic.IPixelLayout display)
       {
           gapCount = 0;

          if (start == null)
               start = new List<AnimationPixel>();
           else
               start.Clear();

           if (pixels == null)
               pixels = new List<AnimationPixel>();
           else
               pixels.Clear();

           count = 1;
           // For horizontal bullets the spacing divides Height, otherwise Width. Math.Max keeps
           // Number 0 from dividing by zero. For example, Width 30 with Number 3 gives launch
           // offsets 0, 10 and 20.
           int bulletSpace = ((BulletDirection == LorvoDex.Generic.Direction.E2W || BulletDirection == LorvoDex.Generic.Direction.W2E) ?
               display.Height : display.Width) / Math.Max(1, Number);
           for (int i = 0; i < Number; i++)
           {
               // A pixel built from first goes into pixels as the first bullet. first itself is
               // moved on by Space and kept as that lane's next launch point.
               AnimationPixel first = new AnimationPixel(BulletDirection, Movement, i * bulletSpace, display.Width, display.Height);
               pixels.Add(new AnimationPixel(first));
               first.Forward(Movement, display.Width, display.Height, Space);
               start.Add(first);
           }

       }

       protected override DrawingStatus Draw(IColourEffect background, Show.PixelItem display, DrawingFlags flags)
       {
            DrawingStatus ret = DrawingStatus.Running;
            if (pixels == null || start == null)
                return ret;

            //if we can draw
            if ((flags & DrawingFlags.Draw) > 0 && (flags & DrawingFlags.Early) == 0)
            {
                // The compare happens before the increment. With Gap 1, gapCount goes 0, 1, then 2
                // > 1 fires, so a volley comes every Gap + 2 qualifying frames.
                if (gapCount++ > Gap)
                {
                    //draw first set
                    gapCount = 0;
                    // Each launch point adds a new bullet built from itself and then moves on by
                    // Space along Movement.
                    foreach (AnimationPixel p in start)
                    {
                        pixels.Add(new AnimationPixel(p));
                        p.Forward(Movement, display.Width, display.Height, Space);

                    }
                    //advance so we know when the move cycle is complete
                    count += Space;
                    // count starts at 1 after Init. For example, with W2E movement, Width 30 and
                    // Space 1, the first CycleComplete comes after 29 volleys. It then resets to
                    // 0, so later cycles need 30.
                    if (count >=
                        ((Movement == LorvoDex.Generic.Direction.E2W || Movement == LorvoDex.Generic.Direction.W2E) ?
                            display.Width :
                            display.Height))
                    {
                        count = 0;
                        ret = DrawingStatus.CycleComplete;
                    }
                }
            }

            for (int i = 0; i < pixels.Count; i++)
            {
                // A true result keeps the bullet, which moves by Advancement only when the Draw
                // flag is set. A false result removes it.
                if (pixels[i].DrawWithTail(Effect, background, (display), TailLength, BulletDirection))
                {
                    if ((flags & DrawingFlags.Draw) > 0)
                        //Move on
                        pixels[i].Forward(BulletDirection, Advancement);
                }
                else
                {
                    // Stepping i back makes the loop visit the bullet that shifted into this slot.
                    pixels.RemoveAt(i--);
                }
            }

            // An empty list overrides any CycleComplete set earlier in the same call.
            if (pixels.Count == 0)
                ret = DrawingStatus.AnimationComplete;

            return ret;
       }

       #region Serialisation
       public override string toXml()
       {
           string x = "";
           x += "<RapidFire ";
           x += base.toXml();

           // Directions are written as their integer values, after the base attributes.
           x += "Direction=\"" + ((int)BulletDirection).ToString() + "\" ";
           x += "Movement=\"" + ((int)Movement).ToString() + "\" ";
           x += "TailSize=\"" + TailLength.ToString() + "\" ";
           x += "Gap=\"" + Gap.ToString() + "\" ";
           x += "Space=\"" + Space.ToString() + "\" ";
           x += "Number=\"" + Number.ToString() + "\" ";
           x += "Advancement=\"" + Advancement.ToString() + "\" ";
           x += ">\r\n";
           if (Effect != null)
               x += Effect.toXml();
           x += "</RapidFire>\r\n";

           return x;
       }
       public override void InitialiseFromXml(XmlNode node)
       {
           if (node.Name != "RapidFire")
               throw new Exception("Invalid file format - RapidFire Expected");

           base.InitialiseFromXml(node);

           // The two direction attributes go through int.Parse, and the other numbers through
           // Int16.Parse, which throws outside the 16-bit range. Unknown attribute names are
           // skipped.
           foreach (XmlNode attribute in node.Attributes)
               switch (attribute.Name)
               {
                   case "Direction":
                       BulletDirection = (LorvoDex.Generic.Direction)int.Parse(attribute.Value);
                       break;
                   case "Movement":
                       Movement = (LorvoDex.Generic.Direction)int.Parse(attribute.Value);
                       break;
                   case "TailSize":
                       TailLength = Int16.Parse(attribute.Value);
                       break;
                   case "Gap":
                       Gap = Int16.Parse(attribute.Value);
                       break;
                   case "Space":
                       Space = Int16.Parse(attribute.Value);
                       break;
                   case "Number":
                       Number = Int16.Parse(attribute.Value);
                       break;
                   case "Advancement":
                       Advancement = Int16.Parse(attribute.Value);
                       break;

               }

           if (node.HasChildNodes)
               for (XmlNode childnode = node.FirstChild; childnode != null; childnode = childnode.NextSibling)
               {
                   // Each ColourBlend child replaces Effect with a new blender, so the last one
                   // wins. Launch points and bullets are rebuilt from these settings on the next
                   // Init.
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
           return "Rapid Fire";
       }
   }
}
