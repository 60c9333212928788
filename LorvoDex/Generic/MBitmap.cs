/*
 * Wraps a GDI+ bitmap whose pixels live in a pinned managed byte array, so pixels can be read and
 * written by index as well as drawn with the attached Graphics. Both constructors size the array,
 * pin it and build the Bitmap on its address; the second also copies an existing image in.
 * SetPixel and GetPixel address bits directly in B, G, R, A byte order. Dispose releases the
 * bitmap before unpinning the array it points into.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace LorvoDex.Generic
{
    public class MBitmap : IDisposable
    {
        public Graphics Graphics
        {
            get
            {
                return memDC;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return memBitmap;
            }
        }


        public int Width
        {
            get
            {
                return memBitmap.Width;
            }
        }

        public int Height
        {
            get
            {
                return memBitmap.Height;
            }
        }

        private Bitmap memBitmap;
        private Graphics memDC;
        private byte[] bits;

        /// <summary>
        /// Keeps bits pinned so the garbage collector cannot move the array while the Bitmap reads
        /// and writes it through scan0.
        /// </summary>
        private GCHandle handle;
        private int stride;
        private int pixelFormatSize;

        public MBitmap(int width, int height)
        {
            // Premultiplied, so SetPixel lands in the bitmap: libgdiplus (Mono) moves a bitmap of
            // plain ARGB into a buffer of its own once a Graphics is made on it.
            PixelFormat format = PixelFormat.Format32bppPArgb;

            pixelFormatSize = Image.GetPixelFormatSize(format);
            // GetPixelFormatSize gives 32 for this format, so a 10-pixel-wide bitmap gets a stride
            // of 320 and bits holds 320 bytes per row.
            stride = width * pixelFormatSize;

            bits = new byte[stride * height];

            handle = GCHandle.Alloc(bits, GCHandleType.Pinned);
            IntPtr scan0 = Marshal.UnsafeAddrOfPinnedArrayElement(bits, 0);

            memBitmap = new Bitmap(width, height, stride, format, scan0);
            memDC = Graphics.FromImage(memBitmap);
            memDC.SmoothingMode = SmoothingMode.HighSpeed;
        }

        public MBitmap(Bitmap origBitmap)
        {
            // Premultiplied, so the drawing lands in bits: libgdiplus (Mono) draws a bitmap of
            // plain ARGB into a buffer of its own. Opaque pixels read the same either way.
            PixelFormat format = PixelFormat.Format32bppPArgb;

            pixelFormatSize = Image.GetPixelFormatSize(format);
            stride = origBitmap.Width * pixelFormatSize;

            bits = new byte[stride * origBitmap.Height];

            handle = GCHandle.Alloc(bits, GCHandleType.Pinned);
            IntPtr scan0 = Marshal.UnsafeAddrOfPinnedArrayElement(bits, 0);

            memBitmap = new Bitmap(origBitmap.Width, origBitmap.Height, stride, format, scan0);
            memDC = Graphics.FromImage(memBitmap);
            // Nearest-neighbour interpolation and an unscaled draw copy the source pixels one for
            // one.
            memDC.InterpolationMode = InterpolationMode.NearestNeighbor;
            memDC.SmoothingMode = SmoothingMode.HighSpeed;
            memDC.DrawImageUnscaledAndClipped(origBitmap, new Rectangle(0, 0, origBitmap.Width, origBitmap.Height));
        }

        /// <summary>
        /// The bitmap and graphics are disposed before the handle is freed, since both use memory
        /// inside bits.
        /// </summary>
        public void Dispose()
        {
            if (memBitmap != null)
                memBitmap.Dispose();
            if (memDC != null)
                memDC.Dispose();
            if (bits != null)
                bits = null;
            if (handle != null)
                handle.Free();
        }


        public void Clear(Color colour )
        {
            memDC.Clear(colour);
        }

        public void SetPixel(int x, int y, Color c)
        {
            // With stride 320, pixel (2, 1) starts at byte 320 + 8 = 328; the colour's bytes go in
            // as given.
            int memIndex = (y * stride) + (x * 4);

            bits[memIndex] = c.B;
            bits[memIndex + 1] = c.G;
            bits[memIndex + 2] = c.R;
            bits[memIndex + 3] = c.A;
        }

        public void GetPixel(int x, int y, out byte r, out byte g, out byte b)
        {
            // convert coordinates of current location into
            // an index into the array of bytes
            int memIndex = (y * stride) + (x * 4);

            // An index outside the array yields 0, 0, 0 rather than an exception.
            if (memIndex >= 0 && memIndex < bits.Length)
            {
                b = bits[memIndex];
                g = bits[memIndex + 1];
                r = bits[memIndex + 2];
            }
            else
            {
                r = 0;
                g = 0;
                b = 0;
            }
        }

        public Rectangle ClientRectangle
        {
            get
            {
                return new Rectangle(0, 0, Width, Height);
            }
        }
    }
}
