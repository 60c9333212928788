// Stand-in for DevComponents DevComponents.DotNetBar.RibbonTabItem (UI library not served by any registry): a ribbon tab; checking it shows its Panel and unchecks the other tabs.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonTabItem : BaseItem
    {
        private RibbonPanel panel;

        public RibbonPanel Panel
        {
            get { return panel; }
            set { panel = value; ShowPanel(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Owner != null)
            {
                foreach (ToolStripItem item in Owner.Items)
                {
                    RibbonTabItem other = item as RibbonTabItem;
                    if (other != null && other != this)
                        other.Checked = false;
                }
            }
            ShowPanel();
            base.OnCheckedChanged(e);
        }

        private void ShowPanel()
        {
            if (panel == null)
                return;
            panel.Visible = Checked;
            if (Checked)
                panel.BringToFront();
        }
    }
}
