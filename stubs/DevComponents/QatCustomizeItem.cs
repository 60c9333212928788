// Stand-in for DevComponents DevComponents.DotNetBar.QatCustomizeItem (UI library not served by any registry): the quick access toolbar's customise item (no customisation here).
namespace DevComponents.DotNetBar
{
    public class QatCustomizeItem : BaseItem
    {
    }
}
