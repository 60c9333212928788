// Stand-in for DevComponents DevComponents.DotNetBar.OfficeForm (UI library not served by any registry): a styled window, here a Form.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
        public bool EnableGlass { get; set; }
    }
}
