// Stand-in for DevComponents DevComponents.DotNetBar.eSliderLabelPosition (UI library not served by any registry): slider label position.
using System;

namespace DevComponents.DotNetBar
{
    public enum eSliderLabelPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
