// Stand-in for DevComponents DevComponents.DotNetBar.eCornerType (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
}
