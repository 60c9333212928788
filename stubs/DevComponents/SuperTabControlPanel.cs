// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabControlPanel (UI library not served by any registry): the page of one tab (a TabPage).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControlPanel : TabPage
    {
        private SuperTabItem tabItem;
        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set { tabItem = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
    }
}
