// Stand-in for DevComponents DevComponents.DotNetBar.eDesktopAlertColor (UI library not served by any registry): alert colour (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eDesktopAlertColor
    {
        Default,
        BlueSky,
        Lime,
        Magenta,
        Red,
        White
    }
}
