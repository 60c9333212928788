// Stand-in for DevComponents DevComponents.DotNetBar.eTabLayoutType (UI library not served by any registry): tab layout.
using System;

namespace DevComponents.DotNetBar
{
    public enum eTabLayoutType
    {
        FitContainer,
        FixedWithNavigationBox
    }
}
