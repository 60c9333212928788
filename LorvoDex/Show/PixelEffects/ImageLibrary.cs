/*
 * Builds small filled-circle bitmaps for the pixel effects: a fixed two-pixel white one, and one
 * of a given size and colour. Each call returns a new Bitmap that the caller owns and must
 * dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace LorvoDex.Show.PixelEffects
{
    public class ImageLibrary
    {
        public static Bitmap SnowFlake()
        {
            Bitmap tmp = new Bitmap(2, 2);
            Graphics gc = Graphics.FromImage(tmp);
            gc.InterpolationMode = InterpolationMode.NearestNeighbor;

            gc.FillEllipse(Brushes.White, new Rectangle(0, 0, 2, 2));
            gc.Dispose();

            return tmp;
        }
        /// <summary>
        /// size must be positive, since Bitmap rejects a zero width or height.
        /// </summary>
        public static Bitmap Ball(int size, Color colour)
        {
            Bitmap tmp = new Bitmap(size, size);
            Graphics gc = Graphics.FromImage(tmp);
            Brush fillColour = new SolidBrush(colour);
            gc.InterpolationMode = InterpolationMode.NearestNeighbor;
            gc.FillEllipse(fillColour, new Rectangle(0, 0, size, size));
            fillColour.Dispose();
            gc.Dispose();

            return tmp;
        }


    }
}
