/*
 * Draws a bar-graph equaliser as rectangles filled with a two-colour gradient. The bar heights
 * come from a frequency analysis of the show's audio at the current play time, or from random
 * values that drift from frame to frame. The first frame, or any setting change, loads and caches
 * the wave data on the Show object. It also picks the data source and rebuilds the gradient brush.
 * If loading fails, the effect switches itself to random data. Every later frame only fetches
 * fresh values and draws one rectangle per bar along the chosen direction. toXml and
 * InitialiseFromXml round-trip every setting as attributes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LorvoDex.Generic;
using LorvoDex.Wave;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable()]
    public class GraphicEqualiser : BasePixelEffect
    {
        public new static string DisplayName = "Graphic Equaliser";
        public override string Name { get { return DisplayName; } }

        /// <summary>
        /// Raised by any setter whose value changes. The next DrawFrame then re-runs the setup
        /// block that picks the data source and builds the brush.
        /// </summary>
        private bool settingsChanged = false;

        private int _numberOfBars;
        private int _barGap;
        private Color _color1;
        private Color _color2;
        private Direction _direction;
        private bool _randomData;

        #region Public Accessors
        public int NumberOfBars 
        { 
             get { return _numberOfBars; }
             set 
             {
                 if (_numberOfBars != value)
                 {
                     _numberOfBars = value;
                     settingsChanged = true;
                 }             
             }
        }

        public int BarGap 
        { 
             get { return _barGap; }
             set 
             {
                 if (_barGap != value)
                 {
                     _barGap = value;
                     settingsChanged = true;
                 }             
             }
        }

        public Color Color1 
        { 
             get { return _color1; }
             set 
             {
                 if (_color1 != value)
                 {
                     _color1 = value;
                     settingsChanged = true;
                 }             
             }
        }

        public Color Color2 
        { 
             get { return _color2; }
             set 
             {
                 if (_color2 != value)
                 {
                     _color2 = value;
                     settingsChanged = true;
                 }             
             }
        }

        public Direction Direction 
        { 
             get { return _direction; }
             set 
             {
                 if (_direction != value)
                 {
                     _direction = value;
                     settingsChanged = true;
                 }             
             }
        }

        public bool RandomData 
        { 
             get { return _randomData; }
             set 
             {
                 if (_randomData != value)
                 {
                     _randomData = value;
                     settingsChanged = true;
                 }             
             }
        }

        #endregion

        #region Temp Values

        [NonSerialized]
        WaveFrequencies frequencies;
        [NonSerialized]
        Brush brush;

        [NonSerialized]
        float[] data;

        #endregion

        public GraphicEqualiser(IGridRow parent, int startTime = 0, int duration = 100) : base(parent, startTime, duration)
        {
            NumberOfBars = 10;
            BarGap = 0;
            Color1 = Color.Red;
            Color2 = Color.Green;
            Direction = Direction.BottomToTop;
            RandomData = false;
        }

        /// <summary>
        /// The copy gets no parent row. Each setting is copied through its setter, and the
        /// remaining state is handed to CopyTo.
        /// </summary>
        public override IPlayPixelEffect Clone()
        {
            GraphicEqualiser dup = new GraphicEqualiser(null, this.StartTime, this.Duration);
            dup.NumberOfBars = this.NumberOfBars;
            dup.BarGap = this.BarGap;
            dup.Color1 = this.Color1;
            dup.Color2 = this.Color2;
            dup.Direction = this.Direction;
            dup.RandomData = this.RandomData;
            CopyTo(dup);
            return dup;
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // The Show is reached through the first pixel item's grid, so without an IGridDisplay
            // item the effect draws nothing.
            if (this.pixelItems.Count == 0 || !(pixelItems[0] is IGridDisplay)) return;
            Show show = ((IGridDisplay)(pixelItems[0])).ParentGrid as Show;

            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                // Cleared first, so the spectrum branch below runs only if the setup that follows
                // succeeds.
                frequencies = null;
                if (!this.RandomData && this.pixelItems != null && this.pixelItems.Count() > 0)
                {
                    try
                    {
                        if (show != null && !String.IsNullOrEmpty(show.MediaFile))
                        {
                            // The wave file is read only once per Show. Its first data entry and
                            // its sample rate are kept there for every equaliser that shares the
                            // show.
                            if (show.WaveFormData == null)
                            {
                                LorvoDex.Wave.WaveReader wave = new WaveReader(show.MediaFile);
                                show.WaveFormData = wave.Data[0];
                                show.WaveFormSampleRate = wave.SampleRate;
                            }
                            frequencies = new WaveFrequencies();
                        }
                    }
                    catch (Exception)
                    {
                        // Any read or decode failure switches to random bars. The setter raises
                        // settingsChanged again, so the next frame re-runs this setup without
                        // touching the file.
                        this.RandomData = true;
                    }
                }

                // LinearGradientBrush puts its first colour at its first point. BottomToTop
                // therefore has Color1 at the top edge and Color2 at the bottom, and TopToBottom
                // swaps them.
                switch(this.Direction)
                {
                    case Direction.BottomToTop: brush = new LinearGradientBrush(new Point(0,0), new Point(0, bmp.Height), this.Color1, this.Color2); break;
                    case Direction.TopToBottom: brush = new LinearGradientBrush(new Point(0,0), new Point(0, bmp.Height), this.Color2, this.Color1); break;
                    case Direction.RightToLeft: brush = new LinearGradientBrush(new Point(0,0), new Point(bmp.Width, 0), this.Color2, this.Color1); break;
                    case Direction.LeftToRight: brush = new LinearGradientBrush(new Point(0,0), new Point(bmp.Width, 0), this.Color1, this.Color2); break;
                }
            }

            if (show != null && show.WaveFormData != null && frequencies != null)
            {
                // Analyses the audio at the effect's start time plus the elapsed milliseconds. The
                // values are then scaled against 100 below like the random ones, and one more
                // value is requested than there are bars.
                frequencies.PrepareMagnitudeData(show.WaveFormData, StartTime + currentMs, show.WaveFormSampleRate);
                data = frequencies.GetSpectrumAnalyserData(this.NumberOfBars + 1);
            }
            else
            {
                // Construct random data between 0 and 100
                Random rnd = new Random();
                if (data == null || data.Length != this.NumberOfBars + 1)
                {
                    data = new float[this.NumberOfBars + 1];
                    for (int i = 0; i < this.NumberOfBars + 1; i++)
                    {
                        data[i] = rnd.Next(100);
                    }
                }
                else
                {
                    // Adjust last random data
                    for (int i = 0; i < this.NumberOfBars + 1; i++)
                    {
                        // Each value moves by -15 to +14 and is then clamped to 0..100. Example:
                        // 50 becomes somewhere from 35 to 64.
                        data[i] = data[i] + rnd.Next(30) - 15;
                        if (data[i] < 0) data[i]  = 0;
                        if (data[i] > 100) data[i] = 100;
                    }
                }


            }
            if (data != null)
            {
                // Only the first NumberOfBars values are drawn, so the extra value is never shown.
                // With zero bars the loop never runs, so no division by zero happens.
                for (int i = 0; i < this.NumberOfBars; i++)
                {
                    int x = 0;
                    int y = 0;
                    int w = 0;
                    int h = 0;

                    switch(this.Direction)
                    {
                        case Direction.BottomToTop:
                            // Integer division leaves the remainder unused. Example: a 64-pixel
                            // width with 10 bars gives 6-pixel slots, and the last 4 columns stay
                            // empty. A value of 50 on a 32-pixel height gives a 16-pixel bar
                            // starting at y 16.
                            w = bmp.Width / this.NumberOfBars;
                            h = (int)(data[i] * bmp.Height / 100);
                            x = i * w;
                            y = bmp.Height - h;
                            // The gap is taken off the bar after x is placed, so bars keep their
                            // slot positions and the gap appears on their right side.
                            w -= this.BarGap;
                            break;
                        case Direction.TopToBottom:
                            w = bmp.Width / this.NumberOfBars;
                            h = (int)(data[i] * bmp.Height / 100);
                            x = i * w;
                            y = 0;
                            w -= this.BarGap;
                            break;
                        case Direction.RightToLeft:
                            w = (int)(data[i] * bmp.Width / 100);
                            h = bmp.Height / this.NumberOfBars;
                            y = i * h;
                            h -= this.BarGap;
                            // In this direction the bar is anchored to the left edge and grows
                            // rightward with its value.
                            x = 0;
                            break;
                        case Direction.LeftToRight:
                            w = (int)(data[i] * bmp.Width / 100);
                            h = bmp.Height / this.NumberOfBars;
                            y = i * h;
                            h -= this.BarGap;
                            // In this direction the bar is anchored to the right edge and grows
                            // leftward with its value.
                            x = bmp.Width - w;
                            break;
                    }

                    gc.FillRectangle(brush,new Rectangle(x,y,w,h ));
                }
            }

        }

        /// <summary>
        /// Nulls the brush after disposing it, so nothing keeps a disposed brush. The next first
        /// frame builds a new one.
        /// </summary>
        public override void EndEffect()
        {
            base.EndEffect();
            if (brush != null)
            {
                brush.Dispose();
                brush = null;
            }
        }

        public override string toXml()
        {
            string n = GetType().Name;
            String xml = "";

            xml += "<" + n + " ";
            xml += GetBaseXmlAttributes();

            xml += "Bars=\"" + NumberOfBars.ToString() + "\" ";
            xml += "Gap=\"" + BarGap.ToString() + "\" ";
            xml += "Color1=\"" + ColorTranslator.ToHtml(Color1) + "\" ";
            xml += "Color2=\"" + ColorTranslator.ToHtml(Color2) + "\" ";
            xml += "Direction=\"" + Direction.ToString() + "\" ";
            // Writes the flag as TRUE or FALSE, which is the exact text InitialiseFromXml checks
            // for.
            xml += "Random=\"" + (RandomData?"TRUE" : "FALSE") + "\" ";
            xml += ">";

            xml += GetBaseXmlNodes();

            xml += "</" + GetType().Name + ">";

            return xml;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            // The element name must match the runtime class name, the same name toXml writes.
            if (node.Name != GetType().Name)
            {
                throw new Exception("Invalid file format");
            }

            SetBaseXmlAttributes(node);

            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Bars":
                        // int.Parse throws on a malformed number, and the error is not caught
                        // here.
                        NumberOfBars = int.Parse(attr.Value);
                        break;
                    case "Gap":
                        BarGap = int.Parse(attr.Value);
                        break;
                    case "Color1":
                        Color1 = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "Color2":
                        Color2 = ColorTranslator.FromHtml(attr.Value);
                        break;
                    case "Random":
                        // Only the exact upper-case TRUE turns random data on. Any other text
                        // turns it off.
                        RandomData = (attr.Value == "TRUE");
                        break;
                    case "Direction":
                        // Enum.Parse needs one of the Direction names and throws on any other
                        // text.
                        Direction = (Direction)Enum.Parse(typeof(Direction), attr.Value);
                        break;
                }
            }
        }
    }
}
