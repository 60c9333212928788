// Stand-in for DevComponents DevComponents.DotNetBar.TabControlPanel (UI library not served by any registry): the page of a TabControl tab, here a TabPage.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControlPanel : TabPage
    {
        private TabItem tabItem;

        public Color DisabledBackColor { get; set; }
        public StyleSettings Style { get; } = new StyleSettings();

        public TabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null && !string.IsNullOrEmpty(value.Text))
                    Text = value.Text;
            }
        }
    }
}
