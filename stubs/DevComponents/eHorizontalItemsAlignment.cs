// Stand-in for DevComponents DevComponents.DotNetBar.eHorizontalItemsAlignment (UI library not served by any registry): item alignment in a container.
using System;

namespace DevComponents.DotNetBar
{
    public enum eHorizontalItemsAlignment
    {
        Left,
        Center,
        Right
    }
}
