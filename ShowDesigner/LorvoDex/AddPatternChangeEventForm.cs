using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex
{
    /// <summary>
    /// Chooses the kind of a new pattern change and its time within the animation
    /// (start .. start + duration).
    /// </summary>
    public class AddPatternChangeEventForm : ChangeTimeForm
    {
        private ComboBox cbType;

        public AddPatternChangeEventForm(int startMs, int durationMs)
        {
            nudTime.Minimum = startMs;
            nudTime.Maximum = startMs + durationMs;
            nudTime.Value = startMs;
            cbType = new ComboBox();
            cbType.Name = "cbType";
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Size = new Size(160, 21);
            cbType.Items.AddRange(Enum.GetValues(typeof(AnimationChange.ChangeType)).Cast<object>().ToArray());
            cbType.SelectedIndex = 0;
            AddValueRow("Change :", cbType);
            this.Width += 40;
            this.Text = "Add Pattern Change";
        }

        /// <summary>
        /// The chosen AnimationChange.ChangeType, as an int.
        /// </summary>
        public int SelectedType
        {
            get { return (int)(AnimationChange.ChangeType)cbType.SelectedItem; }
            set { cbType.SelectedItem = (AnimationChange.ChangeType)value; }
        }
    }
}
