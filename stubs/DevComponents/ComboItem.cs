// Stand-in for DevComponents DevComponents.Editors.ComboItem (UI library not served by any registry): a combo-box entry that shows its Text.
namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public override string ToString() { return Text ?? ""; }
    }
}
