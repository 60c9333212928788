// Stand-in for DevComponents DevComponents.DotNetBar.CheckBoxChangeEventHandler (UI library not served by any registry): handler of a CheckBoxItem's CheckedChanged event.
namespace DevComponents.DotNetBar
{
    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
}
