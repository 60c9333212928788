/*
 * Edits a Bars pixel effect through numeric boxes for quantity, width and length, direction
 * checkboxes, style radio buttons and a colour list. The loading constructor copies the effect
 * into the controls while isLoading is set, so the change handlers do not write back during that
 * step. After loading, each handler writes its value straight into the effect and raises
 * OnValuesChanged. Save copies the numeric, direction and style values in one pass, and the width
 * and length handlers keep each minimum no greater than its maximum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class Bars_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// While true, every change handler returns without touching effect or raising
        /// OnValuesChanged; only the loading constructor sets it.
        /// </summary>
        private bool isLoading;
        private Bars effect;

        public event EventHandler<EventArgs> OnValuesChanged;

        public Bars_Control()
        {
            InitializeComponent();
        }

        public Bars_Control(Bars barEffect)
        {
            this.isLoading = true;
            InitializeComponent();
            this.effect = barEffect;

            // Subscribed before Colours is assigned, so the assignment can reach the handler,
            // which then skips because isLoading is still true.
            colourListControl1.OnColoursChanged += ColourListControl1_OnColoursChanged;
            colourListControl1.Colours = effect.Colours.ToArray();


            // NumericUpDown.Value throws when outside 1..999, and the empty catch leaves the
            // designer default of 10; since handlers skip during load, a stored min above max is
            // shown as is.
            try { nudMinLength.Value = effect.LengthMin; } catch { }
            try { nudMaxLength.Value = effect.LengthMax; } catch { }

            try { nudMinWidth.Value = effect.WidthMin; } catch { }
            try { nudMaxWidth.Value = effect.WidthMax; } catch { }

            try { nudQuantity.Value = effect.Quantity; } catch { }

            // Any style other than Fill or Random selects Random Angles.
            if (effect.Style == Bars.EBarStyle.Fill) { rbFill.Checked = true; }
            else if (effect.Style == Bars.EBarStyle.Random) { rbRandom.Checked = true; }
            else { rbRandomAngles.Checked = true; }

            // Direction is a flag set, so each box shows one bit; Up|Left checks only Up and Left.
            cbUp.Checked    = (effect.Direction & Bars.EBarDirection.Up) > 0;
            cbDown.Checked  = (effect.Direction & Bars.EBarDirection.Down) > 0;
            cbLeft.Checked  = (effect.Direction & Bars.EBarDirection.Left) > 0;
            cbRight.Checked = (effect.Direction & Bars.EBarDirection.Right) > 0;

            this.isLoading = false;
        }


        /// <summary>
        /// Always returns true; colours are not copied here because the colour handler writes them
        /// on each change.
        /// </summary>
        public bool Save()
        {

            effect.Quantity = (int)nudQuantity.Value;
            effect.LengthMin = (int)nudMinLength.Value;
            effect.LengthMax = (int)nudMaxLength.Value;
            effect.WidthMin = (int)nudMinWidth.Value;
            effect.WidthMax = (int)nudMaxWidth.Value;

            effect.Direction = GetDirection();
            effect.Style = GetStyle();

            return true;
        }
        private Bars.EBarStyle GetStyle()
        {
            if (rbFill.Checked) { return Bars.EBarStyle.Fill; }
            else if (rbRandom.Checked) { return Bars.EBarStyle.Random; }
            else { return Bars.EBarStyle.RandomAngles; }
        }

        private Bars.EBarDirection GetDirection()
        {
            // Starts with no bits, so with no box checked the effect gets 0.
            Bars.EBarDirection result = 0;

            if (cbDown.Checked) { result |= Bars.EBarDirection.Down; }
            if (cbUp.Checked) { result |= Bars.EBarDirection.Up; }
            if (cbLeft.Checked) { result |= Bars.EBarDirection.Left; }
            if (cbRight.Checked) { result |= Bars.EBarDirection.Right; }

            return result;
        }

        private void bnColour_Click(object sender, EventArgs e)
        {
            new ColorDialog() { SolidColorOnly = true }.ShowDialog();
        }
        /// <summary>
        /// Shared by both width boxes, and sender decides which side moves: raising min from 10 to
        /// 15 with max 10 sets max to 15. That assignment re-enters this handler with sender max,
        /// which finds no conflict and raises OnValuesChanged, then the outer call raises it again.
        /// </summary>
        private void nudMinWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (sender == nudMinWidth)
                {
                    if (nudMaxWidth.Value < nudMinWidth.Value)
                    { nudMaxWidth.Value = nudMinWidth.Value; }
                }

                if (sender == nudMaxWidth)
                {
                    if (nudMaxWidth.Value < nudMinWidth.Value)
                    { nudMinWidth.Value = nudMaxWidth.Value; }
                }

                effect.WidthMin = (int)nudMinWidth.Value;
                effect.WidthMax = (int)nudMaxWidth.Value;

                OnValuesChanged?.Invoke(this, null);
            }


        }
        private void ColourListControl1_OnColoursChanged(object sender, Color[] e)
        {


            if (!isLoading)
            {
                // Reads the list back from the control rather than from e, storing a fresh List.
                this.effect.Colours = colourListControl1.Colours.ToList();
                OnValuesChanged?.Invoke(this, null);
            }
        }

        private void checkBoxX3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void nudQuantity_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.Quantity = (int)nudQuantity.Value;
                OnValuesChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Same min/max pairing as the width handler, applied to the length boxes.
        /// </summary>
        private void nudMinLength_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (sender == nudMinLength)
                {
                    if (nudMaxLength.Value < nudMinLength.Value)
                    { nudMaxLength.Value = nudMinLength.Value; }
                }

                if (sender == nudMaxLength)
                {
                    if (nudMaxLength.Value < nudMinLength.Value)
                    { nudMinLength.Value = nudMaxLength.Value; }
                }

                effect.LengthMin = (int)nudMinLength.Value;
                effect.LengthMax = (int)nudMaxLength.Value;

                OnValuesChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Shared by all four direction boxes; rebuilds the whole flag set from every box instead
        /// of toggling one bit.
        /// </summary>
        private void cbDown_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.Direction = GetDirection();
                OnValuesChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Shared by all three style buttons; GetStyle reads every button, so the effect ends with
        /// whichever one is checked.
        /// </summary>
        private void rbFill_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.Style = GetStyle();
                OnValuesChanged?.Invoke(this, null);
            }
        }
    }
}
