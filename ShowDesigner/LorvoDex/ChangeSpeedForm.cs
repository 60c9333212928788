/*
 * Adds a speed box under the time row, ranging from 1 to 100 with a default of 50.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex
{
    /// <summary>
    /// Edits a speed change: its time and the new speed.
    /// </summary>
    public class ChangeSpeedForm : ChangeTimeForm
    {
        private NumericUpDown nudSpeed;

        public ChangeSpeedForm()
        {
            nudSpeed = new NumericUpDown();
            nudSpeed.Name = "nudSpeed";
            nudSpeed.Minimum = 1;
            nudSpeed.Maximum = 100;
            nudSpeed.Value = 50;
            nudSpeed.Size = new Size(120, 20);
            AddValueRow("Speed :", nudSpeed);
            this.Text = "Change Speed";
        }

        public int Speed
        {
            get { return (int)nudSpeed.Value; }
            // Clamps before assigning, so 0 becomes 1 and 250 becomes 100 instead of throwing.
            set { nudSpeed.Value = Math.Max(nudSpeed.Minimum, Math.Min(nudSpeed.Maximum, value)); }
        }
    }
}
