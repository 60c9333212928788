/*
 * Edits a bouncing-ball effect's settings through numeric boxes, checkboxes, a colour button and
 * an optional custom image with rotate and brightness adjustments. The effect-taking constructor
 * copies the effect's values into the controls while isLoading is true, then clears it so later
 * edits go through the change handlers. Each handler writes its part straight into the shared
 * effect object and raises OnValuesChanged, while Save copies every control back at once. Choosing
 * a custom image hides the colour controls and shows the preview and the adjustment panel.
 */
using Lorvodex.ImageLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Designer.RGB_Pattern;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class BouncingBall_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        LorvoDex.Show.PixelEffects.BouncingBall effect;
        /// <summary>
        /// Stays true until the constructor has filled every control, so change events raised by
        /// that loading do not write half-loaded values back into effect.
        /// </summary>
        private bool isLoading = true;

        public event EventHandler<EventArgs> OnValuesChanged;

        /// <summary>
        /// Parameterless form leaves effect unassigned; only the other constructor loads values and
        /// subscribes to the image-adjustment events.
        /// </summary>
        public BouncingBall_Control()
        {
            InitializeComponent();
            isLoading = false;          
        }

        public BouncingBall_Control(LorvoDex.Show.PixelEffects.BouncingBall effect)
        {
            InitializeComponent();

            this.effect = effect;

            // These hides give the no-image layout; the text assignment below reaches
            // tbCustomImage_TextChanged, which recomputes visibility if an image loads.
            pbCustomImage.Visible = false;

            imageAdjustmentUserControl1.Visible = false;

            // Setting Value outside Minimum/Maximum throws, so an out-of-range stored value leaves
            // the designer default; e.g. NumberofBalls 0 is below Minimum 1 and the box keeps 10.
            try
            {
                nudNumBalls.Value = effect.NumberofBalls;
            }
            catch { }
            try
            {
                nudBallSize.Value = effect.BallSize;
            }
            catch { }
            try
            {
                nudBallSpeed.Value = effect.BallSpeed;
            }
            catch { }
            bnColour.BackColor = effect.BallColour;
            cbRandomColours.Checked = effect.MixedBallColours;
            cbRandomSizes.Checked = effect.MixedBallSize;

            tbCustomImage.Text = effect.CustomImageFilename;

            try
            {
                imageAdjustmentUserControl1.RotateAngle = effect.RotateAngle;
            }
            catch { }
            try
            {
                imageAdjustmentUserControl1.BrightnessAdjust = effect.BrightnessAdjust;
            }
            catch { }

            // Subscribed only after the adjustment values are set, so loading them does not raise
            // these handlers.
            imageAdjustmentUserControl1.OnImageBrighnessChanged += ImageAdjustmentUserControl1_OnImageBrighnessChanged;
            imageAdjustmentUserControl1.OnRotateAngleChanged += ImageAdjustmentUserControl1_OnRotateAngleChanged;

            isLoading = false;
        }

        /// <summary>
        /// Unlike ValueChanged, this also copies colour, image name, brightness and angle; it
        /// always reports success.
        /// </summary>
        public bool Save()
        {
            effect.NumberofBalls = (int)nudNumBalls.Value;
            effect.BallSize = (int)nudBallSize.Value;
            effect.BallColour = bnColour.BackColor;
            effect.MixedBallColours = cbRandomColours.Checked;
            effect.MixedBallSize = cbRandomSizes.Checked;
            effect.CustomImageFilename = tbCustomImage.Text;
            effect.BallSpeed = (int)nudBallSpeed.Value;
            effect.BrightnessAdjust = imageAdjustmentUserControl1.BrightnessAdjust;
            effect.RotateAngle = imageAdjustmentUserControl1.RotateAngle;

            return true;
        }

        private void bnColour_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.SolidColorOnly = true;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bnColour.BackColor = dlg.Color;
                // Written immediately, not only on Save; a cancelled dialog leaves the colour
                // unchanged.
                effect.BallColour = bnColour.BackColor;

                if (OnValuesChanged != null) OnValuesChanged.Invoke(this, null);
            }
        }

        /// <summary>
        /// Shared by the text box's "..." button and a click on the preview; a name is accepted
        /// only if the image library can load it, and setting the text runs
        /// tbCustomImage_TextChanged.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            ViewerForm dlg = new ViewerForm();
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            dlg.SelectedImageName = effect.CustomImageFilename;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(dlg.SelectedImageName))
                {
                    if (ResourceImageLibrary.Instance().LoadImage(dlg.SelectedImageName) != null)
                    {
                        tbCustomImage.Text = dlg.SelectedImageName;
                    }
                }
            }
        }

        private void tbCustomImage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clear any old image
                if (this.pbCustomImage.BackgroundImage != null)
                {
                    // Detached before disposal so the picture box never holds a disposed image.
                    Image toDispose = this.pbCustomImage.BackgroundImage;
                    this.pbCustomImage.BackgroundImage = null;
                    toDispose.Dispose();
                }

                // Load new image
                if (!String.IsNullOrEmpty(tbCustomImage.Text))
                {
                    Image image = ResourceImageLibrary.Instance().LoadImage(tbCustomImage.Text);
                    if (image != null)
                    {
                        this.pbCustomImage.BackgroundImage = image;
                        pbCustomImage.Visible = true;
                    }                    
                }

                // During construction the image is previewed but effect is not rewritten or
                // announced.
                if (!isLoading)
                {
                    effect.CustomImageFilename = tbCustomImage.Text;

                    if (OnValuesChanged != null) OnValuesChanged.Invoke(this, null);
                }
            }
            catch { }

            // Runs even after a swallowed exception: with an image the colour button and
            // random-colours box hide and the adjustment panel shows; an empty or unloadable name
            // restores the colour controls.
            pbCustomImage.Visible = pbCustomImage.BackgroundImage != null;
            imageAdjustmentUserControl1.Visible = pbCustomImage.BackgroundImage != null;
            lbColour.Visible = pbCustomImage.BackgroundImage == null;
            bnColour.Visible = pbCustomImage.BackgroundImage == null;
            cbRandomColours.Visible = pbCustomImage.BackgroundImage == null;
        }

        /// <summary>
        /// Shared by the three numeric boxes and both checkboxes; it copies all five values on
        /// every change, not just the sender's.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            effect.NumberofBalls = (int)nudNumBalls.Value;
            effect.BallSize = (int)nudBallSize.Value;
            effect.MixedBallColours = cbRandomColours.Checked;
            effect.MixedBallSize = cbRandomSizes.Checked;
            effect.BallSpeed = (int)nudBallSpeed.Value;

            if (OnValuesChanged != null) OnValuesChanged.Invoke(this, null);  
        }

        private void ImageAdjustmentUserControl1_OnRotateAngleChanged(object sender, int newAngle)
        {
            if (!isLoading)
            {
                effect.RotateAngle = newAngle;
                if (OnValuesChanged != null) OnValuesChanged.Invoke(this, null);
            }
        }

        private void ImageAdjustmentUserControl1_OnImageBrighnessChanged(object sender, int[] newBrightnessData)
        {
            if (!isLoading)
            {
                effect.BrightnessAdjust = newBrightnessData;
                if (OnValuesChanged != null) OnValuesChanged.Invoke(this, null);
            }
        }
    }
}
