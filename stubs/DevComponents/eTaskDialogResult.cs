// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogResult (UI library not served by any registry): which button closed a task dialog.
namespace DevComponents.DotNetBar
{
    public enum eTaskDialogResult
    {
        None,
        Ok,
        Yes,
        No,
        Cancel,
        Close,
        Custom1,
        Custom2,
        Custom3
    }
}
