/*
 * Animates coloured rectangles that slide across the effect's bitmap along straight paths: one
 * style places them in evenly spaced lanes, and two place them at random lanes or on random
 * slants. Bars holds the settings, and every setter raises flags that DrawFrame reads on the next
 * frame. From those flags DrawFrame either rebuilds all bars through InitFirstFrame and CreateBar,
 * or hands the bars a replaced colour list. Each Bar keeps its own start, end and per-frame step,
 * and DrawFrame draws and advances every bar once per call, so a bar loops back to its start when
 * its steps run out. Settings are written by toXml and read back as XML attributes by
 * InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class Bars : BasePixelEffect
    {

        /// <summary>
        /// Flags, so several directions can be combined. Each style handles every set bit on its
        /// own, and a value of 0 makes InitFirstFrame build nothing.
        /// </summary>
        [Flags]
        public enum EBarDirection
        {
            Left = 0x0001,
            Right = 0x0002,
            Up = 0x0004,
            Down = 0x0008
        }

        /// <summary>
        /// Fill spaces bars evenly and sizes them from the bitmap. Random places straight bars in
        /// random lanes, with widths from WidthMin to WidthMax. RandomAngles also picks separate
        /// random start and end offsets, so its bars travel on a slant.
        /// </summary>
        public enum EBarStyle
        {
            Fill = 0,
            Random,
            RandomAngles,
        }


        public static string DisplayName = "Bars";
        public override string Name
        {
            get { return Bars.DisplayName; }
        }

        /// <summary>
        /// Rebuilt from the settings by InitFirstFrame. DrawFrame draws them in list order, so
        /// later bars paint over earlier ones.
        /// </summary>
        [NonSerialized]
        private List<Bar> bars = new List<Bar>();
        [NonSerialized]
        private Random random = new Random();

        private int _lengthMin;
        /// <summary>
        /// The size, count, style and direction setters raise both flags only when the value really
        /// changes. Assigning the same value keeps the running bars, while a real change makes the
        /// next frame rebuild every bar.
        /// </summary>
        public int LengthMin
        {
            get { return _lengthMin; }
            set { if (_lengthMin != value) { _lengthMin = value; settingsChanged = true; restartRequired = true; } }
        }
        private int _lengthMax;
        public int LengthMax
        {
            get { return _lengthMax; }
            set { if (_lengthMax != value) { _lengthMax = value; settingsChanged = true; restartRequired = true; } }
        }
        private int _widthMin;
        public int WidthMin
        {
            get { return _widthMin; }
            set { if (_widthMin != value) { _widthMin = value; settingsChanged = true; restartRequired = true; } }
        }
        private int _widthMax;
        public int WidthMax
        {
            get { return _widthMax; }
            set { if (_widthMax != value) { _widthMax = value; settingsChanged = true; restartRequired = true; } }
        }

        private List<Color> _colours;
        public List<Color> Colours
        {
            get { return _colours; }
            // The setter compares list references, not contents. A new list of the same length
            // only swaps the list on the existing bars, which keep their positions. A different
            // length forces a rebuild, because each bar's colour index was handed out against the
            // old count. Going from {White, Red} to {Blue, Green} sets coloursChanged; going to
            // {Blue} sets restartRequired.
            set
            {
                if (_colours != value)
                {
                    // With no previous list the size counts as 0, so the constructor's first
                    // assignment counts as a length change and sets restartRequired.
                    int colorsSize = 0;
                    if (_colours != null)
                    {
                        colorsSize = _colours.Count();
                    }
                    _colours = value;
                    settingsChanged = true;
                    if (_colours.Count() != colorsSize)
                    {
                        restartRequired = true;
                    }
                    else
                    {
                        coloursChanged = true;
                    }
                }
            }
        }

        private int _quantity;
        public int Quantity
        {
            get { return _quantity; }
            set { if (_quantity != value) { _quantity = value; settingsChanged = true; restartRequired = true; } }
        }

        private EBarStyle _style { get; set; }
        public EBarStyle Style
        {
            get { return _style; }
            set { if (_style != value) { _style = value; settingsChanged = true; restartRequired = true; } }
        }

        private EBarDirection _direction { get; set; }
        public EBarDirection Direction
        {
            get { return _direction; }
            set { if (_direction != value) { _direction = value; settingsChanged = true; restartRequired = true; } }
        }

        /// <summary>
        /// settingsChanged gates all work in DrawFrame. restartRequired and coloursChanged then
        /// choose between a full rebuild and a colour-list swap, and DrawFrame clears each one once
        /// it has acted on it.
        /// </summary>
        [NonSerialized]
        private bool settingsChanged = false;
        [NonSerialized]
        private bool restartRequired = false;
        [NonSerialized]
        private bool coloursChanged = false;
        /// <summary>
        /// The next colour index handed out by CreateBar. It is not reset when bars are rebuilt, so
        /// a rebuild carries on the colour rotation where the last one stopped.
        /// </summary>
        [NonSerialized]
        private int colorIdx = 0;

        /// <summary>
        /// The defaults go through the setters and so raise the flags. They give ten downward Fill
        /// bars, 20 pixels long, in white and red by turns.
        /// </summary>
        public Bars(IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            Colours = new List<Color> { Color.White, Color.Red };
            Style = EBarStyle.Fill;
            Direction = EBarDirection.Down;
            Quantity = 10;
            LengthMin = 20;
            LengthMax = 20;
            WidthMin = 5;
            WidthMax = 5;
        }

        public override IPlayPixelEffect Clone()
        {
            // The copy is built with no parent row, and every setting is copied through its
            // setter, so the copy rebuilds its own bars on its first frame.
            Bars newEffect = new Bars((IGridRow)null, StartTime, Duration);
            // The copy gets its own list, so editing or reloading the colours of one effect leaves
            // the other as it was.
            newEffect.Colours = new List<Color>(Colours);
            newEffect.Style = Style;
            newEffect.LengthMin = LengthMin;
            newEffect.LengthMax = LengthMax;
            newEffect.WidthMin = WidthMin;
            newEffect.WidthMax = WidthMax;
            newEffect.Quantity = Quantity;
            newEffect.Direction = Direction;

            CopyTo(newEffect);
            return newEffect;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            if (firstFrame || settingsChanged)
            {
                // Set the state before drawing that way the update doesn't "loose" changes.
                settingsChanged = false;

                // A rebuild always uses the current colours, so any pending colour swap is dropped
                // along with it.
                if (firstFrame || restartRequired)
                {
                    //Initialise frame appropriate for mode
                    InitFirstFrame(gc);
                    restartRequired = false;
                    coloursChanged = false;
                }
                else if (coloursChanged)
                {
                    // Same-length colour change: each bar keeps its position and colour index, and
                    // only the list it reads from changes.
                    foreach (var blob in bars)
                    {
                        blob.ColoursChanged(Colours);
                    }
                    coloursChanged = false;
                }
            }

            // Each frame starts from black, so moving bars leave no trails.
            gc.Clear(Color.Black);
            foreach (var bar in bars)
            {
                // Drawing before stepping shows a freshly built bar at its start point on its
                // first frame.
                bar.Draw(gc);
                bar.Step();
            }
        }

        private void CreateBar(int startX, int startY, int endX, int endY, int barLength, int barWidth)
        {
            // Math.Min of the height with itself is just the height, so a bar takes bmp.Height to
            // bmp.Height + 99 frames for its path. A height of 50 gives 50 to 149 frames, so bars
            // covering the same distance move at different speeds.
            int steps = random.Next(100) + Math.Min(bmp.Height, bmp.Height);
            // Wraps the index once it reaches the end of the list, including after the list has
            // shrunk. With two colours, bars get 0, 1, 0, 1 in creation order.
            if (colorIdx >= Colours.Count())
            {
                colorIdx = 0;
            }
            // The bar stores this list itself, not a copy, so in-place edits to Colours show at
            // its next draw.
            bars.Add(new Bar(new Point(startX, startY), new Point(endX, endY), barWidth, barLength, Colours, colorIdx, steps));
            colorIdx += 1;
        }

        private void InitFirstFrame(Graphics gc)
        {
            // This returns before bars.Clear. With no colours, no quantity or no direction, the
            // bars from the previous build therefore keep being drawn.
            if (Colours == null || Colours.Count() == 0 || Quantity <= 0 || Direction == 0)
            {
                return;
            }

            bars.Clear();

            int barLength, barWidth;

            int barQuantity = 0;
            // Random.Next(min, max) throws when min exceeds max, so the maximum is raised first.
            // This goes through the property and so raises both flags again. DrawFrame clears
            // restartRequired after this returns, so the next frame only resets settingsChanged.
            // Next's upper bound is exclusive: equal limits always give the minimum, and 10 to 20
            // gives 10 to 19.
            if (LengthMax < LengthMin)
            {
                LengthMax = LengthMin;
            }
            if (WidthMax < WidthMin)
            {
                WidthMax = WidthMin;
            }


            switch (Style)
            {
                case EBarStyle.Fill:
                    // dividor counts the chosen directions, one to four, and Quantity is split
                    // between them. Quantity 10 with Down and Up gives a distance of 5 lanes per
                    // direction.
                    int dividor = 0;
                    if ((Direction & EBarDirection.Up) > 0)
                    {
                        dividor += 1;
                    }
                    if ((Direction & EBarDirection.Down) > 0)
                    {
                        dividor += 1;
                    }
                    if ((Direction & EBarDirection.Left) > 0)
                    {
                        dividor += 1;
                    }
                    if ((Direction & EBarDirection.Right) > 0)
                    {
                        dividor += 1;
                    }
                    // One budget is shared by all directions, in the order Down, Up, Left, Right.
                    // A direction can fit more lanes than its share and take them. For example,
                    // Quantity 60 with Down and Up on a 100-wide bitmap gives a barWidth of 3:
                    // Down makes 33 bars at x 1 to 97, and Up gets the remaining 27.
                    int qtyBars = Quantity;
                    int distance = Quantity / dividor;
                    if (distance == 0)
                    {
                        distance = 1;
                    }
                    if ((Direction & EBarDirection.Down) > 0)
                    {
                        // Fill ignores WidthMin and WidthMax. The bitmap side is cut into distance
                        // lanes, and each bar is centred in its lane. A width of 100 and a
                        // distance of 10 give barWidth 10 and bars at x 5, 15, ... 95.
                        barWidth = bmp.Width / distance;
                        if (barWidth <= 0)
                        {
                            barWidth = 1;
                        }
                        int start = barWidth / 2;
                        while (qtyBars > 0 && start < bmp.Width)
                        {
                            barLength = random.Next(LengthMin, LengthMax);
                            // The path runs from half a length above the top to half a length
                            // below the bottom. A bar is drawn centred on its point, so it starts
                            // and ends just out of sight.
                            CreateBar(start, 0 - (barLength / 2), start, (bmp.Height + (barLength / 2)), barLength, barWidth);


                            qtyBars--;
                            start += barWidth;
                        }
                    }
                    if ((Direction & EBarDirection.Up) > 0)
                    {
                        barWidth = bmp.Width / distance;
                        if (barWidth <= 0)
                        {
                            barWidth = 1;
                        }
                        int start = barWidth / 2;
                        while (qtyBars > 0 && start < bmp.Width)
                        {
                            barLength = random.Next(LengthMin, LengthMax);
                            CreateBar(start, (bmp.Height + (barLength / 2)), start, 0 - (barLength / 2), barLength, barWidth);

                            qtyBars--;
                            start += barWidth;
                        }
                    }
                    if ((Direction & EBarDirection.Left) > 0)
                    {
                        // Horizontal travel splits the height into lanes instead, and each lane is
                        // a y position.
                        barWidth = bmp.Height / distance;
                        if (barWidth <= 0)
                        {
                            barWidth = 1;
                        }
                        int start = barWidth / 2;
                        while (qtyBars > 0 && start < bmp.Height)
                        {
                            barLength = random.Next(LengthMin, LengthMax);
                            CreateBar((bmp.Width + (barLength / 2)), start, 0 - (barLength / 2), start, barLength, barWidth);

                            qtyBars--;
                            start += barWidth;
                        }
                    }
                    if ((Direction & EBarDirection.Right) > 0)
                    {
                        barWidth = bmp.Height / distance;
                        if (barWidth <= 0)
                        {
                            barWidth = 1;
                        }
                        int start = barWidth / 2;
                        while (qtyBars > 0 && start < bmp.Height)
                        {
                            barLength = random.Next(LengthMin, LengthMax);
                            CreateBar(0 - (barLength / 2), start, (bmp.Width + (barLength / 2)), start, barLength, barWidth);

                            qtyBars--;
                            start += barWidth;
                        }
                    }
                    break;
                case EBarStyle.Random:
                    // Each pass adds at most one bar per set direction, in the order Down, Left,
                    // Up, Right, so the directions are interleaved rather than grouped.
                    // barQuantity is counted for each set direction before its check, and a bar is
                    // made only while that count is still below Quantity.
                    while (barQuantity < Quantity && Direction > 0)
                    {
                        if ((Direction & EBarDirection.Down) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                // The lane is a random x inside the bitmap. The path starts and
                                // ends a full bar length past the edge, unlike Fill's half length.
                                int start = random.Next(bmp.Width);
                                barLength = random.Next(LengthMin, LengthMax);
                                // Width is WidthMin to WidthMax - 1, or exactly WidthMin when the
                                // two are equal.
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar(start, 0 - barLength, start, (bmp.Height + barLength), barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Left) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                int start = random.Next(bmp.Height);
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar((bmp.Width + barLength), start, 0 - barLength, start, barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Up) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                int start = random.Next(bmp.Width);
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar(start, (bmp.Height + barLength), start, (0 - barLength), barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Right) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                int start = random.Next(bmp.Height);
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar(0 - barLength, start, (bmp.Width + barLength), start, barLength, barWidth);
                            }
                        }
                    }
                    break;

                case EBarStyle.RandomAngles:
                    // Offsets along the edge reach a third of the bitmap past each side, so bars
                    // can enter or leave beyond the corners. A 90-wide bitmap gives x from -30 to
                    // 119.
                    int startBarXmin = 0 - (bmp.Width / 3);
                    int startBarXmax = bmp.Width + (bmp.Width / 3);
                    int startBarYmin = 0 - (bmp.Height / 3);
                    int startBarYmax = bmp.Height + (bmp.Height / 3);

                    // Here the order of each pass is Down, Up, Left, Right.
                    while (barQuantity < Quantity && Direction > 0)
                    {
                        if ((Direction & EBarDirection.Down) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                // Start and end x are separate random draws, and Bar turns the
                                // rectangle to match the resulting slope.
                                CreateBar(random.Next(startBarXmin, startBarXmax), 0 - barLength, random.Next(startBarXmin, startBarXmax), (bmp.Height + barLength), barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Up) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar(random.Next(startBarXmin, startBarXmax), (bmp.Height + barLength), random.Next(startBarXmin, startBarXmax), 0 - barLength, barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Left) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar((bmp.Width + barLength), random.Next(startBarYmin, startBarYmax), 0 - barLength, random.Next(startBarYmin, startBarYmax), barLength, barWidth);
                            }
                        }
                        if ((Direction & EBarDirection.Right) > 0)
                        {
                            barQuantity++;
                            if (barQuantity < Quantity)
                            {
                                barLength = random.Next(LengthMin, LengthMax);
                                barWidth = random.Next(WidthMin, WidthMax);
                                CreateBar(0 - barLength, random.Next(startBarYmin, startBarYmax), (bmp.Width + barLength), random.Next(startBarYmin, startBarYmax), barLength, barWidth);
                            }
                        }
                    }
                    break;
            }
        }

        public override String toXml()
        {

            string colorToString = "";
            foreach (Color color in Colours)
            {
                if (colorToString.Length > 0)
                {
                    colorToString += ",";
                }
                // Named colours are written by name and read back through the Color TypeConverter.
                // Other colours are written as the signed ARGB integer, which is negative for
                // opaque colours because alpha is the top byte. InitialiseFromXml tells the two
                // forms apart with int.TryParse.
                if (color.IsNamedColor)
                {
                    colorToString += color.Name;
                }
                else
                {
                    colorToString += color.ToArgb().ToString();
                }
            }

            // Style is written by name, and Direction as its integer value, so Down with Right
            // becomes 10.
            return "" +
"<" + typeof(Bars).Name + " " +
    GetBaseXmlAttributes() +
    "Colors=\"" + colorToString +"\" " +
    "Style=\"" + Style.ToString() + "\" " +
    "LengthMin=\"" + LengthMin.ToString() + "\" " +
    "LengthMax=\"" + LengthMax.ToString() + "\" " +
    "WidthMin=\"" + WidthMin.ToString() + "\" " +
    "WidthMax=\"" + WidthMax.ToString() + "\" " +
    "Quantity=\"" + Quantity.ToString() + "\" " +
    "Direction=\"" + ((int)Direction).ToString() + "\" " +
">\r\n" +
GetBaseXmlNodes() +
"</" + typeof(Bars).Name + ">\r\n";

        }

        public override void InitialiseFromXml(XmlNode node)
        {
            // Any other element throws before any setting changes.
            if (node.Name != (typeof(Bars).Name))
            {
                throw new Exception("Invalid file format");
            }

            // Base attributes go first. The loop then reads each attribute in document order, and
            // ignores names not listed here.
            SetBaseXmlAttributes(node);

            string[] components;
            int value;
            foreach (System.Xml.XmlNode xmlAttribute in node.Attributes)
            {
                switch(xmlAttribute.Name)
                {
                    case "Style":
                        // Enum.Parse takes the style name that toXml writes and throws on an
                        // unknown name.
                        Style = (Bars.EBarStyle)Enum.Parse(typeof(EBarStyle),xmlAttribute.Value);
                        break;
                    case "Quantity":
                        Quantity = int.Parse(xmlAttribute.Value);
                        break;
                    case "LengthMin":
                        LengthMin = int.Parse(xmlAttribute.Value);
                        break;
                    case "LengthMax":
                        LengthMax = int.Parse(xmlAttribute.Value);
                        break;
                    case "WidthMin":
                        WidthMin = int.Parse(xmlAttribute.Value);
                        break;
                    case "WidthMax":
                        WidthMax = int.Parse(xmlAttribute.Value);
                        break;
                    case "Direction":
                        // Parsed as a short and cast, which matches the integer that toXml writes.
                        Direction = (Bars.EBarDirection)short.Parse(xmlAttribute.Value);
                        break;
                    case "Colors":
                    case "Colours":
                        // Accepts both spellings of the attribute. The current list is emptied and
                        // refilled in place, so the Colours setter never runs and no flag is
                        // raised. Running bars share this list and show the new colours at their
                        // next draw. Draw skips any bar whose index now lies past the end.
                        Colours.Clear();
                        components = xmlAttribute.Value.Split(new char[] { ',' });
                        TypeConverter colorConvertor = TypeDescriptor.GetConverter(typeof(Color));
                        foreach (var component in components)
                        {
                            if (int.TryParse(component, out value))
                            {
                                Colours.Add(Color.FromArgb(value));
                            }
                            else
                            {
                                Colours.Add((Color)colorConvertor.ConvertFromString(component));
                            }
                        }  
                        
                        break;
                }
            }
        }
    }

    /// <summary>
    /// One moving rectangle. Its width lies across the path and its height along it. It moves a
    /// fixed step each frame and returns to startPoint after maxSteps steps, so it is never drawn
    /// exactly at endPoint.
    /// </summary>
    class Bar
    {
        Point startPoint; //starting point of bar
        Point endPoint; //ending point of bar
        PointF currentPoint; //current point of bar
        int width; // width of bar in pixels
        int height; // height of bar in pixels
        List<Color> colors; // color of bar
        int colorIdx; // which colour from 'colors' to use
        float stepX; //amount to move on the X axis for each step
        float stepY; //amount to move on the Y axis for each step
        int step; //current step that we're at
        int maxSteps;
        double angle; //angle of the bar

        /// <summary>
        /// Constructor for the bar class
        /// </summary>
        /// <param name="start">starting point of bar</param>
        /// <param name="end">stopping point of bar</param>
        /// <param name="width">width of the bar</param>
        /// <param name="height">Lenth of the bar</param>
        /// <param name="c">Color of the bar</param>
        /// <param name="colorIdx">Which colour to use for the pixels</param>
        /// <param name="steps">number of steps to move the bar</param>
        internal Bar(Point start, Point end, int width, int height, List<Color> c, int colorIdx, int steps)
        {
            startPoint = start;
            endPoint = end;
            this.width = width;
            this.height = height;
            this.colors = c;
            this.colorIdx = colorIdx;
            currentPoint = startPoint;
            // The path is divided evenly: going from y -10 to 110 in 150 steps moves 0.8 pixels a
            // frame.
            stepX = ((float)endPoint.X - (float)startPoint.X) / steps;
            stepY = ((float)endPoint.Y - (float)startPoint.Y) / steps;
            maxSteps = steps;
            step = 0;

            // The angle of the vector from end back to start is turned by 90 degrees, so the
            // rectangle's height side lies along the path. Down gives -90 + 90 = 0, Left (start to
            // the right of end) 0 + 90 = 90, Up 180 and Right 270.
            float diferrenceX = startPoint.X - endPoint.X;
            float differnceY = startPoint.Y - endPoint.Y;

            angle = Math.Atan2(differnceY, diferrenceX) * (180.0 / Math.PI);
            angle += 90;
        }

        /// <summary>
        /// Draws a bar based on its current settings (width, color & current x/y)
        /// </summary>
        /// <param name="gc">Graphics to apply to</param>
        internal void Draw(Graphics gc)
        {
            // A bar whose colour index lies past the end of its list is not drawn, but it still
            // moves, because Step is called separately.
            if (colorIdx >= colors.Count())
            {
                return;
            }
            using (Brush brush = new SolidBrush(colors[colorIdx]))
            {
                // An angle of zero needs no matrix. Any other angle rotates the rectangle about
                // its own centre.
                if (angle == 0)
                {
                    // width / 2 and height / 2 are integer divisions, so an odd size puts the
                    // extra pixel to the right or below.
                    gc.FillRectangle(brush, currentPoint.X - width / 2, currentPoint.Y - height / 2, width, height);
                }
                else
                {
                    RectangleF r = new RectangleF(currentPoint.X - width / 2, currentPoint.Y - height / 2, width, height);
                    using (Matrix matrix = new Matrix())
                    {
                        matrix.RotateAt((float)angle, new PointF(r.Left + (r.Width / 2f), r.Top + (r.Height / 2f)));
                        // The matrix replaces gc.Transform outright, and ResetTransform returns it
                        // to identity so later bars are not rotated.
                        gc.Transform = matrix;
                        gc.FillRectangle(brush, r);
                        gc.ResetTransform();
                    }

                }
            }
        }

        private PointF RotatePoint(PointF p, double qtyRadians)
        {
            PointF old = new PointF(p.X, p.Y);

            p.X = (float)((old.X * Math.Cos(qtyRadians)) - (old.Y * Math.Sin(qtyRadians)));
            p.Y = (float)((old.Y * Math.Cos(qtyRadians)) + (old.X * Math.Sin(qtyRadians)));



            return p;
        }

        /// <summary>
        /// Increments the current point
        /// </summary>
        internal void Step()
        {
            // Moves first and counts after. Once the count reaches maxSteps the bar jumps back to
            // its start, so with 150 steps it is shown at 150 positions in turn and then repeats.
            currentPoint.X += this.stepX;
            currentPoint.Y += this.stepY;
            step += 1;
            if (step >= maxSteps)
            {
                step = 0;
                currentPoint = startPoint;
            }
        }

        /// <summary>
        /// Only the list is replaced. colorIdx stays, so the bar takes the colour at the same
        /// position in the new list.
        /// </summary>
        internal void ColoursChanged(List<Color> colors)
        {
            this.colors = colors;
        }
    }
}
