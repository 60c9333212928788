// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn (UI library not served by any registry): a text column holding integers between MinValue and MaxValue.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewIntegerInputColumn()
        {
            ValueType = typeof(int);
        }

        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;
        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
    }
}
