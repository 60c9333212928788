// Stand-in for AForge AForge.Imaging.Filters.Pixellate (not served by any registry): each square cell of PixelSize pixels takes the mean of its pixels.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Pixellate : IFilter
    {
        private int pixelSize = 8;

        /// <summary>
        /// This stub has only one square cell size, whereas AForge's Pixellate also has separate
        /// PixelWidth and PixelHeight properties.
        /// </summary>
        public int PixelSize
        {
            get { return pixelSize; }
            set { pixelSize = Math.Max(2, Math.Min(32, value)); }
        }

        public Pixellate(int pixelSize)
        {
            PixelSize = pixelSize;
        }

        public Bitmap Apply(Bitmap image)
        {
            ImageData img = ImageData.FromBitmap(image);
            for (int cy = 0; cy < img.Height; cy += pixelSize)
            {
                int h = Math.Min(pixelSize, img.Height - cy);
                for (int cx = 0; cx < img.Width; cx += pixelSize)
                {
                    int w = Math.Min(pixelSize, img.Width - cx);
                    for (int c = 0; c < img.Channels; c++)
                    {
                        int sum = 0;
                        for (int y = cy; y < cy + h; y++)
                            for (int x = cx; x < cx + w; x++)
                                sum += img[x, y, c];
                        byte mean = (byte)(sum / (w * h));
                        for (int y = cy; y < cy + h; y++)
                            for (int x = cx; x < cx + w; x++)
                                img[x, y, c] = mean;
                    }
                }
            }
            return img.ToBitmap();
        }
    }
}
