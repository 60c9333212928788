// Stand-in for DevComponents DevComponents.DotNetBar.eTooltipColor (UI library not served by any registry): tooltip colour (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eTooltipColor
    {
        System,
        Gray,
        Yellow,
        Magenta,
        SnowMagenta,
        Lemon,
        DarkGreen,
        Office2007,
        SuperTooltip
    }
}
