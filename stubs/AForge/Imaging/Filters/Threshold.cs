// Stand-in for AForge AForge.Imaging.Filters.Threshold (not served by any registry): 8 bpp pixels at or above the threshold become 255, the rest 0.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Threshold : IFilter
    {
        public int ThresholdValue { get; set; }

        public Threshold(int threshold)
        {
            ThresholdValue = threshold;
        }

        public Bitmap Apply(Bitmap image)
        {
            ImageData img = ImageData.FromBitmap(image);
            if (img.Channels != 1)
                throw new ArgumentException("Source pixel format is not supported by the filter.");
            for (int i = 0; i < img.Data.Length; i++)
                img.Data[i] = (byte)(img.Data[i] >= ThresholdValue ? 255 : 0);
            return img.ToBitmap();
        }
    }
}
