// Stand-in for DevComponents DevComponents.DotNetBar.eStyleTextAlignment (UI library not served by any registry): text alignment of a style.
using System;

namespace DevComponents.DotNetBar
{
    public enum eStyleTextAlignment
    {
        Near,
        Center,
        Far
    }
}
