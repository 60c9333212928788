// Stand-in for DevComponents DevComponents.DotNetBar.eStyleBorderType (UI library not served by any registry): border line kind (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eStyleBorderType
    {
        None,
        Solid
    }
}
