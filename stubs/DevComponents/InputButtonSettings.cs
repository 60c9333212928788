// Stand-in for DevComponents DevComponents.DotNetBar.Controls.InputButtonSettings (UI library not served by any registry): settings of an editor's side button; kept, not shown.
namespace DevComponents.DotNetBar.Controls
{
    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
        public string Text { get; set; }
    }
}
