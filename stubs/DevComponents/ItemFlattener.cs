// Helper of the DevComponents DevComponents.DotNetBar stand-in (UI library not served by any registry): shows the sub items of an ItemContainer inline where the container is placed (the container itself hidden), instead of in a drop-down.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class ItemFlattener
    {
        // Called when an item is added to a strip or to an item's drop-down.
        public static void ItemAdded(ToolStrip host, ToolStripItem item)
        {
            ItemContainer container = item as ItemContainer;
            if (container == null || container.Host == host)
                return;
            container.Host = host;
            container.LastPlaced = null;
            container.Available = false;
            while (container.DropDownItems.Count > 0)
                Place(container, container.DropDownItems[0]);
        }

        // Called when an item is added to a container already laid out on a strip.
        public static void Place(ItemContainer container, ToolStripItem child)
        {
            ToolStrip host = container.Host;
            container.DropDownItems.Remove(child);
            ToolStripItem after = container.LastPlaced != null && host.Items.Contains(container.LastPlaced) ? container.LastPlaced : container;
            BaseItem baseItem = child as BaseItem;
            if (baseItem != null)
                baseItem.FlattenedFrom = container;
            host.Items.Insert(host.Items.IndexOf(after) + 1, child);
            container.LastPlaced = child is ItemContainer && ((ItemContainer)child).LastPlaced != null ? ((ItemContainer)child).LastPlaced : child;
        }
    }
}
