// Stand-in for DevComponents DevComponents.DotNetBar.LabelItem (UI library not served by any registry): a text item of a bar or menu.
using System.Drawing;

namespace DevComponents.DotNetBar
{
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
        public StringAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eBorderType BorderType { get; set; }

        public bool FontBold
        {
            get { return fontBold; }
            set { fontBold = value; Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }
    }
}
