// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabControlBox (UI library not served by any registry): the menu/close box of a tab strip; kept, not shown.
namespace DevComponents.DotNetBar
{
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem MenuBox { get; } = new BaseItem();
        public BaseItem CloseBox { get; } = new BaseItem();
    }
}
