// Stand-in for DevComponents DevComponents.DotNetBar.ButtonX (UI library not served by any registry): a Button with the styling members designer code sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool Checked { get; set; }
        public string Tooltip { get; set; }
    }
}
