// Stand-in for DevComponents DevComponents.DotNetBar.Controls.GroupPanel (UI library not served by any registry): a GroupBox with the styling members designer code sets.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : GroupBox
    {
        public DevComponents.DotNetBar.ElementStyle Style { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle StyleMouseDown { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle StyleMouseOver { get; } = new DevComponents.DotNetBar.ElementStyle();
        public Color CanvasColor { get; set; }
        public DevComponents.DotNetBar.eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; }
    }
}
