// Stand-in for DevComponents DevComponents.DotNetBar.eButtonStyle (UI library not served by any registry): what a button item shows.
using System;

namespace DevComponents.DotNetBar
{
    public enum eButtonStyle
    {
        Default,
        ImageAndText,
        TextOnlyAlways
    }
}
