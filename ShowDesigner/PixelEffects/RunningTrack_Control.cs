/*
 * Edits a RunningTrack effect through the panel's lanes, perspective, speed and colour controls.
 * The effect-taking constructor copies the effect's values into the controls while isLoading is
 * set, so the change handlers skip writing them back during setup. After that, each handler writes
 * its control's value straight into the effect and raises OnValuesChanged, and Save copies every
 * control value into the effect in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class RunningTrack_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        #region Initialisation

        RunningTrack effect;
        /// <summary>
        /// True while controls are filled in code, so the change handlers leave the effect alone
        /// and raise no event.
        /// </summary>
        bool isLoading;

        public RunningTrack_Control()
        {
            InitializeComponent();
        }

        public RunningTrack_Control(RunningTrack effect)
        {
            InitializeComponent();

            isLoading = true;

            this.effect = effect;

            BindColoursCombo(true);

            // The basic list is tried first; if any one of the three colours is missing from it,
            // all three combos are rebound to the full list.
            if (cboTrackColor.Items.Contains(effect.TrackColor) && cboBackColor.Items.Contains(effect.BackgroundColor) && cboLineColor.Items.Contains(effect.LineColor))
            {
                cboTrackColor.SelectedItem = effect.TrackColor;
                cboBackColor.SelectedItem = effect.BackgroundColor;
                cboLineColor.SelectedItem = effect.LineColor;
            }
            else
            {
                // This runs while isLoading is true, so the checkbox handler does nothing and the
                // rebind has to be done here.
                cbShowAllColours.Checked = true;
                BindColoursCombo(false);

                cboTrackColor.SelectedItem = effect.TrackColor;
                cboBackColor.SelectedItem = effect.BackgroundColor;
                cboLineColor.SelectedItem = effect.LineColor;
            }
            // Any exception from assigning the effect's value is swallowed and the control keeps
            // its designer value, for example a lane count outside the 1 to 10 range.
            try
            {
                nudLanes.Value = effect.Lanes;
            }
            catch { }
            try
            {
                sliderSpeed.Value = effect.Speed;
            }
            catch { }
            try
            {
                // The cast drops any fractional part of the perspective before it reaches the 5 to
                // 90 slider.
                sliderPerspective.Value = (int)effect.Perspective;
            }
            catch { }

            isLoading = false;

        }

        #endregion

        /// <summary>
        /// Always reports success.
        /// </summary>
        public bool Save()
        {
            this.effect.Lanes = nudLanes.Value;
            this.effect.Perspective = sliderPerspective.Value;
            this.effect.Speed = sliderSpeed.Value;
            this.effect.TrackColor = cboTrackColor.Color;
            this.effect.BackgroundColor = cboBackColor.Color;
            this.effect.LineColor = cboLineColor.Color;

            return true;
        }

        #region Events
        private void nudLanes_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {

                effect.Lanes = nudLanes.Value;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);

            }
        }
        private void sliderPerspective_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {

                effect.Perspective = sliderPerspective.Value;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }
        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {

                this.effect.Speed = sliderSpeed.Value;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);

            }
        }
        /// <summary>
        /// Color.Empty is always the first item. The basic set adds nine colours; the full set adds
        /// every named, non-system known colour except Transparent.
        /// </summary>
        private void BindColoursCombo(bool basic)
        {
            List<Color> items = new List<Color>();

            items.Add(Color.Empty);

            if (basic == true)
            {
                // process limited set of colors
                items.Add(Color.Red);
                items.Add(Color.Green);
                items.Add(Color.Blue);
                items.Add(Color.Black);
                items.Add(Color.Cyan);
                items.Add(Color.Magenta);
                items.Add(Color.Yellow);
                items.Add(Color.Orange);
                items.Add(Color.White);

                // Each combo gets its own list instance so that WinForms binding gives it a
                // separate position, and picking a colour in one combo does not move the others.
                cboBackColor.DataSource = new List<Color>(items);

                cboTrackColor.DataSource = new List<Color>(items);

                cboLineColor.DataSource = items;
            }
            else
            {
                // process all color
                string[] sAll = Enum.GetNames(typeof(System.Drawing.KnownColor));
                foreach (string sCol in sAll)
                {
                    Color c = Color.FromName(sCol);
                    if (c.IsNamedColor && !c.IsSystemColor)
                    {
                        if (c.Name != Color.Transparent.Name)
                            items.Add(c);

                    }
                }

                cboBackColor.DataSource = new List<Color>(items);

                cboTrackColor.DataSource = new List<Color>(items);

                cboLineColor.DataSource = items;
            }

        }
        #endregion

        /// <summary>
        /// Rebinding and reselecting fire SelectedIndexChanged, so isLoading is raised to keep
        /// those events from overwriting the effect's colours.
        /// </summary>
        private void cbShowAllColours_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isLoading = true;

                BindColoursCombo(!cbShowAllColours.Checked);

                cboTrackColor.SelectedItem = effect.TrackColor;
                cboBackColor.SelectedItem = effect.BackgroundColor;
                cboLineColor.SelectedItem = effect.LineColor;

                isLoading = false;

            }
        }
        /// <summary>
        /// Shared by all three colour combos, so it copies all three colours whichever one changed.
        /// </summary>
        private void colorComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {

                effect.LineColor = cboLineColor.Color;
                effect.BackgroundColor = cboBackColor.Color;
                effect.TrackColor = cboTrackColor.Color;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);

            }
        }

        /// <summary>
        /// Raised with null event arguments after any live edit to the effect.
        /// </summary>
        public event System.EventHandler<System.EventArgs> OnValuesChanged;
    }
}
