// Stand-in for DevComponents DevComponents.DotNetBar.LabelItem (UI library not served by any registry): a text item of a bar or menu.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Adds alignment and border settings to BaseItem; each single-side padding setter keeps the
    /// other three sides, and FontBold rebuilds Font as only bold or regular.
    /// </summary>
    public class LabelItem : BaseItem
    {
        private bool fontBold;

        public LabelItem()
        {
        }

        public LabelItem(string name, string text) : base(name, text)
        {
        }

        public StringAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int ImageTextSpacing { get; set; }

        public int PaddingLeft
        {
            get { return Padding.Left; }
            set { Padding = new System.Windows.Forms.Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        }

        public int PaddingTop
        {
            get { return Padding.Top; }
            set { Padding = new System.Windows.Forms.Padding(Padding.Left, value, Padding.Right, Padding.Bottom); }
        }

        public int PaddingRight
        {
            get { return Padding.Right; }
            set { Padding = new System.Windows.Forms.Padding(Padding.Left, Padding.Top, value, Padding.Bottom); }
        }

        public int PaddingBottom
        {
            get { return Padding.Bottom; }
            set { Padding = new System.Windows.Forms.Padding(Padding.Left, Padding.Top, Padding.Right, value); }
        }

        public bool FontBold
        {
            get { return fontBold; }
            set { fontBold = value; Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }
    }
}
