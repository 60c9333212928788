/*
 * Draws an image file into the effect bitmap, positioned around the bitmap centre by horizontal
 * and vertical alignment. The image is first rotated, adjusted for hue, saturation and brightness,
 * and scaled by one of several modes. DrawFrame loads the raw image through the shared
 * ResourceImageLibrary on the first frame or after a setting changes. InitFirstFrame builds the
 * processed image and its position from that raw image. Animated GIFs are rebuilt every frame,
 * advancing one GIF frame per drawn frame, with optional looping. When the owning Show is found,
 * relative file names resolve from the show file's folder.
 */
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;

namespace LorvoDex.Show.PixelEffects
{
    [System.Serializable]
    public class StaticImage : BasePixelEffect
    {
        public static string DisplayName = "Image";
        private bool settingsChanged = false;

        #region DisplayedProperties
        private string _imageFileName;
        public string ImageFileName
        {
            get
            {
                return _imageFileName;
            }
            set
            {
                if (_imageFileName != value)
                {
                    _imageFileName = value;
                    settingsChanged = true;
                }
            }
        }

        private HorizontalAlignment _horizontalAlignment;
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return _horizontalAlignment;
            }
            set
            {
                if (_horizontalAlignment != value)
                {
                    _horizontalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        private VerticalAlignment _verticalAlignment;
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return _verticalAlignment;
            }
            set
            {
                if (_verticalAlignment != value)
                {
                    _verticalAlignment = value;
                    settingsChanged = true;
                }
            }
        }

        private ImageScaling _imageScaling;
        public ImageScaling ImageScaling
        {
            get
            {
                return _imageScaling;
            }
            set
            {
                if (_imageScaling != value)
                {
                    _imageScaling = value;
                    settingsChanged = true;
                }
            }
        }

        private bool _loopAnimatedGIFs;
        public bool LoopAnimatedGIFs
        {
            get
            {
                return _loopAnimatedGIFs;
            }
            set
            {
                if (_loopAnimatedGIFs != value)
                {
                    _loopAnimatedGIFs = value;
                    settingsChanged = true;
                }
            }
        }

        private int[] _brightnessAdjust;
        public int[] BrightnessAdjust
        {
            get
            {
                return _brightnessAdjust;
            }
            set
            {
                if (_brightnessAdjust != value)
                {
                    _brightnessAdjust = value;
                    settingsChanged = true;
                }
            }
        }

        private int _rotateAngle;
        public int RotateAngle
        {
            get
            {
                return _rotateAngle;
            }
            set
            {
                if (_rotateAngle != value)
                {
                    _rotateAngle = value;
                    settingsChanged = true;
                }
            }
        }
        #endregion

        #region Runtime variables
        /// <summary>
        /// Processed image that is actually drawn; InitFirstFrame rebuilds it from rawImage.
        /// </summary>
        [System.NonSerialized]
        private System.Drawing.Image image;
        [System.NonSerialized]
        private int width;
        [System.NonSerialized]
        private int height;
        /// <summary>
        /// Top-left drawing position, as an offset from the bitmap centre, set by InitFirstFrame.
        /// </summary>
        [System.NonSerialized]
        private int xPos;
        [System.NonSerialized]
        private int yPos;
        /// <summary>
        /// Number of time frames in rawImage; 0 or 1 means a still image.
        /// </summary>
        [System.NonSerialized]
        private int animatedGifFrameCount;
        /// <summary>
        /// Index of the next GIF frame to select.
        /// </summary>
        [System.NonSerialized]
        private int currentGifFrame;
        /// <summary>
        /// Image as loaded by the library. It is kept so each GIF frame or setting change can be
        /// reprocessed from the original.
        /// </summary>
        [System.NonSerialized]
        private System.Drawing.Image rawImage;
        /// <summary>
        /// Show reached through the parent chain. It is used only to point the image library at the
        /// show file's folder.
        /// </summary>
        [System.NonSerialized]
        private Show show;
        #endregion //Runtime variables

        public StaticImage(IGridRow parent, int startTime=0, int duration=100) : base(parent, startTime, duration)
        {
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            ImageScaling = ImageScaling.None;
            RotateAngle = 0;
            LoopAnimatedGIFs = false;
            // Walks up three ParentGrid levels above the row and keeps the result only if it is a
            // Show. With a null parent, as in Clone, show stays null.
            if (ParentRow != null && ParentRow.ParentGrid != null && ParentRow.ParentGrid.ParentGrid != null) show = ParentRow.ParentGrid.ParentGrid.ParentGrid as Show;

            BrightnessAdjust = new int[3];
            BrightnessAdjust[0] = 0; //Hue
            BrightnessAdjust[1] = 100; //Saturation
            BrightnessAdjust[2] = 100; //Brightness
        }

        public override IPlayPixelEffect Clone()
        {
            StaticImage clone = new StaticImage(null, StartTime, Duration);
            // Copied by hand because the clone is built without a parent and cannot find the show
            // itself.
            clone.show = this.show;
            clone.ImageFileName = ImageFileName;
            clone.HorizontalAlignment = HorizontalAlignment;
            clone.VerticalAlignment = VerticalAlignment;
            clone.RotateAngle = RotateAngle;
            clone.ImageScaling = ImageScaling;
            clone.LoopAnimatedGIFs = LoopAnimatedGIFs;
            if (BrightnessAdjust != null)
            {
                // The array is cloned, so editing one effect's brightness values does not change
                // the other's.
                clone.BrightnessAdjust = (int[])BrightnessAdjust.Clone();
            }
            else
            {
                clone.BrightnessAdjust = null;
            }

            CopyTo(clone);

            return clone;
        }

        public override string Name
        {
            get { return DisplayName; }
        }

        protected override void DrawFrame(System.Drawing.Graphics gc, bool firstFrame)
        {
            try
            {
                // Moves the origin to the bitmap centre, so xPos and yPos act as offsets from the
                // centre.
                gc.TranslateTransform(width / 2, height / 2);

                // An empty or unset file name draws nothing and leaves settingsChanged as it was.
                if (ImageFileName == null || ImageFileName.Length == 0)
                {
                    return;
                }
                string path = ImageFileName;

                if (firstFrame || settingsChanged)
                {
                    // The bitmap size is captured only here, so scaling and alignment use the size
                    // at load time.
                    width = bmp.Width;
                    height = bmp.Height;

                    //This changes the default directory used so that it opens relative to the show file location instead of the .exe location
                    if (show != null)
                    {
                        Lorvodex.ImageLibrary.ResourceImageLibrary.Instance().DefaultDirectory = System.IO.Path.GetDirectoryName(show.Filename);
                    }

                    // The previously loaded image is disposed before the new one replaces it.
                    if (rawImage != null)
                    {
                        rawImage.Dispose();
                        rawImage = null;
                    }
                    rawImage = Lorvodex.ImageLibrary.ResourceImageLibrary.Instance().LoadImage(path);
                    // If the library returns no image, nothing is drawn. settingsChanged stays
                    // set, so the load is tried again on the next frame.
                    if (rawImage == null) return;

                    // Drops the processed image built from the old settings; InitFirstFrame
                    // rebuilds it below.
                    image = null;                    
                    try
                    {
                        // Images without a time dimension throw here. They are treated as having 0
                        // frames, that is, as still images.
                        animatedGifFrameCount = rawImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time);
                    }
                    catch (System.Exception)
                    {

                        animatedGifFrameCount = 0;
                    }
                    currentGifFrame = 0;
                }

                // A still image is processed once per load. Animated ones go through
                // InitFirstFrame on every frame to pick the next GIF frame.
                if (firstFrame || animatedGifFrameCount > 1 || settingsChanged)
                {
                    InitFirstFrame();
                }
                if (image != null)
                {
                    gc.DrawImage(image, new System.Drawing.Point(xPos, yPos));
                }
                // Cleared only after a full pass. An exception caught below leaves it set, so the
                // load is retried next frame.
                settingsChanged = false;
            }
            catch (System.Exception) { }
        }


        /// <summary>
        /// When the image is animated, first selects the next GIF frame. Then it replaces the
        /// processed image with one built by the ImageUtilities call matching ImageScaling, from
        /// rawImage, RotateAngle, the bitmap size and BrightnessAdjust. Last, it works out the
        /// top-left position for the chosen alignment.
        /// </summary>
        private void InitFirstFrame()
        {
            if (animatedGifFrameCount > 1)
            {
                // Once every frame has been shown, looping restarts at frame 0; without looping no
                // new frame is selected, so the last one repeats. With 3 frames the sequence is 0,
                // 1, 2, 0, 1, 2 when looping and 0, 1, 2, 2, 2 otherwise.
                if (currentGifFrame >= animatedGifFrameCount)
                {
                    if (LoopAnimatedGIFs)
                    {
                        currentGifFrame = 0;
                        rawImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, currentGifFrame);
                        ++currentGifFrame;
                    }
                }
                else
                {
                    rawImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, currentGifFrame);
                    ++currentGifFrame;
                }
            }

            // The old processed image is disposed before replacement, since this runs every frame
            // for animated GIFs.
            if (image != null)
            {
                image.Dispose();
                image = null;
            }
            // None keeps the image's own size. Every other mode also passes the bitmap width and
            // height.
            switch (ImageScaling)
            {
                case ImageScaling.None:
                    image = Lorvodex.ImageLibrary.ImageUtilities.UpdateImage(rawImage, RotateAngle, BrightnessAdjust);
                    break;
                case ImageScaling.Stretch:
                    image = Lorvodex.ImageLibrary.ImageUtilities.StretchImage(rawImage, RotateAngle, width, height, BrightnessAdjust);
                    break;
                case ImageScaling.Zoom:
                    image = Lorvodex.ImageLibrary.ImageUtilities.ZoomImage(rawImage, RotateAngle, width, height, BrightnessAdjust);
                    break;
                case ImageScaling.Tile:
                    image = Lorvodex.ImageLibrary.ImageUtilities.TileImage(rawImage, RotateAngle, width, height, BrightnessAdjust);
                    break;
                case ImageScaling.Tile_Zoom:
                    image = Lorvodex.ImageLibrary.ImageUtilities.TileAndZoomImage(rawImage, RotateAngle, width, height, BrightnessAdjust);
                    break;
            }

            // Offsets start at 0 and stay there if an alignment matches none of the cases below.
            xPos = 0;
            yPos = 0;
            //Place the image
            switch (HorizontalAlignment)
            {
                // Offsets are relative to the centre. For a 100-pixel-wide bitmap and a
                // 40-pixel-wide image, Center gives -20, Left gives -50, and Right gives 10, so
                // the image ends at the right edge, 50.
                case HorizontalAlignment.Center:
                    xPos = 0 - image.Width / 2;
                    break;
                case HorizontalAlignment.Left:
                    xPos = 0 - width / 2;
                    break;
                case HorizontalAlignment.Right:
                    xPos = width / 2 - image.Width;
                    break;
            }
            // Vertical placement follows the same pattern: Top starts at -height / 2, and Bottom
            // ends the image at height / 2.
            switch (VerticalAlignment)
            {
                case VerticalAlignment.Center:
                    yPos = 0 - image.Height / 2;
                    break;
                case VerticalAlignment.Top:
                    yPos = 0 - height / 2;
                    break;
                case VerticalAlignment.Bottom:
                    yPos = height / 2 - image.Height;
                    break;
            }
        }

        /// <summary>
        /// Releases the raw image after the base-class handling; a later first frame loads it
        /// again.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            if (rawImage != null)
            {
                rawImage.Dispose();
                rawImage = null;
            }
        }

        /// <summary>
        /// Enums are written by name and the loop flag as 1 or 0. The path is escaped with
        /// SecurityElement.Escape so it fits in an attribute.
        /// </summary>
        public override string toXml()
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            string s = "";
            s += "<" + typeof(StaticImage).Name + " ";
            s += GetBaseXmlAttributes();
            s += "RotateAngle=\"" + RotateAngle.ToString() + "\" ";
            s += "HorizontalAlignment=\"" + HorizontalAlignment.ToString() + "\" ";
            s += "VerticalAlignment=\"" + VerticalAlignment.ToString() + "\" ";
            s += "ImageFileName=\"" + System.Security.SecurityElement.Escape(ImageFileName) + "\" ";
            s += "ImageScaling=\"" + ImageScaling.ToString() + "\" ";
            s += "Loop=\"" + (LoopAnimatedGIFs ? "1" : "0") + "\" ";
            // Brightness is written only when there are exactly 3 values. Otherwise the attribute
            // is left out, and loading keeps the target's current values.
            if (BrightnessAdjust != null && BrightnessAdjust.Length == 3)
            {
                s += "Brightness=\"" + BrightnessAdjust[0].ToString() + "," + BrightnessAdjust[1].ToString() + "," + BrightnessAdjust[2].ToString() + "\" ";
            }
            s += ">";
            s += GetBaseXmlNodes();
            s += "</" + GetType().Name + ">";
            return s;
        }

        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
            // Also accepts the name EffectsEditor.StaticImage, so elements saved under that name
            // still load.
            if (node.Name != typeof(StaticImage).Name && node.Name != "EffectsEditor.StaticImage")
            {
                throw new System.Exception("Invalid file format");
            }
            SetBaseXmlAttributes(node);
            foreach (System.Xml.XmlNode attrNode in node.Attributes)
            {
                switch (attrNode.Name)
                {
                    // Parse errors for RotateAngle, the alignments and ImageScaling are not
                    // caught, so they abort loading.
                    case "RotateAngle":
                        RotateAngle = System.Int32.Parse(attrNode.Value);
                        break;
                    case "HorizontalAlignment":
                        HorizontalAlignment = (HorizontalAlignment)System.Enum.Parse(typeof(HorizontalAlignment), attrNode.Value);
                        break;
                    case "VerticalAlignment":
                        VerticalAlignment = (VerticalAlignment)System.Enum.Parse(typeof(VerticalAlignment), attrNode.Value);
                        break;
                    case "ImageFileName":
                        ImageFileName = attrNode.Value;
                        break;
                    case "ImageScaling":
                        ImageScaling = (ImageScaling)System.Enum.Parse(typeof(ImageScaling), attrNode.Value);
                        break;
                    case "Loop":
                        LoopAnimatedGIFs = attrNode.Value.ToString() == "1" ? true : false;
                        break;
                    // Brightness errors are swallowed. A count other than 3 keeps the current
                    // array. For "10,x,5", the new array is already in place when parsing stops,
                    // which leaves {10, 0, 0}.
                    case "Brightness":
                        try
                        {
                            string[] values = attrNode.Value.Split(',');
                            if (values.Length == 3)
                            {
                                BrightnessAdjust = new int[3];
                                BrightnessAdjust[0] = int.Parse(values[0]);
                                BrightnessAdjust[1] = int.Parse(values[1]);
                                BrightnessAdjust[2] = int.Parse(values[2]);
                            }
                        }
                        catch { }
                        break;
                }
            }         
        }
    }
}
