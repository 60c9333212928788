// Stand-in for DevComponents DevComponents.DotNetBar.eHotTrackingStyle (UI library not served by any registry): hot tracking look.
using System;

namespace DevComponents.DotNetBar
{
    public enum eHotTrackingStyle
    {
        Default,
        Image
    }
}
