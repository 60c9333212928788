// Stand-in for DevComponents DevComponents.DotNetBar.eOrientation (UI library not served by any registry): layout orientation.
using System;

namespace DevComponents.DotNetBar
{
    public enum eOrientation
    {
        Horizontal,
        Vertical
    }
}
