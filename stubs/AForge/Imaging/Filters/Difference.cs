// Stand-in for AForge AForge.Imaging.Filters.Difference (not served by any registry): absolute difference between the source and the overlay image, channel by channel.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Difference : IFilter
    {
        public Bitmap OverlayImage { get; set; }

        public Difference(Bitmap overlayImage)
        {
            OverlayImage = overlayImage;
        }

        public Bitmap Apply(Bitmap image)
        {
            ImageData src = ImageData.FromBitmap(image);
            ImageData overlay = ImageData.FromBitmap(OverlayImage);
            if (src.Width != overlay.Width || src.Height != overlay.Height || src.Channels != overlay.Channels)
                throw new ArgumentException("Overlay image size and pixel format must be the same as the source image.");
            for (int i = 0; i < src.Data.Length; i++)
                src.Data[i] = (byte)Math.Abs(src.Data[i] - overlay.Data[i]);
            return src.ToBitmap();
        }
    }
}
