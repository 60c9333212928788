// Stand-in for DevComponents DevComponents.DotNetBar.eShortcut (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eShortcut { None, F2, AltDown }
}
