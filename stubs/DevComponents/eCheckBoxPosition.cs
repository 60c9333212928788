// Stand-in for DevComponents DevComponents.DotNetBar.eCheckBoxPosition (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eCheckBoxPosition { Left, Right, Top, Bottom }
}
