// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewX (UI library not served by any registry): a DataGridView.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }
}
