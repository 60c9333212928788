// Stand-in for DevComponents DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn (UI library not served by any registry): a text column holding integers within MinValue..MaxValue.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; } = int.MaxValue;
        public bool ShowUpDown { get; set; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DataGridViewIntegerInputColumn() { ValueType = typeof(int); }
    }
}
