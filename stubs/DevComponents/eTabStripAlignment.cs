// Stand-in for DevComponents DevComponents.DotNetBar.eTabStripAlignment (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
}
