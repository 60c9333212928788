// Stand-in for DevComponents DevComponents.DotNetBar.eBarType (UI library not served by any registry): kind of a Bar.
using System;

namespace DevComponents.DotNetBar
{
    public enum eBarType
    {
        Toolbar,
        StatusBar
    }
}
