// Stand-in for DevComponents DevComponents.DotNetBar.eCheckBoxPosition (UI library not served by any registry): where the check sign sits (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eCheckBoxPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
