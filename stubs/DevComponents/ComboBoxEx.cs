// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ComboBoxEx (UI library not served by any registry): a ComboBox with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public string WatermarkText { get; set; }

        /// <summary>
        /// The real control draws its own items, so designer code sets an owner-draw mode; the
        /// item text is drawn here so that such a list still shows its items.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
