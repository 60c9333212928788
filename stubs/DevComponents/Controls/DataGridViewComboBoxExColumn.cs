// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn (UI library not served by any registry): a combo box column.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public RightToLeft RightToLeft { get; set; }
        public int ItemHeight { get; set; }
        public bool IntegralHeight { get; set; }
        public ImeMode ImeMode { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public int DropDownHeight { get; set; }
    }
}
