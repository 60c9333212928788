/*
 * Editor panel for a Snowing effect. The constructor copies the effect's values into the controls
 * while isLoading is set, then attaches the image-adjustment handlers. After that, each control
 * handler writes its change straight into the shared effect instance and raises OnValuesChanged.
 * Save copies every control back again. Loading a custom image shows the adjustment panel and
 * hides the colour picker, and clearing it does the reverse.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;
using Lorvodex.ImageLibrary;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class Snowing_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;

        private Snowing effect;
        /// <summary>
        /// Starts true so events raised while the constructor fills in controls neither write back
        /// into the effect nor raise OnValuesChanged. The parameterless constructor never clears
        /// it, so the guarded handlers stay inert there.
        /// </summary>
        private bool isLoading = true;

        public Snowing_Control()
        {
            InitializeComponent();
        }

        public Snowing_Control(Snowing snowEffect)
        {
            InitializeComponent();
            isLoading = true;
            effect = snowEffect;
            // NumericUpDown throws when a value lies outside Minimum..Maximum, so each assignment
            // is wrapped. For example, 0 flakes is below the minimum of 1, so the control keeps
            // its designer default of 10.
            try
            {
                nudSnowflakes.Value = effect.NumberOfSnowFlakes;
            }
            catch
            {

            }

            try
            {
                // The enum value is used as the combo index, so the Direction order must match the
                // items Left, Right, Up, Down. An out-of-range index throws and is swallowed.
                cbDirection.SelectedIndex = (int)effect.Direction;
            }
            catch
            {

            }
            try
            {
                nudSpeed.Value = effect.FlakeSpeed;
            }
            catch
            {

            }

            bnColour.BackColor = effect.FlakeColor;
            if(snowEffect.FlakeBitmapFilename !=null)
            {
                tbCustomImageFile.Text = snowEffect.FlakeBitmapFilename;
                pbCustomImage.BackgroundImage = ResourceImageLibrary.Instance().LoadImage(tbCustomImageFile.Text);
            }
            // These visibility rules depend only on whether loading produced an image, and
            // tbCustomImageFile_TextChanged repeats them.
            imageAdjustmentUserControl1.Visible = (pbCustomImage.BackgroundImage != null);
            lbColour.Visible = (pbCustomImage.BackgroundImage == null);
            bnColour.Visible = (pbCustomImage.BackgroundImage == null);
            try
            {
                nudSize.Value = snowEffect.FlakeSize;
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

            try
            {
                imageAdjustmentUserControl1.RotateAngle = effect.ImageRotateAngle;
            }
            catch
            {
            }

            // These are attached after the initial BrightnessAdjust and RotateAngle assignments.
            imageAdjustmentUserControl1.OnImageBrighnessChanged += new EventHandler<int[]>(ImageAdjustmentUserControl1_OnImageBrighnessChanged);
            imageAdjustmentUserControl1.OnRotateAngleChanged += new EventHandler<int>(ImageAdjustmentUserControl1_OnRotateAngleChanged);
            isLoading = false;
        }


        #region ISaveProperties Members

        /// <summary>
        /// Copies every control into the effect, trimming the filename, and always returns true.
        /// </summary>
        public bool Save()
        {
            effect.FlakeBitmapFilename = tbCustomImageFile.Text.Trim();
            effect.FlakeSize = (int)nudSize.Value;
            effect.NumberOfSnowFlakes = (int)nudSnowflakes.Value;
            effect.FlakeColor =bnColour.BackColor;
            effect.Direction = (Direction)cbDirection.SelectedIndex;
            effect.FlakeSpeed = (int)nudSpeed.Value;
            effect.ImageRotateAngle = imageAdjustmentUserControl1.RotateAngle;
            effect.BrightnessAdjust = imageAdjustmentUserControl1.BrightnessAdjust;
            return true;
        }

        #endregion

        /// <summary>
        /// The dialog is seeded from the effect's colour. Cancel leaves both the button and the
        /// effect unchanged.
        /// </summary>
        private void bnColour_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new System.Windows.Forms.ColorDialog(); ;
            dlg.SolidColorOnly = true;
            dlg.Color = effect.FlakeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bnColour.BackColor = dlg.Color;
                effect.FlakeColor = bnColour.BackColor;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Runs on every text change, including text set by the image browser, and reloads the
        /// preview.
        /// </summary>
        private void tbCustomImageFile_TextChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            bool show = false;
            try
            {
                if (pbCustomImage.Image != null)
                {
                    pbCustomImage.BackgroundImage.Dispose();
                    pbCustomImage.BackgroundImage = null;
                }
                pbCustomImage.BackgroundImage = ResourceImageLibrary.Instance().LoadImage(tbCustomImageFile.Text);
                imageAdjustmentUserControl1.Visible = (pbCustomImage.BackgroundImage!=null);
                lbColour.Visible = (pbCustomImage.BackgroundImage == null);
                bnColour.Visible = (pbCustomImage.BackgroundImage == null);
                // A loaded image forces a minimum flake size. For example, a size of 4 becomes 15.
                // Setting nudSize.Value also fires nudSnowflakes_ValueChanged, which rewrites the
                // other fields and notifies once more.
                if (pbCustomImage.BackgroundImage != null)
                {
                    show = true;
                    if(nudSize.Value<10)
                    {
                        nudSize.Value = 15;
                        effect.FlakeSize = 15;
                    }
                }
                // Stored untrimmed here, while Save trims it.
                effect.FlakeBitmapFilename = tbCustomImageFile.Text;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
            catch
            {

            }
            // Stays hidden if no image loaded or an exception was swallowed above.
            pbCustomImage.Visible = show;
        }


        /// <summary>
        /// Also wired to clicks on the preview picture. Setting the text triggers
        /// tbCustomImageFile_TextChanged, which loads the chosen image.
        /// </summary>
        private void tbCustomImageFile_ButtonCustomClick(object sender, EventArgs e)
        {
            ViewerForm dlg = new ViewerForm();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.SelectedImageName = effect.FlakeBitmapFilename;
           
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(dlg.SelectedImageName))
                {
                    tbCustomImageFile.Text = dlg.SelectedImageName;
                }
            }

         }

        /// <summary>
        /// Shared by quantity, size, speed and direction. It rewrites all five fields from the
        /// controls rather than only the one that changed.
        /// </summary>
        private void nudSnowflakes_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            effect.FlakeSize = (int)nudSize.Value;
            effect.NumberOfSnowFlakes = (int)nudSnowflakes.Value;
            effect.FlakeColor = bnColour.BackColor;
            effect.Direction = (Direction)cbDirection.SelectedIndex;
            effect.FlakeSpeed = (int)nudSpeed.Value;
            if (OnValuesChanged != null)
                OnValuesChanged(this, null);

        }

 
        /// <summary>
        /// Forwards the angle to the effect only after loading has finished.
        /// </summary>
        private void ImageAdjustmentUserControl1_OnRotateAngleChanged(object sender, int newRotateAngle)
        {
            if (!isLoading)
            {
                effect.ImageRotateAngle = newRotateAngle;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
          
        }

        /// <summary>
        /// Stores the array from the adjustment control as the effect's BrightnessAdjust.
        /// </summary>
        private void ImageAdjustmentUserControl1_OnImageBrighnessChanged(object sender, int[] newBrightnessData)
        {
            if (!isLoading)
            {
                effect.BrightnessAdjust = newBrightnessData;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }



    }
}
