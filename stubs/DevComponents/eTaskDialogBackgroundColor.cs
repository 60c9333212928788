// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogBackgroundColor (UI library not served by any registry): enum with the values the code uses.
namespace DevComponents.DotNetBar
{
    public enum eTaskDialogBackgroundColor { Default, Silver, Tan, DarkBlue, Blue, Red, OliveGreen }
}
