// Stand-in for DevComponents DevComponents.DotNetBar.eTabStripAlignment (UI library not served by any registry): tab strip side.
using System;

namespace DevComponents.DotNetBar
{
    public enum eTabStripAlignment
    {
        Top,
        Left,
        Right,
        Bottom
    }
}
