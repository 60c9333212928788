/*
 * Edits an ImageRotator effect's settings and writes changes back to it. The constructor fills the
 * controls from the effect while isLoading is set, so change handlers skip the effect during that
 * fill. After that, most handlers copy the edited value into the effect at once and raise
 * OnValuesChanged, while Save copies every setting together. Brightness, contrast and saturation
 * each have a slider and a numeric box kept in step, with the sliders as the source for the
 * effect. The image name text box drives the preview picture box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    /// <summary>
    /// Control for the ImageRotator effect for two dimensional pixels
    /// </summary>
    public partial class ImageRotator_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Effect being modified
        /// </summary>
        private ImageRotator effect;

        /// <summary>
        /// True while the constructor or the slider handler sets control values, so change handlers
        /// neither write to the effect nor bounce values back between sliders and boxes.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// List of image file names. 
        /// </summary>
        private List<string> imageFiles;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageRotator_Control"/> class.
        /// </summary>
        public ImageRotator_Control()
        {
            // Builds the controls only; no effect is attached and no values are loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageRotator_Control"/> class.
        /// </summary>
        /// <param name="effect">The effect.</param>
        public ImageRotator_Control(ImageRotator effect)
        {
            InitializeComponent();
            // Must be set before any control is filled, because the assignments below raise the
            // change events wired up in InitializeComponent.
            this.isLoading = true;
            this.effect = effect;

            // Setting Text runs cbImage_SelectedIndexChanged, which loads the preview; with
            // isLoading set it leaves the effect alone.
            tbImageName.Text = effect.ImageFileName;

            // Binding to the enum values makes SelectedValue return the enum member, which Save
            // and cbImageScale_SelectedIndexChanged cast back.
            this.cbHorizAlign.DataSource = Enum.GetValues(typeof(HorizontalAlignment));
            this.cbHorizAlign.SelectedItem = effect.HorizontalAlignment;

            this.cbVertAlign.DataSource = Enum.GetValues(typeof(LorvoDex.Pixel2D.VerticalAlignment));
            this.cbVertAlign.SelectedItem = effect.VerticalAlignment;

            // Any exception here is swallowed, leaving the slider at its designer default of 5 and
            // the label at "0"; the label is set by hand because slider1_ValueChanged skips it
            // while loading.
            try
            {
                this.slider1.Value = effect.RotateSpeed;
                this.lbSpeedValue.Text = effect.RotateSpeed.ToString();
            }
            catch
            {
            }

            this.cbImageScale.DataSource = Enum.GetValues(typeof(LorvoDex.Pixel2D.ImageScaling));
            this.cbImageScale.SelectedItem = effect.ImageScaling;

            // Only a three-element array is read: index 0 brightness, 1 contrast, 2 saturation,
            // the order Save writes. Otherwise the designer defaults 0, 100 and 100 stay.
            if (effect.BrightnessAdjust != null && effect.BrightnessAdjust.Length == 3)
            {
                try
                {
                    // Every box takes the saturation slider's range, -200..200 from the designer,
                    // which matches all three sliders; for example nudSaturation's designer range
                    // of -300..300 becomes -200..200.
                    nudSaturation.Minimum = slSaturation.Minimum;
                    nudContrast.Minimum = slSaturation.Minimum;
                    nudBrightness.Minimum = slSaturation.Minimum;

                    nudSaturation.Maximum = slSaturation.Maximum;
                    nudContrast.Maximum = slSaturation.Maximum;
                    nudBrightness.Maximum = slSaturation.Maximum;

                    // The boxes are set by hand because isLoading keeps slBrightness_ValueChanged
                    // from syncing them.
                    slBrightness.Value = effect.BrightnessAdjust[0];
                    nudBrightness.Value = effect.BrightnessAdjust[0];
                    slContrast.Value = effect.BrightnessAdjust[1];
                    nudContrast.Value = effect.BrightnessAdjust[1];
                    slSaturation.Value = effect.BrightnessAdjust[2];
                    nudSaturation.Value = effect.BrightnessAdjust[2];
                }
                catch
                {
                }
            }

            this.isLoading = false;
        }

        /// <summary>
        /// Saves values from user interface to the effect.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Reads all controls at once; the SelectedValue casts need an item selected in each
            // combo box. Returns true in every case.
            this.effect.ImageFileName = tbImageName.Text;

            this.effect.HorizontalAlignment = (HorizontalAlignment)cbHorizAlign.SelectedValue;
            this.effect.VerticalAlignment = (LorvoDex.Pixel2D.VerticalAlignment)cbVertAlign.SelectedValue;

            this.effect.RotateSpeed = this.slider1.Value;

            this.effect.ImageScaling = (LorvoDex.Pixel2D.ImageScaling)cbImageScale.SelectedValue;

            this.effect.BrightnessAdjust = new int[3] { slBrightness.Value, slContrast.Value, slSaturation.Value };

            return true;
        }


        /// <summary>
        /// Handles the ValueChanged event of the slider1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            if (this.isLoading == false)
            {
                this.lbSpeedValue.Text = slider1.Value.ToString();
                this.effect.RotateSpeed = this.slider1.Value;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbImageScale control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbImageScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all three combo boxes, so a change in any one re-reads all three into the
            // effect.
            if (this.isLoading == false)
            {
                this.effect.HorizontalAlignment = (HorizontalAlignment)cbHorizAlign.SelectedValue;
                this.effect.VerticalAlignment = (LorvoDex.Pixel2D.VerticalAlignment)cbVertAlign.SelectedValue;
                this.effect.ImageScaling = (LorvoDex.Pixel2D.ImageScaling)cbImageScale.SelectedValue;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void slBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (this.isLoading == false)
            {
                // Blocks nudBrightness_ValueChanged while the boxes are set below, so their
                // changes are not pushed back into the sliders.
                this.isLoading = true;

                // A new array is stored on each change instead of editing the existing one.
                this.effect.BrightnessAdjust = new int[] { slBrightness.Value, slContrast.Value, slSaturation.Value };

                nudBrightness.Value = slBrightness.Value;
                nudContrast.Value = slContrast.Value;
                nudSaturation.Value = slSaturation.Value;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);

                this.isLoading = false;
            }
        }

        /// <summary>
        /// Shared by all three boxes and copies all three to the sliders. Each slider whose value
        /// changes runs slBrightness_ValueChanged: typing 50 into the brightness box sets
        /// slBrightness to 50, and the effect gets {50, contrast, saturation}.
        /// </summary>
        private void nudBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (this.isLoading == false)
            {
                slBrightness.Value = (int)nudBrightness.Value;
                slContrast.Value = (int)nudContrast.Value;
                slSaturation.Value = (int)nudSaturation.Value;
            }
        }

        /// <summary>
        /// Only the sliders are reset; slBrightness_ValueChanged then syncs the boxes, updates the
        /// effect and notifies listeners.
        /// </summary>
        private void bnBrightnessReset_Click(object sender, EventArgs e)
        {
            slBrightness.Value = 0;
            slContrast.Value = 100;
            slSaturation.Value = 100;
        }

        /// <summary>
        /// Wired to the image name text box's TextChanged event.
        /// </summary>
        private void cbImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool success = false;

            try
            {
                // The old preview is detached before disposal so the picture box never holds a
                // disposed image.
                if (this.pbCustomImage.BackgroundImage != null)
                {
                    Image image = this.pbCustomImage.BackgroundImage;
                    this.pbCustomImage.BackgroundImage = null;
                    image.Dispose();
                }

                if (!string.IsNullOrEmpty(tbImageName.Text))
                {
                    // A null result means the name could not be loaded, and the preview stays
                    // hidden.
                    Image image = Lorvodex.ImageLibrary.ResourceImageLibrary.Instance().LoadImage(tbImageName.Text);
                    if (image != null)
                    {
                        this.pbCustomImage.BackgroundImage = image;
                        success = true;
                        this.pbCustomImage.Visible = true;
                    }
                }

                // While loading, the preview still updates but the effect keeps its own name.
                if (!isLoading)
                {
                    this.effect.ImageFileName = tbImageName.Text;

                    if (OnValuesChanged != null)
                        OnValuesChanged(this, null);
                }
            }
            catch
            {
            }

            // An empty name, an image that fails to load or any exception hides the preview.
            if (!success)
                this.pbCustomImage.Visible = false;
        }

        /// <summary>
        /// Also runs when the preview picture is clicked. The viewer opens on the effect's current
        /// image name.
        /// </summary>
        private void bnSelectImage_Click(object sender, EventArgs e)
        {
            Lorvodex.ImageLibrary.ViewerForm viewer = new Lorvodex.ImageLibrary.ViewerForm();
            viewer.StartPosition = FormStartPosition.CenterParent;
            viewer.SelectedImageName = effect.ImageFileName;

            if (viewer.ShowDialog() == DialogResult.OK)
            {
                // Only a name that loads an image is accepted; setting the text then refreshes the
                // preview and the effect through the TextChanged handler.
                if (!string.IsNullOrEmpty(viewer.SelectedImageName) && Lorvodex.ImageLibrary.ResourceImageLibrary.Instance().LoadImage(viewer.SelectedImageName) != null)
                {
                    tbImageName.Text = viewer.SelectedImageName;
                }
            }
        }

        #region IValueChangeNotification Members

        /// <summary>
        /// Occurs when values have been changed and need to be updated. 
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        #endregion
    }
}
