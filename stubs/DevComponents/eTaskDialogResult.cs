// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogResult (UI library not served by any registry): the button that closed a TaskDialog.
namespace DevComponents.DotNetBar
{
    public enum eTaskDialogResult { None, Ok, Yes, No, Cancel, Close, Custom }
}
