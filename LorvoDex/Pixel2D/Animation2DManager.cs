/*
 * Drives a list of 2D pixel animations over a shared pixel grid, rendering one frame per 40 ms
 * step and advancing a tick counter until the animations finish or a duration runs out. Playback
 * either runs on a private background thread started by Start, or is driven by the caller through
 * PlayEvents with its own millisecond clock. Each frame blanks the pixels, ticks every animation
 * in list order, draws the background effect, then notifies display listeners and optionally
 * transmits to the lights. PlayInit resets the clock and animations before a run and PlayComplete
 * blanks the grid afterwards. The animation list and background effect can be saved and loaded
 * with BinaryFormatter or as XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml;
using LorvoDex.Protocols;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    [Serializable]
    public class Animation2DManager : IDisposable
    {
        /// <summary>
        /// The grid is not serialized, so it has to be assigned again before Start, which does
        /// nothing while it is null.
        /// </summary>
        [NonSerialized()]
        private PixelItem _pixelGrid;

        /// <summary>
        /// Receives lastDuration: 0 on the first cycle after PlayInit, otherwise the tick count of
        /// the previous cycle (at least 1).
        /// </summary>
        public delegate void CycleStart(int tick);
        /// <summary>
        /// canIgnore is true for per-frame updates and false for the final update sent from
        /// PlayComplete.
        /// </summary>
        public delegate void Updated(int clock, double elapsedms, bool canIgnore);

        public IColourEffect BackgroundEffect { get; set; }

        /// <summary>
        /// Reset to 0 by PlayInit and on auto-repeat, and incremented once per frame that does not
        /// finish a cycle.
        /// </summary>
        public int ClockTick { get; set; }
        public int ClockSpeed { get; set; }
        /// <summary>
        /// Milliseconds; 0 means no time limit, so the cycle runs until every animation and the
        /// background report completion.
        /// </summary>
        public int Duration { get; set; }
        public bool AutoRepeat { get; set; }
        public bool ControlLights { get; set; }
        /// <summary>
        /// When set, frames clear colourForScreenOnly instead of colour, and the flag is also
        /// passed to DrawBackground.
        /// </summary>
        public bool UseScreenOnly { get; set; }
        public PixelItem PixelGrid 
        {
            get
            {
                return _pixelGrid;
            }

            // Handlers run before the field is stored, so they receive the new grid while
            // PixelGrid still returns the old one.
            set
            {
                if (this.onPixelGridChange != null)
                    this.onPixelGridChange(value);

                _pixelGrid = value;
            }
        }

        /// <summary>
        /// The field: target applies the attribute to the event's backing field, keeping
        /// subscribers out of serialization.
        /// </summary>
        [field: NonSerialized()]
        public event CycleStart CycleStarting;
        [field: NonSerialized()]
        public event Updated displayUpdate;

        public delegate void PixelGridChange(PixelItem pixelGrid);
        public event PixelGridChange onPixelGridChange;

        /// <summary>
        /// Guarded by lock(this) in Add and when each frame copies it.
        /// </summary>
        List<Base2DAnimation> animations = new List<Base2DAnimation>();
        [NonSerialized()]
        private Thread thread = null;
        /// <summary>
        /// Starts true; Start clears it before launching the thread, and setting it true ends the
        /// loop after the current sleep and frame.
        /// </summary>
        [NonSerialized()]
        private bool stopThread = true;
        /// <summary>
        /// Set true by PlayInit; in thread mode light output happens only when this and
        /// ControlLights are both true.
        /// </summary>
        private bool licenceValid;
        private int lastDuration;
        private bool completed;
        /// <summary>
        /// -1 means the next frame takes its currentMs as the start of the cycle.
        /// </summary>
        private int cycleStartTime;
        int elapsedms;
        /// <summary>
        /// -1 means the next PlayEvents call renders a frame immediately instead of waiting for the
        /// delay.
        /// </summary>
        int lastCalled = -1;

        public Animation2DManager()
        {
            ClockTick = 0;
            ClockSpeed = 100;
            Duration = 0;
            AutoRepeat = false;
            ControlLights = true;
            UseScreenOnly = false;

            // A one-colour black blend, so by default the background draws as black.
            MultiColourBlender col = new MultiColourBlender(1);
            col.AddColour(Color.Black);
            BackgroundEffect = col;
        }

        public void Add(Base2DAnimation anim)
        {
            lock (this)
            {
                // With a thread running, PlayInit has already initialised the others, so a late
                // addition is initialised here against the current grid.
                if (this.thread != null)
                {
                     anim.Init(PixelGrid);
                }

                animations.Add(anim);
            }
        }

        public List<Base2DAnimation> GetAnimationList()
        {
            return this.animations;
        }

        /// <summary>
        /// With a thread, this only signals it and the thread calls PlayComplete itself; without
        /// one, the grid is blanked at once and completed is set so later frames do nothing.
        /// </summary>
        public void Stop()
        {
            if (this.thread != null)
            {
                this.stopThread = true;
            }
            else
            {
                this.PlayComplete();
                this.completed = true;
            }
        }

        public void Start(bool useThread = true)
        {
            lock (this)
            {
                // No grid means no run, in either mode.
                if (this.PixelGrid == null) return;

                if (useThread)
                {
                    // A second threaded Start while a run is active has no effect.
                    if (thread == null)
                    {
                        this.stopThread = false;
                        thread = new Thread(this.Thread_Main);
                        thread.Start();
                    }
                }
                else
                {
                    // Manual mode only resets state; the caller must then call PlayEvents
                    // repeatedly.
                    this.PlayInit();
                    this.lastCalled = -1;
                }
            }
        }

        public void Dispose()
        {
            // Only signals the thread to stop; it does not wait for it to exit.
            this.stopThread = true;
        }
 
        /// <summary>
        /// Shared frame interval: the thread sleeps this long and PlayEvents skips calls closer
        /// together than this.
        /// </summary>
        public static int Delay()
        {
            return 40; // 40 ms
        }

        /// <summary>
        /// Main thread for playing the animation
        /// </summary>
        private void Thread_Main()
        {
            this.PlayInit();

            // currentMs for each frame is measured from here, so a cycle's elapsed time is
            // relative to the thread's start.
            DateTime start = DateTime.Now;
            while (stopThread == false)
            {
                Thread.Sleep(Delay());
                // DoEvents returns true once the run completes (or the grid is null), which ends
                // the loop; display output is always on in thread mode.
                if (DoEvents(true, this.ControlLights && this.licenceValid, (int)(DateTime.Now - start).TotalMilliseconds))
                {
                    stopThread = true;
                }
            }

            this.PlayComplete();

            this.completed = true;
            // Cleared so a later Start can create a new thread.
            this.thread = null;
        }

        /// <summary>
        /// Called to initialise the animation (stopping and starting).
        /// </summary>
        private void PlayInit()
        {
            if (this.BackgroundEffect != null)
                this.BackgroundEffect.Reset();

            this.licenceValid = true;
            PixelGrid.AllLedsOff(false); // turn off all pixels
            foreach (Base2DAnimation anim in animations)
            {
                // reset the pallete and extract pixel groups
                // ready for the run.
                anim.Init(PixelGrid);
            }

            this.lastDuration = 0;
            this.ClockTick = 0;
            this.completed = false;
            // -1 so the first frame records its own time as the cycle start.
            this.cycleStartTime = -1;
        }

        private void PlayComplete()
        {
            PixelGrid.AllLedsOff(false);
            // Sends the blanked grid to the lights so the run ends with them dark.
            if (this.ControlLights && this.licenceValid)
                PixelGrid.TransmitRS485(false);

            if (this.displayUpdate != null)
            {
                displayUpdate(ClockTick, elapsedms, false);
            }

            PixelGrid.UpdateCompleted();
        }

        /// <summary>
        /// Example: lastCalled 1000, call at 1030 gives 30 &lt; 40, so nothing renders and false is
        /// returned; a call at 1045 renders and sets lastCalled to 1045. A skipped call returns
        /// false without checking completion.
        /// </summary>
        public bool PlayEvents(bool outputToDisplay, bool outputToLights, int currentMs)
        {
            if (lastCalled == -1 || (currentMs - lastCalled) >= Animation2DManager.Delay())
            {
                lastCalled = currentMs;
                return DoEvents(outputToDisplay, outputToLights, currentMs);
            }
            return false;
        }

        /// <summary>
        /// Called by the Timer each time
        /// </summary>
        private bool DoEvents(bool outputToDisplay, bool outputToLights, int currentMs)
        {
            // No grid counts as finished, which also ends a thread loop.
            if (PixelGrid == null) 
                return true;

            if (this.completed == false)
            {
                // Fires on the first frame of each cycle, including restarts after AutoRepeat
                // resets ClockTick.
                if (this.ClockTick == 0 && this.CycleStarting != null)
                {
                    CycleStarting(lastDuration);
                }

                if (this.cycleStartTime == -1)
                    this.cycleStartTime = currentMs;


                this.elapsedms = currentMs - this.cycleStartTime;

                bool isDone = true;
                bool pixelsChanged = false;
                bool lightsComplete;
                Base2DAnimation[] currentAnimations;
                lock (this)
                {
                    // Iterating a copy lets Add run on another thread without changing the list
                    // mid-frame.
                    currentAnimations = animations.ToArray();
                }
                lock (PixelGrid)
                {
                    // First Render Animations..
                    foreach (Pixel pixel in PixelGrid.Pixels)
                    {
                        if (UseScreenOnly)
                            pixel.colourForScreenOnly = Color.Black;
                        else
                            pixel.colour = Color.Black;
                    }

                    foreach (var anim in currentAnimations)
                    {
                        // isDone tells each animation whether every animation before it in the
                        // list has already completed this frame; with three animations where the
                        // second is still running, the third receives false.
                        Base2DAnimation.TickResult res = anim.Tick(this.ClockTick, PixelGrid, this.BackgroundEffect, isDone, this.elapsedms);
                        if (res != Base2DAnimation.TickResult.AnimationComplete)
                            isDone = false;

                        if (res == Base2DAnimation.TickResult.AnimationStepped) 
                            pixelsChanged = true;
                    }

                    // An unfinished background keeps the cycle going and counts as changed pixels.
                    bool complete = PixelGrid.DrawBackground(this.BackgroundEffect, this.UseScreenOnly);
                    isDone &= complete;
                    if (!complete) 
                        pixelsChanged = true;
                }

                if (displayUpdate != null & outputToDisplay)
                {
                    displayUpdate(this.ClockTick, elapsedms, true);
                }

                lightsComplete = false;
                // Lights are only sent frames that changed something; the result is passed on to
                // ResetBits.
                if (outputToLights && pixelsChanged)
                {
                    lightsComplete = PixelGrid.TransmitRS485(true);
                }

                if (pixelsChanged)
                {
                    PixelGrid.UpdateCompleted();
                    PixelGrid.ResetBits(lightsComplete);
                }

                // Are We finished??
                if (isDone || (Duration > 0 && elapsedms >= Duration))
                {
                    lastDuration = this.ClockTick;
                    // Kept at least 1 so a cycle ending on tick 0 still reports a non-zero count
                    // to CycleStarting.
                    if (lastDuration == 0) 
                        lastDuration = 1;

                    if (this.AutoRepeat) 
                    {
                        // completed is never set on this path, so reaching Duration restarts the
                        // cycle instead of stopping it.
                        this.ClockTick = 0; 
                        this.cycleStartTime = -1;
                    }
                    else
                    {
                        // no repeating and we are done...
                        // OR
                        // fixed duration we are done.
                        if (this.Duration == 0 || elapsedms >= Duration)
                        {
                            this.completed = true;
                        }
                    }
                }
                else
                {
                    // The tick only advances on frames that do not end a cycle.
                    this.ClockTick = this.ClockTick + 1;
                }
            }

            return this.completed;
        }

        public void RemoveAnimation(int idx)
        {
            // RemoveAt throws ArgumentOutOfRangeException for an index outside the list.
            this.animations.RemoveAt(idx);
        }

        /// <summary>
        /// Used to save the whole animation to disk 
        /// ready for playback.
        /// </summary>
        /// <param name="str"></param>
        public void Serialize(FileStream str)
        {
            BinaryFormatter f = new BinaryFormatter();
            // The two objects are written in sequence, and Deserialize reads them back in the same
            // order.
            f.Serialize(str, this.animations);
            f.Serialize(str, this.BackgroundEffect);
        }

        /// <summary>
        /// Used to load the whole animation from disk 
        /// ready for playback.
        /// </summary>
        /// <param name="str"></param>
        public void Deserialize(FileStream str)
        {
            BinaryFormatter f = new BinaryFormatter();
            f.Binder = new SavedFileBinder();
            // Replaces the list; the loaded animations are initialised by the next PlayInit.
            this.animations = (List<Base2DAnimation>)f.Deserialize(str);
            this.BackgroundEffect = (IColourEffect)f.Deserialize(str);
        }

        public bool isRunning
        {
            get
            {
                // A fresh manager has completed false, so it reports running before Start is
                // called.
                return (this.completed == false);
            }
        }

        #region XMLProcessing
        public string toXml()
        {
            string xml = "";
            xml += "<Animation ";
            xml += "ClockSpeed=\"" + this.ClockSpeed.ToString() + "\" ";
            xml += "Duration=\"" + this.Duration.ToString() + "\" ";
            // bool.ToString writes "True" or "False", matching the case-sensitive "True" check on
            // load.
            xml += "AutoRepeat=\"" + this.AutoRepeat.ToString() + "\" ";
            xml += ">\r\n";

            if (this.BackgroundEffect != null)
                xml += this.BackgroundEffect.toXml();

            // Animations follow the background effect as child elements, in list order.
            foreach (var anim in animations)
            {
                xml += anim.toXml();
            }

            xml += "</Animation>\r\n";

            return xml;
        }

        /// <summary>
        /// Initialises this object from its XML representation.
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            // Any other root element name throws, before anything is changed.
            if (node.Name != "Animation") throw new Exception("Invalid file format - Animation Expected");

            foreach (XmlNode child in node.Attributes)
            {
                switch (child.Name)
                {
                    case "ClockSpeed":
                        // int.Parse throws FormatException on a non-numeric value; unrecognised
                        // attributes are ignored.
                        this.ClockSpeed = int.Parse(child.Value);
                        break;
                    case "Duration":
                        this.Duration = int.Parse(child.Value);
                        break;
                    case "AutoRepeat":
                        this.AutoRepeat = child.Value == "True";
                        break;
                }
            }

            if (node.HasChildNodes)
            {
                XmlNode child;

                // Children are read in document order and appended to the existing list without
                // clearing it; unknown element names are skipped.
                for (child = node.FirstChild; child != null; child = child.NextSibling)
                {
                    switch (child.Name)
                    {
                        case "ColourBlend":
                            // Each ColourBlend replaces the background effect, so the last one in
                            // the document wins.
                            this.BackgroundEffect = new MultiColourBlender();
                            this.BackgroundEffect.InitialiseFromXml(child);
                            break;
                        case "MeteorShower":
                            MeteorShower mshower = new MeteorShower();
                            mshower.InitialiseFromXml(child);
                            this.animations.Add(mshower);
                            break;

                        case "TextAnimation":
                            TextAnimation tanim = new TextAnimation();
                            tanim.InitialiseFromXml(child);
                            this.animations.Add(tanim);
                            break;

                        case "RapidFire":
                            RapidFire fire = new RapidFire();
                            fire.InitialiseFromXml(child);
                            this.animations.Add(fire);
                            break;

                        case "Chase":
                            Chase chase = new Chase();
                            chase.InitialiseFromXml(child);
                            this.animations.Add(chase);
                            break;

                        case "Spiral":
                            Spiral spiral = new Spiral();
                            spiral.InitialiseFromXml(child);
                            this.animations.Add(spiral);
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
