// Stand-in for DevComponents DevComponents.DotNetBar.eAlertAnimation (UI library not served by any registry): how an alert slides in.
using System;

namespace DevComponents.DotNetBar
{
    public enum eAlertAnimation
    {
        None,
        BottomToTop
    }
}
