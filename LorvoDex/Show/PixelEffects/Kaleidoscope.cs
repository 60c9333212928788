/*
 * Draws a six-fold kaleidoscope: coloured beads drift inside a triangular bitmap, and each frame
 * that bitmap and mirrored copies of it are stamped around the frame centre at 60-degree steps.
 * Every property setter raises settingsChanged when its value changes, and DrawFrame then rebuilds
 * the geometry and bead list through Init; this also happens on the first frame. DrawImage moves
 * and paints the beads before the copies are taken. The triangle bitmap is not cleared between
 * frames, so earlier bead positions stay painted. Settings round-trip through toXml and
 * InitialiseFromXml, and Bead holds each bead's position, colour and drift step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class Kaleidoscope : BasePixelEffect
    {
        /// <summary>
        /// Raised only when a setter receives a value different from the current one; DrawFrame
        /// clears it and calls Init, so any change rebuilds the triangle and beads on the next
        /// drawn frame.
        /// </summary>
        bool settingsChanged = false;
        private int _speed;
        private int _beadSize;
        private int _numberOfBeads;
        private List<Color> _colours;


        public override string Name
        {
            get
            {
                return Kaleidoscope.DisplayName;
            }
        }

        public int Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                if (_speed != value)
                {
                    _speed = value;
                    settingsChanged = true;
                }
            }
        }

        public int BeadSize
        {
            get
            {
                return _beadSize;
            }
            set
            {
                if (_beadSize != value)
                {
                    _beadSize = value;
                    settingsChanged = true;
                }
            }
        }
        public int NumberOfBeads
        {
            get
            {
                return _numberOfBeads;
            }
            set
            {
                if (_numberOfBeads != value)
                {
                    _numberOfBeads = value;
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// The change test compares references, so only assigning a different list object sets
        /// settingsChanged; adding or removing items in the current list does not.
        /// </summary>
        public List<Color> Colours
        {
            get
            {
                return _colours;
            }
            set
            {
                if (_colours != value)
                {
                    _colours = value;
                    settingsChanged = true;
                }
            }
        }


        [NonSerialized]
        int pos;

        [NonSerialized]
        int ScreenHeight;
        [NonSerialized]
        int ScreenWidth;
        [NonSerialized]
        Point ScreenCenter;

        /// <summary>
        /// Bead canvas created by Init, as wide as the equilateral edge and as tall as the
        /// triangle's height.
        /// </summary>
        [NonSerialized]
        Image triangleImage ;

        [NonSerialized]
        List<Bead> beads ;

        [NonSerialized]
        GraphicsPath path;
        [NonSerialized]
        Region clipRegion;

        [NonSerialized]
        Point[] trianglePoints;

        public static string DisplayName = "Kaleidoscope";


        /// <summary>
        /// NumberOfBeads is not assigned here, so it stays 0 and Init creates no beads until it is
        /// set.
        /// </summary>
        public Kaleidoscope(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Colours = new System.Collections.Generic.List<Color>() { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo };
            Speed = 5;
            BeadSize = 100;
        }

           

        /// <summary>
        /// The clone has no parent row and gets its own copy of the palette, so editing one palette
        /// leaves the other unchanged; CopyTo handles the base-class state.
        /// </summary>
        public override Generic.IPlayPixelEffect Clone()
        {
            Kaleidoscope p = new Kaleidoscope(null, this.StartTime, this.Duration);
            p.Speed = this.Speed;
            p.BeadSize = this.BeadSize;
            p.Colours = new List<Color>(Colours);
            p.NumberOfBeads = this.NumberOfBeads;
            this.CopyTo(p);
            return p;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // Init reads the size of bmp, so the reset on the first frame also picks up the
            // current frame size.
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                Init();
            }

            DrawImage();

            // Three variants of the canvas: im is mirrored left-right, im2 is flipped top-bottom
            // (Rotate180FlipX equals a vertical flip), and im3 is im2 mirrored again, which is the
            // canvas turned 180 degrees.
            Image im = new Bitmap(triangleImage);
            im.RotateFlip(RotateFlipType.RotateNoneFlipX);
            Image im2 = new Bitmap(triangleImage);
            im2.RotateFlip(RotateFlipType.Rotate180FlipX);
            Image im3 = new Bitmap(im2);
            im3.RotateFlip(RotateFlipType.RotateNoneFlipX);


            // Moving the origin to the frame centre makes each RotateTransform turn about that
            // centre.
            gc.TranslateTransform(ScreenCenter.X, ScreenCenter.Y);

            // Six passes of 60 degrees cover the full circle, and odd passes use the left-right
            // mirrored pair so that neighbouring wedges mirror each other.
            for (int i = 0; i < 6; i++)
            {
                if (i % 2 != 0)
                {
                    // The triangle's apex is at the image's bottom centre (w/2, h), so drawing at
                    // (-w/2, -h+1) puts the apex at (0, 1). The flipped copy spans -2h+5 to -h+5
                    // vertically, overlapping the first image by four rows.
                    gc.DrawImage(im, new Point(0 - triangleImage.Width / 2, 0 - triangleImage.Height + 1));
                    gc.DrawImage(im3, new Point(0 - triangleImage.Width / 2, 0 - (2 * triangleImage.Height) + 5));

                }
                else
                {
                    gc.DrawImage(triangleImage, new Point(0 - triangleImage.Width / 2, 0 - triangleImage.Height + 1));
                    gc.DrawImage(im2, new Point(0 - triangleImage.Width / 2, 0 - (2 * triangleImage.Height) + 5));
                    
                }


                // Rotations accumulate on gc, so after six passes the net turn is 360 degrees.
                gc.RotateTransform(60);

            }

            // The three copies are new bitmaps on every frame and are released here.
            im.Dispose();
            im2.Dispose();
            im3.Dispose();
        }

        private void DrawImage()
        {
            using (Graphics gc = Graphics.FromImage(triangleImage))
            {
                // Clipping to the triangle keeps beads from painting the bitmap's corners outside
                // the polygon.
                gc.SetClip(clipRegion, CombineMode.Replace);


                foreach (Bead b in beads)
                {

                    // The wrap bounds are 10 pixels larger than the canvas, so a bead can drift
                    // slightly past an edge before reappearing on the opposite side.
                    b.MoveRandom(triangleImage.Width + 10, triangleImage.Height + 10, Speed);

                    using (Brush br = new SolidBrush(b.color))
                    {
                        gc.FillEllipse(br, b.X, b.Y, b.beadSize, b.beadSize);
                    }
                }
            }
        }

        private void Init()
        {
            ScreenHeight =bmp.Height;
            ScreenWidth = bmp.Width;
            ScreenCenter = new Point(ScreenWidth / 2, ScreenHeight / 2);

            // Half the smaller frame dimension becomes the triangle's height; for example, a
            // 640x480 frame gives 240.
            int side = Math.Min(ScreenWidth / 2, ScreenHeight / 2);
            if (side < 1)
            {
                //we don't want to crash
                side = 1;
            }

            //need it to be a little bigger than the hypotenuse of the hidden triangle
            double trianglesize = (2 / Math.Sqrt(3) * side);

            // 2/√3 × side is the edge length of an equilateral triangle whose height is side. With
            // side 240 this gives 277.1, which truncates to 277, so the points are (0,0), (277,0)
            // and an apex at (138,240).
            trianglePoints = new Point[3];
            trianglePoints[0] = new Point(0, 0);
            trianglePoints[1] = new Point((int)trianglesize, 0);
            trianglePoints[2] = new Point((int)trianglesize/ 2, side);


            // The bitmap, path and clip region all come from the same truncated sizes, so the clip
            // fits the canvas exactly.
            triangleImage = new Bitmap((int)trianglesize, side);
            path = new GraphicsPath();
            path.AddPolygon(trianglePoints);
            clipRegion = new Region(path);
            // With an empty or null palette the bead list stays empty, so no beads are drawn.
            beads = new List<Bead>();
            if ((Colours != null) && (Colours.Count > 0))
            {
                Random rand = new Random();
                int colIdx = 0;
                for (int i = 0; i < NumberOfBeads; i++)
                {
                    // Beads start at random points in the canvas and take palette colours in turn;
                    // with six colours and eight beads, the seventh and eighth beads get the first
                    // two colours again.
                    beads.Add(new Bead(rand.Next(0, triangleImage.Width), rand.Next(0, triangleImage.Height), Colours[colIdx], BeadSize, Speed));
                    colIdx++;
                    if (colIdx >= Colours.Count)
                    {
                        colIdx = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Skipped frames move no beads, because beads only advance inside DrawImage.
        /// </summary>
        public override void SkipFrame()
        {

        }

        /// <summary>
        /// Colours are written comma-separated, named colours by name and others by their ToArgb
        /// integer. The bead count is stored under the attribute name NumBeads.
        /// </summary>
        public override string toXml()
        {
            string cols = "";
            foreach (Color c in Colours)
            {
                if (cols.Length > 0)
                {
                    cols += ",";
                }
                if (c.IsNamedColor)
                {
                    cols += c.Name;
                }
                else
                {
                    cols += c.ToArgb().ToString();
                }
            }
            return "" +
                "<" + typeof(Kaleidoscope).Name + " " +
                this.GetBaseXmlAttributes() +
                "Speed=\"" + this.Speed.ToString() + "\" " +
                "NumBeads=\"" + this.NumberOfBeads.ToString() + "\" " +
                "BeadSize=\"" + this.BeadSize.ToString() + "\" " +
                "Colours=\"" + cols + "\" " +
                ">" +
                GetBaseXmlNodes() +
                "</" + this.GetType().Name + ">";
        }

        /// <summary>
        /// Throws unless the element is named after this class; unknown attributes are ignored, and
        /// int.Parse throws on non-integer text.
        /// </summary>
        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != typeof(Kaleidoscope).Name)
            {
                throw new System.Exception("Invalid file format");
            }
            this.SetBaseXmlAttributes(node); ;
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Colours":
                        Colours.Clear();
                        string[] cols = attr.Value.Split(',');
                        System.ComponentModel.TypeConverter cv = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color));
                        foreach (string s in cols)
                        {
                            int i;
                            // Integer text is read as an ARGB value and any other text goes
                            // through the Color type converter, matching the two forms toXml
                            // writes.
                            if (int.TryParse(s, out i))
                            {
                                Colours.Add(Color.FromArgb(i));
                            }
                            else
                            {
                                Colours.Add((Color)cv.ConvertFromString(s));
                            }
                        }
                        break;
                    case "Speed":
                        this.Speed = int.Parse(attr.Value);
                        break;
                    case "NumBeads":
                        this.NumberOfBeads = int.Parse(attr.Value);
                        break;
                    case "BeadSize":
                        this.BeadSize = int.Parse(attr.Value);
                        break;
                }

            }


        }

        
    }
    
    /// <summary>
    /// One bead: its position on the canvas, its colour, its diameter and a per-axis drift step.
    /// </summary>
    internal class Bead
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Color color { get; set; }
        private int moveX { get; set; }
        private int moveY { get; set; }
        public int beadSize { get; set; }

        /// <summary>
        /// One generator is shared by all beads.
        /// </summary>
        public static System.Random rand = new Random();

        public Bead(int x, int y, Color c, int beadSize, int speed)
        {
            // Clamping speed to at least 1 keeps the Next range valid. Next(-speed, speed) yields
            // -speed to speed-1, so with speed 5 the first step on each axis is between -5 and 4.
            if (speed < 1)
            {
                speed = 1;
            }
            this.X = x;
            this.Y = y;
            this.color = c;
            moveX += rand.Next(-speed, speed);
            moveY += rand.Next(-speed, speed);
            this.beadSize = beadSize;
        }

        internal void MoveRandom(int maxX, int maxY, int speed)
        {
            // A zero step is turned into 1, so a bead moves on both axes on every call.
            if (moveX == 0)
                moveX = 1;
            if (moveY == 0)
                moveY = 1;

            X += moveX;
            Y += moveY;
            // Wrapping subtracts or adds the bound; with maxX 125, X reaching 128 becomes 3 and X
            // reaching -2 becomes 123.
            if (X > maxX)
            {
                X -= maxX;
            }
            if (Y > maxY)
            {
                Y -= maxY;
            }
            if (X < 0)
            {
                X += maxX;
            }
            if (Y < 0)
            {
                Y += maxY;
            }

            // About one move in ten picks a new drift step. speed is not clamped here, so it must
            // be zero or more, because Next throws when its lower bound exceeds its upper. With
            // speed 0 both steps become 0 and are raised to 1 on the next move.
            if (rand.Next(0, 10) == 5)
            {
                moveX = rand.Next(-speed, speed);
                moveY = rand.Next(-speed, speed);
            }
        }
    }
}
