// Stand-in helper for AForge.Imaging (not served by any registry): reads a bitmap into bytes (1 channel for 8 bpp grayscale, 3 for colour) and writes them back, for the filters.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    internal class ImageData
    {
        public int Width;
        public int Height;
        public int Channels;
        public byte[] Data;

        public ImageData(int width, int height, int channels)
        {
            Width = width;
            Height = height;
            Channels = channels;
            Data = new byte[width * height * channels];
        }

        public byte this[int x, int y, int c]
        {
            get { return Data[(y * Width + x) * Channels + c]; }
            set { Data[(y * Width + x) * Channels + c] = value; }
        }

        public static ImageData FromBitmap(Bitmap bmp)
        {
            if (bmp == null)
                throw new ArgumentNullException("bmp");
            bool gray = bmp.PixelFormat == PixelFormat.Format8bppIndexed;
            Bitmap src = bmp;
            // Every format other than 8 bpp indexed and 24 bpp RGB, 32 bpp ARGB included, is
            // redrawn onto a new 24 bpp bitmap. Alpha is therefore dropped and the filters built
            // on this helper return 24 bpp images, whereas AForge filters that accept 32 bpp
            // formats keep them.
            if (!gray && bmp.PixelFormat != PixelFormat.Format24bppRgb)
            {
                src = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(src))
                    g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            ImageData img = new ImageData(src.Width, src.Height, gray ? 1 : 3);
            BitmapData bd = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, src.PixelFormat);
            try
            {
                byte[] row = new byte[Math.Abs(bd.Stride)];
                int rowLen = img.Width * img.Channels;
                for (int y = 0; y < img.Height; y++)
                {
                    Marshal.Copy(IntPtr.Add(bd.Scan0, y * bd.Stride), row, 0, row.Length);
                    if (gray)
                    {
                        Buffer.BlockCopy(row, 0, img.Data, y * rowLen, rowLen);
                    }
                    else
                    {
                        // GDI+ keeps 24 bpp pixels as B, G, R; the data holds R, G, B.
                        for (int x = 0; x < img.Width; x++)
                        {
                            img.Data[y * rowLen + x * 3] = row[x * 3 + 2];
                            img.Data[y * rowLen + x * 3 + 1] = row[x * 3 + 1];
                            img.Data[y * rowLen + x * 3 + 2] = row[x * 3];
                        }
                    }
                }
            }
            finally
            {
                src.UnlockBits(bd);
                if (src != bmp)
                    src.Dispose();
            }
            return img;
        }

        public Bitmap ToBitmap()
        {
            bool gray = Channels == 1;
            Bitmap bmp = new Bitmap(Width, Height, gray ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb);
            if (gray)
            {
                ColorPalette palette = bmp.Palette;
                for (int i = 0; i < 256; i++)
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                bmp.Palette = palette;
            }
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            try
            {
                byte[] row = new byte[Math.Abs(bd.Stride)];
                int rowLen = Width * Channels;
                for (int y = 0; y < Height; y++)
                {
                    if (gray)
                    {
                        Buffer.BlockCopy(Data, y * rowLen, row, 0, rowLen);
                    }
                    else
                    {
                        for (int x = 0; x < Width; x++)
                        {
                            row[x * 3 + 2] = Data[y * rowLen + x * 3];
                            row[x * 3 + 1] = Data[y * rowLen + x * 3 + 1];
                            row[x * 3] = Data[y * rowLen + x * 3 + 2];
                        }
                    }
                    Marshal.Copy(row, 0, IntPtr.Add(bd.Scan0, y * bd.Stride), row.Length);
                }
            }
            finally
            {
                bmp.UnlockBits(bd);
            }
            return bmp;
        }
    }
}
