/*
 * Edits a ticker-tape pixel effect. The constructor copies the effect's settings into the
 * controls. After that, each dialog or control change writes straight into the same effect object
 * and raises OnValuesChanged so listeners can refresh. Save copies every control value into the
 * effect again. The colour buttons keep the chosen colour in their BackColor, which is where Save
 * reads it from.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class TickerTape_Control : UserControl,ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;
        
        /// <summary>
        /// Set while the constructor fills the controls. Setting Text, DataSource or Checked fires
        /// the change handlers, which would otherwise write half-loaded values back to the effect
        /// and raise OnValuesChanged.
        /// </summary>
        private bool isLoading=false;
        private LorvoDex.Show.PixelEffects.TickerTape effect=null;

        public TickerTape_Control()
        {
            InitializeComponent();
        }

        public TickerTape_Control(LorvoDex.Show.PixelEffects.TickerTape effect)
            :this()
        {
            this.isLoading = true;
            this.effect = effect;

            bnColour.BackColor = effect.Color;
            bnBackColour.BackColor = effect.BackColor;
            tbText.Text = effect.Text;
            // Binding to the enum values makes SelectedValue a VerticalAlignment, which the casts
            // in Save and the change handler rely on.
            cbVertAlign.DataSource = Enum.GetValues(typeof(VerticalAlignment));
            
            cbVertAlign.SelectedItem = effect.VerticalAlignment;
            
            cbxRotate.Checked = effect.Rotate;
            cbxVertical.Checked = effect.VerticalTicker;

            this.isLoading = false;
        }

        /// <summary>
        /// Font is not copied here because bnFont_Click writes it to the effect directly. Returns
        /// true in every case.
        /// </summary>
        public bool Save()
        {
            effect.Color = bnColour.BackColor;
            effect.BackColor = bnBackColour.BackColor;
            effect.Text = tbText.Text;
            effect.VerticalAlignment=(VerticalAlignment)cbVertAlign.SelectedValue;
            effect.Rotate = cbxRotate.Checked;
            effect.VerticalTicker = cbxVertical.Checked;
            return true;
        }

        private void bnColour_Click(object sender, EventArgs e)
        {
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = effect.Color;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bnColour.BackColor = diag.Color;
                effect.Color = bnColour.BackColor;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void bnBackColour_Click(object sender, EventArgs e)
        {
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = effect.BackColor;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bnBackColour.BackColor = diag.Color;
                effect.BackColor = bnBackColour.BackColor;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void bnFont_Click(object sender, EventArgs e)
        {
            FontDialog diag = new FontDialog();
            diag.Font = effect.Font;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                // No control shows the font, so the effect is the only place this choice is kept.
                effect.Font = diag.Font;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Shared by the text box, both check boxes and the alignment combo, so it copies all four
        /// settings rather than only the one that changed.
        /// </summary>
        private void cbVertAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.Text = tbText.Text;
                effect.VerticalAlignment = (VerticalAlignment)cbVertAlign.SelectedValue;
                effect.Rotate = cbxRotate.Checked;
                effect.VerticalTicker = cbxVertical.Checked;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }
    }
}
