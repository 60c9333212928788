// Stand-in for DevComponents DevComponents.Editors.IntegerInput (UI library not served by any registry): a NumericUpDown holding an int, with MinValue/MaxValue, ShowUpDown and ValueChanged.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// A NumericUpDown spanning the whole int range whose Value clamps to MinValue..MaxValue;
    /// ShowUpDown shows or hides every child control that is not a TextBox.
    /// </summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public InputButton ButtonFreeText { get; } = new InputButton();

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public bool ShowUpDown
        {
            get
            {
                foreach (Control control in Controls)
                    if (!(control is TextBox))
                        return control.Visible;
                return true;
            }
            set
            {
                foreach (Control control in Controls)
                    if (!(control is TextBox))
                        control.Visible = value;
            }
        }
    }
}
