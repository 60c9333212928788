/*
 * Edits a SpiralEffect through up to six spiral rows, plus a speed slider, a reverse checkbox and
 * an effect-type combo. Each row is a checkbox, a colour button, a depth spinner and an angle
 * spinner, all found by name with the row number 1 to 6 as a suffix. The constructor that takes an
 * effect fills the controls while isLoading is set, so the shared handlers change nothing in the
 * effect. After that, each handler writes its change straight into the effect and raises
 * OnValuesChanged. The checked rows are kept as an unbroken run starting at row 1, which lets
 * SaveSpiralData stop at the first unchecked row.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;
using Color = System.Drawing.Color;
using ColorConverter = System.Drawing.ColorConverter;

#endregion

namespace LorvoDex.Designer.PixelEffects
{
    public partial class SpiralEffect_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// True only while the constructor copies the effect into the controls. It stops the
        /// handlers, which fire on every programmatic change, from saving half-loaded rows or
        /// raising events.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// The effect edited in place; the parameterless constructor leaves it null.
        /// </summary>
        private SpiralEffect effect;

        /// <summary>
        /// Raised with null EventArgs after any edit has been written into the effect.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        public SpiralEffect_Control()
        {
            InitializeComponent();
        }

        public SpiralEffect_Control(SpiralEffect effect)
        {
            InitializeComponent();
            isLoading = true;
            this.effect = effect;
            try
            {
                // The catch swallows any exception, so a stored speed the slider rejects just
                // leaves the slider at its default value.
                slSpeed.Value = effect.Speed;
            }
            catch{}

            cbReverse.Checked = effect.ReverseDirection;
            // This fires cbEffect_SelectedIndexChanged, which sets lbAngle's visibility before the
            // row loop below reads it.
            cbEffect.SelectedIndex = (int) effect.AnimType;

            int counter = 1;
            // Spiral n fills row n in list order.
            foreach (SpiralData spiralData in effect.Spirals)
            {
                CheckBoxX cb = panelEx1.Controls["cbCol" + counter] as CheckBoxX;
                ButtonX bn = panelEx1.Controls["bnCol" + counter] as ButtonX;
                NumericUpDown nudP = panelEx1.Controls["nudPix" + counter] as NumericUpDown;
                NumericUpDown nudA = panelEx1.Controls["nudAngle" + counter] as NumericUpDown;

                // Checking the box fires cbCol1_CheckedChanged, which shows this row's controls;
                // isLoading keeps it from saving.
                cb.Checked = true;
                bn.Tag = spiralData.Colours;

                try
                {
                    // NumericUpDown throws when a value is outside Minimum..Maximum, so an
                    // out-of-range depth keeps the default of 1; an angle outside 10..80 (for
                    // example 90) keeps 40.
                    nudP.Value = spiralData.Depth;
                }
                catch{}

                try
                {
                    nudA.Value = spiralData.angle;
                }
                catch { }

                if (spiralData.Colours != null && spiralData.Colours.Count() > 0)
                {
                    bn.BackColor = spiralData.Colours[0];
                }
                else
                {
                    bn.BackColor = Color.Black;
                }

                counter++;
            }

            isLoading = false;
        }

        public bool Save()
        {
            effect.Speed = slSpeed.Value;
            SaveSpiralData();
            effect.ReverseDirection = cbReverse.Checked;
            effect.AnimType = (SpiralEffect.AnimationType) cbEffect.SelectedIndex;
            return true;
        }

        private void SaveSpiralData()
        {
            // The list is rebuilt from scratch on every call. With rows 1 to 3 checked and row 4
            // unchecked, it ends as three SpiralData entries.
            if (!isLoading)
            {
                List<SpiralData> list = new List<SpiralData>();
                for (int i = 1; i <= 6; i++)
                {
                    CheckBoxX cb = panelEx1.Controls["cbCol" + i] as CheckBoxX;
                    ButtonX bn = panelEx1.Controls["bnCol" + i] as ButtonX;
                    NumericUpDown nudP = panelEx1.Controls["nudPix" + i] as NumericUpDown;
                    NumericUpDown nudA = panelEx1.Controls["nudAngle" + i] as NumericUpDown;

                    if (!cb.Checked)
                        break;

                    // Tag holds the row's colour list; a row whose colours were never set passes
                    // null. The decimal casts drop any fraction.
                    list.Add(new SpiralData((List<Color>) bn.Tag, (int) nudP.Value, (int) nudA.Value));
                }

                effect.Spirals = list;
            }
        }

        private void cbCol1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX cb = sender as CheckBoxX;
            if (cb != null)
            {
                // Takes only the last character of the name, so "cbCol4" gives row 4; this relies
                // on single-digit suffixes.
                int counter = int.Parse(cb.Name.Substring(cb.Name.Length - 1));
                ButtonX bn = panelEx1.Controls["bnCol" + counter] as ButtonX;
                NumericUpDown nudP = panelEx1.Controls["nudPix" + counter] as NumericUpDown;
                NumericUpDown nudA = panelEx1.Controls["nudAngle" + counter] as NumericUpDown;
                

                if (cb.Checked)
                {
                    bn.Visible = true;
                    nudP.Visible = true;
                    nudA.Visible = lbAngle.Visible;

                    // Checking row 4 also checks rows 1 to 3. Each such change re-enters this
                    // handler, so a single click can save and notify several times.
                    for (int i = 1; i < counter; i++)
                    {
                        CheckBoxX cbc = panelEx1.Controls["cbCol" + i] as CheckBoxX;
                        if (!cbc.Checked)
                        {
                            cbc.Checked = true;
                        }
                    }
                }
                else
                {
                    bn.Visible = false;
                    nudP.Visible = false;
                    nudA.Visible = false;

                    // Unchecking row 2 unchecks rows 3 to 6, which keeps the checked rows
                    // contiguous.
                    for (int i = counter + 1; i <= 6; i++)
                    {
                        CheckBoxX cbc = panelEx1.Controls["cbCol" + i] as CheckBoxX;
                        if (cbc.Checked)
                        {
                            cbc.Checked = false;
                        }
                    }
                }

                if (!isLoading)
                {
                    SaveSpiralData();
                    if (OnValuesChanged != null)
                        OnValuesChanged.Invoke(this, null);
                }
            }
        }

        private void bnCol1_Click(object sender, EventArgs e)
        {
            ButtonX bn = sender as ButtonX;
            if (bn != null)
            {
                List<Color> setColours;

                if (bn.Tag is List<Color>)
                {
                    // The existing list is handed to the dialog, so previously chosen colours show
                    // up as selected.
                    setColours = bn.Tag as List<Color>;
                }
                else
                {
                    setColours = new List<Color>();
                }

                ColourSelectionForm form = new ColourSelectionForm();
                form.SelectedColours = setColours;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    bn.Tag = form.SelectedColours;

                    if (form.SelectedColours.Count() > 0)
                    {
                        // The first colour chosen becomes the button face; an empty selection
                        // shows black.
                        bn.BackColor = form.SelectedColours[0];
                    }
                    else
                    {
                        bn.BackColor = Color.Black;
                    }
                }

                // This runs even when the dialog is cancelled, so the spirals are re-saved and
                // listeners notified anyway.
                if (!isLoading)
                {
                    SaveSpiralData();
                    if (OnValuesChanged != null)
                        OnValuesChanged.Invoke(this, null);
                }
            }
        }

        private void slSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // The slider value is shown divided by ten, so 25 appears as "2.5".
                lbSpeed.Text = (slSpeed.Value / 10F).ToString();
                effect.Speed = slSpeed.Value;
                // cbReverse is also wired to this handler, so one method stores both speed and
                // direction.
                effect.ReverseDirection = cbReverse.Checked;

                if (OnValuesChanged != null)
                    OnValuesChanged.Invoke(this, null);
            }
        }

        private void cbEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 1; i <= 6; i++)
            {
                NumericUpDown nudA = panelEx1.Controls["nudAngle" + i] as NumericUpDown;
                CheckBoxX cb = panelEx1.Controls["cbCol" + i] as CheckBoxX;
                // Angle spinners appear only for the first effect type and only on checked rows.
                // This runs during loading too, because only the write-back is guarded.
                nudA.Visible = cbEffect.SelectedIndex == 0 && cb.Checked;
            }
            lbAngle.Visible = cbEffect.SelectedIndex == 0;

            if (!isLoading)
            {
                // The combo index is cast directly, so the item order must match the enum's
                // numeric values.
                effect.AnimType = (SpiralEffect.AnimationType) cbEffect.SelectedIndex;
                if (OnValuesChanged != null)
                    OnValuesChanged.Invoke(this, null);
            }
        }

        private void nudPix1_ValueChanged(object sender, EventArgs e)
        {
            // All depth and angle spinners share this handler, and any change rebuilds the whole
            // spiral list.
            if (!isLoading)
            {
                SaveSpiralData();
                if (OnValuesChanged != null)
                    OnValuesChanged.Invoke(this, null);
            }
        }
    }
}
