// Stand-in for DevComponents DevComponents.DotNetBar.eSuperTabStyle (UI library not served by any registry): tab strip look.
using System;

namespace DevComponents.DotNetBar
{
    public enum eSuperTabStyle
    {
        Office2007,
        Office2010BackstageBlue
    }
}
