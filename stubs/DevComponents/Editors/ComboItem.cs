// Stand-in for DevComponents DevComponents.Editors.ComboItem (UI library not served by any registry): a combo box item that shows its Text.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.Editors
{
    public class ComboItem : Component
    {
        public ComboItem()
        {
        }

        public ComboItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
