// Stand-in for DevComponents DevComponents.DotNetBar.eBorderSide (UI library not served by any registry): sides that carry a border (flags).
using System;

namespace DevComponents.DotNetBar
{
    [Flags]
    public enum eBorderSide
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }
}
