/*
 * Mixes two colours per channel as color × amount + backColor × (1 − amount), truncating the
 * result and dropping alpha.
 */
using System.Drawing;

namespace LorvoDex.Pixel2D
{
    public static class ColorExtension
    {
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            // For example, a channel of 200 over 100 at 0.5 gives 150.
            byte r = (byte)((color.R * amount) + backColor.R * (1 - amount));
            byte g = (byte)((color.G * amount) + backColor.G * (1 - amount));
            byte b = (byte)((color.B * amount) + backColor.B * (1 - amount));
            return Color.FromArgb(r, g, b);
        }
    }
}
