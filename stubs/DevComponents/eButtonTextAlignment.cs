// Stand-in for DevComponents DevComponents.DotNetBar.eButtonTextAlignment (UI library not served by any registry): button text alignment.
using System;

namespace DevComponents.DotNetBar
{
    public enum eButtonTextAlignment
    {
        Center,
        Left,
        Right
    }
}
