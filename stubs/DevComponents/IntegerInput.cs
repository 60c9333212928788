// Stand-in for DevComponents DevComponents.Editors.IntegerInput (UI library not served by any registry): a NumericUpDown holding an int.
using System.Windows.Forms;

namespace DevComponents.Editors
{
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonFreeText { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
        public bool ShowUpDown { get; set; }
        public new int Value { get { return (int)base.Value; } set { base.Value = value < Minimum ? Minimum : value > Maximum ? Maximum : value; } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
    }
}
