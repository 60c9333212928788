// Stand-in for DevComponents DevComponents.DotNetBar.eStyleBorderType (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Inset }
}
