// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ListViewEx (UI library not served by any registry): a ListView with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ListViewEx : ListView
    {
        public DevComponents.DotNetBar.ElementStyle Border { get; } = new DevComponents.DotNetBar.ElementStyle();
        public System.Drawing.Color DisabledBackColor { get; set; }
    }
}
