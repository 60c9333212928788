// Stand-in for DevComponents DevComponents.DotNetBar.eDotNetBarStyle (UI library not served by any registry): visual style (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        StyleManagerControlled,
        Office2007,
        Office2010,
        Office2013,
        Office2019,
        VS2005,
        VisualStudio2012,
        VisualStudio2012Light,
        Metro
    }
}
