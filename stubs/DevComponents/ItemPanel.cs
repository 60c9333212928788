// Stand-in for DevComponents DevComponents.DotNetBar.ItemPanel (UI library not served by any registry): a panel listing items, here a ToolStrip laid out as a flow (or a vertical list).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A grip-less ToolStrip that flows its items, or stacks them when LayoutOrientation is
    /// Vertical; ItemClick passes the clicked item as sender, and each added item goes to
    /// ItemFlattener.ItemAdded.
    /// </summary>
    public class ItemPanel : ToolStrip
    {
        private eOrientation layoutOrientation;

        public ItemPanel()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            AutoSize = false;
            LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public bool MultiLine { get; set; }
        public bool ReserveLeftSpace { get; set; }
        public bool FitButtonsToContainerWidth { get; set; }
        public bool ResizeItemsToFit { get; set; }

        public event System.EventHandler ItemClick;

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            System.EventHandler handler = ItemClick;
            if (handler != null)
                handler(e.ClickedItem, System.EventArgs.Empty);
        }

        public eOrientation LayoutOrientation
        {
            get { return layoutOrientation; }
            set
            {
                layoutOrientation = value;
                LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            }
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ItemFlattener.ItemAdded(this, e.Item);
        }
    }
}
