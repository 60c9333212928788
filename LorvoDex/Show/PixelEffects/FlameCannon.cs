/*
 * Renders two pixel effects onto the base class's bitmap: a row of flickering flames and a
 * perspective running track with lane lines. FlameCannon keeps a list of Cannon objects that it
 * rebuilds whenever a setting changes, and it decides each frame (or on each beat) which cannons
 * to ignite according to the chosen style. Each Cannon runs its own small state machine from
 * ignition to burn-out, and draws a random flame outline filled with a speckled tile of the
 * configured colours. RunningTrack precomputes a trapezoid track outline and a set of horizontal
 * lines, then moves those lines down the picture each frame so that they speed up towards the
 * viewer. Both effects write their settings as an XML element and read them back by attribute
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Collections.Concurrent;
using LorvoDex.Generic;
using System.Xml;
using System.ComponentModel;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Flame effect; the serialized settings are the properties below, while the cannon list and
    /// step counter are runtime state rebuilt from them.
    /// </summary>
    [Serializable]
    public class FlameCannon : BasePixelEffect
    {
        public static string DisplayName = "Flame Cannon";
        /// <summary>
        /// Raised by every property setter when a value actually changes; DrawFrame and DoBeat
        /// check it to rebuild the cannons before their next use.
        /// </summary>
        private bool settingsChanged = false;

        /// <summary>
        /// Each setter below only raises settingsChanged when the new value differs, so assigning
        /// the same value does not force a rebuild.
        /// </summary>
        private int _quantity;
        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    settingsChanged = true;
                }
            }
        }

        private int _speed;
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

        private bool _triggeronBeat;
        public bool TriggerOnBeat
        {
            get
            {
                return _triggeronBeat;
            }
            set
            {
                if (_triggeronBeat != value)
                {
                    _triggeronBeat = value;
                    settingsChanged = true;
                }
            }
        }

        private bool _autosize;
        public bool AutoSize
        {
            get
            {
                return _autosize;
            }
            set
            {
                if (_autosize != value)
                {
                    _autosize = value;
                    settingsChanged = true;
                }
            }
        }

        private int _flameHeight;
        public int FlameHeight
        {
            get
            {
                return _flameHeight;
            }
            set
            {
                if (_flameHeight != value)
                {
                    _flameHeight = value;
                    settingsChanged = true;
                }
            }
        }

        private int _flameWidth;
        public int FlameWidth
        {
            get
            {
                return _flameWidth;
            }
            set
            {
                if (_flameWidth != value)
                {
                    _flameWidth = value;
                    settingsChanged = true;
                }
            }
        }

        private List<Color> _colours;
        public List<Color> Colours
        {
            get
            {
                return _colours;
            }
            // Compares list references, so adding to or removing from the current list does not
            // raise settingsChanged; only assigning a different list does.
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
        /// Alternate fires even-indexed then odd-indexed cannons, Chase fires one cannon at a time
        /// in order, and Simultaneously fires all of them together.
        /// </summary>
        public enum EStyle { Alternate, Chase, Simultaneously };
        private EStyle _style;
        public EStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                if (_style != value)
                {
                    _style = value;
                    settingsChanged = true;
                }
            }
        }

        public override string Name
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Runtime state: the cannons built by InitFirstFrame, and the frame or beat counter whose
        /// meaning depends on Style.
        /// </summary>
        [NonSerialized]
        List<Cannon> cannons = new List<Cannon>();
        [NonSerialized]
        int step;
        [NonSerialized]
        Random random = new Random();

        /// <summary>
        /// Defaults to one auto-sized cannon firing on its own timer; AutoSize being true means the
        /// height, width and quantity set here are replaced on the first frame.
        /// </summary>
        public FlameCannon(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Colours = new List<Color> { Color.Red, Color.Orange, Color.Black };
            Speed = 50;
            FlameHeight = 20;
            FlameWidth = 10;
            Quantity = 1;
            TriggerOnBeat = false;
            AutoSize = true;
            Style = EStyle.Simultaneously;
        }

        /// <summary>
        /// Copies every setting into a new effect with no parent; the colour list is copied so the
        /// clone and the original can be edited separately.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            FlameCannon fc = new FlameCannon(null, this.StartTime, this.Duration);
            fc.Speed = this.Speed;
            fc.FlameHeight = this.FlameHeight;
            fc.FlameWidth = this.FlameWidth;
            fc.Quantity = this.Quantity;
            fc.Colours = new List<Color>(Colours);
            fc.Style = Style;
            fc.TriggerOnBeat = TriggerOnBeat;
            fc.AutoSize = AutoSize;

            this.CopyTo(fc);

            return fc;
        }

        /// <summary>
        /// Drops the cannons so nothing is left burning; the next first frame builds them again.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();

            cannons.Clear();
        }

        /// <summary>
        /// Clamps the settings to the bitmap and lays the cannons out evenly along its bottom edge;
        /// it reads only bmp and the properties, so DoBeat can pass a null Graphics.
        /// </summary>
        private void InitFirstFrame(Graphics gc)
        {
            // These clamps go through the property setters and so raise settingsChanged again;
            // callers clear the flag only after this method returns.
            if (Quantity > bmp.Width)
                Quantity = bmp.Width;
            if (Quantity < 1)
                Quantity = 1;

            if (FlameWidth > bmp.Width)
                FlameWidth = bmp.Width;
            if (FlameWidth < 2)
                FlameWidth = 2;

            if (FlameHeight > bmp.Height)
                FlameHeight = bmp.Height;
            if (FlameHeight < 2)
                FlameHeight = 2;

            // AutoSize overrides the clamped values: full height, flames at most 10 wide, and
            // enough cannons to leave roughly three quarters of a flame width between them.
            if (AutoSize)
            {
                FlameHeight = bmp.Height;
                if (bmp.Width > 10)
                    FlameWidth = 10;
                else
                    FlameWidth = bmp.Width;
                // For example, a 100 by 30 bitmap gives FlameWidth 10 and Quantity (int)(100 /
                // 17.5) = 5.
                Quantity = (int)((double)bmp.Width / ((double)FlameWidth * 1.75));
                if (Quantity == 0)
                    Quantity = 1;
            }

            cannons.Clear();
            // Dividing by Quantity + 1 leaves equal margins at both ends: with width 100 and 5
            // cannons the gap is 16, so the centres are at 16, 32, 48, 64 and 80.
            int cannonGap = bmp.Width / (Quantity + 1);
            int CannonPosition = cannonGap;
            for (int i = 0; i < Quantity; i++)
            {
                // The cannon's left edge is its centre minus half the flame width (16 - 5 = 11 in
                // that example), and its top is placed so the flame rests on the bottom row.
                cannons.Add(new Cannon(CannonPosition - (FlameWidth / 2), bmp.Height - FlameHeight, FlameWidth, FlameHeight, Colours.ToArray()));
                CannonPosition += cannonGap;
            }
        }

        /// <summary>
        /// Called once per frame: rebuilds on the first frame or after a setting change, advances
        /// the style timer unless beats drive the effect, then draws every cannon and lets each
        /// advance its own phase.
        /// </summary>
        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            try
            {
                if (firstFrame || settingsChanged)
                {
                    InitFirstFrame(gc);
                    // Cleared after InitFirstFrame because the clamping inside it raises the flag
                    // again; resetting step restarts the style sequence from its beginning.
                    settingsChanged = false;
                    step = 0;
                }

                // When TriggerOnBeat is set, ignition happens only in DoBeat, but the drawing
                // below still runs, so flames already lit keep burning out frame by frame.
                if (!TriggerOnBeat)
                {
                    switch (Style)
                    {
                        case EStyle.Alternate:
                            // The period is 2 * Speed frames: at step 0 the loop starts at index 0
                            // (even cannons), and at step Speed it starts at index 1 (odd
                            // cannons); with Speed 50 that is frames 0 and 50, then the cycle
                            // restarts at 100.
                            if (step % Speed == 0)
                            {
                                for (int i = step / Speed; i < cannons.Count; i += 2)
                                {
                                    cannons[i].TurnOn(Speed);
                                }
                            }
                            step++;
                            if (step >= Speed * 2)
                                step = 0;
                            break;
                        case EStyle.Chase:
                            if (step % Speed == 0)
                            {
                                // step / Speed names the cannon to fire, so with Speed 50 cannon 0
                                // fires at step 0, cannon 1 at step 50, and the cycle wraps after
                                // cannons.Count * Speed steps.
                                int i = step / Speed;
                                cannons[i].TurnOn(Speed);
                            }
                            step++;
                            if (step >= cannons.Count() * Speed)
                                step = 0;
                            break;
                        case EStyle.Simultaneously:
                            // Here step counts down instead; right after a rebuild it is 0, so the
                            // first frame fires at once provided every cannon is already off.
                            if (--step <= 0)
                            {
                                if (cannons.All(c => c.isOff()))
                                {
                                    // Waits at least one and a half burn times before the next
                                    // volley, for example 75 frames when Speed is 50, and also
                                    // waits for every flame to go out.
                                    step = (int)(Speed * 1.5f);

                                    foreach (Cannon c in cannons)
                                    {
                                        c.TurnOn(Speed);
                                    }
                                }
                            }
                            break;
                    }
                }

                foreach (Cannon fc in cannons)
                {
                    fc.Draw(gc);
                }

                // As currentMs passes Duration minus 500, every lit cannon is sent into its
                // burn-out phase so the flames die down before the effect ends.
                if (this.currentMs > this.Duration - 500)
                {
                    foreach (Cannon c in cannons)
                    {
                        c.TurnOff();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the settings as one element whose attributes carry the names that
        /// InitialiseFromXml switches on.
        /// </summary>
        public override string toXml()
        {
            string cols = "";

            foreach (Color c in Colours)
            {
                if (cols.Length > 0)
                    cols += ",";

                // Named colours are written by name, such as Red; others as their signed ARGB
                // integer, which is negative for fully opaque colours because alpha 255 sets the
                // top bit.
                if (c.IsNamedColor)
                {
                    cols += c.Name;
                }
                else
                {
                    cols += c.ToArgb().ToString();
                }
            }



            string result = "";

            result += "<" + typeof(FlameCannon).Name
                + " " + GetBaseXmlAttributes()
                + "Speed=\"" + Speed.ToString() + "\" "
                + "Quantity=\"" + Quantity.ToString() + "\" "
                + "Height=\"" + FlameHeight.ToString() + "\" "
                + "Width=\"" + FlameWidth.ToString() + "\" "
                + "Style=\"" + Style.ToString() + "\" "
                + "Colours=\"" + cols + "\" "
                + "OnBeat=\"" + (TriggerOnBeat ? "1" : "0") + "\" "
                + "AutoSize=\"" + (AutoSize ? "1" : "0") + "\" "
                + ">"
                + GetBaseXmlNodes()
                + "</" + typeof(FlameCannon).Name + ">";

            return result;
        }

        /// <summary>
        /// Reads the settings back from an element written by toXml; any other element name throws,
        /// and attributes that are absent leave the current values untouched.
        /// </summary>
        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            if (node.Name != typeof(FlameCannon).Name)
                throw new Exception("Invalid file format");

            SetBaseXmlAttributes(node);

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));

            foreach (XmlNode n in node.Attributes)
            {
                switch (n.Name)
                {
                    case "Colours":
                        // Edits the current list in place, so the setter is not called for this
                        // attribute.
                        Colours.Clear();
                        string[] cols = n.Value.Split(',');
                        foreach (string s in cols)
                        {
                            int ic;
                            // A number is taken as ARGB, matching how toXml writes unnamed
                            // colours; anything else goes through the Color type converter, which
                            // handles the names it writes.
                            if (int.TryParse(s, out ic))
                            {
                                Colours.Add(Color.FromArgb(ic));
                            }
                            else
                            {
                                Colours.Add((Color)converter.ConvertFromString(s));
                            }
                        }
                        break;
                    case "Speed":
                        Speed = int.Parse(n.Value);
                        break;
                    case "Height":
                        FlameHeight = int.Parse(n.Value);
                        break;
                    case "Width":
                        FlameWidth = int.Parse(n.Value);
                        break;
                    case "Quantity":
                        Quantity = int.Parse(n.Value);
                        break;
                    case "OnBeat":
                        TriggerOnBeat = n.Value.Trim() == "1";
                        break;
                    case "AutoSize":
                        AutoSize = n.Value.Trim() == "1";
                        break;
                    case "Style":
                        // Enum.Parse here is case-sensitive, which matches the Style.ToString()
                        // text written by toXml.
                        Style = (EStyle)Enum.Parse(typeof(EStyle), n.Value);
                        break;

                }
            }
        }

        /// <summary>
        /// Beat-driven firing: after the base class handles the beat, this fires cannons only when
        /// TriggerOnBeat is set, reusing the step field as a beat counter.
        /// </summary>
        protected override void DoBeat(BeatAction action)
        {
            try
            {
                base.DoBeat(action);
                if (!TriggerOnBeat)
                    return;

                if (settingsChanged)
                {
                    // Rebuilds without resetting step, so a sequence in progress carries on across
                    // a settings change.
                    InitFirstFrame(null);
                    settingsChanged = false;
                }

                // This local shadows the step field; the field is always addressed as this.step
                // below.
                int step;
                switch (Style)
                {
                    // The field toggles between 0 and 1 on each beat and the local picks the
                    // starting index, so beats alternately fire the even cannons and the odd ones.
                    case EStyle.Alternate:
                        step = 0;
                        if (this.step > 0)
                        {
                            step = 1;
                            this.step = 0;
                        }
                        else
                        {
                            this.step = 1;
                        }
                        for (var i = step; i < cannons.Count; i += 2)
                        {
                            cannons[i].TurnOn(Speed);
                        }
                        if (this.step >= Speed * 2)
                            this.step = 0;
                        break;
                    case EStyle.Chase:
                        // One cannon per beat in order; the bounds check covers a counter left
                        // over from a longer cannon list after a rebuild.
                        if (this.step < cannons.Count())
                            cannons[this.step].TurnOn(Speed);
                        this.step++;
                        if (this.step >= cannons.Count())
                            this.step = 0;
                        break;
                    case EStyle.Simultaneously:
                        // Every cannon restarts on each beat, even if it is still burning.
                        foreach (Cannon c in cannons)
                        {
                            c.TurnOn(Speed);
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// One flame: a fixed bounding box plus a phase state machine that Draw advances one step per
    /// call after painting the current shape.
    /// </summary>
    class Cannon
    {
        /// <summary>
        /// Shared by all cannons, so their random flicker comes from one sequence.
        /// </summary>
        static Random rnd = new Random();

        /// <summary>
        /// The cannon's box on the bitmap; the flame grows up from its bottom edge and never goes
        /// past its height.
        /// </summary>
        Rectangle FlameBounds;

        /// <summary>
        /// Off draws nothing; Ignighting grows the flame; Running holds full height while the timer
        /// counts down; RunOut lifts the base and shrinks the flame until it is gone.
        /// </summary>
        enum EFlamePhase { Off, Ignighting, Running, RunOut };
        EFlamePhase phase;
        /// <summary>
        /// flameBase is how far the flame's bottom has risen from the box bottom, and flameHeight
        /// is how tall the flame currently is, both in pixels.
        /// </summary>
        int flameBase;
        int flameHeight;

        internal bool isOff()
        {
            return phase == EFlamePhase.Off;
        }

        internal Color[] Colors { get; set; }
        /// <summary>
        /// Frames left before burn-out begins; TurnOn sets it to the caller's Speed.
        /// </summary>
        int lightTime = 20;

        internal int Speed
        {
            get;
            set;
        }

        internal Cannon(int x, int y, int width, int height, Color[] colors)
        {
            FlameBounds = new Rectangle(x, y, width, height);

            flameHeight = 0;
            flameBase = 0;

            Colors = colors;
            phase = EFlamePhase.Off;
        }

        /// <summary>
        /// Draw flames
        /// </summary>
        /// <param name="gc">Pass in the graphics device here.</param>
        internal void Draw(Graphics gc)
        {
            // A flame of zero height has no outline, so drawing is skipped in that case even when
            // the cannon is lit.
            if (phase != EFlamePhase.Off)
            {
                if (flameHeight > 0)
                {
                    // Each call builds a fresh random colour tile and a fresh outline, which is
                    // what makes the flame flicker from frame to frame; all three GDI objects are
                    // disposed after the fill.
                    Bitmap colorBitmap = CreateColourBitmap();

                    var myBrush = new TextureBrush(colorBitmap);
                    GraphicsPath p = CreateFlamePath(flameBase, flameHeight, FlameBounds.Width);

                    gc.FillPath(myBrush, p);

                    myBrush.Dispose();
                    colorBitmap.Dispose();
                    p.Dispose();
                }
            }

            // The phase advances after drawing, so a change takes effect on the next frame.
            switch (phase)
            {
                case EFlamePhase.Ignighting:
                    // Ignition time counts against the burn time too, so fewer frames are left for
                    // the Running phase.
                    lightTime--;
                    if (flameHeight == 0)
                    {
                        // The first frame jumps to half height, then each frame adds a random 0 to
                        // height - 1 pixels; with height 30 the flame starts at 15 and usually
                        // reaches full height within a few frames.
                        flameHeight = FlameBounds.Height / 2;
                    }
                    else
                    {
                        flameHeight += rnd.Next(FlameBounds.Height);
                    }

                    if (flameHeight >= FlameBounds.Height)
                    {
                        flameHeight = FlameBounds.Height;
                        phase = EFlamePhase.Running;
                    }
                    break;

                case EFlamePhase.Running:
                    // Burn-out starts once the timer drops below half the flame height; for
                    // example, with lightTime 50 and height 30 it starts when the count falls
                    // under 15.
                    if (--lightTime < flameHeight / 2)
                    {
                        phase = EFlamePhase.RunOut;
                    }
                    break;
                case EFlamePhase.RunOut:
                    // Each frame the base rises and the height shrinks by independent random
                    // amounts below half the box height, so the flame detaches from the bottom and
                    // breaks up while it fades.
                    flameBase += rnd.Next(FlameBounds.Height / 2);
                    flameHeight -= rnd.Next(FlameBounds.Height / 2);
                    if (flameHeight <= 0 || flameBase >= FlameBounds.Height)
                    {
                        // Both values are reset so the next TurnOn starts from an empty flame.
                        flameBase = 0;
                        flameHeight = 0;
                        phase = EFlamePhase.Off;
                    }
                    break;
                case EFlamePhase.Off:
                    break;
            }
        }

        /// <summary>
        /// Restarts ignition from nothing even if the flame is already burning; time becomes the
        /// burn length in frames.
        /// </summary>
        internal void TurnOn(int time)
        {
            flameHeight = 0;
            flameBase = 0;
            phase = EFlamePhase.Ignighting;
            lightTime = time;
        }

        /// <summary>
        /// Lets a lit flame burn out gradually rather than vanish; a cannon that is already off
        /// stays off.
        /// </summary>
        internal void TurnOff()
        {
            if (phase != EFlamePhase.Off)
                phase = EFlamePhase.RunOut;
        }

        /// <summary>
        /// Builds a closed, jagged flame outline: the left edge is traced from the base up to the
        /// tip and the right edge from the tip back down, with each point set a random distance out
        /// from the centre line.
        /// </summary>
        private GraphicsPath CreateFlamePath(int flameBase, int flameHeight, int flameWidth)
        {
            List<Point> points = new List<Point>();

            int startX = FlameBounds.X + (FlameBounds.Width / 2);
            int startY = FlameBounds.Bottom - flameBase;
            int narrowAmount = 0;
            int range = (flameWidth / 2) - narrowAmount;
            // Flames wider than 10 keep a solid core: with width 20, narrowAmount is 5 and range
            // is 5, so offsets run from 5 to 9; with width 10 they run from 0 to 4.
            if (flameWidth > 10)
            {
                narrowAmount = flameWidth / 4;
                range = (flameWidth / 2) - narrowAmount;
            }
            // Points are spaced 1 to 4 pixels apart vertically, because Random.Next(1, 5) excludes
            // 5.
            while (startY > FlameBounds.Bottom - flameBase - flameHeight)
            {
                int offset = narrowAmount + rnd.Next(range);
                int heightremaining = startY - (FlameBounds.Bottom - flameBase - flameHeight);
                // Within 5 pixels of the tip the offset is limited to below the remaining
                // distance, which tapers the flame to a point.
                if (heightremaining < 5 && offset > heightremaining)
                {
                    offset = rnd.Next(heightremaining);
                }
                points.Add(new Point(startX - offset, startY));

                startY -= rnd.Next(1, 5);
            }

            // The right edge starts exactly at the tip so both edges meet there.
            startY = FlameBounds.Bottom - flameBase - flameHeight;
            while (startY < FlameBounds.Bottom - flameBase)
            {
                int offset = narrowAmount + rnd.Next(range);
                // This equals the distance from startY up to the tip, the same measure as in the
                // left-edge loop.
                int heightremaining = flameHeight - ((FlameBounds.Bottom - flameBase) - startY);
                if (heightremaining < 5 && offset > heightremaining)
                {
                    offset = rnd.Next(heightremaining);
                }
                points.Add(new Point(startX + offset, startY));

                startY += rnd.Next(1, 5);
            }

            GraphicsPath gp = new GraphicsPath();
            // The curve needs several points; with fewer the path stays empty and FillPath draws
            // nothing.
            if (points.Count > 2)
                gp.AddCurve(points.ToArray());
            return gp;
        }

        /// <summary>
        /// Makes a size by size tile with each pixel chosen at random from Colors, used as a
        /// TextureBrush so the flame looks speckled; with no colours the tile is left blank.
        /// </summary>
        protected Bitmap CreateColourBitmap(int size = 10)
        {
            Bitmap bmp = new Bitmap(size, size);

            if (Colors != null && Colors.Count() > 0)
            {
                for (int x = 0; x < size; x++)
                {
                    for (int y = 0; y < size; y++)
                    {
                        bmp.SetPixel(x, y, Colors[rnd.Next(Colors.Count())]);
                    }
                }
            }

            return bmp;
        }
    }

    /// <summary>
    /// Track effect: lane lines converge towards a narrower far edge at the top, and horizontal
    /// lines move down the track and speed up, giving a sense of running forward.
    /// </summary>
    [Serializable]
    public class RunningTrack : BasePixelEffect
    {
        public static string DisplayName = "Running Track";
        /// <summary>
        /// Raised by the setters when a value changes; DrawFrame then recomputes the geometry
        /// before drawing.
        /// </summary>
        private bool settingsChanged = false;

        private Color _lineColor;
        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                if (_lineColor != value)
                {
                    _lineColor = value;
                    settingsChanged = true;
                }
            }
        }

        private Color _trackColor;
        public Color TrackColor
        {
            get
            {
                return _trackColor;
            }
            set
            {
                if (_trackColor != value)
                {
                    _trackColor = value;
                    settingsChanged = true;
                }
            }
        }

        private Color _backgroundColor;
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                if (_backgroundColor != value)
                {
                    _backgroundColor = value;
                    settingsChanged = true;
                }
            }
        }

        private int _speed;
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

        public int _lanes;
        public int Lanes
        {
            get
            {
                return _lanes;
            }
            set
            {
                if (_lanes != value)
                {
                    _lanes = value;
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Perspective is the far edge width as a percentage of the bitmap width.
        /// </summary>
        public float _perspective;
        public float Perspective
        {
            get
            {
                return _perspective;
            }
            set
            {
                if (_perspective != value)
                {
                    _perspective = value;
                    settingsChanged = true;
                }
            }
        }

        public override string Name
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Geometry cached by InitFirstFrame: the far edge width, the lane widths at the near and
        /// far edges, the current y of each moving line, and the trapezoid outline of the track.
        /// </summary>
        [NonSerialized]
        float farWidth;
        [NonSerialized]
        float nearCellWidth;
        [NonSerialized]
        float farCellWidth;
        [NonSerialized]
        List<float> runningLines = new List<float>();
        [NonSerialized]
        GraphicsPath clipToTrackRegion = new GraphicsPath();

        /// <summary>
        /// Color.Empty for the background and track means no fill is drawn for them; only the lane
        /// lines appear until those colours are set.
        /// </summary>
        public RunningTrack(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            LineColor = Color.Red;
            BackgroundColor = Color.Empty;
            TrackColor = Color.Empty;
            Speed = 10;
            Lanes = 10;
            Perspective = 20;
        }

        /// <summary>
        /// Copies every setting into a new effect with no parent, then applies the base class's
        /// CopyTo.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            RunningTrack page = new RunningTrack(null, this.StartTime, this.Duration);
            page.Speed = this.Speed;
            page.LineColor = this.LineColor;
            page.BackgroundColor = this.BackgroundColor;
            page.TrackColor = this.TrackColor;
            page.Lanes = this.Lanes;
            page.Perspective = this.Perspective;

            this.CopyTo(page);

            return page;
        }

        /// <summary>
        /// Recomputes the moving lines and the track geometry from the bitmap size and the current
        /// settings.
        /// </summary>
        private void InitFirstFrame(Graphics gc)
        {
            runningLines.Clear();
            // Speed * (i / Speed) is i itself, so each line sits at double the previous y: on a
            // bitmap 30 high the lines start at 1, 2, 4, 8 and 16, bunched near the far edge.
            for (float i = 1; i < bmp.Height; i += Speed * (i / Speed))
            {
                runningLines.Add(i);
            }
            // For example, width 100 with Perspective 20 gives farWidth 20, nearCellWidth 100 / 10
            // = 10 and farCellWidth 2, with the far edge starting at x 40.
            farWidth = (bmp.Width * Perspective) / 100;
            nearCellWidth = (float)bmp.Width / (float)Lanes;
            farCellWidth = (float)farWidth / (float)Lanes;
            float farStart = (bmp.Width - farWidth) / 2;

            // Traces the trapezoid from bottom left to the far edge and down to bottom right; the
            // fill and clip close it along the bottom.
            clipToTrackRegion.Reset();
            clipToTrackRegion.AddLine(new PointF(0, bmp.Height), new PointF(farStart, 0));
            clipToTrackRegion.AddLine(new PointF(farStart, 0), new PointF(farWidth + farStart, 0));
            clipToTrackRegion.AddLine(new PointF(farStart + farWidth, 0), new PointF(bmp.Width, bmp.Height));
        }

        /// <summary>
        /// Draws the background, the track, the lane lines and then the moving lines in that order,
        /// so each layer lies over the previous one.
        /// </summary>
        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            try
            {
                if (firstFrame || settingsChanged)
                {
                    settingsChanged = false;
                    InitFirstFrame(gc);
                }

                if (BackgroundColor != Color.Empty)
                {
                    // The gradient runs from the chosen colour at the bottom to black at the top,
                    // so the far end of the scene is darker.
                    var b = new LinearGradientBrush(new Point(0, bmp.Height), new Point(0, 0), BackgroundColor, Color.Black);
                    gc.FillRectangle(b, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    b.Dispose();
                }

                if (TrackColor != Color.Empty)
                {
                    var b = new LinearGradientBrush(new Point(0, bmp.Height), new Point(0, 0), TrackColor, Color.Black);
                    gc.FillPath(b, clipToTrackRegion);
                    b.Dispose();
                }

                Pen pb = new Pen(LineColor);

                LinearGradientBrush brush1 = new LinearGradientBrush(new Point(0, bmp.Height), new Point(0, 0), LineColor, Color.Black);
                Pen p = new Pen(brush1);

                float nearx = 0;
                float farx = (bmp.Width - farWidth) / 2;

                // Lanes + 1 lines mark the lane edges: in the earlier example the far points run
                // 40, 42, ..., 60 and the near points 0, 10, ..., 100.
                for (var i = 0; i <= Lanes; i++)
                {
                    gc.DrawLine(p, new PointF(farx, 0), new PointF(nearx, bmp.Height));

                    nearx += nearCellWidth;
                    farx += farCellWidth;
                }

                p.Dispose();
                brush1.Dispose();

                // Clipping to the trapezoid keeps the full-width horizontal lines inside the
                // track.
                gc.SetClip(clipToTrackRegion);

                for (var i = 0; i < runningLines.Count; i++)
                {
                    // Lines get more opaque as they come closer: on a bitmap 30 high, a line at y
                    // 15 gets alpha 127 and one at y 1 gets 8.
                    int alpha = (int)((runningLines[i] / bmp.Height) * 255.0f);
                    if (alpha > 255)
                        alpha = 255;
                    if (alpha > 0)
                    {
                        Pen pa = new Pen(Color.FromArgb(alpha, LineColor.R, LineColor.G, LineColor.B));
                        gc.DrawLine(pa, new PointF(0, runningLines[i]), new PointF(bmp.Width, runningLines[i]));
                        pa.Dispose();
                    }
                    // Each frame a line moves down by y / Speed, so its speed grows as it goes;
                    // with Speed 10 a line at 16 moves to 17.6.
                    runningLines[i] += runningLines[i] / Speed;

                    if (runningLines[i] > bmp.Height)
                    {
                        // A line that has passed the bottom returns to the far edge and starts
                        // again.
                        runningLines[i] = 1;
                    }
                }

                pb.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private float CalculatePerspective(float x)
        {
            return 0;
        }


        public override void EndEffect()
        {
            base.EndEffect();
        }

        /// <summary>
        /// Colours are always written as ARGB integers; Color.Empty writes 0, which
        /// InitialiseFromXml maps back to Empty.
        /// </summary>
        public override string toXml()
        {
            string result = "";

            result += "<" + typeof(RunningTrack).Name
                + " " + GetBaseXmlAttributes()
                + "Speed=\"" + Speed.ToString() + "\" "
                + "Lanes=\"" + Lanes.ToString() + "\" "
                + "Persp=\"" + Perspective.ToString() + "\" "
                + "LineColor=\"" + LineColor.ToArgb().ToString() + "\" "
                + "BackColor=\"" + BackgroundColor.ToArgb().ToString() + "\" "
                + "TrackColor=\"" + TrackColor.ToArgb().ToString() + "\" "
                + ">"
                + GetBaseXmlNodes()
                + "</" + typeof(RunningTrack).Name + ">";

            return result;
        }

        /// <summary>
        /// Reads the settings back from an element written by toXml; any other element name throws,
        /// and a colour that cannot be converted keeps its current value.
        /// </summary>
        public override void InitialiseFromXml(System.Xml.XmlNode node)
        {
            if (node.Name != typeof(RunningTrack).Name)
                throw new Exception("Invalid file format");

            SetBaseXmlAttributes(node);

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));

            foreach (XmlNode n in node.Attributes)
            {
                switch (n.Name)
                {
                    case "LineColor":
                        try
                        {
                            LineColor = (Color)converter.ConvertFromString(n.Value);
                        }
                        catch { }
                        break;
                    case "BackColor":
                        try
                        {
                            Color bc = (Color)converter.ConvertFromString(n.Value);
                            // A zero ARGB is turned back into Color.Empty because a colour rebuilt
                            // from 0 does not compare equal to Color.Empty, and DrawFrame uses
                            // that comparison to decide whether to fill.
                            BackgroundColor = bc.ToArgb() == 0 ? Color.Empty : bc;
                        }
                        catch { }
                        break;
                    case "TrackColor":
                        try
                        {
                            Color tc = (Color)converter.ConvertFromString(n.Value);
                            TrackColor = tc.ToArgb() == 0 ? Color.Empty : tc;
                        }
                        catch { }
                        break;
                    case "Speed":
                        Speed = int.Parse(n.Value);
                        break;
                    case "Lanes":
                        Lanes = int.Parse(n.Value);
                        break;
                    case "Persp":
                        // Throws on text that does not parse, which stops the attributes that
                        // follow from being read.
                        Perspective = float.Parse(n.Value);
                        break;
                }
            }
        }

    }
}
