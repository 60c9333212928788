// Stand-in for DevComponents DevComponents.DotNetBar.eCornerType (UI library not served by any registry): corner shape (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Inherit,
        Square,
        Rounded,
        Rectangular
    }
}
