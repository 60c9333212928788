/*
 * Edits a StaticImage effect. The effect constructor copies the effect's settings into the
 * controls; afterwards each control change is written straight back to the effect and announced
 * through OnValuesChanged, and Save copies every value again at once. The isLoading flag keeps
 * events raised while the controls are being filled from writing back. Changing the image name
 * also refreshes a preview picture. The browse button and the preview both open an image picker
 * whose choice follows that same path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;
using Lorvodex.ImageLibrary;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class StaticImage_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        private StaticImage effect;
        /// <summary>
        /// True only while the effect constructor fills the controls; every change handler checks
        /// it and then skips writing to the effect and raising OnValuesChanged.
        /// </summary>
        private bool isLoading;

        public event EventHandler<EventArgs> OnValuesChanged;

        public StaticImage_Control()
        {
            InitializeComponent();
        }

        public StaticImage_Control(StaticImage effect)
        {
            InitializeComponent();
            // Set before any control is touched, because the text, data source and selected item
            // assignments below raise TextChanged and SelectedIndexChanged, and the shared
            // selection handler would otherwise read combo boxes not yet bound.
            isLoading = true;
            this.effect = effect;
            // The preview image still loads here, since tbText_TextChanged guards only the
            // write-back with isLoading.
            tbImageName.Text = effect.ImageFileName;
            cbHorizAlign.DataSource = Enum.GetValues(typeof(System.Windows.Forms.HorizontalAlignment));
            cbHorizAlign.SelectedItem = effect.HorizontalAlignment;
            cbVertAlign.DataSource = Enum.GetValues(typeof(LorvoDex.Pixel2D.VerticalAlignment));
            cbVertAlign.SelectedItem = effect.VerticalAlignment;
            // A failed assignment is swallowed so the editor still opens; the adjustment control
            // then keeps its layout defaults of angle 0 and brightness values 0, 100, 100.
            try
            {
                imageAdjustmentUserControl1.RotateAngle = effect.RotateAngle;
            }
            catch
            {
            }
            try
            {
                imageAdjustmentUserControl1.BrightnessAdjust = effect.BrightnessAdjust;
            }
            catch
            {
            }
            cbImageScale.DataSource = Enum.GetValues(typeof(LorvoDex.Pixel2D.ImageScaling));
            cbImageScale.SelectedItem = effect.ImageScaling;
            cbxAutoLoop.Checked = effect.LoopAnimatedGIFs;
            // Subscribed only after the adjustment values are assigned, so those assignments never
            // reach the handlers.
            imageAdjustmentUserControl1.OnImageBrighnessChanged += ImageAdjustmentUserControl1_OnImageBrighnessChanged;
            imageAdjustmentUserControl1.OnRotateAngleChanged += ImageAdjustmentUserControl1_OnRotateAngleChanged;
            isLoading = false;
        }

        /// <summary>
        /// Copies every control value to the effect in one pass and always reports success.
        /// </summary>
        public bool Save()
        {
            effect.ImageFileName = tbImageName.Text;
            effect.HorizontalAlignment = (System.Windows.Forms.HorizontalAlignment)cbHorizAlign.SelectedValue;
            effect.VerticalAlignment = (LorvoDex.Pixel2D.VerticalAlignment)cbVertAlign.SelectedValue;
            effect.RotateAngle = imageAdjustmentUserControl1.RotateAngle;
            effect.ImageScaling = (LorvoDex.Pixel2D.ImageScaling)cbImageScale.SelectedValue;
            effect.LoopAnimatedGIFs = cbxAutoLoop.Checked;
            effect.BrightnessAdjust = imageAdjustmentUserControl1.BrightnessAdjust;
            return true;
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            bool imageShown = false;
            try
            {
                if (pbCustomImage.BackgroundImage != null)
                {
                    // The old image is detached before it is disposed so the picture box never
                    // holds a disposed image.
                    Image oldImage = pbCustomImage.BackgroundImage;
                    pbCustomImage.BackgroundImage = null;
                    oldImage.Dispose();
                }
                if (!string.IsNullOrEmpty(tbImageName.Text))
                {
                    Image image = ResourceImageLibrary.Instance().LoadImage(tbImageName.Text);
                    if (image != null)
                    {
                        pbCustomImage.BackgroundImage = image;
                        imageShown = true;
                        pbCustomImage.Visible = true;
                    }
                }
                // If loading throws, the catch skips this block as well, so the effect keeps its
                // previous name and no notification is raised.
                if (!isLoading)
                {
                    effect.ImageFileName = tbImageName.Text;
                    if (OnValuesChanged != null)
                    {
                        OnValuesChanged(this, null);
                    }
                }
            }
            catch
            {
            }
            // An empty name, a null image or any exception leaves imageShown false and hides the
            // preview.
            if (!imageShown)
            {
                pbCustomImage.Visible = false;
            }
        }

        /// <summary>
        /// Shared by the scaling combo box, both alignment combo boxes and the loop check box;
        /// whichever one changed, all four values are copied to the effect.
        /// </summary>
        private void cbImageScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.HorizontalAlignment = (System.Windows.Forms.HorizontalAlignment)cbHorizAlign.SelectedValue;
                effect.VerticalAlignment = (LorvoDex.Pixel2D.VerticalAlignment)cbVertAlign.SelectedValue;
                effect.ImageScaling = (LorvoDex.Pixel2D.ImageScaling)cbImageScale.SelectedValue;
                effect.LoopAnimatedGIFs = cbxAutoLoop.Checked;
                if (OnValuesChanged != null)
                {
                    OnValuesChanged(this, null);
                }
            }
        }

        private void ImageAdjustmentUserControl1_OnRotateAngleChanged(object sender, int newAngle)
        {
            if (!isLoading)
            {
                effect.RotateAngle = newAngle;
                if (OnValuesChanged != null)
                {
                    OnValuesChanged(this, null);
                }
            }
        }

        private void ImageAdjustmentUserControl1_OnImageBrighnessChanged(object sender, int[] newBrightnessData)
        {
            if (!isLoading)
            {
                effect.BrightnessAdjust = newBrightnessData;
                if (OnValuesChanged != null)
                {
                    OnValuesChanged(this, null);
                }
            }
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            ViewerForm viewer = new ViewerForm();
            viewer.StartPosition = FormStartPosition.CenterParent;
            viewer.SelectedImageName = effect.ImageFileName;
            // The bnBrowse_Click handler also runs when the preview picture is clicked. A choice
            // is accepted only when the dialog returns OK with a non-empty name that loads;
            // setting the text then runs tbText_TextChanged, which updates the preview and the
            // effect.
            if (viewer.ShowDialog() == DialogResult.OK
                && !string.IsNullOrEmpty(viewer.SelectedImageName)
                && ResourceImageLibrary.Instance().LoadImage(viewer.SelectedImageName) != null)
            {
                tbImageName.Text = viewer.SelectedImageName;
            }
        }
    }
}
