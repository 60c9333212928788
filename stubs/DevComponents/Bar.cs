// Stand-in for DevComponents DevComponents.DotNetBar.Bar (UI library not served by any registry): a toolbar or status bar, here a ToolStrip.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : ToolStrip, System.ComponentModel.ISupportInitialize
    {
        public Bar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public bool IsMaximized { get; set; }
        public int ItemSpacing { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ItemFlattener.ItemAdded(this, e.Item);
        }

        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
