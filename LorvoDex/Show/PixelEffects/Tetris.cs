/*
 * Carves a grid into irregular pieces, then drops those pieces one after another from above the
 * frame until each rests in its cell. Init partitions the grid points into pieces using GetBlock,
 * colours them and scales them to pixels; each piece becomes a TetrisBlock that tracks its resting
 * position and current fall offset. DrawFrame steps a window of falling blocks and paints all of
 * them; SkipFrame advances the window without painting. A new block enters once the newest falling
 * one is in view, and blocks land in the order they were built. Every setter raises
 * settingsChanged when its value changes, which rebuilds everything on the next frame, and
 * settings round-trip through toXml and InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class Tetris :BasePixelEffect
    {
        /// <summary>
        /// Raised by any setter whose value actually changes; DrawFrame clears it and calls Init.
        /// </summary>
        bool settingsChanged = false;
        public int _speed;
        public int _gridWidth;
        public int _gridHeight;
        public bool _randomColours;
        public List<Color> _colours;

        public override string Name
        {
            get
            {
                return Tetris.DisplayName;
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
        public int GridWidth
        {
            get
            {
                return _gridWidth;
            }
            set
            {
                if (_gridWidth != value)
                {
                    _gridWidth = value;
                    settingsChanged = true;
                }
            }
        }
        public int GridHeight
        {
            get
            {
                return _gridHeight;
            }
            set
            {
                if (_gridHeight != value)
                {
                    _gridHeight = value;
                    settingsChanged = true;
                }
            }
        }
        public bool RandomColours
        {
            get
            {
                return _randomColours;
            }
            set
            {
                if (_randomColours != value)
                {
                    _randomColours = value;
                    settingsChanged = true;
                }
            }
        }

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


        /// <summary>
        /// Index in blocks of the first block still in the falling window; blocks before it have
        /// landed.
        /// </summary>
        [NonSerialized]
        int stepCounterStart = 0;

       
        [NonSerialized]
        List<TetrisBlock> blocks = new List<TetrisBlock>();
        /// <summary>
        /// Number of blocks in the falling window that starts at stepCounterStart.
        /// </summary>
        [NonSerialized]
        int numFalling = 1;

        public static string DisplayName = "Tetris Blocks";

        /// <summary>
        /// The defaults are a 10x10 grid, a fall speed of 10 pixels per step and random colours.
        /// </summary>
        public Tetris(LorvoDex.Generic.IGridRow parent, int startTime = 0, int duration = 100) 
            :base(parent, startTime, duration)
        {
            Colours = new System.Collections.Generic.List<Color>() { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo };
            Speed = 10;
            GridWidth = 10;
            GridHeight = 10;
            RandomColours = true;
        }

        /// <summary>
        /// The clone has no parent row and gets its own copy of the palette; CopyTo handles the
        /// base-class state.
        /// </summary>
        public override Generic.IPlayPixelEffect Clone()
        {
            Tetris p = new Tetris(null, this.StartTime, this.Duration) ;
            p.Speed = this.Speed;
            p.GridWidth = this.GridWidth;
            p.GridHeight = this.GridHeight;
            p.RandomColours = this.RandomColours;
            p.Colours = new List<Color>(Colours);
            
            this.CopyTo(p);
            return p;
        }




      

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                Init();
            }
            else
            {

                // Every block in the window is stepped. Only the landing of the first one moves
                // the window start forward; later blocks that land stay in the window and keep
                // being stepped, and Step pins them at rest.
                for (int i = 0; i < numFalling; i++)
                {
                    if ((((stepCounterStart + i)) < blocks.Count) && (!blocks[stepCounterStart + i].Step(Speed)))
                    {
                        if (i == 0)
                        {
                            numFalling--;
                            stepCounterStart++;
                        }
                    }
                }

                // The next block is admitted once the newest falling block is on screen. When
                // numFalling has dropped to 0, the index lands on the block that just came to
                // rest, which counts as on screen, so the count returns to 1.
                if (((stepCounterStart + numFalling)) < blocks.Count)
                {
                    if (blocks[stepCounterStart + (numFalling - 1)].isOnScreen)
                    {
                        numFalling++;
                    }
                }
            }
            // All blocks are painted, including unstarted ones, whose CurrentY of -999 places them
            // far above the frame.
            foreach (TetrisBlock b in blocks)
            {
                try
                {
                    b.Draw(gc);
                }
                catch (Exception ex)
                {
                    //clipping
                }
            }

        }

        private void Init()
        {
            blocks.Clear();
            numFalling = 1;
            stepCounterStart = 0;
            
            // Integer division, so GridWidth and GridHeight must be non-zero; for example, a
            // 105-pixel-wide frame with GridWidth 10 gives 10-pixel cells and leaves 5 pixels
            // unused.
            int blockWidth = ((bmp.Width / this.GridWidth));
            int blockHeight = (bmp.Height / this.GridHeight);

            // scale grid coordinates to pixel coordinates
            Matrix matrix = new Matrix(blockWidth, 0, 0, blockHeight, 0, 0);

            List<Point> allPoints = new List<Point>();
            // Rows run from GridHeight down to 0, which is GridHeight+1 rows. Blocks rest one cell
            // above their grid row, so row GridHeight ends at the bottom of the frame and row 0
            // ends just above it. Points are listed bottom row first and left to right.
            for (int y = GridHeight; y >= 0; y--)
            {
                for (int x = 0; x < GridWidth; x++)
                {
                    allPoints.Add(new Point(x, y));
                }
            }

            Random rand = new Random();

            while (allPoints.Count > 0)
            {
                // Each pass seeds a new piece with the first remaining point, which is the
                // leftmost point of the lowest unused row.
                List<Point> blockPoints = new List<Point>();
                blockPoints.Add(allPoints[0]);
                allPoints.RemoveAt(0);
                int x = blockPoints[0].X;
                int y = blockPoints[0].Y + 1;
                // The piece grows through free points with larger y in the same column for as long
                // as they exist.
                while (GetBlock(x, y, ref blockPoints, ref allPoints))
                {
                    y++;
                }
                //did we get a small number of points
                if (rand.Next(0, 2) == 1)
                {
                    // Half the time, a piece with fewer than 5 cells also tries the cell at y-1,
                    // and then possibly the one at y-2.
                    if (blockPoints.Count() < 5)
                    {
                        //try underneath current block
                        x = blockPoints[0].X;
                        y = blockPoints[0].Y - 1;
                        if (GetBlock(x, y, ref blockPoints, ref allPoints))
                        {
                            if ((rand.Next(0, 2) == 1) && (blockPoints.Count() < 5))
                            {
                                // block points refer to the bottom of the current style block
                                // therefore we need to remove 1 from Y to get a full block
                                y--;
                                GetBlock(x, y, ref blockPoints, ref allPoints);
                            }
                        }
                    }
                }

                // A piece still under 5 cells tries the next column at the seed's row, then
                // continues through larger y in that column.
                if (blockPoints.Count() < 5)
                {
                    //try to find any remaining points to right of the existing ones
                    x = blockPoints[0].X + 1;
                    y = blockPoints[0].Y;
                    if (GetBlock(x, y, ref blockPoints, ref allPoints))
                    {
                        y++;
                        while (GetBlock(x, y, ref blockPoints, ref allPoints))
                        {
                            y++;
                        }

                        if (rand.Next(0, 2) == 1)
                        {
                            //is there a column to the right - we can slide across
                            if (blockPoints.Count() < 5)
                            {
                                // Sometimes the piece also reaches two columns right of the seed
                                // and possibly one row further up.
                                x = blockPoints[0].X + 2;
                                y = blockPoints[0].Y;
                                if (GetBlock(x, y, ref blockPoints, ref allPoints))
                                {
                                    //all the way left
                                    while (GetBlock(x, y, ref blockPoints, ref allPoints))
                                    {
                                        x--;
                                    }

                                    //optionally move up 1 row
                                    if (rand.Next(0, 2) == 1)
                                    {
                                        if (blockPoints.Count() < 5)
                                        {
                                            y--;
                                            GetBlock(x, y, ref blockPoints, ref allPoints);
                                        }
                                    }
                                }
                            }
                        }
                         

                    }
                }



                Color col;
                // A random opaque colour is used when RandomColours is set or the palette is null
                // or empty; otherwise a random palette entry is used.
                if (this.RandomColours || (this.Colours == null) || (this.Colours.Count == 0))
                {
                    col = Color.FromArgb(255, rand.Next(256), rand.Next(256), rand.Next(256));
                }
                else
                {
                    col = Colours[rand.Next(0, Colours.Count())];
                }

                Point[] pArray = blockPoints.ToArray();
                // The matrix scales grid coordinates to pixels; with 64x48 cells, grid point (3,5)
                // becomes (192,240).
                matrix.TransformPoints(pArray);

                // Build order is also fall order, so the lowest pieces fall first.
                blocks.Add(new TetrisBlock(pArray, col, blockWidth, blockHeight));
            }
            
        }

        /// <summary>
        /// Moves the point at (x, y) from the pool into the piece and returns true, or returns
        /// false if the point is not in the pool because it is already used or off the grid. This
        /// is why every grid point ends up in exactly one piece.
        /// </summary>
        private bool GetBlock(int x, int y, ref List<Point> blockPoints, ref List<Point> points)
        {
            int idx = points.FindIndex(i => ((i.X == x) && (i.Y == y)));
            if (idx != -1)
            {
                blockPoints.Add(points[idx]);
                points.RemoveAt(idx);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike DrawFrame, only the first block in the window is stepped, so the other falling
        /// blocks do not advance during skipped frames.
        /// </summary>
        public override void SkipFrame()
        {
            for (int i = 0; i < numFalling; i++)
            {
                if ((i == 0) && (((stepCounterStart + i)) < blocks.Count) && (!blocks[stepCounterStart + i].Step(Speed)))
                {
                    numFalling--;
                    stepCounterStart++;
                }
            }

            if (((stepCounterStart + numFalling)) < blocks.Count)
            {
                if (blocks[stepCounterStart + (numFalling - 1)].isOnScreen)
                {
                    numFalling++;
                }
            }
        }





        /// <summary>
        /// Grid sizes are written as GridX and GridY, RandomColours as 1 or 0, and colours in the
        /// same comma-separated form Kaleidoscope uses.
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
                "<" + typeof(Tetris).Name + " " +
                this.GetBaseXmlAttributes() +
                "Speed=\"" + this.Speed.ToString() + "\" " +
                "GridX=\"" + this.GridWidth.ToString() + "\" " +
                "GridY=\"" + this.GridHeight.ToString() + "\" " +
                "RandomColours=\"" + (this.RandomColours ? "1" : "0") + "\" " +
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
            if (node.Name != typeof(Tetris).Name)
            {
                throw new System.Exception("Invalid file format");
            }
            this.SetBaseXmlAttributes(node);;
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Colours":
                        Colours.Clear();
                        string[] cols = attr.Value.Split(',');
                        System.ComponentModel.TypeConverter  cv = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color));
                        foreach (string s in cols)
                        {
                            int i;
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
                    case "GridX":
                        this.GridWidth = int.Parse(attr.Value);
                        break;
                    case "GridY":
                        this.GridHeight = int.Parse(attr.Value);
                        break;
                    case "RandomColours":
                        // Only the exact text "1" reads as true; any other value gives false.
                        this.RandomColours = attr.Value == "1" ? true : false;
                        break;
                }

            }


        }

    }


    /// <summary>
    /// One piece in pixel coordinates. points[0] is the anchor whose resting Y is the fall target,
    /// and CurrentY is the anchor's current fall position, with -999 meaning the piece has not
    /// started falling.
    /// </summary>
    public class TetrisBlock
    {
        public Point[] points;
        public Color color;
        public int blockWidth = 10;
        public int blockHeight = 10;
        public int CurrentY = -999;

        public TetrisBlock(Point[] points, Color c, int blockWidth, int blockHeight)
        {
            this.points = points;
            this.color = c;
            this.blockHeight = blockHeight;
            this.blockWidth = blockWidth;
        }

        /// <summary>
        /// currBlockEnd is how far the piece extends above its anchor. The piece counts as on
        /// screen once it has landed or once CurrentY exceeds that extent; from that point the top
        /// cell's top edge, at CurrentY - extent - blockHeight, is below -blockHeight.
        /// </summary>
        public bool isOnScreen
        {
            get
            {
                int minY = points.Min(p => p.Y);
                //current amount of the block fallen
                int currBlockEnd = points[0].Y - minY;
                return ((CurrentY == points[0].Y) || (CurrentY > currBlockEnd));
            }
        }
        /// <summary>
        /// The first call places the anchor at -blockHeight. With anchor Y 300, blockHeight 30 and
        /// speed 10, the sequence is -30, -20 and so on up to 290; the next call snaps to 300 and
        /// returns false, and every later call returns false as well.
        /// </summary>
        public bool Step(int speed)
        {
            if (CurrentY == -999)
            {
                CurrentY = 0 - this.blockHeight;
                return true;
            }
            
            else if (CurrentY + speed < points[0].Y)
            {
                CurrentY += speed;
                return true;
            }
            else
            {
                CurrentY = points[0].Y;
                return false;
            }

        }

        public void Draw(Graphics gc)
        {
            if (CurrentY != -1)
            {
                Brush b = new SolidBrush(color);
                foreach (Point p in points)
                {
                    // Each cell is shifted by CurrentY minus the anchor's resting Y and then
                    // raised one cell height, so once landed a cell's top sits at p.Y -
                    // blockHeight.
                    gc.FillRectangle(b, new Rectangle(p.X, p.Y - points[0].Y + CurrentY - this.blockHeight, this.blockWidth, this.blockHeight));
                }
                b.Dispose();
            }
        }
    }
}
