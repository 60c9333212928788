// Stand-in for DevComponents DevComponents.DotNetBar.eButtonColor (UI library not served by any registry): button colour table (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor
    {
        Flat,
        BlueWithBackground,
        OrangeWithBackground,
        Office2007WithBackground,
        BlueOrb,
        Magenta
    }
}
