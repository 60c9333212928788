// Stand-in for DevComponents DevComponents.DotNetBar.eTicksPosition (UI library not served by any registry): slider tick position.
using System;

namespace DevComponents.DotNetBar
{
    public enum eTicksPosition
    {
        Top,
        Bottom,
        Both
    }
}
