// Stand-in for DevComponents DevComponents.DotNetBar.ItemContainer (UI library not served by any registry): a group of items; its sub items show inline where it is placed (see ItemFlattener).
namespace DevComponents.DotNetBar
{
    public class ItemContainer : BaseItem
    {
        internal System.Windows.Forms.ToolStrip Host { get; set; }
        internal System.Windows.Forms.ToolStripItem LastPlaced { get; set; }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public StyleSettings TitleStyle { get; } = new StyleSettings();
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }
        public System.Drawing.Size FixedSize { get; set; }
        public System.Drawing.Size MinimumSize { get; set; }
    }
}
