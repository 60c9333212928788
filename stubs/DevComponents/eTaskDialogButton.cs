// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogButton (UI library not served by any registry): the buttons a task dialog shows (flags).
using System;

namespace DevComponents.DotNetBar
{
    [Flags]
    public enum eTaskDialogButton
    {
        None = 0,
        Ok = 1,
        Yes = 2,
        No = 4,
        Cancel = 8,
        Close = 16
    }
}
