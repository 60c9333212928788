// Helper of the DevComponents DevComponents.DotNetBar stand-in (UI library not served by any registry): settings of a button built into an input control.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class InputButton
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
        public eShortcut Shortcut { get; set; }
    }
}
