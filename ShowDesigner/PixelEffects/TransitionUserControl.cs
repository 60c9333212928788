/*
 * Lets the user pick in and out transition styles, their durations, step counts and a beat to step
 * on, and turns those choices into a Transition. The range slider spans the effect's whole
 * duration. Its lower handle is the in duration, and the gap from its upper handle to Maximum is
 * the out duration. Two text boxes show the same two values as mm:ss.cc. Init or DurationChanged
 * must set the slider's Maximum before the durations mean anything, and the shared codeSet flag
 * stops the slider and text-box handlers from echoing each other's updates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class TransitionUserControl : UserControl
    {
        public LorvoDex.Show.PixelEffects.Transition Transition
        {
            // Returns null when both styles are None or unselected, or when both durations are
            // zero; because && binds tighter than ||, either pair alone is enough.
            get
            {
                // if we're set to none, just return null
                if(cbTransitionIn.SelectedIndex <= 0 && cbTransitionOut.SelectedIndex <= 0 || (rangeSlider1.Value.Min == 0 && rangeSlider1.Maximum  - rangeSlider1.Value.Max == 0))
                {
                    return null;
                }
                
                // Styles and beat are cast straight from the combo indices, so index i becomes
                // enum value i. With Maximum 1000 and slider value (200, 700), InDuration is 200
                // and OutDuration is 1000 - 700 = 300.
                return new Show.PixelEffects.Transition()
                {
                    InStyle = (Generic.TransitionStyle)cbTransitionIn.SelectedIndex,
                    InDuration = (int)rangeSlider1.Value.Min,

                    OutStyle = (Generic.TransitionStyle)cbTransitionOut.SelectedIndex,
                    OutDuration = (int)(rangeSlider1.Maximum - rangeSlider1.Value.Max),

                    StepsIn = (int)nudStepsIn.Value,
                    StepsOut = (int)nudStepsOut.Value,

                    StepOnBeat = (Generic.EBeatType)cbStepOnBeat.SelectedIndex
                };
            }
        }

        /// <summary>
        /// Each style list starts with None at index 0, which the Transition getter reads as no
        /// style; every later position is cast to and from an enum value in both the getter and
        /// Init, so reordering items changes the stored style.
        /// </summary>
        public TransitionUserControl()
        {
            InitializeComponent();
            cbTransitionIn.Items.Add("None");
            cbTransitionIn.Items.Add("Fade In");
            cbTransitionIn.Items.Add("In from Right ");
            cbTransitionIn.Items.Add("In from Left");
            cbTransitionIn.Items.Add("In from Bottom");
            cbTransitionIn.Items.Add("In from Top");
            cbTransitionIn.Items.Add("Fade In from Right ");
            cbTransitionIn.Items.Add("Fade In from Left");
            cbTransitionIn.Items.Add("Fade In from Bottom");
            cbTransitionIn.Items.Add("Fade In from Top");
            cbTransitionIn.Items.Add("Swipe Left");
            cbTransitionIn.Items.Add("Swipe Right");
            cbTransitionIn.Items.Add("Swipe Up");
            cbTransitionIn.Items.Add("Swipe Down");
            cbTransitionIn.Items.Add("Implode");
            cbTransitionIn.Items.Add("Zoom In");
            cbTransitionIn.Items.Add("Zoom Out");
            cbTransitionIn.SelectedIndex = 0;

            cbTransitionOut.Items.Add("None");            
            cbTransitionOut.Items.Add("Fade Out");
            cbTransitionOut.Items.Add("Out to Left");
            cbTransitionOut.Items.Add("Out to Right");
            cbTransitionOut.Items.Add("Out to top");
            cbTransitionOut.Items.Add("Out to Bottom");
            cbTransitionOut.Items.Add("Fade Out to Left");
            cbTransitionOut.Items.Add("Fade Out to Right");
            cbTransitionOut.Items.Add("Fade Out to Top");
            cbTransitionOut.Items.Add("Fade Out to Bottom");
            cbTransitionOut.Items.Add("Swipe Left");
            cbTransitionOut.Items.Add("Swipe Right");
            cbTransitionOut.Items.Add("Swipe Up");
            cbTransitionOut.Items.Add("Swipe Down");
            cbTransitionOut.Items.Add("Explode");
            cbTransitionOut.Items.Add("Zoom In");
            cbTransitionOut.Items.Add("Zoom Out");
            cbTransitionOut.SelectedIndex = 0;

            cbStepOnBeat.Items.Add("NONE");
            cbStepOnBeat.Items.Add("BEAT_A");
            cbStepOnBeat.Items.Add("BEAT_B");
            cbStepOnBeat.Items.Add("BEAT_C");
            cbStepOnBeat.Items.Add("BEAT_C");
            cbStepOnBeat.SelectedIndex = 0;
        }

        /// <summary>
        /// Prepares the control for an effect lasting duration milliseconds and loads an existing
        /// transition, which may be null.
        /// </summary>
        public void Init(int duration, Generic.ITransition transition)
        {
            rangeSlider1.Minimum = 0;
            rangeSlider1.Maximum = duration;
            rangeSlider1.TicksStep = 10;
            rangeSlider1.MinimumAbsoluteRange = 5;

            // Durations are loaded only when together they fit inside the duration; otherwise both
            // are zeroed. The styles, steps and beat below are still restored from any non-null
            // transition, so an oversized one keeps its styles but loses its timing.
            if (transition != null && transition.InDuration + transition.OutDuration <= duration)
            {
                SetTextBoxes(transition.InDuration, transition.OutDuration);
                SetSlider(transition.InDuration, transition.OutDuration);
            }
            else
            {
                SetTextBoxes(0, 0);
                SetSlider(0, 0);
                
                cbTransitionIn.SelectedIndex = 0;
                cbTransitionOut.SelectedIndex = 0;
            }

            if (transition != null)
            {
                // Styles past the end of the list are skipped, and any other failure to select is
                // ignored, leaving the current selection.
                if ((int)transition.InStyle < cbTransitionIn.Items.Count)
                {
                    try
                    {
                        cbTransitionIn.SelectedIndex = (int)transition.InStyle;
                    }
                    catch { }
                }

                if ((int)transition.OutStyle < cbTransitionOut.Items.Count)
                {
                    try
                    {
                        cbTransitionOut.SelectedIndex = (int)transition.OutStyle;
                    }
                    catch { }
                }

                // NumericUpDown throws when given a value outside its Minimum and Maximum; that is
                // ignored and the previous count stays.
                try { nudStepsIn.Value = (decimal)transition.StepsIn; }
                catch { }

                try { nudStepsOut.Value = (decimal)transition.StepsOut; }
                catch { }

                try
                {
                    cbStepOnBeat.SelectedIndex = (int)transition.StepOnBeat;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rescales the stored durations when the effect's length changes: each is clamped to the
        /// new length, and if together they still exceed it they are split evenly.
        /// </summary>
        public void DurationChanged(int newDuration)
        {
            int inDura = rangeSlider1.Value.Min;
            if (inDura > newDuration)
            {
                inDura = newDuration;
            }

            int outDura = rangeSlider1.Maximum - rangeSlider1.Value.Max;
            if (outDura > newDuration)
            {
                outDura = newDuration;
            }

            // Example: Maximum 1000 with value (400, 700) gives in 400 and out 300; for
            // newDuration 500 neither is clamped, but 700 > 500, so both become floor(500 / 2) =
            // 250.
            if (inDura + outDura > newDuration)
            {
                inDura = (int)Math.Floor((newDuration / 2f));
                outDura = inDura;
            }
            // The slider is opened to its full range before Maximum changes. The last SetSlider
            // must come after the change because the upper handle is computed as Maximum minus the
            // out duration.
            SetSlider(0, 0);

            rangeSlider1.Maximum = newDuration;
            SetTextBoxes(inDura, outDura);
            SetSlider(inDura, outDura);
        }

        /// <summary>
        /// Writes both millisecond durations into the text boxes as mm:ss.cc and clears any red
        /// error marking, since values from code are taken as valid; this is what makes isValid
        /// true again.
        /// </summary>
        private void SetTextBoxes(int inDuration, int outDuration)
        {
            try
            {
                TimeSpan duration = new TimeSpan(inDuration * TimeSpan.TicksPerMillisecond);
                // Example: 83456 ms gives Minutes 1, Seconds 23 and Milliseconds 456, shown as
                // 01:23.45 with the hundredths truncated. Only the Minutes component is used, so
                // any whole hours are dropped.
                tbInDuration.Text = duration.Minutes.ToString("00") + ":" + duration.Seconds.ToString("00") + "." + (duration.Milliseconds / 10).ToString("00");

                duration = new TimeSpan(outDuration * TimeSpan.TicksPerMillisecond);
                tbOutDuration.Text = duration.Minutes.ToString("00") + ":" + duration.Seconds.ToString("00") + "." + (duration.Milliseconds / 10).ToString("00");

                if (tbInDuration.Border.BorderColor != Color.Empty)
                {
                    tbInDuration.Border.BorderWidth = 0;
                    tbInDuration.Border.BorderColor = Color.Empty;
                    rangeSlider1.RangeValueColor = Color.Empty;
                }
                if (tbOutDuration.Border.BorderColor != Color.Empty)
                {
                    tbOutDuration.Border.BorderWidth = 0;
                    tbOutDuration.Border.BorderColor = Color.Empty;
                    rangeSlider1.RangeValueColor = Color.Empty;
                }
            }
            catch { }
        }

        /// <summary>
        /// Places the lower handle at the in duration and the upper handle at Maximum minus the out
        /// duration; Maximum 1000, in 200, out 300 gives (200, 700). A colour highlights the range
        /// and no colour resets it, and exceptions are ignored.
        /// </summary>
        private void SetSlider(int inDuration, int outDuration, Color? colour = null)
        {
            try
            {
                rangeSlider1.Value = new DevComponents.DotNetBar.RangeValue(inDuration, rangeSlider1.Maximum - outDuration);
                if (colour.HasValue)
                {
                    rangeSlider1.RangeValueColor = colour.Value;
                }
                else
                {
                    rangeSlider1.RangeValueColor = Color.Empty;
                }
            }
            catch { }
        }

        /// <summary>
        /// Shared by both handlers. While one handler writes to the other control, the change
        /// events this causes return at once instead of feeding back.
        /// </summary>
        private bool codeSet = false;
        /// <summary>
        /// Copies the handle positions into the text boxes when the slider moves. The finally block
        /// clears the flag even if an exception occurs.
        /// </summary>
        private void rangeSlider1_ValueChanged(object sender, EventArgs e)
        {
            if (!codeSet)
            {
                codeSet = true;

                try
                {
                    SetTextBoxes((int)rangeSlider1.Value.Min, (int)(rangeSlider1.Maximum - rangeSlider1.Value.Max));
                }
                catch { }
                finally
                {
                    codeSet = false;
                }
            }
        }

        /// <summary>
        /// Handles typing in either text box and reparses both boxes each time. Because codeSet is
        /// held, the SetSlider calls below do not reformat the text being typed.
        /// </summary>
        private void tbDuration_TextChanged(object sender, EventArgs e)
        {
            if (!codeSet)
            {
                codeSet = true;

                try
                {
                    // make sure that inDura + OutDura is <= the total duration
                    bool isValid = true;
                    int inDura = 0;
                    int outDura = 0;

                    // in duration
                    string[] durSplit = tbInDuration.Text.Split(new char[] { ':', '.' });
                    // Text must split on ':' and '.' into exactly three integers; anything else
                    // marks that box red and leaves the slider as it was.
                    int m, s, ms;

                    // we cant just use a timespan object as the hour might be 0
                    if (durSplit.Length != 3 || !int.TryParse(durSplit[0], out m) || !int.TryParse(durSplit[1], out s) || !int.TryParse(durSplit[2], out ms))
                    {
                        tbInDuration.Border.BorderWidth = 2;
                        tbInDuration.Border.BorderColor = Color.Red;
                        isValid = false;
                    }
                    else
                    {
                        tbInDuration.Border.BorderWidth = 0;
                        tbInDuration.Border.BorderColor = Color.Empty;
                        // The third part is hundredths, hence ms * 10: 01:23.45 becomes 1, 23 and
                        // 45, which is 83450 ms.
                        TimeSpan duration = new TimeSpan(0, 0, m, s, ms * 10);
                        inDura = (int)duration.TotalMilliseconds;
                    }

                    // outDuration
                    durSplit = tbOutDuration.Text.Split(new char[] { ':', '.' });
                    // we cant just use a timespan object as the hour might be 0
                    if (durSplit.Length != 3 || !int.TryParse(durSplit[0], out m) || !int.TryParse(durSplit[1], out s) || !int.TryParse(durSplit[2], out ms))
                    {
                        tbOutDuration.Border.BorderWidth = 2;
                        tbOutDuration.Border.BorderColor = Color.Red;
                        isValid = false;
                    }
                    else
                    {
                        tbOutDuration.Border.BorderWidth = 0;
                        tbOutDuration.Border.BorderColor = Color.Empty;
                        TimeSpan duration = new TimeSpan(0, 0, m, s, ms * 10);
                        outDura = (int)duration.TotalMilliseconds;
                    }

                    // check validity
                    if (isValid)
                    {
                        // Range checks run only when both boxes parsed. A box stays red until its
                        // text parses and fits, and a red slider range shows the broken limit;
                        // when both durations together exceed Maximum, both boxes are marked and
                        // the slider opens to its full range.
                        if (inDura < 0 || inDura > rangeSlider1.Maximum)
                        {
                            // cant be
                            tbInDuration.Border.BorderWidth = 2;
                            tbInDuration.Border.BorderColor = Color.Red;
                            SetSlider(0, outDura, Color.Red);
                        }
                        else if (outDura < 0 || outDura > rangeSlider1.Maximum)
                        {
                            tbOutDuration.Border.BorderWidth = 2;
                            tbOutDuration.Border.BorderColor = Color.Red;
                            SetSlider(inDura, outDura, Color.Red);
                        }
                        else if (outDura + inDura > rangeSlider1.Maximum)
                        {
                            tbInDuration.Border.BorderWidth = 2;
                            tbInDuration.Border.BorderColor = Color.Red;
                            tbOutDuration.Border.BorderWidth = 2;
                            tbOutDuration.Border.BorderColor = Color.Red;
                            SetSlider(0, 0, Color.Red);
                        }
                        else
                        {
                            // we're good
                            SetSlider(inDura, outDura);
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
        /// False while either text box carries an error border colour, which tbDuration_TextChanged
        /// sets on bad or out-of-range input and SetTextBoxes clears.
        /// </summary>
        public bool isValid
        {
            get
            {
                if (tbInDuration.Border.BorderColor != Color.Empty || tbOutDuration.Border.BorderColor != Color.Empty)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
