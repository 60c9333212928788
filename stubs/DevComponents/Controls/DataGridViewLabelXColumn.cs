// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn (UI library not served by any registry): a read-only text column.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn()
        {
            ReadOnly = true;
        }
    }
}
