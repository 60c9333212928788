// Stand-in for DevComponents DevComponents.DotNetBar.ListBoxAdv (UI library not served by any registry): a ListBox drawing each ListBoxItem's image beside its text.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An owner-drawn ListBox with 22-pixel rows that draws a ListBoxItem's image vertically
    /// centred at the left and its text 4 pixels after it; SelectionMode maps eSelectionMode onto
    /// the WinForms modes, turning any other value into One.
    /// </summary>
    public class ListBoxAdv : ListBox
    {
        public ListBoxAdv()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 22;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public bool AutoScroll { get; set; }

        public new eSelectionMode SelectionMode
        {
            get
            {
                return base.SelectionMode == System.Windows.Forms.SelectionMode.MultiExtended ? eSelectionMode.MultiExtended
                    : base.SelectionMode == System.Windows.Forms.SelectionMode.MultiSimple ? eSelectionMode.MultiSimple : eSelectionMode.One;
            }
            set
            {
                base.SelectionMode = value == eSelectionMode.MultiExtended ? System.Windows.Forms.SelectionMode.MultiExtended
                    : value == eSelectionMode.MultiSimple ? System.Windows.Forms.SelectionMode.MultiSimple : System.Windows.Forms.SelectionMode.One;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                ListBoxItem entry = item as ListBoxItem;
                int x = e.Bounds.X + 2;
                if (entry != null && entry.Image != null)
                {
                    e.Graphics.DrawImage(entry.Image, x, e.Bounds.Y + (e.Bounds.Height - entry.Image.Height) / 2, entry.Image.Width, entry.Image.Height);
                    x += entry.Image.Width + 4;
                }
                using (Brush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(GetItemText(item), e.Font ?? Font, brush, x, e.Bounds.Y + (e.Bounds.Height - Font.Height) / 2);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
