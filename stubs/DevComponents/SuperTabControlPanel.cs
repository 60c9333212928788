// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabControlPanel (UI library not served by any registry): the page of a SuperTabControl tab, here a TabPage.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControlPanel : TabPage
    {
        private SuperTabItem tabItem;

        public Color CanvasColor { get; set; }
        public DevComponents.DotNetBar.eStyleBackgroundImage BackgroundImagePosition { get; set; }

        public SuperTabItem TabItem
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
