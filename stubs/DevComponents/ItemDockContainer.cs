// Stand-in for DevComponents DevComponents.DotNetBar.ItemDockContainer (UI library not served by any registry): a container docking its sub items; here an ItemContainer.
namespace DevComponents.DotNetBar
{
    public class ItemDockContainer : ItemContainer
    {
        public bool LastChildFill { get; set; }
    }
}
