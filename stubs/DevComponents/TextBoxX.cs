// Stand-in for DevComponents DevComponents.DotNetBar.Controls.TextBoxX (UI library not served by any registry): a TextBox with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public DevComponents.DotNetBar.ElementStyle Border { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public System.Drawing.Color DisabledBackColor { get; set; }
        public string WatermarkText { get; set; }
        public bool PreventEnterBeep { get; set; }
    }
}
