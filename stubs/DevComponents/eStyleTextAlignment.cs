// Stand-in for DevComponents DevComponents.DotNetBar.eStyleTextAlignment (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eStyleTextAlignment { Near, Center, Far }
}
