// Stand-in for DevComponents DevComponents.DotNetBar.eImagePosition (UI library not served by any registry): where an image sits beside the text.
using System;

namespace DevComponents.DotNetBar
{
    public enum eImagePosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
