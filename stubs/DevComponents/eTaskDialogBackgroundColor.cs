// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogBackgroundColor (UI library not served by any registry): task dialog background (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eTaskDialogBackgroundColor
    {
        Default,
        Blue
    }
}
