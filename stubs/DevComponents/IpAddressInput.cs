// Stand-in for DevComponents DevComponents.Editors.IpAddressInput (UI library not served by any registry): a TextBox whose Value is the dotted address text.
using System.Windows.Forms;

namespace DevComponents.Editors
{
    public class IpAddressInput : TextBox
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonFreeText { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public bool AutoOverwrite { get; set; }
        public string Value { get { return Text; } set { Text = value ?? ""; } }
    }
}
