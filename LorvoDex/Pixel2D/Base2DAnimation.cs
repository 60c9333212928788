/*
 * Provides the shared timing and repeat logic for 2D animations; subclasses supply Init and Draw.
 * The manager calls Tick once per step with the cycle's tick count and elapsed milliseconds. Tick
 * works out whether the animation has started, whether to only redraw or also advance, and whether
 * it must finish, then maps Draw's DrawingStatus to a TickResult. Timing settings appear in a
 * property grid and round-trip through XML attributes. The per-run counters are not serialized and
 * are reset whenever tick 0 arrives.
 */
using System;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// Common base for the 2D animations (Meteor Shower, Text,
    /// Rapid Fire, Chase, Spiral) which all need calling, moving
    /// and updating.
    /// </summary>
    [Serializable]
    public abstract class Base2DAnimation
    {
        // Stuff needed temporary for animation 
        [NonSerialized()]
        private int currentLoop;
        [NonSerialized()]
        private int skippedTicks;
        /// <summary>
        /// Counts the steps since the last advance and is compared with Speed in Tick.
        /// </summary>
        [NonSerialized()]
        private DrawingStatus status;
        /// <summary>
        /// Elapsed milliseconds at which this animation first ran in the current cycle, or -1
        /// before that. It is the base for Duration when StartTime is negative.
        /// </summary>
        [NonSerialized()]
        private double startedMs;

        /// <summary>
        /// Only AnimationComplete keeps the manager's isDone true, and only AnimationStepped marks
        /// the pixels as changed.
        /// </summary>
        public enum TickResult 
        { 
            AnimationNotStarted, 
            AnimationStepped, 
            AnimationRedraw, 
            AnimationComplete 
        }

        public abstract void Init(LorvoDex.Generic.IPixelLayout display);

        protected abstract DrawingStatus Draw(
                                                IColourEffect background,
                                                PixelItem display,
                                                DrawingFlags flags);

        public Base2DAnimation()
        {
            this.StartTime = 0;
            this.Duration = 0;
            // Speed 5 means the animation advances once every sixth tick.
            this.Speed = 5;
            this.MaxRepeats = 0;
            this.AutoRepeat = false;
        }

        [Category("Time")]
        [Description("Determines when this animation starts. A value of 0 starts with the animation block. A value of -1 will start when the previous animation is complete.")]
        [DisplayName("Start Time (seconds)")]
        public float StartTime { get; set; }

        [Category("Time")]
        [Description("Specifies the duration of this animation.")]
        [DisplayName("Duration (seconds)")]
        public float Duration { get; set; }

        [Category("Repeat")]
        [Description("If true will automatically repeat the animation when it reaches the end.")]
        [DisplayName("Auto Repeat")]
        public bool AutoRepeat { get; set; }

        [Category("Repeat")]
        [Description("Specifies the maximum number of auto repeats.")]
        [DisplayName("Maximum Repeats")]
        public int MaxRepeats { get; set; }

        [Category("Time")]
        [Description("Specifies the speed of the animation (0 Fastest).")]
        [DisplayName("Animation Speed")]
        public int Speed { get; set; }

        [ReadOnly(true)]
        public string DisplayName
        {
            get
            {
                return TimeString() + ToString();
            }
        }

        #region XMLProcessing
        /// <summary>
        /// Returns bare attributes only; subclasses wrap them in their own element. Numbers are
        /// written and parsed with the current culture.
        /// </summary>
        public virtual string toXml()
        {
            string xml = "";
            xml += "StartTime=\"" + this.StartTime.ToString() + "\" ";
            xml += "Duration=\"" + this.Duration.ToString() + "\" ";
            xml += "AutoRepeat=\"" + this.AutoRepeat.ToString() + "\" ";
            xml += "MaxRepeats=\"" + this.MaxRepeats.ToString() + "\" ";
            xml += "Speed=\"" + this.Speed.ToString() + "\" ";
            return xml;
        }

        /// <summary>
        /// Speed and MaxRepeats are parsed as short, so values outside the short range throw even
        /// though the properties are int. AutoRepeat is matched case-insensitively here.
        /// </summary>
        public virtual void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode child in node.Attributes)
            {
                switch (child.Name)
                {
                    case "StartTime":
                        this.StartTime = float.Parse(child.Value);
                        break;

                    case "Duration":
                        this.Duration = float.Parse(child.Value);
                        break;

                    case "Speed":
                        this.Speed = short.Parse(child.Value);
                        break;

                    case "AutoRepeat":
                        this.AutoRepeat =  child.Value.ToUpper() == "TRUE";
                        break;

                    case "MaxRepeats":
                        this.MaxRepeats = short.Parse(child.Value);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Called by the animation manager to see if we
        /// need to call draw.
        /// </summary>
        /// <param name="display">The Pixel data to Draw</param>
        /// <param name="currentTicks">Time in ticks of this cycle</param>
        /// <param name="background">Background effect to Apply</param>
        /// <param name="PreviousComplete">Flag to say if the previous Aniamtion was complete</param>
        /// <returns></returns>
        internal TickResult Tick(int currentTicks, PixelItem display, IColourEffect background, bool PreviousComplete, double elapsedms)
        {
            DrawingStatus res;

            // Tick 0 resets the per-run counters, so every cycle of the manager restarts all
            // animations.
            if (currentTicks == 0)
            {
                this.currentLoop = 0;
                this.status = DrawingStatus.Running;
                this.skippedTicks = 0;
                this.startedMs = -1;
            }

            if (this.status == DrawingStatus.AnimationComplete)
                return TickResult.AnimationComplete;

            // Example: StartTime 1.5 holds the animation back until 1500 ms have elapsed. Any
            // negative StartTime waits until every earlier animation is complete.
            if (this.StartTime * 1000 > elapsedms || (this.StartTime < 0 && PreviousComplete == false))
            {
                return TickResult.AnimationNotStarted;
            }

            if (this.startedMs < 0)
                this.startedMs = elapsedms;

            // Finishing is asked for once a cycle has completed or Duration has run out. Example:
            // StartTime 2 and Duration 3 finish after 5000 ms. StartTime -1 starting at 800 ms
            // with Duration 3 finishes after 3800 ms.
            DrawingFlags d = DrawingFlags.None;

            // Need to finish this cycle - so we stop at a sensible
            // point.
            if (this.status == DrawingStatus.CycleComplete || 
                (this.Duration > 0 && (elapsedms > ((this.StartTime < 0 ? this.startedMs : this.StartTime * 1000) + this.Duration * 1000))))
            {
                d = DrawingFlags.Finishing;
            }

            // Uses a post-increment. With Speed 5 the counter values 0 to 4 redraw and the sixth
            // tick advances. With Speed 0 every tick advances.
            if (this.skippedTicks++ < this.Speed)
            {
                // maintain the drawing (ie keep what we already
                // drew) but do not modify/process.
                res = Draw(background, display, d);
                // Draw's result is ignored on redraw steps, so completion is only noticed on an
                // advancing step.
                return TickResult.AnimationRedraw;
            }
            else
            {
                this.skippedTicks = 0;
                // then get on with advancing the animation 
                d |= DrawingFlags.AdvanceAnimation;
                res = Draw(background, display, d);
            }

            if (res == DrawingStatus.AnimationComplete)
            {
                this.status = DrawingStatus.AnimationComplete;
            }
            else if (res == DrawingStatus.CycleComplete)
            {
                // With AutoRepeat and loops left, status stays Running and drawing simply
                // continues. Example: MaxRepeats 3 draws three cycles before Finishing is set.
                // MaxRepeats 0 stops after the first cycle.
                if (this.AutoRepeat && ++this.currentLoop < this.MaxRepeats)
                {
                }
                else
                {
                    this.status = DrawingStatus.CycleComplete;
                }
            }
            return TickResult.AnimationStepped;
        }

        public string TimeString()
        {
            string res = "";
            // Only exactly -1 shows "(Prev.)". Other values are formatted as numbers, so 2.5 gives
            // "(02.50)   ".
            if (StartTime == -1)
                res = "(Prev.)   ";
            else
                res = String.Format("({0:00.00})   ", StartTime);
            return res;
        }
    }
}
