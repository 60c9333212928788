// Stand-in for DevComponents DevComponents.DotNetBar.ListBoxItem (UI library not served by any registry): an entry of a ListBoxAdv with text, image and tag.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ListBoxItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
