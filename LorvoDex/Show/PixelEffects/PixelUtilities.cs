/*
 * Moves colours between bitmaps and pixel models, and holds the pixel-effect catalogue. The two
 * CopyImageToPixels overloads lock a bitmap and write each pixel's colour, or its screen-only
 * colour, from the image bytes. The static CopyBlack flag changes how the layout overload treats
 * alpha and near-black colours. GetPixelEffectsInfo builds a cached list whose Tag values are the
 * keys PixelEffectFactory switches on, and Paint finds an icon in that list by matching
 * DisplayName to the effect's Name. DecodeTimes and its two helpers turn mm:ss.xx strings into
 * millisecond StartTime and Duration, and ChangeOpacity scales alpha in 32-bit images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using LorvoDex.Generic;
using System.Windows.Forms;
using LorvoDex.Show.Properties;


namespace LorvoDex.Show.PixelEffects
{
    public class PixelUtilities
    {
        /// <summary>
        /// Catalogue built on the first GetPixelEffectsInfo call and returned as the same shared
        /// list on every later call.
        /// </summary>
        private static List<PixelEffectInfo> pixelEffectInfo;

        private const int bytesPerPixel = 4;

        [DllImport("gdi32.dll", EntryPoint = "GetPixel")]
        private static extern uint GetPixel(IntPtr hdc, Int32 nXPos, Int32 nYPos);

        [DllImport("gdi32.dll", EntryPoint = "GetCurrentObject")]
        private static extern IntPtr GetCurrentObject(IntPtr hdc, uint uObjectType);

        /// <summary>
        /// Win32 block transfer between two device contexts; Rop selects the raster operation that
        /// combines source and destination.
        /// </summary>
        [DllImport("gdi32")]
        public static extern bool BitBlt(IntPtr hDestDC, int X, int Y, int nWidth, int nHeight, IntPtr hSrcDC, int SrcX, int SrcY, int Rop);
      

        /// <summary>
        /// Fills Pixel colours by reading the bitmap at each pixel's own X and Y, taking bytes 0 to
        /// 3 of the pixel as blue, green, red and alpha, as in 32-bit GDI+ layouts. An empty list
        /// makes Max throw before anything is locked. Colours whose red, green and blue are all 10
        /// or less are not copied, so such a pixel keeps whatever colour it had.
        /// </summary>
        internal static void CopyImageToPixels(Bitmap bmp, List<Pixel> pixels, bool forScreenOnly = false)
        {
            var maxx = pixels.Max(x => x.X);
            var maxy = pixels.Max(x => x.Y);
            // A pixel at X == Width would read one column past the row, so the image must be
            // wider than the largest X (and taller than the largest Y).
            if (bmp.Width <= maxx || bmp.Height <= maxy)
                throw new Exception("ImageToPixels - Image is too small");

            // Lock the bitmap's bits.
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Locked in the bitmap's own format so no conversion happens and the bytes are read as
            // stored.
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);

            // Bytes per pixel from the format's bit count, e.g. 32 bits gives 4.
            int PixelSize = System.Drawing.Image.GetPixelFormatSize(bmp.PixelFormat) / 8;
            
            foreach (var p in pixels)
            {
                unsafe
                {
                    // The row starts at Scan0 plus Y times Stride, not Y times Width times
                    // PixelSize, because Stride can include row padding; e.g. Y 2 with a Stride of
                    // 400 starts 800 bytes in.
                    byte* ptr = (byte*)(bmpData.Scan0) + p.Y * bmpData.Stride;
                    byte B = ptr[p.X * PixelSize + 0];
                    byte G = ptr[p.X * PixelSize + 1];
                    byte R = ptr[p.X * PixelSize + 2];
                    byte A = ptr[p.X * PixelSize + 3];
                    Color pixel = Color.FromArgb(A, R, G, B);
                    // Example: (8, 9, 10) is skipped, (11, 0, 0) is copied.
                    if (pixel.R > 10 || pixel.G > 10 || pixel.B > 10)
                    {
                        // The screen-only colour and the main colour are separate fields; each
                        // call writes only one of them.
                        if (forScreenOnly)
                            p.colourForScreenOnly = pixel;
                        else 
                            p.colour = pixel;
                    }
                }
            }
            // Unlock the bits.
            bmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// Reads colours for every PixelItem among the layouts; layouts of other types are passed
        /// over. A null bitmap returns at once and any exception is swallowed. The finally block
        /// unlocks the bitmap whenever it was locked, so a failure part way leaves earlier pixels
        /// updated and later ones unchanged.
        /// </summary>
        public static unsafe void CopyImageToPixels(Bitmap bmp, List<IPixelLayout> pixelItems, bool forScreenOnly = false)
        {
            BitmapData bmpData = null;
            try
            {
                if (bmp == null)
                    return;
                // Lock the bitmap's bits.
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);

                int PixelSize = System.Drawing.Image.GetPixelFormatSize(bmp.PixelFormat) / 8;

                // With two or more layouts, they are read as one image laid out in model space.
                // Each pixel is read at its model position minus the smallest ModelX and ModelY
                // over all layouts; e.g. layouts starting at ModelX 100 and 150 give a minimum of
                // 100, and a pixel at ModelX 130 reads column 30. A single layout is read at each
                // pixel's own X and Y.
                bool showOffsetCompensation = pixelItems.Count() > 1;
                int minModelX = 0;
                int minModelY = 0;
                if (showOffsetCompensation)
                {
                    minModelX = pixelItems.Min(pi => pi.ModelX);
                    minModelY = pixelItems.Min(pi => pi.ModelY);
                }
                        
                foreach (var pixelItem in pixelItems)
                {
                    // A layout whose extent does not fit the bitmap is skipped whole and keeps its
                    // colours; with compensation, a MaxModelX of 180 against a minimum of 100
                    // needs a width of at least 80.
                    int pixelWidth = showOffsetCompensation ? pixelItem.MaxModelX - minModelX : pixelItem.Width;
                    int pixelHeight = showOffsetCompensation ? pixelItem.MaxModelY - minModelY : pixelItem.Height;
                    if (bmp.Width >= pixelWidth && bmp.Height >= pixelHeight && pixelItem is PixelItem)
                    {
                        List<Pixel> pixels;
                        // PixelsForEffects, when set, is the list written instead of Pixels.
                        if (((PixelItem)pixelItem).PixelsForEffects != null)
                            pixels = ((PixelItem)pixelItem).PixelsForEffects;
                        else
                            pixels = ((PixelItem)pixelItem).Pixels;

                        foreach (var p in pixels)
                        {
                            int pixelx = showOffsetCompensation ? p.ModelX - minModelX : p.X;
                            int pixely = showOffsetCompensation ? p.ModelY - minModelY : p.Y;
                            // A pixel falling outside the bitmap is set to black rather than left
                            // as it was.
                            if (pixelx >= 0 && pixely >= 0 && pixelx < bmp.Width && pixely < bmp.Height)
                            {
                                byte* ptr = (byte*)(bmpData.Scan0) + pixely * bmpData.Stride;
                                byte B = ptr[pixelx * PixelSize + 0];
                                byte G = ptr[pixelx * PixelSize + 1];
                                byte R = ptr[pixelx * PixelSize + 2];
                                byte A = ptr[pixelx * PixelSize + 3];
                                Color pixel;
                                // With CopyBlack, the colour is multiplied by alpha and made
                                // opaque, so translucent areas darken toward black; e.g. red 200
                                // at alpha 128 gives 200 × 128/255 = 100 after truncation. Without
                                // it, alpha is kept as read.
                                if (CopyBlack)
                                {
                                    if (A == 255)
                                        pixel = Color.FromArgb(255, R, G, B);
                                    else
                                    {
                                        int rblack = (int)(R * (A / 255.0f));
                                        int gblack = (int)(G * (A / 255.0f));
                                        int bblack = (int)(B * (A / 255.0f));
                                        pixel = Color.FromArgb(255, rblack, gblack, bblack);
                                        
                                    }
                                }
                                else
                                    pixel = Color.FromArgb(A, R, G, B);
                                // Under CopyBlack every colour is written, black included, so dark
                                // parts of the image overwrite earlier colours; otherwise colours
                                // with all three channels at 10 or less are skipped, as in the
                                // other overload.
                                if (CopyBlack || pixel.R > 10 || pixel.G > 10 || pixel.B > 10)
                                {
                                    if (forScreenOnly)
                                        p.colourForScreenOnly = pixel;
                                    else
                                        p.colour = pixel;
                                }
                            }
                            else
                            {
                                if (forScreenOnly)
                                    p.colourForScreenOnly = Color.Black;
                                else
                                    p.colour = Color.Black;
                            }

                        }
                    }
                }

                   
                return;
            }
            catch (Exception)
            { }
            finally
            {
                // Unlock the bits.
                if (bmp != null && bmpData != null)
                    bmp.UnlockBits(bmpData);
            }
        }

        /// <summary>
        /// Builds the catalogue once, in the order shown, and hands back the same list each time,
        /// so a caller that changes it changes it for all. Each Tag, apart from the literal for the
        /// clip editor, is the effect class's name and matches a case in PixelEffectFactory.
        /// </summary>
        public static List<PixelEffectInfo> GetPixelEffectsInfo()
        {
            if (pixelEffectInfo == null)
            {
                pixelEffectInfo = new List<PixelEffectInfo>();

                pixelEffectInfo.Add(new PixelEffectInfo("Clip Editor", Resources.video_48, "Clip Editor for Custom animation", "ClipMaster"));

                pixelEffectInfo.Add(new PixelEffectInfo(Snowing.DisplayName, Resources.snowflake_48, "Creates a snowing effect across pixels", typeof(Snowing).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(TickerTape.DisplayName, Resources.tape, "Displays a scrolling text message across pixels", typeof(TickerTape).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(StaticText.DisplayName, Resources.text48, "Displays text on pixels", typeof(StaticText).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(StaticImage.DisplayName, Resources.image, "Displays a Graphics Image on pixels", typeof(StaticImage).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(BouncingBall.DisplayName, Resources.ball_tennis, "Displays a number of balls on pixels", typeof(BouncingBall).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(ColourGradient.DisplayName, Resources.gradient_linear, "Displays colour gradient animation on pixels", typeof(ColourGradient).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(MeteorShower.DisplayName, Resources.Meteor, "Displays a Meteor Shower animation on pixels", typeof(MeteorShower).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(ShockwaveFlash.DisplayName, Resources.flash_swf, "Displays a Shockwave Flash animation on pixels", typeof(ShockwaveFlash).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(SpiralEffect.DisplayName, Resources.spiral, "Displays a Spiral on a Mega Tree", typeof(SpiralEffect).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Ripple.DisplayName, Resources.Ripple, "Displays a Single Expanding Circle or Rectangle", typeof(Ripple).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(LorvoDex.Show.PixelEffects.Clock.DisplayName, Resources.clock, "Displays Clock Effect Colour Change", typeof(LorvoDex.Show.PixelEffects.Clock).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(PinWheel.DisplayName, Resources.pinwheel, "Displays Colour PinWheel", typeof(PinWheel).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Video.DisplayName, Resources.mp4, "Plays a short MP4 video clip", typeof(Video).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(ImageRotator.DisplayName, Resources.rotate, "Displays rotatating image on pixels", typeof(ImageRotator).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(GraphicEqualiser.DisplayName, Resources.audio_equalizer, "Produces a Graphic Equaliser effect on Pixels", typeof(GraphicEqualiser).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(CountdownEffect.DisplayName, Resources.countdown48, "Displays a Countdown Timer", typeof(CountdownEffect).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Kaleidoscope.DisplayName, Resources.texture_48, "Displays Kaleidoscope", typeof(Kaleidoscope).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Tetris.DisplayName, Resources.tetris_48, "Displays Tetris style blocks", typeof(Tetris).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(SpotlightEffect.DisplayName, Resources.spotlight_48, "Displays Spotlight/Searchlight effect", typeof(SpotlightEffect).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Mosaic.DisplayName, Resources.mosaic, "Displays Mosaic effect", typeof(Mosaic).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(Bars.DisplayName, Resources.lines, "Displays Bars effect", typeof(Bars).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(RunningTrack.DisplayName, Resources.marathon, "Displays Running Track effect", typeof(RunningTrack).Name));
                pixelEffectInfo.Add(new PixelEffectInfo(FlameCannon.DisplayName, Resources.service_gas, "Displays Flame Cannon effect", typeof(FlameCannon).Name));

            }
            return pixelEffectInfo;
        }

        /// <summary>
        /// Creates a new effect for a catalogue Tag with the given parent, start and length in
        /// milliseconds. A tag with no case, or a null tag, returns null.
        /// </summary>
        public static Generic.IPlayPixelEffect PixelEffectFactory(string tag, Generic.IGridRow parent, int startMs, int durationMs)
        {
            switch (tag)
            {
                case "Snowing":
                    return new Snowing(parent, startMs, durationMs);
                case "TickerTape":
                    return new TickerTape(parent, startMs, durationMs);
                case "StaticText":
                    return new StaticText(parent, startMs, durationMs);
                case "StaticImage":
                    return new StaticImage(parent, startMs, durationMs);
                case "BouncingBall":
                    return new BouncingBall(parent, startMs, durationMs);
                case "ColourGradient":
                    return new ColourGradient(parent, startMs, durationMs);
                case "MeteorShower":
                    return new MeteorShower(parent, startMs, durationMs);
                case "Bars":
                    return new Bars(parent, startMs, durationMs);
                case "ShockwaveFlash":
                    return new ShockwaveFlash(parent, startMs, durationMs);
                case "SpiralEffect":
                    return new SpiralEffect(parent, startMs, durationMs);
                case "Ripple":
                    return new Ripple(parent, startMs, durationMs);
                case "Clock":
                    return new LorvoDex.Show.PixelEffects.Clock(parent, startMs, durationMs);
                case "PinWheel":
                    return new PinWheel(parent, startMs, durationMs);
                case "Video":
                    return new Video(parent, startMs, durationMs);
                case "ImageRotator":
                    return new ImageRotator(parent, startMs, durationMs);
                case "GraphicEqualiser":
                    return new GraphicEqualiser(parent, startMs, durationMs);
                case "CountdownEffect":
                    return new CountdownEffect(parent, startMs, durationMs);
                case "Kaleidoscope":
                    return new Kaleidoscope(parent, startMs, durationMs);
                case "Tetris":
                    return new Tetris(parent, startMs, durationMs);
                case "SpotlightEffect":
                    return new SpotlightEffect(parent, startMs, durationMs);
                case "Mosaic":
                    return new Mosaic(parent, startMs, durationMs);
                case "RunningTrack":
                    return new RunningTrack(parent, startMs, durationMs);
                case "FlameCannon":
                    return new FlameCannon(parent, startMs, durationMs);
                case "ClipMaster":
                    // A new clip's screen is the pixel item it plays on (the row itself, or the
                    // owner of the animation whose layer it is in) at the 10 screen pixels per
                    // pixel the clip editor's pixel preview draws it with; the editor sizes new
                    // shapes at a sixth of the screen, which a 4 x 3 item alone would make 0.
                    IPixelLayout pixels = parent as IPixelLayout ?? (parent != null && parent.ParentGrid is Animation ? ((Animation)parent.ParentGrid).Owner as IPixelLayout : null);
                    // E.g. a 32 × 16 item gives a 320 × 160 screen, and the start is then set
                    // through StartTime. When no pixel item is found, the constructor taking start
                    // and duration is used instead.
                    if (pixels != null)
                        return new Lorvodex.Clip.ClipMaster(parent, pixels.Width * 10, pixels.Height * 10, durationMs) { StartTime = startMs };
                    return new Lorvodex.Clip.ClipMaster(parent, startMs, durationMs);

                default:
                    return null;
            }
        }


        /// <summary>
        /// Process-wide switch read by the layout overload of CopyImageToPixels; setting it affects
        /// every later copy by any caller until it is cleared.
        /// </summary>
        public static bool CopyBlack = false;

        /// <summary>
        /// Uses the non-short-circuit &amp; so both strings are always decoded and both error boxes
        /// can appear; the result is true only when both parse. A failed part leaves that field of
        /// the effect unchanged, while the other field may still be set.
        /// </summary>
        public static bool DecodeTimes(string startTimeStr, string durationStr, IPixelEffect effect)
        {
            return DecodeStartTime(startTimeStr, effect) &
                DecodeDuration(durationStr, effect);
        }

        /// <summary>
        /// Needs exactly three integer parts split on ':' or '.', and the third counts tens of
        /// milliseconds. E.g. "01:23.45" gives 1 min, 23 s and 450 ms, so StartTime is 83450.
        /// TimeSpan carries overflow, so "00:90.0" gives 90000. On a bad string a message box is
        /// shown and StartTime is left as it was.
        /// </summary>
        public static bool DecodeStartTime(string startTimeStr, IPixelEffect effect)
        {
            string[] bits = startTimeStr.Split(new char[]{':','.'});
            int minutes;
            int seconds;
            int deciSeconds;
            if (bits.Length != 3 || !int.TryParse(bits[0], out minutes) || !int.TryParse(bits[1], out seconds) || !int.TryParse(bits[2], out deciSeconds))
            {
                MessageBox.Show("Invalid start time. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            effect.StartTime = (int)new TimeSpan(0, 0, minutes, seconds, deciSeconds * 10).TotalMilliseconds;
            return true;
        }

        /// <summary>
        /// Same parsing as DecodeStartTime, but sets Duration; with showError false a bad string
        /// returns false without a message box.
        /// </summary>
        public static bool DecodeDuration(string durationStr, IPixelEffect effect, bool showError = true)
        {
            string[] bits;
            bits = durationStr.Split(new char[] { ':', '.' });
            int minutes;
            int seconds;
            int deciSeconds;
            if (bits.Length != 3 || !int.TryParse(bits[0], out minutes) || !int.TryParse(bits[1], out seconds) || !int.TryParse(bits[2], out deciSeconds))
            {
                if (showError)
                    MessageBox.Show("Invalid Duration. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            effect.Duration = (int)new TimeSpan(0, 0, minutes, seconds, deciSeconds * 10).TotalMilliseconds;
            return true;
        }

        /// <summary>
        /// Redraws the image at the given opacity onto a black background, shifted by x,y. The
        /// original bitmap is changed in place and returned.
        /// </summary>
        public static Bitmap ChangeOpacity(Bitmap originalImage, double opacity, int x, int y)
        {
            // The faded copy is drawn back onto originalImage, which is cleared to opaque black
            // first. E.g. with x 5 the picture moves 5 pixels right, the left 5 columns stay black
            // and the rightmost 5 are cut off. The copy is disposed once drawn.
            Bitmap bmp = new Bitmap(originalImage);
            ChangeOpacity(bmp, opacity);
            using (Graphics g = Graphics.FromImage(originalImage))
            {
                g.Clear(Color.FromArgb(255, 0, 0, 0));
                g.DrawImageUnscaled(bmp, new Point(x, y));
            }
            bmp.Dispose();
            return originalImage;
        }

        /// <summary>
        /// Multiplies the alpha byte of every pixel that is not fully transparent by opacity and
        /// leaves the colour bytes alone; e.g. alpha 200 at opacity 0.5 becomes 100. Indexed images
        /// come back unchanged. copyImage chooses between altering a clone and altering
        /// originalImage in place, and the returned bitmap is whichever was altered.
        /// </summary>
        public static Bitmap ChangeOpacity(Bitmap originalImage, double opacity, bool copyImage = false)
        {
            const int PixelSize = 4; // 32 bits per pixel

            if ((originalImage.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed)
            {
                return originalImage;
            }

            Bitmap bitmap;
            if (copyImage)
            {
                bitmap = (Bitmap)originalImage.Clone();
            }
            else
            {
                bitmap = originalImage;
            }


            // Specify a pixel format.
            PixelFormat pxf = PixelFormat.Format32bppArgb;

            // Lock the bitmap's bits.
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Locking as 32bppArgb makes GDI+ present four bytes per pixel in blue, green, red,
            // alpha order whatever the stored format, and write them back on unlock. Rows of
            // 4-byte pixels need no padding, so Width × Height × 4 covers the whole buffer.
            BitmapData bmpData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, pxf);

            // Get the address of the first line.
            IntPtr ptr = bmpData.Scan0;

            // Declare an array to hold the bytes of the bitmap.
            int numBytes = bitmap.Width * bitmap.Height * 32/8;
            byte[] rgbValues = new byte[numBytes];

            // Copy the RGB values into the array.
            System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, numBytes);

            for (int i = 0; i < rgbValues.Length; i += PixelSize)
            {
                // Offset 3 is alpha, and fully transparent pixels stay at zero.
                if (rgbValues[i + PixelSize - 1] != 0)
                {
                    // The three additions sum to 3, the alpha offset, so only alpha is scaled.
                    int count = 0;
                    count += PixelSize / 4;
                    count += PixelSize / 4;
                    count += PixelSize / 4;
                    rgbValues[i + count] = (byte)(rgbValues[i + count] * opacity);
                }
            }
            // set the RGB values and the alpha channel
            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, numBytes);

            // Unlock the bits.
            bitmap.UnlockBits(bmpData);

            return bitmap;
        }

       
        /// <summary>
        /// Draws an effect's title strip: a purple fill clipped to rect, the effect name in white
        /// to the right of a square whose side is rect.Height, and the catalogue icon in that
        /// square when one matches the name. Text and icon are placed at y 0 rather than rect.Y.
        /// The icon source is a square of the icon's width, and the clip is left set on g.
        /// </summary>
        public static void Paint(IPixelEffect effect, Graphics g, RectangleF rect)
        {

            PixelEffectInfo info = PixelUtilities.GetPixelEffectsInfo().Where(i => i.DisplayName == effect.Name).FirstOrDefault();
            g.SetClip(rect);
            g.FillRectangle(Brushes.Purple, rect);

            g.DrawString(effect.Name, new Font(FontFamily.GenericSerif,14),Brushes.White,rect.X+rect.Height+2,0);
            if (info != null && info.Icon != null)
            {
                g.DrawImage(info.Icon, new Rectangle((int)rect.X, 0, (int)rect.Height, (int)rect.Height),
                    new Rectangle(0,0,info.Icon.Width,info.Icon.Width),GraphicsUnit.Pixel);
            }
        }
    }
}
