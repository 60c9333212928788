/*
 * Draws an image file on the pixel bitmap. The image is placed by alignment or tiled, and it can
 * turn by a fixed number of degrees each frame. Every setter raises a change flag. On the first
 * frame, or after a change, InitFirstFrame reloads the file through the shared resource image
 * library and scales it with the brightness values applied. It also recomputes where the image
 * centre sits. DrawFrame then advances the rotation angle and either tiles the image or draws it
 * rotated about that centre. The settings, including the three brightness values, round-trip
 * through toXml and InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using Lorvodex.ImageLibrary;
using System.IO;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable()]
    public class ImageRotator : BasePixelEffect
    {
        public new static string DisplayName = "Image Rotator";
        public override string Name { get { return DisplayName; } }

        /// <summary>
        /// Raised by any setter whose value changes. The next DrawFrame reloads and rescales the
        /// image and resets the rotation to 0.
        /// </summary>
        private bool settingsChanged = false;
        [NonSerialized()]
        private Image image;

        private int _rotateSpeed;
        [NonSerialized()]
        int width;
        [NonSerialized()]
        int height;

        [NonSerialized()]
        int xPos;
        [NonSerialized()]
        int yPos;

        private string _imageFileName;
        private System.Windows.Forms.HorizontalAlignment _horizontalAlignment;
        private VerticalAlignment _verticalAlignment;
        private ImageScaling _imageScaling;
        private int[] _brightnessAdjust;
        private bool _rotateEachTile;

        [NonSerialized]
        private int rotateAngle;

        [NonSerialized]
        private Show show;

        [NonSerialized]
        private Image rawImage;

        #region Public Accessors
        public int RotateSpeed
        {
            get { return _rotateSpeed; }
            set
            {
                if (_rotateSpeed != value)
                {
                    _rotateSpeed = value;
                    settingsChanged = true;
                }
            }
        }

        public string ImageFileName
        {
            get { return _imageFileName; }
            set
            {
                if (_imageFileName != value)
                {
                    _imageFileName = value;
                    settingsChanged = true;
                }
            }
        }

        public System.Windows.Forms.HorizontalAlignment HorizontalAlignment
        {
            get { return _horizontalAlignment; }
            set
            {
                if (_horizontalAlignment != value)
                {
                    _horizontalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return _verticalAlignment; }
            set
            {
                if (_verticalAlignment != value)
                {
                    _verticalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        public ImageScaling ImageScaling
        {
            get { return _imageScaling; }
            set
            {
                if (_imageScaling != value)
                {
                    _imageScaling = value;
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// The setter compares array references, so only assigning a new array raises the change
        /// flag. Writing into the existing array's elements does not.
        /// </summary>
        public int[] BrightnessAdjust
        {
            get { return _brightnessAdjust; }
            set
            {
                if (_brightnessAdjust != value)
                {
                    _brightnessAdjust = value;
                    settingsChanged = true;
                }
            }
        }

        public bool RotateEachTile
        {
            get { return _rotateEachTile; }
            set
            {
                if (_rotateEachTile != value)
                {
                    _rotateEachTile = value;
                    settingsChanged = true;
                }
            }
        }

        #endregion

        public ImageRotator(IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            this.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Center;
            this.ImageScaling = ImageScaling.None;
            this.RotateSpeed = 0;
            // The Show sits four ParentGrid steps up from the row. When the parent is null, as in
            // Clone, show stays null unless set directly.
            if (ParentRow != null && ParentRow.ParentGrid != null && ParentRow.ParentGrid.ParentGrid != null)
            {
                show = ParentRow.ParentGrid.ParentGrid.ParentGrid as Show;
            }

            // The three entries are the brightness, contrast and saturation percentages. In
            // GetColourAdjustmentAtributes, 0, 100 and 100 give the identity colour matrix.
            BrightnessAdjust = new int[3];
            BrightnessAdjust[0] = 0;
            BrightnessAdjust[1] = 100;
            BrightnessAdjust[2] = 100;
            RotateEachTile = false;
        }

        public override IPlayPixelEffect Clone()
        {
            ImageRotator dup = new ImageRotator(null, this.StartTime, this.Duration);
            // The clone is built without a parent, so its constructor cannot find the Show, and
            // the reference is copied here instead.
            dup.show = this.show;
            dup.ImageFileName = this.ImageFileName;
            dup.HorizontalAlignment = this.HorizontalAlignment;
            dup.VerticalAlignment = this.VerticalAlignment;
            dup.RotateSpeed = this.RotateSpeed;
            dup.ImageScaling = this.ImageScaling;
            dup.RotateEachTile = RotateEachTile;
            if (this.BrightnessAdjust != null)
            {
                // The brightness array is copied, so changes to the clone's values do not reach
                // the original.
                dup.BrightnessAdjust = (int[])this.BrightnessAdjust.Clone();
            }
            else
            {
                dup.BrightnessAdjust = null;
            }
            this.CopyTo(dup);
            return dup;
        }

        /// <summary>
        /// Clears the change flag first, so a reload happens once per change, even if the image
        /// then fails to load.
        /// </summary>
        private void InitFirstFrame()
        {
            settingsChanged = false;
            width = bmp.Width;
            height = bmp.Height;

            if (show != null)
            {
                // Points the shared image library at the show file's folder before loading.
                ResourceImageLibrary.Instance().DefaultDirectory = Path.GetDirectoryName(show.Filename);
            }

            // Disposes the previously loaded image before loading again, so repeated setting
            // changes do not pile up GDI images.
            if (rawImage != null)
            {
                rawImage.Dispose();
                rawImage = null;
            }

            rawImage = ResourceImageLibrary.Instance().LoadImage(this.ImageFileName);

                // If the load fails, the method returns early, and the previous scaled image and
                // position stay in use.
                if (rawImage == null) return;
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }

                // Tile uses the unscaled image like None, and Tile_Zoom zooms like Zoom. Every
                // branch applies BrightnessAdjust.
                switch(this.ImageScaling)
                {
                    case ImageScaling.None: 
                        image = ImageUtilities.UpdateImage(rawImage, 0, this.BrightnessAdjust);
                        break;
                    case ImageScaling.Stretch: 
                        image = ImageUtilities.StretchImage(rawImage, 0, width, height, this.BrightnessAdjust);
                        break;
                    case ImageScaling.Zoom: 
                        image = ImageUtilities.ZoomImage(rawImage, 0, width, height, this.BrightnessAdjust);
                        break;
                    case ImageScaling.Tile: 
                        image = ImageUtilities.UpdateImage(rawImage, 0, this.BrightnessAdjust);
                        break;
                    case ImageScaling.Tile_Zoom:
                        image = ImageUtilities.ZoomImage(rawImage, 0, width, height, this.BrightnessAdjust);
                        break;
                }

            xPos = 0;
            yPos = 0;
            // xPos and yPos mark where the image centre goes. Example: a 32-pixel width and a
            // 10-pixel image give 5 for Left, 16 for Center and 27 for Right, so the edge aligns
            // exactly.
            switch(this.HorizontalAlignment)
            {
                case System.Windows.Forms.HorizontalAlignment.Center: xPos = width / 2;break;
                case System.Windows.Forms.HorizontalAlignment.Left: xPos = (image.Width / 2);break;
                case System.Windows.Forms.HorizontalAlignment.Right: xPos = width - (image.Width / 2);break;
            }

            switch(this.VerticalAlignment)
            {
                case VerticalAlignment.Center: yPos = height / 2;break;
                case VerticalAlignment.Top: yPos = (image.Height / 2);break;
                case VerticalAlignment.Bottom: yPos = height - (image.Height / 2);break;
            }
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (this.ImageFileName == null) return;
            // A new start or a setting change restarts at 0 degrees. Otherwise each frame adds
            // RotateSpeed, which may be negative.
            if (firstFrame || settingsChanged)
            {
                InitFirstFrame();
                rotateAngle = 0;
            }
            else
            {
                rotateAngle += this.RotateSpeed;
            }

            // The angle wraps by one turn per frame. Example: 350 plus a speed of 50 gives 400,
            // then 40. 0 minus 30 gives 330. A value of exactly 360 is kept.
            if (rotateAngle > 360) rotateAngle -= 360;
            else if (rotateAngle < 0) rotateAngle += 360;

            if (ImageScaling == ImageScaling.Tile_Zoom || ImageScaling == ImageScaling.Tile)
            {
                // Tile the image
                ImageUtilities.TileImage(gc, image, rotateAngle, width, height);
            }
            else
            {
                gc.TranslateTransform(xPos, yPos);
                // Rotation applies only strictly between 0 and 360, so 0 and 360 both draw
                // unrotated.
                if (rotateAngle > 0 && rotateAngle < 360)
                {
                    gc.RotateTransform(rotateAngle);
                }

                // The offset of half the image size centres the image on the translated origin, so
                // it turns about its own centre.
                if (image != null) gc.DrawImage(image,new Point(0-image.Width/2 , 0-image.Height/2));
                // Resets the transform so later drawing on the same Graphics is not shifted or
                // turned.
                gc.ResetTransform();
            }
        }

        /// <summary>
        /// Builds a GDI+ colour matrix from the three percentages. When the array is not exactly
        /// three long, it returns attributes with no matrix, which leave colours unchanged.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes GetColourAdjustmentAtributes()
        {
            System.Drawing.Imaging.ImageAttributes imageAttr = new System.Drawing.Imaging.ImageAttributes();
        
            if (this.BrightnessAdjust != null && this.BrightnessAdjust.Length == 3)
            {
                float brightness = (float)this.BrightnessAdjust[0] / 100.0f;
                float contrast = (float)this.BrightnessAdjust[1] / 100.0f;
                float saturation = (float)this.BrightnessAdjust[2] / 100.0f;

                // These grey-mix weights sum to 1. At saturation 1 they become 0 and each channel
                // keeps only itself. At saturation 0 every output channel becomes the same
                // weighted grey.
                double sr = (1.0f - saturation) * 0.3086;
                double sg = (1.0f - saturation) * 0.6094;
                double sb = (1.0f - saturation) * 0.082;

                // The translation row adds this offset to R, G and B. Contrast 1 with brightness 0
                // gives 0. Contrast 1.5 gives -0.25, which keeps mid-grey roughly in place while
                // stretching the range.
                float offset = (float)((1.0 - contrast) / 2.0 + brightness);
  
                System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(
                new float[][] { 
                                    new float[5] {(float)(contrast * (sr + saturation)), (float)(contrast * sr), (float)(contrast * sr), 0.0F, 0.0F},
                                    new float[5] {(float)(contrast * sg), (float)(contrast * (sg + saturation)), (float)(contrast * sg), 0.0F, 0.0F},
                                    new float[5] {(float)(contrast * sb), (float)(contrast * sb), (float)(contrast * (sb + saturation)), 0.0F, 0.0F},
                                    new float[5] {0.0F, 0.0F, 0.0F, 1.0F, 0.0F},
                                    new float[5] {offset, offset, offset, 0.0F, 1.0F}
                });
                imageAttr.SetColorMatrix(cm);
            }
            return imageAttr;
        }

        public override string toXml()
        {
            FontConverter fontConverter = new FontConverter();

            String xml = "";

            xml += "<" + typeof(ImageRotator).Name + " ";
            xml += GetBaseXmlAttributes();

            xml += "RotateSpeed=\"" + this.RotateSpeed.ToString() + "\" ";
            xml += "HorizontalAlignment=\"" + this.HorizontalAlignment.ToString() + "\" ";
            xml += "VerticalAlignment=\"" + this.VerticalAlignment.ToString() + "\" ";
            // The file name is XML-escaped because it is free text. The enum names and numbers
            // need no escaping.
            xml += "ImageFileName=\"" + System.Security.SecurityElement.Escape(this.ImageFileName) + "\" ";
            xml += "RotateEachTile=\"" + (this.RotateEachTile?"1":"0") + "\" ";
            xml += "ImageScaling=\"" + this.ImageScaling.ToString() + "\" ";
            if (this.BrightnessAdjust != null && this.BrightnessAdjust.Length == 3)
            {
                // Written only for a three-value array, as a comma list such as 0,100,100.
                xml += "Brightness=\"" + this.BrightnessAdjust[0].ToString() + "," + this.BrightnessAdjust[1].ToString() + "," + this.BrightnessAdjust[2].ToString() + "\" ";
            }
            xml += ">";


            xml += GetBaseXmlNodes();

            xml += "</" + this.GetType().Name + ">";

            return xml;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            FontConverter fontConverter = new FontConverter();

            if (node.Name != typeof(ImageRotator).Name)
            {
                throw new Exception("Invalid file format");
            }

            SetBaseXmlAttributes(node);

            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "RotateSpeed":
                        this.RotateSpeed = int.Parse(attr.Value);
                        break;
                    case "HorizontalAlignment":
                        this.HorizontalAlignment = (System.Windows.Forms.HorizontalAlignment)Enum.Parse(typeof(System.Windows.Forms.HorizontalAlignment), attr.Value);
                        break;
                    case "VerticalAlignment":
                        this.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), attr.Value);
                        break;
                    case "ImageFileName":
                       this.ImageFileName = attr.Value;
                        break;
                    case "RotateEachTile":
                        // Whitespace around the value is trimmed, and only 1 counts as true.
                        this.RotateEachTile = (attr.Value.Trim() == "1");
                        break;
                   case "ImageScaling":
                       this.ImageScaling = (ImageScaling)Enum.Parse(typeof(ImageScaling), attr.Value);
                        break;
                    case "Brightness":
                        // Parse errors are swallowed, and a value that does not have exactly three
                        // parts is ignored. If a part fails after the new array is assigned, the
                        // array keeps the numbers parsed so far and zeros for the rest.
                        try
                        {
                        string[] parts = attr.Value.Split(new char[]{','});
                        if (parts.Length == 3)
                            {
                            this.BrightnessAdjust = new int[3];
                            this.BrightnessAdjust[0] = int.Parse(parts[0]);
                            this.BrightnessAdjust[1] = int.Parse(parts[1]);
                            this.BrightnessAdjust[2] = int.Parse(parts[2]);
                            }
                        }
                        catch (Exception) { }
                        break;
                }
            }
        }
    }
}
