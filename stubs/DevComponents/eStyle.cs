// Stand-in for DevComponents DevComponents.DotNetBar.eStyle (UI library not served by any registry): application style of the StyleManager (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eStyle
    {
        Office2007Blue,
        Metro
    }
}
