// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn (UI library not served by any registry): a combo-box column of plain items.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public ComboBoxStyle DropDownStyle { get; set; }
        public int DropDownHeight { get; set; }
        public ImeMode ImeMode { get; set; }
        public bool IntegralHeight { get; set; }
        public int ItemHeight { get; set; }
        public RightToLeft RightToLeft { get; set; }
        /// <summary>Kept only: the items are plain strings that show themselves.</summary>
        public new string DisplayMember { get; set; }
    }
}
