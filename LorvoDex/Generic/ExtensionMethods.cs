/*
 * Converts colours to and from text: DisplayName gives a known name or "(r,g,b)", and ToColor
 * parses that form back. Unnamed colours come back opaque, since alpha is not written.
 */
using System;
using System.Drawing;

namespace LorvoDex.Generic
{
	public static class ExtensionMethods
	{
        public static String DisplayName(this Color color)
        {
            if (color.IsNamedColor)
                return color.Name;

            return "(" + color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString() + ")";
        }

        public static Color ToColor(this String rgb)
        {
            // "(255,128,0)" yields three parts; an empty string yields transparent black, and
            // anything else is tried as a colour name.
            string[] bits = rgb.Trim(new char[] { '(' }).Trim(new char[] { ')' }).Split(new char[] { ',' });

            int r = 0;
            int g = 0;
            int b = 0;

            if ( bits.Length == 3 && 
                 Int32.TryParse(bits[0], out r) &&
                 Int32.TryParse(bits[1], out g) &&
                 Int32.TryParse(bits[2], out b) )
            {
                return Color.FromArgb(r, g, b);
            }
            else if ( rgb == "" )
            {
                return Color.FromArgb(0, 0, 0, 0);
            }

            return Color.FromName(rgb);
        }
    }
}
