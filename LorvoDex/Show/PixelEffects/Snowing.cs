/*
 * Animates snow over a pixel bitmap. An array of flake points is moved each frame in the chosen
 * Direction with random sideways jitter, wrapped round the edges, and drawn as single pixels,
 * filled circles or a scaled image from the image library. Every property setter flags
 * settingsChanged when its value changes, and the next DrawFrame then runs InitFirstFrame to
 * rebuild the brush, image, wrap margins and flake count before drawing. Settings travel through
 * toXml, InitialiseFromXml and Clone, while the NonSerialized drawing state is dropped by
 * EndEffect.
 */
using System;
using System.Linq;
using LorvoDex.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Lorvodex.ImageLibrary;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class Snowing : BasePixelEffect
    {
        private int numberOfSnowFlakes;
        private Color flakeColor;
        [NonSerialized]
        private Point[] flakes;
        [NonSerialized]
        int flakeWidth = 1;
        [NonSerialized]
        int flakeHeight = 1;
        /// <summary>
        /// Flake diameter in pixels, and the width an image flake is scaled to.
        /// </summary>
        int flakeSize;
        string flakeBitmapFilename;
        [NonSerialized]
        int width, height;
        [NonSerialized]
        Brush brush; // snow color
        [NonSerialized]
        Image image;
        Direction direction;
        int flakeSpeed;
        public static string DisplayName = "Snowing";
        /// <summary>
        /// Set by each setter on a real change, including those run by the constructor, and cleared
        /// by InitFirstFrame.
        /// </summary>
        bool settingsChanged = false;
        int imageRotateAngle;
        /// <summary>
        /// The show four grid levels above the parent row, used only to point the image library at
        /// the show file's folder.
        /// </summary>
        [NonSerialized]
        private Show show;
        /// <summary>
        /// Shared by all instances for per-frame movement.
        /// </summary>
        private static Random rnd = new Random();
        /// <summary>
        /// Three values passed to ImageUtilities.UpdateImage with the flake image; the defaults are
        /// 0, 100 and 100.
        /// </summary>
        int[] brightnessAdjust = null;
        public override string Name
        {
            get { return DisplayName; }
        }

        public int[] BrightnessAdjust
        {
            get
            {
                return brightnessAdjust;
            }
            set
            {
                // Compared by reference, so changing an element in place does not flag
                // settingsChanged; only assigning a different array does.
                if (brightnessAdjust != value)
                {
                    brightnessAdjust = value;
                    settingsChanged = true;
                }
            }
        }

        public int ImageRotateAngle
        {
            get
            {
                return imageRotateAngle;
            }
            set
            {
                if (imageRotateAngle != value)
                {
                    imageRotateAngle = value;
                    settingsChanged = true;
                }
            }
        }

        public int NumberOfSnowFlakes
        {
            get
            {
                return numberOfSnowFlakes;
            }
            set
            {
                if (numberOfSnowFlakes != value)
                {
                    numberOfSnowFlakes = value;
                    settingsChanged = true;
                }
            }
        }

        public Color FlakeColor
        {
            get
            {
                return flakeColor;
            }
            set
            {
                if (flakeColor != value)
                {
                    flakeColor = value;
                    settingsChanged = true;
                }
            }
        }

        public int FlakeSize
        {
            get
            {
                return flakeSize;
            }
            set
            {
                if (flakeSize != value)
                {
                    flakeSize = value;
                    settingsChanged = true;
                }
            }
        }

        public string FlakeBitmapFilename
        {
            get
            {
                return flakeBitmapFilename;
            }
            set
            {
                if (flakeBitmapFilename != value)
                {
                    flakeBitmapFilename = value;
                    settingsChanged = true;
                }
            }
        }

        public Direction Direction
        {
            get
            {
                return direction;
            }
            set
            {
                if (direction != value)
                {
                    direction = value;
                    settingsChanged = true;
                }
            }
        }

        public int FlakeSpeed
        {
            get
            {
                return flakeSpeed;
            }
            set
            {
                if (flakeSpeed != value)
                {
                    flakeSpeed = value;
                    settingsChanged = true;
                }
            }
        }
                        
        /// <summary>
        /// Defaults go through the setters, so settingsChanged starts true.
        /// </summary>
        public Snowing(IGridRow parent, int startTime = 0, int duration=100)
            : base(parent, startTime, duration)
        {
            NumberOfSnowFlakes = 10;
            FlakeColor = Color.White;
            FlakeSize = 1;
            Direction = Direction.Falling;
            FlakeSpeed = 3;
            BrightnessAdjust = new int[3];
            BrightnessAdjust[0] = 0;
            BrightnessAdjust[1] = 100;
            BrightnessAdjust[2] = 100;
            // show stays null unless all links exist and the top grid is a Show.
            if (ParentRow != null && ParentRow.ParentGrid != null && ParentRow.ParentGrid.ParentGrid != null)
                show = ParentRow.ParentGrid.ParentGrid.ParentGrid as Show;
        }

        /// <summary>
        /// The clone has no parent, so it has no show. Its BrightnessAdjust is a separate array, so
        /// edits to one effect do not reach the other.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            Snowing cloned = new Snowing(null, StartTime, Duration);
            cloned.NumberOfSnowFlakes = NumberOfSnowFlakes;
            cloned.FlakeColor = FlakeColor;
            cloned.FlakeSize = FlakeSize;
            cloned.Direction = Direction;
            cloned.FlakeSpeed = FlakeSpeed;
            cloned.imageRotateAngle = ImageRotateAngle;
            if (flakeBitmapFilename != null)
                cloned.flakeBitmapFilename = flakeBitmapFilename;
            if (BrightnessAdjust != null)
                cloned.BrightnessAdjust = (int[])BrightnessAdjust.Clone();
            else
                cloned.BrightnessAdjust = null;

            CopyTo(cloned);
            return cloned;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // On the first frame or after a setting change, the flakes are rebuilt and drawn where
            // they are, without moving.
            if (firstFrame || settingsChanged)
            {
                InitFirstFrame();
            }
            else
            {
                for (int i = 0; i < NumberOfSnowFlakes; i++)
                {
                    // Sideways jitter is FlakeSpeed / 3, at least 1, then rnd.Next(-speed, speed),
                    // whose upper bound is excluded; e.g. FlakeSpeed 3 gives -1 or 0, and
                    // FlakeSpeed 9 gives -3 to 2.
                    int speed = 1;
                    speed = FlakeSpeed/3;
                    if (speed <= 1)
                        speed = 1;
                    speed = rnd.Next(-speed, speed);
                    // The forward step is FlakeSpeed - 1 or FlakeSpeed, e.g. 2 or 3 for speed 3; a
                    // speed of 1 always steps 1.
                    int forward = FlakeSpeed == 1 ? FlakeSpeed : rnd.Next(FlakeSpeed -1, FlakeSpeed + 1);
                    // A Direction with no case here leaves the flakes still.
                    switch (Direction)
                    {
                        case Direction.RightToLeft:
                            flakes[i].X -= forward;
                            flakes[i].Y += speed;
                            break;
                        case Direction.LefttoRight:
                            flakes[i].X += forward;
                            flakes[i].Y += speed;
                            break;
                        case Direction.BottomToTop:
                            flakes[i].Y -= forward;
                            flakes[i].X += speed;
                            break;
                        case Direction.Falling:
                            flakes[i].Y += forward;
                            flakes[i].X += speed; 
                            break;
                    }
                    // Wrap: a flake past an edge by more than its margin jumps to just outside the
                    // opposite edge; e.g. height 50 and margin 1 send Y 52 to -1.
                    if (flakes[i].Y > height + flakeHeight)
                        flakes[i].Y = -flakeHeight;
                    if (flakes[i].Y < -flakeHeight)
                        flakes[i].Y = height + flakeHeight;
                    if (flakes[i].X < -flakeWidth)
                        flakes[i].X = width + flakeWidth;
                    if (flakes[i].X > width + flakeWidth)
                        flakes[i].X = -flakeWidth;

                }
            }
            // Image flakes are centred on the point. Size 1 fills one pixel at the point, and
            // larger sizes fill a circle of diameter FlakeSize centred on it.
            for (int i = 0; i < NumberOfSnowFlakes; i++)
            {
                if (image != null)
                    gc.DrawImage(image, flakes[i].X - image.Width / 2, flakes[i].Y - image.Height / 2);
                else if (FlakeSize == 1)
                    gc.FillRectangle(brush, flakes[i].X, flakes[i].Y, 1, 1);
                else
                    gc.FillEllipse(brush, flakes[i].X - FlakeSize / 2, flakes[i].Y - FlakeSize / 2, FlakeSize, FlakeSize);

            }


        }

        /// <summary>
        /// Rebuilds the drawing state from the current settings and the base bitmap's size, keeping
        /// flake positions where it can.
        /// </summary>
        private void InitFirstFrame()
        {
            width = bmp.Width;
            height = bmp.Height;
            if (FlakeBitmapFilename != null && FlakeBitmapFilename.Length > 0)
            {
                try
                {
                    if (show != null)
                        ResourceImageLibrary.Instance().DefaultDirectory = Path.GetDirectoryName(show.Filename);
                    // The previous image is disposed before a new one is loaded.
                    if (image != null)
                    {
                        image.Dispose();
                        image = null;
                    }

                    Image newImage = ResourceImageLibrary.Instance().LoadImage(FlakeBitmapFilename);
                    if (newImage != null)
                    {
                        // Scale so the image's width becomes FlakeSize; e.g. a 64-wide image with
                        // FlakeSize 16 gives 0.25. A factor of 0.01 or less, such as size 1
                        // against a 200-wide image, leaves image null and falls back to the brush.
                        var factor = (float)FlakeSize / (float)newImage.Width;
                        if (factor > 0.01)
                        {
                            image = Lorvodex.ImageLibrary.ImageUtilities.UpdateImage(newImage, ImageRotateAngle, BrightnessAdjust,
                                (int)(newImage.Width * factor), (int)(newImage.Height * factor));
                            // The loaded original is disposed once the scaled image is made.
                            newImage.Dispose();
                            if (image != null)
                            {
                                // Image flakes use half the image's size as wrap margins.
                                flakeWidth = image.Width / 2;
                                flakeHeight = image.Height / 2;
                            }
                        }
                    }

                }
                catch { image = null; }

            }
            else
                image = null;

            // Without an image the colour brush is used. Margins are 1 below size 4, otherwise 1 +
            // FlakeSize / 2, e.g. 6 for size 10.
            if (image == null)
            {
                brush = new SolidBrush(FlakeColor);
                if (FlakeSize < 4)                
                {
                    flakeWidth = 1;
                    flakeHeight = 1;
                }
                else
                {
                    flakeWidth = 1 + FlakeSize / 2;
                    flakeHeight = 1 + FlakeSize / 2;
                }
            }
                                    
            // A local Random, separate from the shared one, places new flakes.
            Random rnd = new Random();
            // Init Flakes if NumberOfFlakes has changed
            if (flakes == null)
            {
                flakes = new Point[numberOfSnowFlakes];
                for (int i = 0; i < NumberOfSnowFlakes; i++)
                {
                    flakes[i] = new Point(rnd.Next(width+flakeWidth*2)-flakeWidth, rnd.Next(height+flakeHeight*2)-flakeHeight);
                }
            }
            else if (numberOfSnowFlakes < flakes.Count())
            {
                flakes = flakes.Take(numberOfSnowFlakes).ToArray();
            }
            else if (numberOfSnowFlakes > flakes.Count())
            {
                int oldCount = flakes.Count();
                Array.Resize(ref flakes, numberOfSnowFlakes);
                for (int i = oldCount; i < NumberOfSnowFlakes; i++)
                {
                    flakes[i] = new Point(rnd.Next(width + flakeWidth*2)-flakeWidth, rnd.Next(height+flakeHeight *2)-flakeHeight);
                }
                
            }
            // Cleared last, so the next frame moves flakes instead of rebuilding.
            settingsChanged = false;
        }

        /// <summary>
        /// Drops flakes, brush and image so the next first frame starts over; the brush is disposed
        /// and the image reference is released.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            flakes = null;
            if (brush != null)
            {
                brush.Dispose();
                brush = null;
            }
            if (image != null)
            {
                image = null;
            }
         }

        /// <summary>
        /// Writes the settings as attributes of an element named after the type, around the base
        /// attributes and nodes. The image filename is HTML-encoded, and Brightness is written only
        /// when exactly three values exist.
        /// </summary>
        public override string toXml()
        {
            string xml = "";
            xml += "<" + this.GetType().Name + " ";
            xml += GetBaseXmlAttributes();
            xml += "Flakes=\"" + NumberOfSnowFlakes.ToString() + "\" ";
            xml += "Color=\"" + ColorTranslator.ToHtml(FlakeColor) + "\" ";
            xml += "Direction=\"" + Direction.ToString() + "\" ";
            xml += "Speed=\"" + FlakeSpeed.ToString() + "\" ";
            xml += "Rotate=\"" + ImageRotateAngle.ToString() + "\" ";
            xml += "Size=\"" + FlakeSize.ToString() + "\" ";
            xml += "Image=\"" + (FlakeBitmapFilename == null ? "" : Show.HtmlEncode(FlakeBitmapFilename)) + "\" ";
            if (BrightnessAdjust != null && BrightnessAdjust.Length == 3)
                xml += "Brightness=\"" + BrightnessAdjust[0].ToString() + "," + BrightnessAdjust[1].ToString() + ","+ BrightnessAdjust[2].ToString() + "\" ";

            xml += ">";
            xml += GetBaseXmlNodes();

            xml += "</" + this.GetType().Name + ">";
            return xml;
        }
        public override void InitialiseFromXml(XmlNode node)
        {

            // Accepts the type name or "EffectsEditor.Snowing" as the element name; anything else
            // throws.
            if (node.Name != this.GetType().Name && node.Name != "EffectsEditor.Snowing")
                throw new Exception("Invalid file format");
            SetBaseXmlAttributes(node);

            // Attributes not named here are ignored, and missing ones keep their current values.
            // The setters flag settingsChanged, so the next frame rebuilds. A bad number or
            // direction throws, except for Brightness.
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Flakes":
                        NumberOfSnowFlakes = int.Parse(attr.Value);
                        break;
                    case "Color":
                        FlakeColor = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "Direction":
                        // Enum.Parse is case-sensitive here and throws on an unknown name.
                        Direction = (Direction)Enum.Parse(typeof(Direction), attr.Value);
                        break;
                    case "Speed":
                        FlakeSpeed = int.Parse(attr.Value);
                        break;
                    case "Rotate":
                        ImageRotateAngle = int.Parse(attr.Value);
                        break;
                    case "Size":
                        FlakeSize = int.Parse(attr.Value);
                        break;
                    case "Image":
                        FlakeBitmapFilename = attr.Value;
                        break;
                    // Brightness errors are swallowed, and a value without exactly three parts is
                    // ignored.
                    case "Brightness":
                        try
                        {
                            string[] adjustValues = attr.Value.Split(new char[] { ',' });
                            if (adjustValues.Length == 3)
                            {
                                // The new array is assigned before parsing, so a failing part
                                // leaves zeros from that point on; e.g. "5,x,100" leaves 5, 0, 0.
                                BrightnessAdjust = new int[3];
                                BrightnessAdjust[0] = int.Parse(adjustValues[0]);
                                BrightnessAdjust[1] = int.Parse(adjustValues[1]);
                                BrightnessAdjust[2] = int.Parse(adjustValues[2]);
                            }
                        }
                        catch
                        {
                        }
                        break;
                }
            }
        }

    }
}
