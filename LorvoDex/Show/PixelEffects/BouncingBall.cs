/*
 * Draws a set of balls that drift across the effect's bitmap and bounce off its edges; each ball
 * is either a filled circle or a scaled copy of a custom image. BouncingBall keeps the settings,
 * and each setter marks settingsChanged. DrawFrame acts on that flag by resizing the list of
 * BouncingObject instances and giving each one an image, size and speed. It then has every object
 * draw itself and move one frame. Each BouncingObject keeps its own position and direction, picked
 * at random on its first draw. Settings are written by toXml and read back by InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using LorvoDex.Generic;
using Lorvodex.ImageLibrary;
using System.IO;
using System.Security;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class BouncingBall : BasePixelEffect
    {
        public static string DisplayName = "Bouncing Ball";
        public override string Name
        {
            get { return BouncingBall.DisplayName; }
        }

        /// <summary>
        /// Set by each setter only when the value differs, and cleared by DrawFrame when it
        /// rebuilds the balls.
        /// </summary>
        private bool settingsChanged = false;

        private int _numberofBalls;
        public int NumberofBalls
        {
            get { return _numberofBalls; }
            set { if (_numberofBalls != value) { _numberofBalls = value; settingsChanged = true; } }
        }
        private Color _ballColour;
        public Color BallColour
        {
            get { return _ballColour; }
            set { if (_ballColour != value) { _ballColour = value; settingsChanged = true; } }
        }
        private int _ballSize;
        public int BallSize
        {
            get { return _ballSize; }
            set { if (_ballSize != value) { _ballSize = value; settingsChanged = true; } }
        }

        private int _ballSpeed;
        public int BallSpeed
        {
            get { return _ballSpeed; }
            set { if (_ballSpeed != value) { _ballSpeed = value; settingsChanged = true; } }
        }

        private bool _mixedBallSize;
        public bool MixedBallSize
        {
            get { return _mixedBallSize; }
            set { if (_mixedBallSize != value) { _mixedBallSize = value; settingsChanged = true; } }
        }
        private bool _mixedBallColours;
        public bool MixedBallColours
        {
            get { return _mixedBallColours; }
            set { if (_mixedBallColours != value) { _mixedBallColours = value; settingsChanged = true; } }
        }


        private string _customImageFilename;
        public string CustomImageFilename
        {
            get { return _customImageFilename; }
            set { if (_customImageFilename != value) { _customImageFilename = value; settingsChanged = true; } }
        }
        /// <summary>
        /// Three values passed unchanged to ImageUtilities.UpdateImage for custom images; circles
        /// ignore them. The setter compares references, so editing an element in place raises no
        /// flag.
        /// </summary>
        private int[] _brightnessAdjust;
        public int[] BrightnessAdjust
        {
            get { return _brightnessAdjust; }
            set { if (_brightnessAdjust != value) { _brightnessAdjust = value; settingsChanged = true; } }
        }
        private int _rotateAngle;
        public int RotateAngle
        {
            get { return _rotateAngle; }
            set { if (_rotateAngle != value) { _rotateAngle = value; settingsChanged = true; } }
        }


        /// <summary>
        /// Kept across settings changes. DrawFrame only adds or trims at the end, so surviving
        /// balls keep their positions and directions.
        /// </summary>
        [NonSerialized]
        private List<BouncingObject> balls = new List<BouncingObject>();
        /// <summary>
        /// Holds either the scaled custom image shared by all balls, or the circle made last in
        /// DrawFrame's loop. loadedImage holds the file name only after a load succeeded, and
        /// DrawFrame uses it to choose between the two.
        /// </summary>
        [NonSerialized]
        Image ballImage;
        [NonSerialized]
        string loadedImage;
        [NonSerialized]
        Show show;

        public BouncingBall(IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            NumberofBalls = 10;
            BallColour = Color.Red;
            BallSize = 3;
            MixedBallSize = false;
            MixedBallColours = false;
            CustomImageFilename = "";
            BallSpeed = 1;
            RotateAngle = 0;
            BrightnessAdjust = new int[3];
            BrightnessAdjust[0] = 0;
            BrightnessAdjust[1] = 100;
            BrightnessAdjust[2] = 100;

            // show is looked up three grid levels above the parent row. It stays null when a level
            // is missing or the top is not a Show. Clone passes no parent, so clones lack it and
            // skip setting the image library's default directory.
            if (ParentRow != null && ParentRow.ParentGrid != null && ParentRow.ParentGrid.ParentGrid != null)
            {
                this.show = ParentRow.ParentGrid.ParentGrid.ParentGrid as Show;
            }
        }

        public override IPlayPixelEffect Clone()
        {
            BouncingBall newEffect = new BouncingBall((IGridRow)null, StartTime, Duration);
            newEffect.NumberofBalls = NumberofBalls;
            newEffect.BallColour = BallColour;
            newEffect.BallSize = BallSize;
            newEffect.MixedBallSize = MixedBallSize;
            newEffect.MixedBallColours = MixedBallColours;
            newEffect.CustomImageFilename = CustomImageFilename;
            newEffect.BallSpeed = BallSpeed;
            newEffect.RotateAngle = RotateAngle;
            if (BrightnessAdjust != null)
            {
                // Cloning the array keeps the two effects from sharing one array, where an
                // in-place edit would change both.
                newEffect.BrightnessAdjust = (int[])BrightnessAdjust.Clone();
            }
            else
            {
                newEffect.BrightnessAdjust = null;
            }

            CopyTo(newEffect);
            return newEffect;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // Binary deserialization neither restores NonSerialized fields nor runs field
            // initialisers, so the list is recreated here when it comes back null.
            if (balls == null)
            {
                balls = new List<BouncingObject>();
            }
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                int size = _ballSize;
                Color colour = BallColour;

                // Trims from the end: 10 balls with NumberofBalls 6 removes the last 4. Growing
                // adds balls with no bitmap, which get one in the loop below.
                if (balls.Count > _numberofBalls)
                {
                    balls.RemoveRange(_numberofBalls, balls.Count - _numberofBalls);
                }
                else
                {
                    if (balls.Count < _numberofBalls)
                    {
                        for (int i = balls.Count; i < _numberofBalls; i++)
                        {
                            balls.Add(new BouncingObject(null, 10f));
                        }
                    }
                }

                if (CustomImageFilename != null && CustomImageFilename.Length > 0)
                {
                    try
                    {
                        if (show != null)
                        {
                            // Points the shared image library at the folder of the show file
                            // before the load.
                            ResourceImageLibrary.Instance().DefaultDirectory = Path.GetDirectoryName(show.Filename);
                        }
                        // The previous image is disposed before loading. When circles were in use,
                        // this is the last ball's bitmap, and the loop below gives every ball a
                        // new one.
                        if (ballImage != null)
                        {
                            ballImage.Dispose();
                            ballImage = null;
                        }
                        loadedImage = null;
                        var referenceImage = ResourceImageLibrary.Instance().LoadImage(CustomImageFilename);
                        if (referenceImage != null)
                        {
                            // The factor makes the image as wide as BallSize and keeps its
                            // proportions. A 200 by 100 image with BallSize 20 gives 0.1 and a 20
                            // by 10 image. A factor of 0.01 or less, as with BallSize 1 on a
                            // 200-wide image, leaves loadedImage null, so circles are drawn.
                            float ballSizeFactor = ((float)BallSize / (float)referenceImage.Width);
                            if (ballSizeFactor > 0.01f)
                            {
                                ballImage = ImageUtilities.UpdateImage(referenceImage, RotateAngle, BrightnessAdjust,
                                    (int)((float)referenceImage.Width * ballSizeFactor), (int)((float)referenceImage.Height * ballSizeFactor));
                                loadedImage = CustomImageFilename;
                                referenceImage.Dispose();
                            }
                        }

                    }
                    catch
                    {
                        // Any failure while loading or preparing the image falls back to circles.
                        loadedImage = null;
                    }
                }
                else
                {
                    loadedImage = null;
                }

                Random randomGenerator = new Random();
                foreach (var ball in balls)
                {
                    if (MixedBallSize)
                    {
                        // Next is exclusive, giving 0 to BallSize - 1, and the result is raised to
                        // at least 2, so BallSize 3 always yields 2. Sizes and colours are
                        // reassigned to every ball, not only to new ones.
                        size = randomGenerator.Next(_ballSize);
                        if (size < 2) size = 2;
                    }
                    if (MixedBallColours)
                    {
                        // Each channel is 0 to 254, and alpha is fully opaque.
                        colour = Color.FromArgb(255, randomGenerator.Next(255), randomGenerator.Next(255), randomGenerator.Next(255));
                    }
                    if (loadedImage == null)
                    {
                        // Without a custom image, each ball gets its own new circle, so each can
                        // have its own size and colour. With one, all balls share the single
                        // scaled image.
                        ballImage = ImageLibrary.Ball(size, colour);
                    }
                    ball.bitmap = ballImage;
                    ball.speed = _ballSpeed;
                    // The drawn size keeps the image's proportions with its width equal to size. A
                    // 20 by 10 image with size 8 gives a factor of 0.4 and 8 by 4, while a circle
                    // stays size by size.
                    float ballSizeFactor2 = ((float)size / (float)ballImage.Width);
                    ball.width = (int)((float)ballImage.Width * ballSizeFactor2);
                    ball.height = (int)((float)ballImage.Height * ballSizeFactor2);
                }
            }

            foreach (var ball in balls)
            {
                // The bitmap size sets the edges each ball bounces off.
                ball.Draw(gc, bmp.Size);
            }
        }

        public override void EndEffect()
        {
            base.EndEffect();
            // An emptied list makes the next rebuild in DrawFrame create every ball afresh, with
            // new random positions.
            balls.Clear();
            ballImage = null;
        }

        public override String toXml()
        {
            String classXml = "";

            classXml += "<" + typeof(BouncingBall).Name + " ";

            classXml += GetBaseXmlAttributes();

            classXml += "NumberofBalls=\"" + NumberofBalls.ToString() + "\" ";
            // ColorTranslator writes known colours by name and others as #RRGGBB, which FromHtml
            // reads back; alpha is not kept.
            classXml += "BallColour=\"" + ColorTranslator.ToHtml(BallColour) + "\" ";
            classXml += "BallSize=\"" + BallSize.ToString() + "\" ";
            // Booleans are written as True or False, which Boolean.Parse reads back.
            classXml += "MixedBallSize=\"" + MixedBallSize.ToString() + "\" ";
            classXml += "MixedBallColours=\"" + MixedBallColours.ToString() + "\" ";
            // The file name is XML escaped so that quotes, ampersands or less-than signs in it
            // keep the output valid XML.
            classXml += "CustomImageFilename=\"" + SecurityElement.Escape(CustomImageFilename.ToString()) + "\" ";
            classXml += "BallSpeed=\"" + BallSpeed.ToString() + "\" ";
            classXml += "RotateAngle=\"" + RotateAngle.ToString() + "\" ";
            // Brightness is written only with exactly three values, the same shape the reader
            // requires.
            if (BrightnessAdjust != null && BrightnessAdjust.Length == 3)
            {
                classXml += "Brightness=\"" + BrightnessAdjust[0].ToString() + "," + BrightnessAdjust[1].ToString() + "," + BrightnessAdjust[2].ToString() + "\" ";
            }

            classXml += ">";

            classXml += GetBaseXmlNodes();

            classXml += "</" + this.GetType().Name + ">";

            return classXml;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            // Any other element name throws before any setting changes.
            if (node.Name != (typeof(BouncingBall).Name) && node.Name != ("EffectsEditor.BouncingBall"))
            {
                throw new Exception("Invalid file format");
            }

            SetBaseXmlAttributes(node);

            foreach (System.Xml.XmlNode xmlAttribute in node.Attributes)
            {
                switch (xmlAttribute.Name)
                {

                    case "NumberofBalls":
                        // Int32.Parse and Boolean.Parse throw on bad text, and attributes read
                        // before the bad one stay applied.
                        NumberofBalls = Int32.Parse(xmlAttribute.Value);
                        break;
                    case "BallColour":
                        BallColour = ColorTranslator.FromHtml(xmlAttribute.Value);
                        break;
                    case "BallSize":
                        BallSize = Int32.Parse(xmlAttribute.Value);
                        break;
                    case "MixedBallSize":
                        MixedBallSize = Boolean.Parse(xmlAttribute.Value);
                        break;
                    case "MixedBallColours":
                        MixedBallColours = Boolean.Parse(xmlAttribute.Value);
                        break;
                    case "CustomImageFilename":
                        CustomImageFilename = xmlAttribute.Value;
                        break;
                    case "BallSpeed":
                        BallSpeed = Int32.Parse(xmlAttribute.Value);
                        break;
                    case "RotateAngle":
                        RotateAngle = Int32.Parse(xmlAttribute.Value);
                        break;
                    case "Brightness":
                        // Only Brightness is guarded. A value that doesn't split into three parts
                        // keeps the current array, and parse errors are swallowed.
                        try
                        {
                            string[] components = xmlAttribute.Value.Split(new char[] { ',' });
                            if (components.Length == 3)
                            {
                                BrightnessAdjust = new int[3];
                                BrightnessAdjust[0] = Int32.Parse(components[0]);
                                BrightnessAdjust[1] = Int32.Parse(components[1]);
                                BrightnessAdjust[2] = Int32.Parse(components[2]);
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

    /// <summary>
    /// One ball. Speed, size and image are set from outside, while position and direction are
    /// private and picked on the first Draw. The Random is static, so all balls draw from one
    /// shared sequence.
    /// </summary>
    public class BouncingObject
    {
        bool started;
        float x;
        float y;
        public float speed { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public Image bitmap { get; set; }
        static Random r = new Random();

        private float xAdj = 1;
        private float yAdj = 1;

        public BouncingObject(Bitmap bitmap, float speed = 10f)
        {
            this.bitmap = bitmap;
            this.speed = speed;
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the image and starts from the same position
        /// and direction.
        /// </summary>
        public BouncingObject Clone()
        { return MemberwiseClone() as BouncingObject; }

        public void Draw(Graphics gc, Size AreaSize)
        {
            if (this.bitmap == null)
            {
                return;
            }

            // Locks on the image, so balls sharing the custom image take turns. The inner lock on
            // the same object is re-entrant for the same thread.
            lock (bitmap)
            {

                // Position needs the area size, which is known only at draw time, so it is picked
                // here. Each direction component is -0.5 to 0.49 before being multiplied by speed.
                if (started == false)
                {
                    x = r.Next(AreaSize.Width);
                    y = r.Next(AreaSize.Height);
                    xAdj = ((float)r.Next(100) / 100f) - 0.5f;
                    yAdj = ((float)r.Next(100) / 100f) - 0.5f;
                    started = true;
                }

                // A ball with zero width or height is not drawn but still moves.
                if (width > 0 && height > 0)
                {
                    lock (bitmap)
                    {
                        gc.DrawImage(bitmap, (int)x, (int)y, width, height);
                    }
                }

                // With speed 2 and xAdj 0.3, the ball moves 0.6 pixels a frame.
                x += xAdj * speed;
                y += yAdj * speed;

                // Each edge check puts the ball back at that edge and picks a new component of 0
                // to 0.99 pointing back inside. With an area width of 100 and a ball width of 10,
                // an x past 91 is reset to 90 and xAdj turns negative.
                if (x < -2)
                {
                    x = 0;
                    xAdj = ((float)r.Next(100) / 100f);
                }
                if (x + width > AreaSize.Width + 1)
                {
                    x = AreaSize.Width - width;
                    xAdj = -((float)r.Next(100) / 100f);
                }

                if (y <= -1)
                {
                    y = -1;
                    yAdj = ((float)r.Next(100) / 100f);
                }
                if (y + height > AreaSize.Height + 1)
                {
                    y = AreaSize.Height - height;
                    yAdj = -((float)r.Next(100) / 100f);
                }
            }
        }
    }
}
