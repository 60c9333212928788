/*
 * Renders an animated mosaic pixel effect: triangle, square or circle tiles laid over bmp, each
 * fading through a list of colours. DrawFrame rebuilds the tile list through InitFirstFrame on the
 * first frame or after a setter raised settingsChanged, then asks every tile to draw itself. Each
 * MosaicTile keeps its own fade state between frames. GetStartColorIdx gives tiles a fixed start
 * colour for the patterned styles, or -1 for a random fading start. toXml and InitialiseFromXml
 * write and read the settings as attributes, storing colours by name or as ARGB integers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using LorvoDex.Generic;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Holds the settings as properties and keeps the built tiles between frames; the tiles are
    /// derived from the settings and bmp's size, so only the settings are serialized.
    /// </summary>
    [Serializable()]
    public class Mosaic : BasePixelEffect, IChangeColour
    {
        public static string DisplayName = "Moasic";
        public override string Name
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Raised by the OutlineColor, Speed, Size, AutoSize and Colours setters when the value
        /// actually changes, and cleared by DrawFrame when it rebuilds the tiles. Shape and Style
        /// are auto-properties and do not raise it, so a change to them alone shows only when the
        /// tiles are next rebuilt.
        /// </summary>
        private bool settingsChanged;

        #region Properties

        private Color _outlineColor;

        private int _speed;

        private int _size;

        private bool _autoSize;

        private List<Color> _colours;

        /// <summary>
        /// Triangle and Square tiles are built as polygons; Circle1 and Circle2 are built as
        /// two-point tiles that MosaicTile draws as ellipses.
        /// </summary>
        public enum EMosaicShape
        {
            Triangle,
            Square,
            Circle1,
            Circle2
        }

        /// <summary>
        /// Random gives each tile a random start colour and a fade; the other styles fix each tile
        /// to the first or second colour by row or column parity, as worked out in
        /// GetStartColorIdx.
        /// </summary>
        public enum EMosaicStyle
        {
            Random,
            Checkerboard,
            Horizontal,
            Vertical
        }

        public EMosaicShape Shape { get; set; }
        public EMosaicStyle Style { get; set; }

        public Color OutlineColor
        {
            get { return _outlineColor; }
            set
            {
                if (this._outlineColor != value)
                {
                    this._outlineColor = value;
                    this.settingsChanged = true;
                }
            }
        }

        public int Speed
        {
            get { return _speed; }
            set
            {
                if (this._speed != value)
                {
                    this._speed = value;
                    this.settingsChanged = true;
                }
            }
        }

        public int Size
        {
            get { return _size; }
            set
            {
                if (this._size != value)
                {
                    this._size = value;
                    this.settingsChanged = true;
                }
            }
        }

        public bool AutoSize
        {
            get { return _autoSize; }
            set
            {
                if (_autoSize != value)
                {
                    _autoSize = value;
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// The setter compares list references, so adding to or clearing the current list in place
        /// does not raise settingsChanged; assigning a different list does.
        /// </summary>
        public List<Color> Colours
        {
            get { return _colours; }
            set
            {
                if (this._colours != value)
                {
                    this._colours = value;
                    this.settingsChanged = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilt by InitFirstFrame from the settings and bmp's size, so it is left out of
        /// serialization.
        /// </summary>
        [NonSerialized()]
        private List<MosaicTile> tiles = new List<MosaicTile>();
        [NonSerialized()]
        private Random random = new Random();

        /// <summary>
        /// Setting the properties here goes through their setters, so a new effect starts with
        /// settingsChanged raised. OutlineColor defaults to Color.Empty, which MosaicTile treats as
        /// no outline.
        /// </summary>
        public Mosaic(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Colours = new List<Color> { Color.Black, Color.Red, Color.Yellow, Color.Cyan, Color.Blue, Color.Green, Color.White };
            Speed = 4;
            Size = 12;
            Shape = EMosaicShape.Circle1;
            Style = EMosaicStyle.Random;
            OutlineColor = Color.Empty;
            AutoSize = true;
        }

        /// <summary>
        /// Builds a copy with no parent; the colour list is copied into a new list so the two
        /// effects do not share it.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            Mosaic effect = new Mosaic(null, this.StartTime, this.Duration);
            effect.Shape = this.Shape;
            effect.Speed = this.Speed;
            effect.Size = this.Size;
            effect.Colours = new List<Color>(this.Colours);
            effect.Style = this.Style;
            effect.OutlineColor = this.OutlineColor;
            effect.AutoSize = this.AutoSize;
            this.CopyTo(effect);
            return effect;
        }

        /// <summary>
        /// Dropping the tiles frees them between runs; the next DrawFrame with firstFrame set
        /// builds them again.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            tiles.Clear();
        }

        /// <summary>
        /// Returns the colour index a tile starts on, from its column x and row y in the build
        /// loop. -1 asks MosaicTile for a random, fading start, while 0 or 1 fixes the tile to the
        /// first or second colour. Horizontal alternates by x and Vertical by y. Checkerboard flips
        /// the x parity on odd rows, so (0,0) gives 0, (1,0) gives 1, (0,1) gives 1 and (1,1) gives
        /// 0.
        /// </summary>
        private int GetStartColorIdx(int x, int y)
        {
            switch (Style)
            {
                case EMosaicStyle.Random:
                    return -1;
                case EMosaicStyle.Horizontal:
                    if (x % 2 == 0)
                        return 0;
                    return 1;
                case EMosaicStyle.Vertical:
                    if (y % 2 == 0)
                        return 0;
                    return 1;
                case EMosaicStyle.Checkerboard:
                    if (y % 2 == 0)
                    {
                        if (x % 2 == 0)
                            return 0;
                        return 1;
                    }
                    if (x % 2 == 0)
                        return 1;
                    else
                        return 0;

            }
            // Reached only for a Style value outside the named members.
            return 0;
        }

        /// <summary>
        /// Discards any previous tiles and lays a fresh set over bmp, passing each tile the same
        /// colour array, Speed and OutlineColor. Tiles are added row by row: x counts tiles within
        /// a row and y counts rows, and those counters feed GetStartColorIdx.
        /// </summary>
        private void InitFirstFrame(Graphics gc)
        {
            Color[] colours = Colours.ToArray();
            int x = 0;
            int y = 0;
            tiles.Clear();
            // With AutoSize, Size is a third of bmp's shorter side, halved when above 15 and
            // raised to 4 when below 3. A 100 by 60 image gives 60 / 3 = 20, which is halved to
            // 10. A 6 by 6 image gives 2, which is raised to 4. A 9 by 9 image keeps 3.
            if (AutoSize)
            {
                int size = Math.Min(bmp.Width, bmp.Height) / 3;
                if (size > 15)
                    size = size / 2;

                if (size < 3)
                    size = 4;
                // Assigning through the setter raises settingsChanged again if the computed size
                // differs from the current one.
                Size = size;
            }
            switch (Shape)
            {
                // Each row band is 2 * Size high, and each Size step in tx adds four triangles.
                // The top half gets an upward and a downward triangle, the bottom half a downward
                // and an upward one, and these interlock with the next column's. tx starts at
                // -Size / 2 and runs up to Width + Size so the edge triangles are still covered. x
                // advances for every triangle, so the patterned styles alternate triangle by
                // triangle.
                case EMosaicShape.Triangle:

                    for (int ty = 0; ty < bmp.Height; ty += this.Size * 2)
                    {
                        for (int tx = (0 - this.Size / 2); tx < bmp.Width + Size; tx += this.Size)
                        {
                            Point[] points = new Point[3];
                            points[0] = new Point(tx, ty);
                            points[1] = new Point(tx + this.Size / 2, ty + this.Size);
                            points[2] = new Point(tx - this.Size / 2, ty + this.Size);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                            points = new Point[3];
                            points[0] = new Point(tx, ty);
                            points[1] = new Point(tx + this.Size / 2, ty + this.Size);
                            points[2] = new Point(tx + this.Size, ty);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                            points = new Point[3];
                            points[0] = new Point(tx + this.Size / 2, ty + this.Size);
                            points[1] = new Point(tx - this.Size / 2, ty + this.Size);
                            points[2] = new Point(tx, ty + this.Size * 2);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                            points = new Point[3];
                            points[0] = new Point(tx + this.Size / 2, ty + this.Size);
                            points[1] = new Point(tx, ty + this.Size * 2);
                            points[2] = new Point(tx + this.Size, ty + this.Size * 2);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                        }
                        x = 0;
                        y++;
                    }
                    break;
                // Squares of side Size start at the top-left corner; the last row and column
                // extend beyond bmp when its size is not a multiple of Size.
                case EMosaicShape.Square:
                    for (int ty = 0; ty < bmp.Height; ty += this.Size)
                    {
                        for (int tx = 0; tx < bmp.Width; tx += this.Size)
                        {
                            Point[] points = new Point[4];
                            points[0] = new Point(tx, ty);
                            points[1] = new Point(tx, ty + this.Size);
                            points[2] = new Point(tx + this.Size, ty + this.Size);
                            points[3] = new Point(tx + this.Size, ty);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                        }
                        y++;
                        x = 0;
                    }
                    break;
                // A two-point tile holds the ellipse's top-left corner, then its width and height
                // rather than a second corner. Circle1 places Size-wide circles on a Size grid
                // that starts half a tile above and left of the origin. Circle2 also adds, before
                // each row, circles Size + 2 wide shifted down and right by Size / 2, centred on
                // the corners between grid circles. x is not reset between the two loops. Drawing
                // follows list order, so later tiles paint over earlier ones where they overlap.
                case EMosaicShape.Circle1:
                case EMosaicShape.Circle2:
                    for (int ty = (0 - this.Size / 2); ty < bmp.Height + Size; ty += this.Size)
                    {
                        if (this.Shape == EMosaicShape.Circle2)
                        {
                            for (int tx = (0 - this.Size / 2); tx < bmp.Width + Size; tx += this.Size)
                            {
                                Point[] points = new Point[2];
                                points[0] = new Point(tx + this.Size / 2, ty + this.Size / 2);
                                points[1] = new Point(this.Size + 2, this.Size + 2);
                                tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                            }
                        }
                        for (int tx = (0 - this.Size / 2); tx < bmp.Width + Size; tx += this.Size)
                        {
                            Point[] points = new Point[2];
                            points[0] = new Point(tx, ty);
                            points[1] = new Point(this.Size, this.Size);
                            tiles.Add(new MosaicTile(points, colours, this.Speed, this.OutlineColor, GetStartColorIdx(x++, y)));
                        }
                        y++;
                        x = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the tiles before drawing on the first frame or after a setting changed. The
        /// flag is cleared before the rebuild, so a Size assignment made during the rebuild stays
        /// flagged. Each call advances every fading tile by one step, so the animation rate follows
        /// the frame rate.
        /// </summary>
        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                this.InitFirstFrame(gc);
            }

            foreach (MosaicTile t in this.tiles)
            {
                t.Draw(gc);
            }
        }

        /// <summary>
        /// Builds the element by string concatenation, inserting the base attributes and child
        /// nodes. Named colours are written by name and others as their signed ARGB integer, so
        /// Color.Red becomes Red while an unnamed opaque red becomes -65536. Color.Empty is not a
        /// named colour and is written as 0.
        /// </summary>
        public override string toXml()
        {
            string colours = "";
            foreach (Color c in Colours)
            {
                if (colours.Length > 0)
                    colours += ",";
                if (c.IsNamedColor)
                    colours += c.Name;
                else
                    colours += c.ToArgb().ToString();
            }
            return "" + "<" + typeof(Mosaic).Name + " " + this.GetBaseXmlAttributes() +
                "Speed=\"" + this.Speed.ToString() + "\" " +
                "Size=\"" + this.Size.ToString() + "\" " +
                "Colours=\"" + colours + "\" " +
                "Outline=\"" + ((this.OutlineColor.IsNamedColor) ? OutlineColor.Name: OutlineColor.ToArgb().ToString())  + "\" " +
                "Shape=\"" + this.Shape.ToString() + "\" " +
                "Style=\"" + this.Style.ToString() + "\" " +
                "AutoSize=\"" + ((this.AutoSize) ? "1" : "0") + "\" " +
                ">" +
                this.GetBaseXmlNodes() +
                "</" + typeof(Mosaic).Name + ">";
        }

        /// <summary>
        /// Expects the node to be named after this class and throws otherwise. Attributes are
        /// matched by name, and unknown ones are ignored.
        /// </summary>
        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != typeof(Mosaic).Name)
                throw new Exception("Invalid file format");
            this.SetBaseXmlAttributes(node);
            TypeConverter t = TypeDescriptor.GetConverter(typeof(Color));
            foreach (XmlNode n in node.Attributes)
            {
                switch (n.Name)
                {
                    case "Colours":
                        // The list is cleared and refilled in place without going through the
                        // Colours setter, so a list handed in through ChangeColour or the setter
                        // changes for its other holders too.
                        Colours.Clear();
                        string[] colours = n.Value.Split(',');
                        foreach (string colour in colours)
                        {
                            int c;
                            // Each colour is read as an ARGB integer first, and by name through
                            // the Color type converter otherwise, reversing what toXml writes.
                            if (int.TryParse(colour, out c))
                            {
                                Colours.Add(Color.FromArgb(c));
                            }
                            else
                            {
                                this.Colours.Add((Color)t.ConvertFromString(colour));
                            }
                        }
                        break;
                    case "Outline":
                        // An unreadable outline value is swallowed and leaves the current outline
                        // in place, unlike Speed and Size, whose parse errors are thrown to the
                        // caller.
                        try
                        {
                            int c;
                            if (int.TryParse(n.Value, out c))
                            {
                                // toXml writes Color.Empty as 0, so 0 maps back to Empty.
                                // Color.FromArgb(0) would give transparent black, which does not
                                // equal Color.Empty and would switch outlines on.
                                if (c == 0)
                                {
                                    this.OutlineColor = Color.Empty;
                                }
                                else
                                {
                                    this.OutlineColor = Color.FromArgb(c);
                                }
                            }
                            else
                            {
                                this.OutlineColor = (Color)t.ConvertFromString(n.Value);
                            }

                        }
                        catch { }
                        break;
                    case "Speed":
                        this.Speed = int.Parse(n.Value);
                        break;
                    case "Size":
                        this.Size = int.Parse(n.Value);
                        break;
                    case "AutoSize":
                        // Only "1" after trimming counts as true, matching what toXml writes; any
                        // other value gives false.
                        this.AutoSize = n.Value.Trim() == "1";
                        break;
                    case "Shape":
                        // Enum.Parse reads the member names that toXml writes with ToString, and
                        // throws on an unknown name.
                        this.Shape = (EMosaicShape)Enum.Parse(typeof(EMosaicShape), n.Value);
                        break;
                    case "Style":
                        this.Style = (EMosaicStyle)Enum.Parse(typeof(EMosaicStyle), n.Value);
                        break;
                }

            }
        }

        /// <summary>
        /// A single Color becomes a new two-colour list of that colour and black. A
        /// List&lt;Color&gt; is assigned as given without copying, so later edits to it reach this
        /// effect. Any other argument is ignored.
        /// </summary>
        public void ChangeColour(object colour)
        {
            if (colour is Color)
            {
                Color col = (Color)colour;
                this.Colours = new List<System.Drawing.Color>();
                this.Colours.Add(col);
                this.Colours.Add(System.Drawing.Color.Black);
            }
            else
            {
                List<Color> col = colour as List<Color>;
                if (col != null)
                {
                    this.Colours = col;
                }
            }
        }
    }


    /// <summary>
    /// Holds one tile's outline points and its fade state. Step counts draws within the current
    /// fade from Color to NextColor, and -1 marks a tile fixed to one colour that never fades.
    /// </summary>
    class MosaicTile
    {
        /// <summary>
        /// Shared by all tiles, so they draw successive values from one random sequence.
        /// </summary>
        private static Random rnd = new Random();

        private int Step = 0;
        private Point[] points;
        internal Color[] Colors { get; set; }
        internal Color Color { get; set; }
        internal Color NextColor { get; set; }
        internal int Speed { get; set; }
        internal Color OutlineColor { get; set; }

        /// <summary>
        /// For startColorIdx -1, the tile picks random current and next colours and a random Step
        /// below speed (0 when speed is 0), so neighbouring tiles fade out of phase. An index
        /// inside the array fixes the colour and sets Step to -1. Any other index, or a null or
        /// empty array, leaves Color and NextColor at their defaults and Step at 0.
        /// </summary>
        internal MosaicTile(Point[] points, Color[] colors, int speed, Color outlineColor, int startColorIdx = -1)
        {
            this.points = points;
            this.Colors = colors;
            this.Speed = speed;
            this.OutlineColor = outlineColor;
            if ((colors != null) && (colors.Length > 0))
            {
                if (startColorIdx == -1)
                {
                    this.Color = this.Colors[rnd.Next(this.Colors.Length)];
                    this.NextColor = this.Colors[rnd.Next(this.Colors.Length)];
                    this.Step = rnd.Next(speed);
                }
                else if ((startColorIdx >= 0) && (startColorIdx < colors.Length))
                {
                    this.Color = this.Colors[startColorIdx];
                    this.Step = -1;
                }

            }

        }

        /// <summary>
        /// While fading, each channel moves linearly from Color to NextColor by (NextColor - Color)
        /// / Speed per step. With Speed 4, red going from 0 to 200 gives 0, 50, 100, 150 and 200
        /// over Steps 0 to 4. Once Step passes Speed, the tile adopts NextColor and picks a new
        /// random one, so each fade spans Speed + 1 draws. Alpha is always 255.
        /// </summary>
        internal void Draw(Graphics gc)
        {
            Brush backgroundBrush;
            if ((this.Step >= 0) && (this.Colors != null) && (this.Colors.Length > 0))
            {
                // A Speed of 0 is divided as 1, so the tile moves to the next colour on every draw.
                float divisor = (float)Math.Max(Speed, 1);
                float gradR = ((float)(NextColor.R - Color.R)) / divisor;
                float gradG = ((float)(NextColor.G - Color.G)) / divisor;
                float gradB = ((float)(NextColor.B - Color.B)) / divisor;
                backgroundBrush = new SolidBrush(Color.FromArgb(255, Color.R + (int)(gradR * Step), Color.G + (int)(gradG * Step), Color.B + (int)(gradB * Step)));
                Step++;
                if (Step > Speed)
                {
                    Step = 0;
                    Color = NextColor;
                    NextColor = Colors[rnd.Next(Colors.Length)];
                }
            }
            else
            {
                backgroundBrush = new SolidBrush(Color);
            }
            

            // A two-point tile is an ellipse whose second point is its width and height; more
            // points form a polygon. The outline is drawn only when OutlineColor is not
            // Color.Empty.
            if (points.Length == 2)
            {
                gc.FillEllipse(backgroundBrush, points[0].X, points[0].Y, points[1].X, points[1].Y);
                if (OutlineColor != Color.Empty)
                {
                    using (Pen p = new Pen(OutlineColor))
                    {
                        gc.DrawEllipse(p, points[0].X, points[0].Y, points[1].X, points[1].Y);
                    }
                }
            }
            else
            {
                gc.FillPolygon(backgroundBrush, points);
                if (OutlineColor != Color.Empty)
                {
                    using (Pen p = new Pen(OutlineColor))
                    {
                        gc.DrawPolygon(p, points);
                    }
                }
            }
            // A new brush is created on every draw, so it is released here once both shapes are
            // painted.
            backgroundBrush.Dispose();
        }

    }
}
