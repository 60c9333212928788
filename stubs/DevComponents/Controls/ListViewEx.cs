// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ListViewEx (UI library not served by any registry): a ListView with the library's border style members.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ListViewEx : ListView
    {
        public StyleSettings Border { get; } = new StyleSettings();
        public Color DisabledBackColor { get; set; }
    }
}
