// Stand-in for DevComponents DevComponents.DotNetBar.eSelectionMode (UI library not served by any registry): list selection mode.
using System;

namespace DevComponents.DotNetBar
{
    public enum eSelectionMode
    {
        One,
        MultiSimple,
        MultiExtended
    }
}
