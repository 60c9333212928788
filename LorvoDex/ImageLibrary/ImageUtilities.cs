/*
 * Draws a source image into a new bitmap, or into a caller's Graphics, rotated about its own
 * centre and, for the bitmap builders, recoloured by a colour matrix. Each bitmap builder follows
 * the same sequence: create the target bitmap and a Graphics on it, get an ImageAttributes from
 * GetColourAdjustmentAtributes, move the origin to the centre of the target or tile, rotate, draw,
 * and dispose the Graphics and attributes. The methods differ only in how they size the output:
 * same size as the source, stretched to a given size, fitted with aspect kept, tiled, or fitted
 * and then tiled. The returned bitmap belongs to the caller, who must dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace Lorvodex.ImageLibrary
{
    /// <summary>
    /// Image utility methods
    /// </summary>
    public class ImageUtilities
    {
        /// <summary>
        /// Applies transformations(rotate,brightness) on the supplied image
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <returns></returns>
        public static Image UpdateImage(Image rawImage, int RotateAngle, int[] BrightnessAdjust)
        {
            // The canvas is exactly the source size, so at angles other than multiples of 180 the
            // rotated corners fall outside it and are clipped, and the uncovered corners stay
            // transparent.
            System.Drawing.Image ImgNew = new Bitmap(rawImage.Width, rawImage.Height);
            Graphics gc = Graphics.FromImage(ImgNew);
            // This method owns the attributes and disposes them once drawing is done; a null or
            // malformed array yields attributes that leave colours unchanged.
            ImageAttributes imgAttributes = GetColourAdjustmentAtributes(BrightnessAdjust);

            // RotateTransform turns around the current origin, so the origin is first moved to the
            // canvas centre to make the image spin in place. The halves use integer division, so a
            // width of 101 puts the centre at 50.
            gc.TranslateTransform(rawImage.Width / 2, rawImage.Height / 2);
            gc.RotateTransform(RotateAngle);

            // The destination rectangle is centred on the moved origin. For a width of 101 it
            // spans -50 to 51, which after translation covers 0 to 101, the whole canvas when the
            // angle is 0.
            gc.DrawImage(rawImage, new Rectangle(-rawImage.Width / 2, -rawImage.Height / 2, rawImage.Width, rawImage.Height),
                0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);

            gc.ResetTransform();
            // Only the Graphics and attributes are released here; the bitmap is returned and is
            // not disposed.
            gc.Dispose();
            imgAttributes.Dispose();

            return ImgNew;

        }

        /// <summary>
        /// Applies transformations(rotate,brightness) on the supplied image
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotataion</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <param name="newWidth">new width</param>
        /// <param name="newHeight">new height</param>
        /// <returns></returns>
        public static Image UpdateImage(Image rawImage, int RotateAngle, int[] BrightnessAdjust, int newWidth, int newHeight)
        {
            // Both sizes must be at least 2 pixels; 1, 0 or negative sizes return null rather than
            // a bitmap, so callers of this overload must check for null.
            if (newHeight > 1 && newWidth > 1)
            {
                System.Drawing.Image ImgNew = new Bitmap(newWidth, newHeight);
                Graphics gc = Graphics.FromImage(ImgNew);

                ImageAttributes imgAttributes = GetColourAdjustmentAtributes(BrightnessAdjust);
                // The centre comes from the new size, not the source size, because the whole
                // source is drawn stretched to fill the new canvas before it is rotated.
                gc.TranslateTransform(ImgNew.Width / 2, ImgNew.Height / 2);
                gc.RotateTransform(RotateAngle);
                // The source rectangle is the full raw image and the destination is the full new
                // size, so each axis is scaled on its own and aspect is not kept: 200x100 drawn
                // into 100x100 halves the width only.
                gc.DrawImage(rawImage, new Rectangle(-ImgNew.Width / 2, -ImgNew.Height / 2, ImgNew.Width, ImgNew.Height),
                        0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);

                gc.ResetTransform();
                gc.Dispose();
                imgAttributes.Dispose();

                return ImgNew;
            }

            return null;
        }

        /// <summary>
        /// Apply transformations and stretch to fit new width and height
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="newWidth">new width</param>
        /// <param name="newHeight">new height</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <returns></returns>
        public static Image StretchImage(Image rawImage, int RotateAngle, int newWidth, int newHeight, int[] BrightnessAdjust)
        {
            // Unlike the size-checked UpdateImage overload, this passes the sizes straight to the
            // Bitmap constructor, which throws ArgumentException for zero or negative values.
            System.Drawing.Image ImgNew = new Bitmap(newWidth, newHeight);
            Graphics gc = Graphics.FromImage(ImgNew);

            ImageAttributes imgAttributes = GetColourAdjustmentAtributes(BrightnessAdjust);

            gc.TranslateTransform(newWidth / 2, newHeight / 2);
            gc.RotateTransform(RotateAngle);
            // Source and destination rectangles differ in size, so the image is stretched to
            // newWidth by newHeight and then rotated about the canvas centre.
            gc.DrawImage(rawImage, new Rectangle(-newWidth / 2, -newHeight / 2, newWidth, newHeight),
                    0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);


            gc.ResetTransform();
            gc.Dispose();
            imgAttributes.Dispose();

            return ImgNew;
        }

        /// <summary>
        /// Zooms image and centers into specified area
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="screenWidth">output width</param>
        /// <param name="screenHeight">output height</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <returns></returns>
        public static Image ZoomImage(Image rawImage, int RotateAngle, int screenWidth, int screenHeight, int[] BrightnessAdjust)
        {
            // A scale factor is computed per axis; the smaller one keeps the whole image within
            // both limits while keeping its aspect. Example: a 400x200 image on an 800x600 screen
            // gives 2.0 and 3.0, so 2.0 is used.
            float xratio = (float)screenWidth / rawImage.Width;
            float yratio = (float)screenHeight / rawImage.Height;

            float ratio = (xratio < yratio ? xratio : yratio);

            // Casting truncates, so the example gives 800x400; fractional results round down to
            // whole pixels.
            int width = (int)(rawImage.Width * ratio);
            int height = (int)(rawImage.Height * ratio);

            // A zero or tiny screen can truncate a side to 0, which the Bitmap constructor would
            // reject, so each side is raised to at least 1 pixel.
            if (width == 0)
                width = 1;

            if (height == 0)
                height = 1;

            // The output has the fitted size, not the screen size; positioning it on the screen is
            // left to the caller.
            System.Drawing.Image ImgNew = new Bitmap(width, height);
            Graphics gc = Graphics.FromImage(ImgNew);

            ImageAttributes imgAttributes =  GetColourAdjustmentAtributes(BrightnessAdjust);

            gc.TranslateTransform(width / 2, height / 2);
            gc.RotateTransform(RotateAngle);

            gc.DrawImage(rawImage, new Rectangle(-width / 2, -height / 2, width, height),
                0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);



            gc.ResetTransform();
            gc.Dispose();
            imgAttributes.Dispose();

            return ImgNew;
        }

        /// <summary>
        /// Untilises and tiles image based on size
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="screenWidth">output width</param>
        /// <param name="screenHeight">output height</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <returns></returns>
        public static Image TileImage(Image rawImage, int RotateAngle, int screenWidth, int screenHeight, int[] BrightnessAdjust)
        {
            // Integer division counts how many whole copies of the source fit along each axis.
            int xCount = screenWidth / rawImage.Width;
            int yCount = screenHeight / rawImage.Height;

            // When the source is larger than the screen on an axis the count would be 0; one copy
            // is drawn instead.
            if (yCount == 0)
                yCount = 1;

            if (xCount == 0)
                xCount = 1;


            // The space left after the copies is split by the count. Example: screen 1000 wide,
            // image 300: 3 copies, 100 left over, gap 100 / 3 = 33.
            int xGap = (screenWidth - (rawImage.Width * xCount)) / xCount;
            int yGap = (screenHeight - (rawImage.Height * yCount)) / yCount;
            

            // With a single oversized copy the leftover is negative, so the gap is clamped to 0.
            if (xGap < 0)
                xGap = 0;
            if (yGap < 0)
                yGap = 0;


            // The output holds count tiles and count minus 1 gaps: 3 * 300 + 33 * 2 = 966 in the
            // example. A single oversized copy gives an output as large as the source, bigger than
            // the screen.
            int width = (rawImage.Width * xCount) + (xGap * (xCount - 1));
            int height = (rawImage.Height * yCount) + (yGap * (yCount - 1));

            System.Drawing.Image ImgNew = new Bitmap(width, height);
            Graphics gc = Graphics.FromImage(ImgNew);

            ImageAttributes imgAttributes = GetColourAdjustmentAtributes(BrightnessAdjust);            

            // Tile positions step by tile size plus gap and stop at the output width: 0, 333 and
            // 666 in the example, because the next step, 999, is past 966.
            for (int xi = 0; xi < width; xi = xi + rawImage.Width + xGap)
            {
                for (int yi = 0; yi < height; yi = yi + rawImage.Height + yGap)
                {
                    // Each tile gets its own origin at its centre, so every copy is rotated in
                    // place rather than around the corner of the output.
                    gc.TranslateTransform(xi + rawImage.Width / 2, yi + rawImage.Height / 2);
                    gc.RotateTransform(RotateAngle);

                    gc.DrawImage(rawImage, new Rectangle(-rawImage.Width / 2, -rawImage.Height / 2, rawImage.Width, rawImage.Height),
                        0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);

                    // Resetting is needed before the next tile; otherwise the next translation
                    // would be composed with this tile's translation and rotation, and the tiles
                    // would drift.
                    gc.ResetTransform();

                }

            }

            gc.Dispose();
            imgAttributes.Dispose();

            return ImgNew;
        }

        /// <summary>
        /// Utilises and presents image based on size (overlay drawn in passed graphics context)
        /// </summary>
        /// <param name="gc">graphics context to draw in</param>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="screenWidth">output width</param>
        /// <param name="screenHeight">output height</param>
        public static void TileImage(Graphics gc, Image rawImage, int RotateAngle, int screenWidth, int screenHeight)
        {
            // Uses the same layout as the bitmap-producing TileImage but draws into the caller's
            // Graphics from (0,0), with no colour adjustment and no new bitmap. The caller keeps
            // ownership of gc, which is not disposed here.
            int xCount = screenWidth / rawImage.Width;
            int yCount = screenHeight / rawImage.Height;

            if (yCount == 0)
                yCount = 1;

            if (xCount == 0)
                xCount = 1;


            int xGap = (screenWidth - (rawImage.Width * xCount)) / xCount;
            int yGap = (screenHeight - (rawImage.Height * yCount)) / yCount;


            if (xGap < 0)
                xGap = 0;
            if (yGap < 0)
                yGap = 0;


            int width = (rawImage.Width * xCount) + (xGap * (xCount - 1));
            int height = (rawImage.Height * yCount) + (yGap * (yCount - 1));

            for (int xi = 0; xi < width; xi = xi + rawImage.Width + xGap)
            {
                for (int yi = 0; yi < height; yi = yi + rawImage.Height + yGap)
                {
                    gc.TranslateTransform(xi + rawImage.Width / 2, yi + rawImage.Height / 2);
                    gc.RotateTransform(RotateAngle);

                    gc.DrawImage(rawImage, new Rectangle(-rawImage.Width / 2, -rawImage.Height / 2, rawImage.Width, rawImage.Height),
                        0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel);

                    // This clears the whole transform of the caller's Graphics, so any transform
                    // it had on entry is gone after the call.
                    gc.ResetTransform();

                }

            }

        }

        /// <summary>
        /// Zooms image and utilises and tiles into specified screen size
        /// </summary>
        /// <param name="rawImage">input image</param>
        /// <param name="RotateAngle">angle of rotation</param>
        /// <param name="screenWidth">output width</param>
        /// <param name="screenHeight">output height</param>
        /// <param name="BrightnessAdjust">colour adjusting attributes -brightness,contrast,saturation</param>
        /// <returns></returns>
        public static Image TileAndZoomImage(Image rawImage, int RotateAngle, int screenWidth, int screenHeight, int[] BrightnessAdjust)
        {
            // The image is first fitted to the screen with aspect kept, exactly as in ZoomImage;
            // the fitted size is then used as the tile size.
            float xratio = (float)screenWidth / rawImage.Width;
            float yratio = (float)screenHeight / rawImage.Height;

            float ratio = (xratio < yratio ? xratio : yratio);

            int width = (int)(rawImage.Width * ratio);
            int height = (int)(rawImage.Height * ratio);

            if (width == 0)
                width = 1;

            if (height == 0)
                height = 1;


            // Because the smaller ratio was used, the image fills the screen on one axis, so that
            // axis normally gets one copy. Example: 100x50 on 800x200 gives ratios 8 and 4, a tile
            // of 400x200, 2 copies across and 1 down.
            int xCount = screenWidth / width;
            int yCount = screenHeight / height;

            if (yCount == 0)
                yCount = 1;

            if (xCount == 0)
                xCount = 1;


            int xGap = (screenWidth - (width * xCount)) / xCount;
            int yGap = (screenHeight - (height * yCount)) / yCount;

            if (xGap < 0)
                xGap = 0;

            if (yGap < 0)
                yGap = 0;

            // Same count-plus-gaps sizing as TileImage: in the example 2 * 400 + 0 = 800 wide and
            // 200 high.
            int swidth = (width * xCount) + (xGap * (xCount - 1));
            int sheight = (height * yCount) + (yGap * (yCount - 1));

            Image imgNew = new Bitmap(swidth, sheight);
            Graphics gc = Graphics.FromImage(imgNew);

            ImageAttributes imgAttributes = GetColourAdjustmentAtributes(BrightnessAdjust);
            

            for (int xi = 0; xi < swidth; xi = xi + width + xGap)
            {
                for (int yi = 0; yi < sheight; yi = yi + height + yGap)
                {
                    gc.TranslateTransform(xi + width / 2, yi + height / 2);
                    gc.RotateTransform(RotateAngle);

                    // Each tile draws the whole source scaled to the fitted width and height, then
                    // rotates it about the tile centre.
                    gc.DrawImage(rawImage, new Rectangle(-width / 2, -height / 2, width, height),
                        0, 0, rawImage.Width, rawImage.Height, GraphicsUnit.Pixel, imgAttributes);

                    gc.ResetTransform();

                }
            }

            gc.Dispose();
            imgAttributes.Dispose();

            return imgNew;
        }

        /// <summary>
        /// Prepares the Image Attributes for supplied colour adjusting parameters
        /// </summary>
        /// <param name="BrightnessAdjust">Array containting adjustment values - brightness,contrast,saturation</param>
        /// <returns></returns>
        public static ImageAttributes GetColourAdjustmentAtributes(int[] BrightnessAdjust)
        {
            // Exactly three values are needed, in the order brightness, contrast, saturation; null
            // or any other length returns attributes with no colour matrix, so images are drawn
            // unchanged.
            if (BrightnessAdjust != null && BrightnessAdjust.Length == 3)
                return GetColourAdjustmentAtributes(BrightnessAdjust[0], BrightnessAdjust[1], BrightnessAdjust[2]);

            return new ImageAttributes();

        }

        /// <summary>
        /// Prepares the Image Attributes for supplied colour adjusting parameters
        /// </summary>
        /// <param name="brightness">Image brightness value: -100 to 100( 0 is no transform)</param>
        /// <param name="contrast">Image contrast value in percent</param>
        /// <param name="saturation">Image Saturation value in percent</param>
        /// <returns></returns>
        public static ImageAttributes GetColourAdjustmentAtributes(int brightness, int contrast, int saturation)
        {
            // Percent values become fractions, so 100 means 1.0 (no change for contrast and
            // saturation), and brightness 20 becomes an offset of 0.2.
            float brightness1 = brightness / 100.0f;
            float contrast1 = contrast/100.0f;
            float saturation1 = saturation / 100.0f;

            // The colour matrix multiplies the row vector (R, G, B, A, 1), so row i says how
            // source channel i feeds each output channel, and the fifth row adds offsets.
            // Saturation blends each channel between itself and a weighted mix shared by all three
            // channels; contrast scales the 3x3 part; the offset (1 - contrast) / 2 plus
            // brightness recentres the result. Example: brightness 0, contrast 100, saturation 100
            // gives the identity matrix; saturation 0 makes all three columns equal, so R, G and B
            // come out equal.
            ColorMatrix cm1 = new ColorMatrix(new float[][]
           {
               new float[]{contrast1 * (((1f - saturation1) * 0.3086f) + saturation1),   contrast1 * (((1f - saturation1) * 0.3086f)),   contrast1 * (((1f - saturation1) * 0.3086f)),   0.0f,   0.0f},
               new float[]{  contrast1* (((1f - saturation1) * 0.6094f)), contrast1 * (((1f - saturation1) * 0.6094f)+ saturation1),   contrast1 * (((1f - saturation1) * 0.6094f)),  0.0f,   0.0f},
               new float[]{ contrast1 * (((1.0f - saturation1) * 0.0820f)),   contrast1 * (((1.0f-saturation1) * 0.0820f)),  contrast1 * (((1.0f - saturation1) *0.0820f)+saturation1),   0.0f,   0.0f},
               new float[]{  0,   0,   0,   1f,   0},
               new float[]{ (1.0F - contrast1) / 2.0f +  brightness1, (1.0F - contrast1) / 2.0f +  brightness1,(1.0F - contrast1) / 2.0f +  brightness1,   0,   1}
           });
                      
            // Contrast 50 scales colours by 0.5 and adds 0.25, mapping 0 to 0.25 and 1 to 0.75.
            // Alpha passes through unchanged. The caller owns the returned attributes and must
            // dispose them.
            ImageAttributes imgAttributes = new ImageAttributes();
            imgAttributes.SetColorMatrix(cm1);

            return imgAttributes;
        }

    }
}
