// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ComboBoxEx (UI library not served by any registry): a ComboBox that draws its own items when owner-drawn.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                using (Brush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font ?? Font, brush, e.Bounds);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
