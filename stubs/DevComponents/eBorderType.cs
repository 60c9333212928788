// Stand-in for DevComponents DevComponents.DotNetBar.eBorderType (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Raised, Sunken }
}
