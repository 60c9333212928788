// Stand-in for DevComponents DevComponents.DotNetBar.eMenuVisibility (UI library not served by any registry): menu item visibility.
using System;

namespace DevComponents.DotNetBar
{
    public enum eMenuVisibility
    {
        VisibleIfRecentlyUsed,
        VisibleAlways
    }
}
