/*
 * A Windows Forms control that previews an LED pattern as a row of coloured rectangles, one per
 * LED. Pattern holds colours indexed by [frame, column]. Play fixes the control width and the
 * starting LED from Position, then starts a timer. Each tick moves to the next frame, shifts the
 * start LED by one when Movement is set, and repaints. OnPaint draws the current frame beginning
 * at the start LED and wraps around the end of the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.RGB
{
    public enum EffectPosition
    {
        Left,
        Right,
        Center,
        Fill,
        // The same positions under the names the Pattern animation saves.
        LEFT = Left,
        RIGHT = Right,
        CENTER = Center,
        CENTERED = Fill,
    }

    public enum EffectMovement
    {
        None,
        Left,
        Right,
        LEFT = Left,
        RIGHT = Right,
    }

    public enum AnimationDirection
    {
        FORWARD,
        REVERSE,
        MIRROR,
    }

    public enum EffectFade
    {
        NONE,
        FADEUP,
        FADEDOWN,

    }

    public class PatternPreview : UserControl
    {
        /// <summary>
        /// True if outline should be shown on leds
        /// </summary>
        public bool ShowOutline { get; set; }

        /// <summary>
        /// 2D color array of pattern
        /// </summary>
        public Color[,] Pattern { get; set; }
        
        /// <summary>
        /// Number of LEDs shown in the preview
        /// </summary>
        public int NumberOfPixels { get; set; }

        /// <summary>
        /// Set to true to repeat the animation instead of stopping after one pass
        /// </summary>
        public bool AutoRepeat { get; set; }
        /// <summary>
        /// Timer interval in milliseconds. Values of 10 or less are ignored and the previous
        /// interval is kept.
        /// </summary>
        public int Speed
        {
            get
            {
                return timer.Interval;
            }
            set
            {
                if (value > 10) timer.Interval = value;
            }
        }

        /// <summary>
        /// Where the pattern is placed along the LEDs
        /// </summary>
        public EffectPosition Position { get; set; }
        public EffectMovement Movement { get; set; }
        public AnimationDirection Direction { get; set; }

        /// <summary>
        /// Animation Timer handles animation rate
        /// </summary>
        private Timer timer = new Timer();
        

        /// <summary>
        /// Frame index (first dimension of Pattern), LED width in pixels, and the LED where the
        /// first pattern column is drawn.
        /// </summary>
        int playingFrameIdx;
        int ledSize;
        int ledStartIndex;

        /// <summary>
        /// Defaults: 100 LEDs, a 100 ms tick, Fill position, no movement, and outlines on.
        /// </summary>
        public PatternPreview()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            ShowOutline = true;
            this.Pattern = null;
            timer.Interval = 100;
            timer.Tick += timer_Tick;
            NumberOfPixels = 100;
            Position = EffectPosition.Fill;
            Movement = EffectMovement.None;
            Direction = AnimationDirection.FORWARD;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (this)
            {
                base.OnPaint(e);
                if (this.Pattern == null || NumberOfPixels <= 0) return;

                // Integer division: 232 pixels over 100 LEDs gives 2, so only 200 pixels are used
                // unless Play has resized the control.
                ledSize = this.Width / NumberOfPixels;
                int patternIndex = 0;
                int ledIndex = ledStartIndex;
                // Walks LEDs from ledStartIndex, wrapping past the last LED to 0, and stops on
                // returning to the start. With 10 LEDs and 3 columns, Fill paints columns
                // 0,1,2,0,1,2,... on every LED, while other positions stop after the third column.
                do
                {
                    Rectangle r = new Rectangle(ledIndex * ledSize, 0, ledSize, this.Height);
                    using (Brush b = new SolidBrush(this.Pattern[playingFrameIdx, patternIndex]))
                    {
                        e.Graphics.FillRectangle(b, r);
                    }
                    if (ShowOutline) e.Graphics.DrawRectangle(Pens.White, r);

                    if (++patternIndex >= (this.Pattern.GetLength(1)))
                    {
                        if (Position != EffectPosition.Fill) break;
                        patternIndex = 0;
                    }
                    if (++ledIndex >= NumberOfPixels)
                    {
                        ledIndex = 0;
                    }
                } while (ledIndex != ledStartIndex);

            }
        }
            
        public void Play()
        {
            lock (this)
            {
                if (this.Pattern == null) return;

                // Rounds half to even, so 2.5 becomes 2. A width of 232 over 100 LEDs gives 2 and
                // resizes the control to 200, so the LEDs fill it exactly.
                int ledWidth = (int)Math.Round((float)this.Width / NumberOfPixels, MidpointRounding.ToEven);
                this.Width = ledWidth * NumberOfPixels;
                playingFrameIdx = 0;

                // With 10 LEDs and 3 columns, Right starts at 7 (LEDs 7 to 9) and Center at
                // (10-3)/2 = 3. Left and Fill start at 0.
                if (Position == EffectPosition.Right)
                {
                    ledStartIndex = NumberOfPixels - this.Pattern.GetLength(1);
                }
                else if (Position == EffectPosition.Center)
                {
                    ledStartIndex = (NumberOfPixels - this.Pattern.GetLength(1)) / 2;
                }
                else
                {
                    ledStartIndex = 0;
                }

                this.Invalidate();
                timer.Start();
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            lock (this)
            {
                // After the last frame the index goes back to 0. Without AutoRepeat the timer
                // stops, and the final repaint shows the first frame.
                if (++playingFrameIdx >= this.Pattern.GetLength(0))
                {
                    playingFrameIdx = 0;
                    if (!this.AutoRepeat) timer.Stop();
                }
                // Shifts where the pattern starts by one LED per tick, wrapping at either end, so
                // the pattern scrolls while frames play.
                if (Movement == EffectMovement.Right)
                {
                    if (++ledStartIndex >= NumberOfPixels) ledStartIndex = 0;
                }
                else if (Movement == EffectMovement.Left)
                {
                    if (--ledStartIndex < 0) ledStartIndex = NumberOfPixels - 1;
                }
                this.Invalidate(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Sets the default size of 232 by 24 and the black background that shows between and
        /// around the LEDs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "PatternPreview";
            this.Size = new System.Drawing.Size(232, 24);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
