using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace LorvoDex.Pixel2D
{
    //Allow blending between an infinit loop of colours
    //i.e Colour A > Colour B > Colour C > Colour A
    [Serializable]
    [DisplayName("Multi Colour Blender")]
    public class MultiColourBlender : IColourEffect
    {
        /// <summary>
        /// Order matters: GetShade blends from each colour to the next in list order, so reordering
        /// changes the gradient.
        /// </summary>
        List<Color> colours = new List<Color>();
        /// <summary>
        /// origin and adj are playback state only; Clone and toXml never copy them, so a copy
        /// starts at the first colour.
        /// </summary>
        [NonSerialized]
        int origin = 0;
        [NonSerialized]
        float adj = 0;
        public int MaxSteps { get; set; }
        public int CycleSpeed { get; set; }
        public ColourEffectStyle Direction { get; set; }

        /// <summary>
        /// Colour Blender
        /// </summary>
        public MultiColourBlender() { }

        /// <summary>
        /// Create an instance with a simile colour
        /// </summary>
        /// <param name="col"></param>
        public MultiColourBlender(Color col)
        {
           AddColour(col);
        }

        /// <summary>
        /// Create an instance to transition between multiple colours
        /// </summary>
        /// <param name="MaxSteps">
        /// Colours will be divided evenly over the maximum
        ///  for instance. With 3 Cols (Red,Green,Blue)
        /// 12 MaxSteps means transition between Red>Green over 6 steps
        /// and Green > Blue over 6 steps
        /// </param>
        public MultiColourBlender(int MaxSteps)
        {
            this.MaxSteps = MaxSteps;
            CycleSpeed = 0;
        }

        public IColourEffect Clone()
        {
            MultiColourBlender c = new MultiColourBlender();
            // Colours are copied into a new list, so removing a colour from the clone leaves this
            // instance untouched.
            c.colours.AddRange(colours.ToArray());
            c.MaxSteps = MaxSteps;
            c.CycleSpeed = CycleSpeed;
            c.Direction = Direction;
            return c;
        }

        //Add a colour to the list
        public void AddColour(Color col)
        {
            colours.Add(col);
        }

        //Return the list of colours
        public IEnumerable<Color> GetColours()
        {
            return colours;
        }

        // Left out of saved files: Mono's Random is not serializable. A loaded blender makes a
        // new one when it first needs it.
        [NonSerialized]
        Random random = new Random();
        //Generate a Colour between the colours in the list depending on where we are in the MaxSteps
        //Steps greater than MaxSteps cycles to 0
        Color GetShade(float x)
        {

            //No colours - nothing to work out shade from
            if (colours == null || colours.Count == 0)
                return Color.Black;

            //Single colour - or MaxSteps unstet
            if (MaxSteps <= 1 || colours.Count == 1)
                return colours[0];

            //MaxSteps reached - cycle back to start
            if (x > MaxSteps)
                x = x % MaxSteps;

            // 2 or More Colours - Bkend between each in sequence
            int c = MaxSteps / (colours.Count - 1);
            // More colours than MaxSteps leaves c at zero, which would divide by zero below, so
            // the first colour is used instead.
            if (c <= 0)
                return colours[0];

            // position within blend
            float i = (int)(x / c);
            float j = (x % c);

            // Negative positions come from negative coordinates and are not wrapped, so they clamp
            // to the last colour.
            if (i < 0)
                return colours[colours.Count - 1];

            // With uneven division the final partial segment has no next colour. For example, 3
            // colours and 13 steps give c = 6, so x = 12 gives i = 2 and clamps.
            if (i + 1 >= colours.Count)
                return colours[colours.Count - 1];

            // Blend weights its first argument by the amount, so j/c = 0 gives colour i and values
            // near 1 approach colour i+1.
            return colours[(int)(i + 1)].Blend(colours[(int)i], (j /c)); 


        }

        //Get the colour for this co-ordinate
        public Color GetShade(float xpos, float ypos)
        {
            
            if (Direction == ColourEffectStyle.Diagnal)
                return GetShade(((xpos / 2) + (ypos / 2) + origin));

            if (Direction == ColourEffectStyle.Vertical)
                return GetShade(ypos + origin);

            if (Direction == ColourEffectStyle.Fade)
                return GetShade(MaxSteps - origin);

            if (Direction == ColourEffectStyle.Mosaic)
            {
                if (CycleSpeed > 0)
                    return GetShade((random ?? (random = new Random())).Next(0, MaxSteps)); //Random
                else
                    return GetShade((int)(Math.Abs(((Math.Cos(xpos)) + (Math.Sin(ypos))) * MaxSteps)));
            }

            return GetShade(xpos + origin);

        }
        
        /// <summary>
        /// Advance the start position for effects using this MultiColourBlender
        /// If the CycleSpeed is set > 0. The effect will progress through the valid
        /// range from 0 to MaxSteps. then loop back to 0.
        /// The Speed of Progression is determined by CycleSpeed
        /// </summary>
        /// <returns></returns>
        public bool AdvanceOrigin()
        {
            bool completeCycle = false; //completing a full cycle

            if (CycleSpeed > 0)
            {
                // Moves MaxSteps/1000 × CycleSpeed steps per call. With MaxSteps 12 and CycleSpeed
                // 50, that is 0.6 per call, so origin moves by 1 on about three calls out of five.
                adj += ((float)MaxSteps / 1000) * CycleSpeed;
                if (adj >= 1)
                {
                    origin += (int)adj;
                    // Keeps the fractional remainder so slow speeds still advance on later calls
                    // instead of being lost.
                    adj = adj - (int)adj;
                    // Wraps once MaxSteps is passed, then reports a completed cycle to the caller.
                    if (origin > MaxSteps)
                    {
                        origin = origin - MaxSteps;
                        completeCycle = true; //We have completed a cycle
                    }

                    
                }

            }
            //if CycleSpeed is 0. We do not have anywhere to advance,
            //so must have completed a cycle

            //a single colour has nothing to cycle through
            return CycleSpeed == 0 || completeCycle || colours.Count <= 1;

        }
        public void Reset()
        {
            adj = 0;
            origin = 0;
        }

        public void RemoveColour(int idx)
        {
            try
            {
                // An out-of-range index is ignored on purpose rather than reported.
                colours.RemoveAt(idx);
            }
            catch { }
        }


        public override string ToString()
        {
            if (colours.Count == 1)
                return colours[0].Name;

            if (colours.Count == 2)
                return "Blend (" + colours[0].Name + "," + colours[1].Name + ")";

            return "Multi Colour Blend";
        }

        public string toXml()
        {
            string x = "";
            x += "<ColourBlend ";

            string cl = "";
            foreach (Color c in colours)
            {
                if (cl.Length > 0)
                    cl += ",";
                if (c.IsNamedColor)
                    cl += c.Name;
                else
                    cl += c.ToArgb().ToString();
            }
            x += "Colour=\"" + cl + "\" ";

            x += "MaxSteps=\"" + MaxSteps.ToString() + "\" ";
            x += "CycleSpeed=\"" + CycleSpeed.ToString() + "\" ";
            x += "Style=\"" + ((int)Direction).ToString() + "\" ";

            x += "/>\r\n";

            return x;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "ColourBlend")
                throw new Exception("Invalid file format - ColourBlend Expected");

            foreach (XmlNode attribute in node.Attributes)
                switch (attribute.Name)
                {
                    case "Colour":
                        foreach (string colour in attribute.Value.Split(','))
                        {
                            var converter = TypeDescriptor.GetConverter(typeof (System.Drawing.Color));
                            int c;
                            if (int.TryParse(colour, out c))
                                colours.Add(Color.FromArgb(c));
                            else
                                colours.Add((Color)converter.ConvertFromString(colour));
                        }
                        break;
                    case "MaxSteps":
                        // Int16.Parse limits saved values to -32768..32767 and throws on anything
                        // larger.
                        MaxSteps = Int16.Parse(attribute.Value);
                        break;
                    case "CycleSpeed":
                        CycleSpeed = Int16.Parse(attribute.Value);
                        break;
                    case "Style":
                        Direction = (ColourEffectStyle)Int16.Parse(attribute.Value);
                        break;
                }

        }
    }
}
