// Stand-in for DevComponents DevComponents.DotNetBar.RibbonForm (UI library not served by any registry): a window hosting a ribbon, here a Form.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonForm : Form
    {
        public bool EnableGlass { get; set; }
    }
}
