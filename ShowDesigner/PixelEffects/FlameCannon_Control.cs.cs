/*
 * Edits a FlameCannon effect through a WinForms panel. The constructor that takes an effect copies
 * its style, trigger, auto-size, quantity, flame size, speed and colours into the controls. After
 * that, each control's change handler writes its own value back into the effect and raises
 * OnValuesChanged. The isLoading flag is true only while the constructor fills the controls, so
 * handlers fired by that filling neither write back nor notify. Save copies every control into the
 * effect in one pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class FlameCannon_Control : UserControl, LorvoDex.Generic.ISaveProperties, LorvoDex.Generic.IValueChangeNotification
    {
        private Show.PixelEffects.FlameCannon effect;
        /// <summary>
        /// True only while the effect constructor fills the controls; every handler checks it
        /// before touching the effect.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Builds the layout only; no effect is bound.
        /// </summary>
        public FlameCannon_Control()
        {
            InitializeComponent();
        }

        public FlameCannon_Control(Show.PixelEffects.FlameCannon effect)
        {
            this.isLoading = true;
            this.InitializeComponent();

            this.colourListControl1.OnColoursChanged += ColourListControl1_OnColoursChanged;

            // Colours are copied only when the effect has at least one; otherwise the list keeps
            // the designer's empty array.
            if (effect.Colours != null && effect.Colours.Count > 0)
                this.colourListControl1.Colours = effect.Colours.ToArray();


            this.effect = effect;

            // Binding to the EStyle values makes SelectedItem an enum, which Save and
            // cbStyle_SelectedIndexChanged cast back directly.
            this.cbStyle.DataSource = Enum.GetValues(typeof(LorvoDex.Show.PixelEffects.FlameCannon.EStyle));
            this.cbStyle.SelectedItem = effect.Style;
            this.cbTriggerOnBeat.Checked = effect.TriggerOnBeat;
            this.cbAutoSize.Checked = effect.AutoSize;

            // A value outside a control's range throws and is swallowed, leaving the designer
            // default; for example, a Quantity of 0 is below nudCannons' minimum of 1, so the box
            // stays at 1.
            try { this.nudCannons.Value = effect.Quantity; }
            catch { }

            try { this.slFlameHeight.Value = effect.FlameHeight; }
            catch { }

            try { this.slFlameWidth.Value = effect.FlameWidth; }
            catch { }

            try { this.slSpeed.Value = effect.Speed; }
            catch { }

            this.isLoading = false;
        }

        private void ColourListControl1_OnColoursChanged(object sender, Color[] e)
        {
            if (!isLoading)
            {
                effect.Colours = this.colourListControl1.Colours.ToList();
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Copies all control values regardless of isLoading, raises no OnValuesChanged and always
        /// returns true.
        /// </summary>
        public bool Save()
        {
            this.effect.Style = (Show.PixelEffects.FlameCannon.EStyle)this.cbStyle.SelectedItem;
            this.effect.Speed = this.slSpeed.Value;
            this.effect.Quantity = (int)this.nudCannons.Value;
            this.effect.FlameHeight = this.slFlameHeight.Value;
            this.effect.FlameWidth = this.slFlameWidth.Value;
            this.effect.TriggerOnBeat = this.cbTriggerOnBeat.Checked;
            this.effect.AutoSize = this.cbAutoSize.Checked;
            this.effect.Colours = this.colourListControl1.Colours.ToList();
            return true;
        }

        /// <summary>
        /// Wired only to slSpeed, so it updates Speed alone.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;

            this.effect.Speed = this.slSpeed.Value;

            if (this.OnValuesChanged != null)
                this.OnValuesChanged(this, null);
        }

        /// <summary>
        /// Raised with null event args after each live edit.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                effect.Style = (LorvoDex.Show.PixelEffects.FlameCannon.EStyle)this.cbStyle.SelectedItem;
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }
        }

        private void nudCannons_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                effect.Quantity = (int)this.nudCannons.Value;
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Both size sliders share this handler, so it stores height and width together, whichever
        /// one moved.
        /// </summary>
        private void slFlameHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                effect.FlameHeight = this.slFlameHeight.Value;
                effect.FlameWidth = this.slFlameWidth.Value;
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }
        }

        private void cbTriggerOnBeat_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                effect.TriggerOnBeat = this.cbTriggerOnBeat.Checked;
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }
        }

        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                effect.AutoSize = this.cbAutoSize.Checked;
                if (this.OnValuesChanged != null)
                    this.OnValuesChanged(this, null);
            }

            // These lines sit outside the isLoading check, so checking cbAutoSize during loading
            // still disables the manual size and count controls.
            this.slFlameHeight.Enabled = !this.cbAutoSize.Checked;
            this.slFlameWidth.Enabled = !this.cbAutoSize.Checked;
            this.nudCannons.Enabled = !this.cbAutoSize.Checked;
        }
    }
}
