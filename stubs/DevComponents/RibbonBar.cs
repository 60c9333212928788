// Stand-in for DevComponents DevComponents.DotNetBar.RibbonBar (UI library not served by any registry): a group of ribbon items, here a ToolStrip.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonBar : ToolStrip
    {
        public RibbonBar()
        {
            AutoSize = false;
            GripStyle = ToolStripGripStyle.Hidden;
            LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public StyleSettings BackgroundMouseOverStyle { get; } = new StyleSettings();
        public StyleSettings TitleStyle { get; } = new StyleSettings();
        public StyleSettings TitleStyleMouseOver { get; } = new StyleSettings();
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool TitleVisible { get; set; }
        public bool CanCustomize { get; set; }
        public Image OverflowButtonImage { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ItemFlattener.ItemAdded(this, e.Item);
        }
    }
}
