// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogIcon (UI library not served by any registry): task dialog icon.
using System;

namespace DevComponents.DotNetBar
{
    public enum eTaskDialogIcon
    {
        None,
        Information,
        Exclamation,
        Warning,
        Stop
    }
}
