/*
 * Draws a bitmap as a shape object. The image is centred on the object's position, stretched to
 * its Width and Height, and given brightness, contrast and saturation adjustments when it is
 * drawn. The decoded image is cached in a field that is not serialized. Draw loads it from the
 * image library the first time it is needed, and changing ImageFilename disposes it so the next
 * Draw loads the new file. The three adjustment values are read on every draw, so changing them
 * needs no cache reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Lorvodex.ImageLibrary;
using System.IO;
using System.Drawing.Imaging;
using LorvoDex.Generic;

namespace Lorvodex.Clip
{
    [Serializable]
    public class ClipImage : ShapeObject
    {
        /// <summary>
        /// Null until a filename is assigned; DisplayName returns "Image" while it is null or
        /// empty.
        /// </summary>
        private string _imageFilename = null;
        private int _brightness = 0;
        private int _contrast = 0;
        private int _colourSaturation = 0;
        [Category("Image"), Description("Name of the file for the Image"), DisplayName("Filename"), Editor(typeof(ViewerUIEditor), typeof(UITypeEditor))]
        public string ImageFilename
        {
            get
            {
                return _imageFilename;
            }
            set
            {
                // This setter does not call OnPropertyChanging, so a filename change cannot be
                // vetoed, and assigning the same string again keeps the cached image.
                if (value != _imageFilename)
                {
                    _imageFilename = value;
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                        // Clearing the field is what makes Draw load the new file on its next
                        // call.
                        bitmap = null;
                    }
                }
            }
        }

        [Category("Display Adjustment"), Description("Brightness Adjustment for this object"), DisplayName("Brightness"), DevComponents.DotNetBar.PropertySliderEditor(-100, 100, true, 40)]
        public int Brightness
        {
            get
            {
                return _brightness;
            }
            set
            {
                // OnPropertyChanging returns false to veto the change, and the old value is then
                // kept; the slider limits apply in the property grid only.
                if (value != _brightness && OnPropertyChanging(_brightness, value, "Brightness"))
                {
                    _brightness = value;
                }
            }
        }
        [Category("Display Adjustment"), Description("Contrast Adjustment for this object"), DisplayName("Contrast"), DevComponents.DotNetBar.PropertySliderEditor(-200, 200, true, 40)]
        public int Contrast
        {
            get
            {
                return _contrast;
            }
            set
            {
                if (value != _contrast && OnPropertyChanging(_contrast, value, "Contrast"))
                {
                    _contrast = value;
                }
            }
        }
        [Category("Display Adjustment"), Description("Colour Saturation for this object"), DisplayName("Colour Saturation"), DevComponents.DotNetBar.PropertySliderEditor(-200, 200, true, 40)]
        public int ColourSaturation
        {
            get
            {
                return _colourSaturation;
            }
            set
            {
                if (value != _colourSaturation && OnPropertyChanging(_colourSaturation, value, "ColourSaturation"))
                {
                    _colourSaturation = value;
                }
            }
        }

        public ClipImage(int x, int y, int width, int height, string filename)
            : base(x, y, width, height)
        {
            this.ImageFilename = filename;
            // The fields start at 0, so Contrast and ColourSaturation go through their setters and
            // raise OnPropertyChanging during construction; Brightness is already 0, so its setter
            // does nothing.
            this.Brightness = 0;
            this.Contrast = 100;
            this.ColourSaturation = 100;
        }
        public ClipImage()
            : base(1, 1, 10, 10)
        {
            this.Brightness = 0;
            this.Contrast = 100;
            this.ColourSaturation = 100;
        }
        /// <summary>
        /// Not serialized, so a deserialized ClipImage has no image until Draw loads it again from
        /// ImageFilename.
        /// </summary>
        [NonSerialized]
        private Image bitmap = null;

        public override Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Properties.Resources.image; }
        }
        
        public override String DisplayName()
        {
            if (!String.IsNullOrEmpty(_imageFilename))
            {
                return Path.GetFileNameWithoutExtension(_imageFilename);
            }
            return "Image";
        }

        public override void Draw(Graphics g)
        {
            Draw(g, X, Y);
        }
        public override void Draw(Graphics g, float x, float y, float scaleX = 1.0f, float scaleY = 1.0f)
        {
            // Saving before the try lets the finally block restore the caller's transform on every
            // path, including the return for hidden objects and any exception caught below.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            try
            {
                if (!Visible)
                {
                    return;
                }
                // The order is translate, then scale, then rotate, so the image turns about the
                // object's centre in scaled units.
                g.TranslateTransform(x, y);
                // Scaling happens when either factor differs from 1.
                if (scaleX != 1.0f || scaleY != 1.0f)
                {
                    g.ScaleTransform(scaleX, scaleY);
                }
                if (RotateAngle > 0 && RotateAngle < 360)
                {
                    g.RotateTransform(RotateAngle);
                }

                if (bitmap == null)
                {
                    // If loading returns null, nothing is drawn and the next Draw tries again.
                    bitmap = ResourceImageLibrary.Instance().LoadImage(ImageFilename);
                }

                if (bitmap != null)
                {
                    System.Drawing.Imaging.ImageAttributes ia = ImageUtilities.GetColourAdjustmentAtributes(Brightness, Contrast, ColourSaturation);
                    // Draw centres the image on the translated origin and stretches the full
                    // source to Width by Height. (The destination-parallelogram overload draws
                    // nothing under a world transform on Mono's GDI+.)
                    lock (bitmap)
                    {
                        // For Width 80 and Height 40 the destination is (-40, -20, 80, 40), which
                        // puts the image's centre on the translated origin; Rectangle.Round snaps
                        // it to whole pixels.
                        RectangleF r = new RectangleF(-Width / 2, -Height / 2, Width, Height);
                        g.DrawImage(bitmap, System.Drawing.Rectangle.Round(r), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, ia);
                    }
                    ia.Dispose();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                g.Restore(gs);
            }
        }
    }
}
