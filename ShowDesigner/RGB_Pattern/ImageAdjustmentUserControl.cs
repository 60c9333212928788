/*
 * Lets the user set brightness, contrast, saturation and rotation with four numeric boxes, and
 * reports each user change through an event. Code that loads an effect sets BrightnessAdjust and
 * RotateAngle instead. Those setters raise isLoading around the update, so the assignments do not
 * echo back as change events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer.RGB_Pattern
{
    /// <summary>
    /// Brightness, contrast and saturation (BrightnessAdjust = {brightness, contrast, saturation},
    /// 0/100/100 unchanged, as ImageUtilities reads it) and the rotation of an effect's image.
    /// </summary>
    public class ImageAdjustmentUserControl : UserControl
    {
        /// <summary>
        /// Each raise carries a new three-element array read from BrightnessAdjust.
        /// </summary>
        public event EventHandler<int[]> OnImageBrighnessChanged;
        public event EventHandler<int> OnRotateAngleChanged;

        private NumericUpDown nudBrightness;
        private NumericUpDown nudContrast;
        private NumericUpDown nudSaturation;
        private NumericUpDown nudRotate;
        /// <summary>
        /// True only while a property setter writes the boxes; both ValueChanged handlers check it.
        /// </summary>
        private bool isLoading;

        public ImageAdjustmentUserControl()
        {
            nudBrightness = AddRow("Brightness :", 0, -100, 100);
            // Contrast and saturation run from 0 to 200, with 100 meaning unchanged; brightness
            // runs from -100 to 100 around 0.
            nudContrast = AddRow("Contrast :", 1, 0, 200);
            nudSaturation = AddRow("Saturation :", 2, 0, 200);
            nudRotate = AddRow("Rotate :", 3, 0, 359);
            nudBrightness.ValueChanged += brightness_ValueChanged;
            nudContrast.ValueChanged += brightness_ValueChanged;
            nudSaturation.ValueChanged += brightness_ValueChanged;
            nudRotate.ValueChanged += nudRotate_ValueChanged;
            this.Size = new Size(302, 208);
        }

        private NumericUpDown AddRow(string text, int row, int min, int max)
        {
            Label l = new Label();
            l.Text = text;
            // Rows are 28 pixels apart: row 3 puts its label at y 92 and its box at y 90.
            l.Location = new Point(3, 8 + row * 28);
            l.Size = new Size(80, 20);
            NumericUpDown nud = new NumericUpDown();
            nud.Minimum = min;
            nud.Maximum = max;
            nud.Location = new Point(90, 6 + row * 28);
            nud.Size = new Size(70, 20);
            this.Controls.Add(l);
            this.Controls.Add(nud);
            return nud;
        }

        public int[] BrightnessAdjust
        {
            get { return new int[] { (int)nudBrightness.Value, (int)nudContrast.Value, (int)nudSaturation.Value }; }
            set
            {
                // A null or short array is ignored and leaves the boxes as they were; any elements
                // past the third are also ignored.
                if (value == null || value.Length < 3)
                    return;
                isLoading = true;
                // NumericUpDown throws on a value outside its range, so each value is clamped
                // first: a contrast of 250 becomes 200, and a brightness of -150 becomes -100.
                nudBrightness.Value = Math.Max(nudBrightness.Minimum, Math.Min(nudBrightness.Maximum, value[0]));
                nudContrast.Value = Math.Max(nudContrast.Minimum, Math.Min(nudContrast.Maximum, value[1]));
                nudSaturation.Value = Math.Max(nudSaturation.Minimum, Math.Min(nudSaturation.Maximum, value[2]));
                isLoading = false;
            }
        }

        public int RotateAngle
        {
            get { return (int)nudRotate.Value; }
            set
            {
                isLoading = true;
                // Wraps any angle into 0 to 359: -90 gives (-90 + 360) % 360 = 270, and 720 gives
                // 0. The added 360 is needed because C# % keeps the sign of the left operand.
                nudRotate.Value = ((value % 360) + 360) % 360;
                isLoading = false;
            }
        }

        /// <summary>
        /// All three adjustment boxes share this handler, so a change in any one of them sends all
        /// three values.
        /// </summary>
        private void brightness_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading && OnImageBrighnessChanged != null)
                OnImageBrighnessChanged(this, BrightnessAdjust);
        }

        private void nudRotate_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading && OnRotateAngleChanged != null)
                OnRotateAngleChanged(this, RotateAngle);
        }
    }
}
