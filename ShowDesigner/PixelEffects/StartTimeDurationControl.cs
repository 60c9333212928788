/*
 * Lets the user edit a time window in milliseconds either as two "mm:ss.cc" text boxes (start and
 * duration) or by dragging a range slider whose units are 10 ms. Init must be called first; until
 * it finishes, isLoading makes both change handlers return without doing anything. Each handler
 * updates the other view and the StartTime and Duration properties, using codeSet to stop the view
 * it writes from re-entering a handler. Unparsable or out-of-range text is marked with a red
 * border, which isValid reads back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class StartTimeDurationControl : UserControl
    {
        /// <summary>
        /// True while a handler is writing to the other view, so the change event that write raises
        /// is ignored instead of looping back.
        /// </summary>
        private bool codeSet = false;
        private bool isLoading = true;

        /// <summary>
        /// Allowed range in milliseconds; the text handler checks start against Min and start plus
        /// duration against Max.
        /// </summary>
        private int Min;

        private int Max;

        public int Duration { get; private set; }

        public int StartTime { get; private set; }

        public StartTimeDurationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Slider positions are milliseconds divided by 10 with integer division, so rangeMax 60000
        /// gives a slider maximum of 6000 and any remainder below 10 ms is dropped.
        /// </summary>
        public void Init(int startTime, int duration, int rangeMin, int rangeMax)
        {
            Min = rangeMin;
            Max = rangeMax;
            
            Duration = duration;
            StartTime = startTime;

            this.rangeSlider1.Minimum = rangeMin / 10;
            this.rangeSlider1.Maximum = rangeMax / 10;
            this.rangeSlider1.TicksStep = 10;
            this.rangeSlider1.MinimumAbsoluteRange = 5;

            SetTextBoxes(startTime, duration);
            SetSlider(startTime, duration);

            // Cleared last so the events raised by filling the text boxes and slider above are
            // ignored.
            isLoading = false;
        }

        private void SetTextBoxes(int startTime, int duration)
        {
            try
            {
                // Milliseconds times 10000 gives TimeSpan ticks; only minutes, seconds and
                // hundredths are shown, so 65430 ms becomes "01:05.43".
                TimeSpan start = new TimeSpan(startTime * 10000L);
                this.tbStartTime.Text = start.Minutes.ToString("00") + ":" + start.Seconds.ToString("00") + "." + (start.Milliseconds / 10).ToString("00");
                TimeSpan dur = new TimeSpan(duration * 10000L);
                this.tbDuration.Text = dur.Minutes.ToString("00") + ":" + dur.Seconds.ToString("00") + "." + (dur.Milliseconds / 10).ToString("00");

                // Writing valid values clears any red marking left by the text handler, which also
                // makes isValid true again.
                if (this.tbStartTime.Border.BorderColor != Color.Empty)
                {
                    this.tbStartTime.Border.BorderWidth = 0;
                    this.tbStartTime.Border.BorderColor = Color.Empty;

                    this.rangeSlider1.RangeValueColor = Color.Empty;
                }
                if (this.tbDuration.Border.BorderColor != Color.Empty)
                {
                    this.tbDuration.Border.BorderWidth = 0;
                    this.tbDuration.Border.BorderColor = Color.Empty;
                    
                    this.rangeSlider1.RangeValueColor = Color.Empty;
                }
                
            }
            catch { }
        }

        private void SetSlider(int startTime, int duration, Color? colour = null)
        {
            try
            {
                // Example: start 1500 ms and duration 2500 ms give a slider range of 150 to 400.
                this.rangeSlider1.Value = new DevComponents.DotNetBar.RangeValue(startTime / 10, startTime / 10 + duration / 10);
                if (colour != null) this.rangeSlider1.RangeValueColor = (Color)colour;
                else this.rangeSlider1.RangeValueColor = Color.Empty;
            }
            catch { }
        }

        private void rangeSlider1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            // codeSet is true when the slider moved because the text handler called SetSlider;
            // that change must not rewrite the text being typed.
            if (!codeSet)
            {
                codeSet = true;

                try
                {
                    // Converts slider units back to milliseconds: a range of 150 to 400 gives
                    // start 1500 and duration 2500.
                    int newDuration = this.rangeSlider1.Value.Max * 10 - this.rangeSlider1.Value.Min * 10;
                    SetTextBoxes(this.rangeSlider1.Value.Min * 10, newDuration);
                    // The event fires only when the duration really changes; a moved start time
                    // updates StartTime without raising anything.
                    if (Duration != newDuration)
                    {
                        Duration = newDuration;
                        if (this.OnDurationChanged != null) this.OnDurationChanged.Invoke(this, newDuration);
                    }

                    StartTime = this.rangeSlider1.Value.Min * 10;
                }
                catch { }
                finally
                {
                    // Reset in finally so a swallowed exception cannot leave both handlers
                    // disabled.
                    codeSet = false;
                }
            }
        }

        public delegate void DurationChangedHandler(object sender, int newDuration);

        public event DurationChangedHandler OnDurationChanged;

        /// <summary>
        /// Handles TextChanged for both tbStartTime and tbDuration, so every edit re-parses both
        /// boxes.
        /// </summary>
        private void tbStartTime_TextChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            if (!codeSet)
            {
                codeSet = true;

                try
                {
                    bool allOk = true;
                    int start = 0;
                    int dur = 0;

                    // Expected form is minutes, seconds and hundredths split on ':' and '.';
                    // anything other than three integer parts marks the box red.
                    string[] startParts = this.tbStartTime.Text.Split(new char[] { ':', '.' });
                    int m;
                    int s;
                    int ms;
                    if (startParts.Length != 3 || !int.TryParse(startParts[0], out m) || !int.TryParse(startParts[1], out s) || !int.TryParse(startParts[2], out ms))
                    {
                        this.tbStartTime.Border.BorderWidth = 2;
                        this.tbStartTime.Border.BorderColor = Color.Red;
                        allOk = false;
                    }
                    else
                    {
                        this.tbStartTime.Border.BorderWidth = 0;
                        this.tbStartTime.Border.BorderColor = Color.Empty;

                        // Hundredths are scaled by 10 to milliseconds, so "01:05.43" gives 65430.
                        start = (int)(new TimeSpan(0, 0, m, s, ms * 10).TotalMilliseconds);
                    }

                    string[] durationParts = this.tbDuration.Text.Split(new char[] { ':', '.' });
                    if (durationParts.Length != 3 || !int.TryParse(durationParts[0], out m) || !int.TryParse(durationParts[1], out s) || !int.TryParse(durationParts[2], out ms))
                    {
                        this.tbDuration.Border.BorderWidth = 2;
                        this.tbDuration.Border.BorderColor = Color.Red;
                        allOk = false;
                    }
                    else
                    {
                        this.tbDuration.Border.BorderWidth = 0;
                        this.tbDuration.Border.BorderColor = Color.Empty;

                        dur = (int)(new TimeSpan(0, 0, m, s, ms * 10).TotalMilliseconds);
                    }

                    // Out-of-range values still move the slider, clamped and coloured red, but
                    // leave StartTime and Duration unchanged and raise no event.
                    if (allOk)
                    {
                        if (start < Min)
                        {
                            this.tbStartTime.Border.BorderWidth = 2;
                            this.tbStartTime.Border.BorderColor = Color.Red;

                            SetSlider(Min, dur, Color.Red);
                        }
                        else if (start + dur > Max)
                        {
                            this.tbDuration.Border.BorderWidth = 2;
                            this.tbDuration.Border.BorderColor = Color.Red;

                            // Example: Max 60000, start 50000 and dur 15000 show the slider from
                            // 50000 to 60000 and mark the duration red.
                            SetSlider(start, Max - start, Color.Red);
                        }
                        else
                        {
                            // Called while codeSet is still true, so the slider's ValueChanged
                            // handler returns without rewriting the text.
                            SetSlider(start, dur);
                            if (Duration != dur)
                            {
                                Duration = dur;
                                if (this.OnDurationChanged != null) this.OnDurationChanged.Invoke(this, dur);
                            }

                            StartTime = start;
                        }
                    }
                }
                catch { }
                finally
                {
                    codeSet = false;
                }
            }
        }

        /// <summary>
        /// False while either box carries a border colour, which the code here sets only when
        /// marking an error red.
        /// </summary>
        public bool isValid
        {
            get
            {
                if (this.tbStartTime.Border.BorderColor != Color.Empty ||
                    this.tbDuration.Border.BorderColor != Color.Empty)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
