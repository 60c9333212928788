// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ComboBoxEx (UI library not served by any registry): a ComboBox with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public string WatermarkText { get; set; }
    }
}
