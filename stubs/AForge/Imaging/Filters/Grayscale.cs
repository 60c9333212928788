// Stand-in for AForge AForge.Imaging.Filters.Grayscale (not served by any registry): weighted sum of red, green and blue into an 8 bpp grayscale image.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Grayscale : IFilter
    {
        public readonly double RedCoefficient;
        public readonly double GreenCoefficient;
        public readonly double BlueCoefficient;

        public static class CommonAlgorithms
        {
            public static readonly Grayscale BT709 = new Grayscale(0.2125, 0.7154, 0.0721);
        }

        public Grayscale(double cr, double cg, double cb)
        {
            RedCoefficient = cr;
            GreenCoefficient = cg;
            BlueCoefficient = cb;
        }

        public Bitmap Apply(Bitmap image)
        {
            ImageData src = ImageData.FromBitmap(image);
            // An 8 bpp source throws a plain ArgumentException here, whereas AForge throws its
            // UnsupportedImageFormatException, which derives from ArgumentException.
            if (src.Channels == 1)
                throw new ArgumentException("Source pixel format is not supported by the filter.");
            ImageData dst = new ImageData(src.Width, src.Height, 1);
            for (int i = 0, j = 0; i < dst.Data.Length; i++, j += 3)
            {
                dst.Data[i] = (byte)(RedCoefficient * src.Data[j] + GreenCoefficient * src.Data[j + 1] + BlueCoefficient * src.Data[j + 2]);
            }
            return dst.ToBitmap();
        }
    }
}
