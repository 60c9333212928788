/*
 * Drives a row of spotlights whose settings live in change-tracked properties: most setters raise
 * settingsChanged, and the colour setter raises ColoursChanged instead when the list length stays
 * the same. DrawFrame reads these flags each frame to rebuild the lights through InitFirstFrame,
 * recolour them, or step them. It then draws every light and, unless MoveOnBeat is set, asks
 * DoAction for the next move. With MoveOnBeat, DoBeat issues the moves instead, rebuilding first
 * if settings changed. DoAction takes its movement amounts from GetMovementAmount, whose step
 * field is shared by every style and every call. toXml and InitialiseFromXml save and restore the
 * settings as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using LorvoDex.Generic;
using System.Linq;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Spotlights that sweep or move across the bitmap, either every frame or on beats. Settings
    /// changes rebuild the lights on the next frame, while a colour list of the same length only
    /// recolours them.
    /// </summary>
    [Serializable()]
    public class SpotlightEffect : BasePixelEffect
    {
        /// <summary>
        /// A public static field, so assigning it renames every instance at once through Name.
        /// </summary>
        public static string DisplayName = "Spotlight";
        public override string Name
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Raised by nearly every setter, and by Colours when the list length changes. DrawFrame
        /// and DoBeat each rebuild the lights and then clear it.
        /// </summary>
        private bool settingsChanged;

        #region Properties
        /// <summary>
        /// Styles are saved by member name, so renaming a member, including the Independant
        /// spelling, makes older saved files fall back to the current Style when they load.
        /// </summary>
        public enum EStyle
        {
            Searchlight = 0,
            Independant = 1,
            Alternate = 2,
            Pairs = 3,
            Simultaneous = 4
        }

        /// <summary>
        /// Each setter below stores a value and flags a rebuild only when it differs from the
        /// current one, so assigning the same value costs nothing.
        /// </summary>
        private int _speed;
        private int _number;
        private int _lightWidth;
        private int _lightHeight;
        private bool _beam;
        private bool _autoSize;
        private List<Color> _colours;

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

        public int Number
        {
            get { return _number; }
            set
            {
                if (this._number != value)
                {
                    this._number = value;
                    this.settingsChanged = true;
                }
            }
        }

        public int LightWidth
        {
            get { return _lightWidth; }
            set
            {
                if (this._lightWidth != value)
                {
                    this._lightWidth = value;
                    this.settingsChanged = true;
                }
            }
        }

        public int LightHeight
        {
            get { return _lightHeight; }
            set
            {
                if (this._lightHeight != value)
                {
                    this._lightHeight = value;
                    this.settingsChanged = true;
                }
            }
        }

        public bool Beam
        {
            get { return _beam; }
            set
            {
                if (this._beam != value)
                {
                    this._beam = value;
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
        /// A new list with a different count rebuilds all lights. The same count only recolours
        /// them, so light positions are kept.
        /// </summary>
        public List<Color> Colours
        {
            // A 3-colour list replaced by another 3-colour list only sets ColoursChanged. Replaced
            // by a 2-colour list, it sets settingsChanged and the lights are rebuilt.
            get { return _colours; }
            set
            {
                if (this._colours != value)
                {
                    // The first assignment, made from the constructor, compares against a count of
                    // 0, so any non-empty list flags a full rebuild.
                    int oldCount = 0;
                    if (this._colours != null)
                        oldCount = this._colours.Count();
                    this._colours = value;
                    // Assigning null throws here, after the field has already been replaced.
                    if (this._colours.Count != oldCount)
                    {
                        this.settingsChanged = true;
                        return;
                    }
                    this.ColoursChanged = true;
                }
            }
        }

        /// <summary>
        /// Null until InitFirstFrame first runs, and not restored by deserialisation, so the first
        /// drawn frame has to rebuild it.
        /// </summary>
        [NonSerialized()]
        private List<Spotlight> spotlights;

        /// <summary>
        /// Toggles the direction of non-random movement between calls to GetMovementAmount.
        /// </summary>
        [NonSerialized()]
        private int step = 0;
        /// <summary>
        /// Static, so all SpotlightEffect instances share one random sequence for movement amounts
        /// and for the Independant coin flip.
        /// </summary>
        [NonSerialized()]
        private static Random rand = new Random();

        private EStyle _style;
        public EStyle Style
        {
            get { return _style; }
            set
            {
                if (this._style != value)
                {
                    this._style = value;
                    this.settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Saved as LimitX. Used as the horizontal magnitude in GetMovementAmount, and a negative
        /// value makes the random branch throw.
        /// </summary>
        private int _xMovement;
        public int XMovementLimit
        {
            get { return _xMovement; }
            set
            {
                if (this._xMovement != value)
                {
                    this._xMovement = value;
                    this.settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Saved as LimitY. It only ever produces upward or zero vertical amounts, because
        /// GetMovementAmount negates it or uses it as a lower bound.
        /// </summary>
        private int _yMovement;
        public int YMovementLimit
        {
            get { return _yMovement; }
            set
            {
                if (this._yMovement != value)
                {
                    this._yMovement = value;
                    this.settingsChanged = true;
                }
            }
        }

        private bool _randomMovement;

        public bool RandomMovement
        {
            get { return _randomMovement; }
            set
            {
                if (this._randomMovement != value)
                {
                    this._randomMovement = value;
                    this.settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// When true, DrawFrame stops issuing moves, and DoBeat issues them instead without waiting
        /// for lights to stop.
        /// </summary>
        private bool _moveOnBeat;
        public bool MoveOnBeat
        {
            get { return this._moveOnBeat; }
            set
            {
                if (this._moveOnBeat != value)
                {
                    this._moveOnBeat = value;
                    this.settingsChanged = true;
                }

            }
        }

        #endregion

        /// <summary>
        /// Set only by the Colours setter when the count is unchanged. DrawFrame clears it after
        /// either a recolour or a full rebuild.
        /// </summary>
        private bool ColoursChanged = false;

        /// <summary>
        /// Every default is applied through its setter, so a new effect starts with settingsChanged
        /// set. Colours comes first, so its count check compares one colour with none.
        /// </summary>
        public SpotlightEffect(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Colours = new List<Color> { Color.White };
            Speed = 1;
            Number = 4;
            LightWidth = 10;
            LightHeight = 5;
            Beam = true;
            step = 0;
            XMovementLimit = 5;
            YMovementLimit = 5;
            RandomMovement = false;
            MoveOnBeat = false;
            Style = EStyle.Independant;
            AutoSize = true;
        }

        /// <summary>
        /// The clone gets its own colour list and fresh runtime state. Its lights are null and its
        /// step toggle is 0, so it builds its lights on its own first frame.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            SpotlightEffect effect = new SpotlightEffect(null, this.StartTime, this.Duration);
            effect.Speed = this.Speed;
            effect.Number = this.Number;
            effect.LightWidth = this.LightWidth;
            effect.LightHeight = this.LightHeight;
            effect.Colours = new List<Color>(this.Colours);
            effect.Beam = this.Beam;
            effect.Style = this.Style;
            effect.XMovementLimit = this.XMovementLimit;
            effect.YMovementLimit = this.YMovementLimit;
            effect.MoveOnBeat = this.MoveOnBeat;
            effect.RandomMovement = this.RandomMovement;
            effect.AutoSize = this.AutoSize;
            this.CopyTo(effect);
            return effect;
        }

        /// <summary>
        /// On a rebuild or recolour frame the lights do not step. All exceptions are swallowed, so
        /// a failure only skips drawing for that frame.
        /// </summary>
        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            try
            {
                // A frame does exactly one of three things: rebuild, recolour, or advance. A
                // rebuild also clears ColoursChanged, because new lights already take the current
                // list.
                if (firstFrame || this.settingsChanged || this.ColoursChanged)
                {
                    if (firstFrame || this.settingsChanged)
                    {
                        this.InitFirstFrame();
                        this.settingsChanged = false;
                    }
                    else
                    {
                        // Recolouring passes the live list, so the lights keep their positions and
                        // pick up the new colours.
                        foreach (Spotlight s in this.spotlights)
                        {
                            s.UpdateColours(this.Colours);
                        }
                    }
                    this.ColoursChanged = false;
                }
                else
                {
                    // Lights advance only on frames with no pending change, and receive the bitmap
                    // size each time.
                    foreach (Spotlight s in this.spotlights)
                    {
                        s.Step(this.bmp.Width, this.bmp.Height);
                    }
                }
                // Drawing happens on every frame, whichever branch ran above.
                foreach (Spotlight s in this.spotlights)
                {
                    s.Draw(gc);
                }
                // Without MoveOnBeat a new move is issued each frame. Styles that wait for stopped
                // lights act only once the previous move has finished.
                if (!MoveOnBeat)
                    this.DoAction();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// When waitUntilStopped is false, as on beats, a new move interrupts lights that are still
        /// moving.
        /// </summary>
        private void DoAction(bool waitUntilStopped = true)
        {
            switch (this.Style)
            {
                // Searchlight lights move themselves inside Step, so no move is issued here.
                case EStyle.Searchlight:
                    break;
                // Waits until no light is moving, so every light receives the same amount. When
                // the wait is skipped, every light is interrupted with that amount.
                case EStyle.Simultaneous:
                    if (waitUntilStopped)
                    {
                        if (this.spotlights.Any(s => s.isMoving()))
                            break;
                    }
                    float moveX;
                    float moveY;
                    this.GetMovementAmount(out moveX, out moveY);
                    foreach (Spotlight s in this.spotlights)
                    {
                        if (!waitUntilStopped || !s.isMoving())
                            s.MoveSpot(moveX, moveY, this.Speed);
                    }
                    break;
                // Each selected light calls GetMovementAmount separately. In fixed mode each call
                // flips the step toggle, so selected lights alternate between the two fixed
                // amounts.
                case EStyle.Independant:
                    foreach (Spotlight s in this.spotlights)
                    {
                        // Each idle light has a one-in-two chance per call to get its own movement
                        // amount.
                        if ((!waitUntilStopped || !s.isMoving()) && (rand.Next(2) == 1))
                        {
                            this.GetMovementAmount(out moveX, out moveY);
                            s.MoveSpot(moveX, moveY, this.Speed);
                        }
                    }
                    break;
                // Even-indexed and odd-indexed lights get successive amounts. In non-random mode
                // these are opposite, so the two groups move in opposite directions. The third
                // call only advances the step toggle.
                case EStyle.Alternate:
                    {
                        if (waitUntilStopped)
                        {
                            if (this.spotlights.Any(s => s.isMoving()))
                                break;
                        }

                        // Trace in fixed mode starting at step 0: the even group gets (+X, 0), the
                        // odd group gets (-X, -Y), and the third call leaves step at 1. On the
                        // next action the even group therefore gets (-X, -Y).
                        this.GetMovementAmount(out moveX, out moveY);
                        for (int i = 0; i < this.spotlights.Count; i += 2)
                        {
                            this.spotlights[i].MoveSpot(moveX, moveY, this.Speed);
                        }
                        this.GetMovementAmount(out moveX, out moveY);
                        for (int i = 1; i < this.spotlights.Count; i += 2)
                        {
                            this.spotlights[i].MoveSpot(moveX, moveY, this.Speed);
                        }
                        this.GetMovementAmount(out moveX, out moveY);
                    }
                    break;
                // Lights move in groups of two: lights 0-1, 4-5 and so on share one amount, while
                // 2-3, 6-7 and so on share the next.
                case EStyle.Pairs:
                    {
                        if (waitUntilStopped)
                        {
                            if (this.spotlights.Any(s => s.isMoving()))
                                break;
                        }
                        // Like Alternate, the trailing call flips the toggle, so in fixed mode the
                        // two pair groups swap amounts on each action.
                        this.GetMovementAmount(out moveX, out moveY);
                        for (int i = 0; i < this.spotlights.Count; i += 4)
                        {
                            this.spotlights[i].MoveSpot(moveX, moveY, this.Speed);
                            if (i + 1 < this.spotlights.Count)
                                this.spotlights[i + 1].MoveSpot(moveX, moveY, this.Speed);
                        }
                        this.GetMovementAmount(out moveX, out moveY);
                        for (int i = 2; i < this.spotlights.Count; i += 4)
                        {
                            this.spotlights[i].MoveSpot(moveX, moveY, this.Speed);
                            if (i + 1 < this.spotlights.Count)
                                this.spotlights[i + 1].MoveSpot(moveX, moveY, this.Speed);
                        }
                        this.GetMovementAmount(out moveX, out moveY);
                    }
                    break;
            }
        }

        /// <summary>
        /// Random.Next excludes the upper bound, so x falls in [-limit, limit-1] and y is never
        /// positive. Fixed mode alternates between (+X, 0) and (-X, -Y).
        /// </summary>
        private void GetMovementAmount(out float moveX, out float moveY)
        {
            // Random mode leaves the step toggle untouched. With both limits at 5 it yields x in
            // -5..4 and y in -5..-1, and a limit of 0 yields 0.
            if (this.RandomMovement)
            {
                moveX = SpotlightEffect.rand.Next(-XMovementLimit, XMovementLimit);
                moveY = SpotlightEffect.rand.Next(-YMovementLimit, 0);
            }
            else
            {
                // Only fixed mode reads and flips step. The toggle persists across frames, beats
                // and styles, and nothing resets it except a new instance.
                if (step == 0)
                {
                    moveX = this.XMovementLimit;
                    moveY = 0;
                    step = 1;
                }
                else
                {
                    moveX = -this.XMovementLimit;
                    moveY = -this.YMovementLimit;
                    step = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds all lights. Writing Number and sizes through the setters sets settingsChanged
        /// again, which DrawFrame clears right after this call.
        /// </summary>
        private void InitFirstFrame()
        {
            // The old lights and their positions are discarded. Only the recolour path in
            // DrawFrame keeps them.
            this.spotlights = new List<Spotlight>();
            if (this.AutoSize)
            {
                // A 300-pixel-wide bitmap gives 20 lights that are 15 wide and 7 high.
                this.Number = this.bmp.Width / 15;
                // Number falls to 0 only for bitmaps narrower than 15 pixels, and then becomes 2.
                if (this.Number <= 0)
                    this.Number = 2;
                this.LightWidth = this.bmp.Width / 20;
                // Widths under 100 give a LightWidth below 5, which becomes 4. For example, a
                // 60-pixel-wide bitmap gives 4 lights that are 4 wide and 2 high.
                if (this.LightWidth < 5)
                    this.LightWidth = 4;
                this.LightHeight = this.LightWidth / 2;
                if (this.LightHeight < 2)
                    this.LightHeight = 2;
            }
            if (this.Style == EStyle.Searchlight)
            {
                // The single & evaluates both sides, so a null Colours list throws here, and the
                // exception is swallowed by DrawFrame.
                if ((this.Colours != null & this.Colours.Count > 0) && (this.LightWidth > 0) && (this.LightHeight > 0))
                {
                    int c = 0;
                    // Colours are handed out in rotation. With 3 colours and 5 lights, the colour
                    // indices are 0, 1, 2, 0, 1.
                    for (int i = 0; i < this.Number; i++)
                    {
                        this.spotlights.Add(new Spotlight(this.Speed, this.LightWidth, this.LightHeight, this.bmp.Width, this.bmp.Height, this.Colours, c, this.Beam));
                        if (++c >= this.Colours.Count())
                            c = 0;
                    }
                }
            }
            else
            {
                // The height is capped at the bitmap height, so the lights' top edge computed
                // below is never negative.
                if (this.LightHeight > this.bmp.Height)
                    this.LightHeight = this.bmp.Height;

                // Lights are spaced evenly: with width 100 and 4 lights, the centres fall at 20,
                // 40, 60 and 80 along the bottom edge.
                int xSeg = this.bmp.Width / (this.Number + 1);
                int xPos = xSeg;
                int c = 0;
                for (int i = 0; i < Number; i++)
                {
                    // Each light is centred on xPos and its bottom edge rests on the bitmap's
                    // bottom edge.
                    this.spotlights.Add(new Spotlight(xPos - LightWidth / 2, this.bmp.Height - this.LightHeight, this.LightWidth, this.LightHeight,
                        this.bmp.Width, this.bmp.Height, this.Colours, c++, this.Beam, xPos, -10));
                    xPos += xSeg;
                    // The colour index wraps the same way as in the Searchlight branch.
                    if (c >= this.Colours.Count)
                        c = 0;
                }
            }
        }

        /// <summary>
        /// Skipped frames do not advance the lights.
        /// </summary>
        public override void SkipFrame()
        {
            // Returns without calling the base SkipFrame.
            return;
        }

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
            // Attribute names differ from property names: LimitX, LimitY, Random and OnBeat.
            // Booleans are written as 1 or 0, and colours use the same encoding that
            // InitialiseFromXml reads back.
            return "" + "<" + typeof(SpotlightEffect).Name + " " + this.GetBaseXmlAttributes() +
                "Style=\"" + this.Style.ToString() + "\" " +
                "Speed=\"" + this.Speed.ToString() + "\" " +
                "Number=\"" + this.Number.ToString() + "\" " +
                "LimitX=\"" + this.XMovementLimit.ToString() + "\" " +
                "LimitY=\"" + this.YMovementLimit.ToString() + "\" " +
                "LightWidth=\"" + this.LightWidth.ToString() + "\" " +
                "LightHeight=\"" + this.LightHeight.ToString() + "\" " +
                "Beam=\"" + (this.Beam ? "1" : "0") + "\" " +
                "AutoSize=\"" + (this.AutoSize ? "1" : "0") + "\" " +
                "Random=\"" + (this.RandomMovement ? "1" : "0") + "\" " +
                "OnBeat=\"" + (this.MoveOnBeat ? "1" : "0") + "\" " +
                "Colours=\"" + colours + "\" " +
                ">" +
                this.GetBaseXmlNodes() +
                "</" + this.GetType().Name + ">";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != typeof(SpotlightEffect).Name)
                throw new Exception("Invalid file format");
            // Attributes are applied in document order through the setters, so most of them flag a
            // rebuild. A bad number stops the load with the earlier attributes already applied.
            this.SetBaseXmlAttributes(node);
            foreach (XmlNode n in node.Attributes)
            {
                switch (n.Name)
                {
                    case "Colours":
                        // The list is cleared and refilled in place, so the Colours setter never
                        // runs and this attribute sets neither change flag by itself.
                        Colours.Clear();
                        string[] colours = n.Value.Split(',');
                        TypeConverter t = TypeDescriptor.GetConverter(typeof(Color));
                        foreach (string colour in colours)
                        {
                            int c;
                            if (int.TryParse(colour, out c))
                            {
                                Colours.Add(Color.FromArgb(c));
                            }
                            else
                            {
                                // A colour name the converter rejects throws out of this method,
                                // because this case has no catch.
                                this.Colours.Add((Color)t.ConvertFromString(colour));
                            }
                        }
                        break;
                    case "Speed":
                        this.Speed = int.Parse(n.Value);
                        break;
                    case "Style":
                        // An unknown style name is ignored and the current Style is kept.
                        try
                        {
                            this.Style = (EStyle)Enum.Parse(typeof(EStyle), n.Value);
                        }
                        catch { }
                        break;
                    case "Number":
                        this.Number = int.Parse(n.Value);
                        break;
                    case "LimitX":
                        this.XMovementLimit = int.Parse(n.Value);
                        break;
                    case "LimitY":
                        this.YMovementLimit = int.Parse(n.Value);
                        break;
                    case "LightWidth":
                        this.LightWidth = int.Parse(n.Value);
                        break;
                    case "LightHeight":
                        this.LightHeight = int.Parse(n.Value);
                        break;
                    case "Beam":
                        // Only an exact "1" reads as true. Nothing is trimmed, so a value with
                        // surrounding spaces reads as false.
                        this.Beam = (n.Value == "1");
                        break;
                    case "OnBeat":
                        this.MoveOnBeat = (n.Value == "1");
                        break;
                    case "Random":
                        this.RandomMovement = (n.Value == "1");
                        break;
                    case "AutoSize":
                        this.AutoSize = n.Value == "1";
                        break;
                }
            }
        }

        /// <summary>
        /// The base beat handling always runs first. Lights move on a beat only when MoveOnBeat is
        /// set, and any failure is swallowed.
        /// </summary>
        protected override void DoBeat(BeatAction action)
        {
            try
            {
                base.DoBeat(action);
                if (!this.MoveOnBeat)
                    return;

                // Setting changes made since the last frame rebuild the lights before the
                // on-beat move.
                if (this.settingsChanged)
                {
                    this.InitFirstFrame();
                    // With the flag cleared, the next DrawFrame advances the lights instead of
                    // rebuilding them again. A pending ColoursChanged is still applied there as a
                    // recolour.
                    this.settingsChanged = false;
                }

                // Beat moves never wait for lights to stop.
                this.DoAction(false);
            }
            catch (Exception) { }
        }
    }
}
