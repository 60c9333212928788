/*
 * Binds a SpotlightEffect to its editor controls. The effect constructor copies each effect value
 * into its control while isLoading is set. After that, every change handler writes into the shared
 * effect and raises OnValuesChanged so a listener can react. Save copies the control values back
 * in one pass. The style and auto-size handlers also switch which inputs are usable, and they do
 * this even during loading, so the panel matches the effect's starting state.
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
    public partial class Spotlight_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Raised after a handler pushes a change into the effect; the sender is this control and
        /// the EventArgs argument is null.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        /// <summary>
        /// The effect being edited, which the handlers and Save write to.
        /// </summary>
        SpotlightEffect effect;

        /// <summary>
        /// True only while the effect constructor fills the controls, so the change events fired by
        /// those assignments neither write values back nor raise OnValuesChanged.
        /// </summary>
        bool isLoading;

        public Spotlight_Control()
        {
            // Builds the controls without binding an effect.
            InitializeComponent();
        }

        public Spotlight_Control(SpotlightEffect effect)
        {
            InitializeComponent();

            isLoading = true;

            this.effect = effect;

            this.colourListControl1.Colours = this.effect.Colours.ToArray();
            this.colourListControl1.OnColoursChanged += new EventHandler<Color[]>(ColourListControl1_OnColoursChanged);

            // Setting the data source and then SelectedItem can fire cbStyle_SelectedIndexChanged,
            // which applies the Searchlight enabling rules while still loading.
            this.cbStyle.DataSource = Enum.GetValues(typeof(SpotlightEffect.EStyle));
            this.cbStyle.SelectedItem = effect.Style;

            cbRandomMovement.Checked = effect.RandomMovement;
            cbMoveOnBeat.Checked = effect.MoveOnBeat;

            // Checking the box fires cbAutoSize_CheckedChanged, which disables the size and number
            // inputs; when AutoSize is false the box stays unchecked and those inputs remain
            // enabled.
            cbAutoSize.Checked = effect.AutoSize;

            // NumericUpDown.Value throws for a value outside Minimum..Maximum, and the catch keeps
            // the designer value; for example, an XMovementLimit of 400 against the maximum of 300
            // leaves the box at 10.
            try
            {
                nudXLimit.Value = effect.XMovementLimit;
            }
            catch
            {

            }

            try
            {
                nudYLimit.Value = effect.YMovementLimit;
            }
            catch
            {

            }

            try
            {
                // Minimum is 1, so an effect Number of 0 throws and the box stays at 10.
                nudNumber.Value = (decimal)effect.Number;
            }
            catch
            {

            }

            try
            {
                nudLightWidth.Value = (decimal)effect.LightWidth;
            }
            catch
            {

            }

            try
            {
                nudLightHeight.Value = (decimal)effect.LightHeight;
            }
            catch
            {

            }

            try
            {
                cbDrawBeam.Checked = effect.Beam;
            }
            catch
            {

            }

            try
            {
                nudSpeed.Value = (decimal)effect.Speed;
            }
            catch
            {

            }

            isLoading = false;
        }

        /// <summary>
        /// AutoSize is not written here; cbAutoSize_CheckedChanged writes it as soon as the box
        /// changes.
        /// </summary>
        public bool Save()
        {
            effect.LightWidth = (int)nudLightWidth.Value;
            effect.LightHeight = (int)nudLightHeight.Value;
            effect.Beam = cbDrawBeam.Checked;

            effect.Number = (int)nudNumber.Value;
            effect.Speed = (int)nudSpeed.Value;

            effect.Colours = colourListControl1.Colours.ToList<Color>();

            effect.Style = (SpotlightEffect.EStyle)cbStyle.SelectedItem;
            effect.XMovementLimit = (int)nudXLimit.Value;
            effect.YMovementLimit = (int)nudYLimit.Value;
            effect.RandomMovement = cbRandomMovement.Checked;
            effect.MoveOnBeat = cbMoveOnBeat.Checked;
            return true;
        }

        /// <summary>
        /// Shared by the width, height, speed and number boxes and the beam checkbox, so it
        /// rewrites all five fields from the controls no matter which one changed.
        /// </summary>
        private void nudNumber_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.LightWidth = (int)nudLightWidth.Value;
                effect.LightHeight = (int)nudLightHeight.Value;
                effect.Beam = cbDrawBeam.Checked;

                effect.Number = (int)nudNumber.Value;
                effect.Speed = (int)nudSpeed.Value;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        void ColourListControl1_OnColoursChanged(object sender, Color[] e)
        {
            if (!isLoading)
            {
                effect.Colours = colourListControl1.Colours.ToList<Color>();

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.Style = (SpotlightEffect.EStyle)cbStyle.SelectedItem;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }

            // This runs outside the guard, so the Searchlight style's disabled range and hidden movement
            // options also apply while loading.
            nudXLimit.Enabled = effect.Style != SpotlightEffect.EStyle.Searchlight;
            nudYLimit.Enabled = effect.Style != SpotlightEffect.EStyle.Searchlight;

            cbRandomMovement.Visible = effect.Style != SpotlightEffect.EStyle.Searchlight;
            cbMoveOnBeat.Visible = effect.Style != SpotlightEffect.EStyle.Searchlight;
        }

        /// <summary>
        /// Shared by both movement boxes, so it copies both limits on either change.
        /// </summary>
        private void nudXLimit_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.XMovementLimit = (int)nudXLimit.Value;
                effect.YMovementLimit = (int)nudYLimit.Value;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void cbRandomMovement_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.RandomMovement = cbRandomMovement.Checked;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }


        private void cbMoveOnBeat_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.MoveOnBeat = cbMoveOnBeat.Checked;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.AutoSize = cbAutoSize.Checked;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }

            // Runs outside the guard, so the loaded AutoSize state also disables the width, height
            // and number boxes.
            nudLightWidth.Enabled = !cbAutoSize.Checked;
            nudLightHeight.Enabled = !cbAutoSize.Checked;

            nudNumber.Enabled = !cbAutoSize.Checked;
        }
    }
}
