// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn (UI library not served by any registry): a combo box column.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
    }
}
