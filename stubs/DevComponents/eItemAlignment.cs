// Stand-in for DevComponents DevComponents.DotNetBar.eItemAlignment (UI library not served by any registry): item alignment.
using System;

namespace DevComponents.DotNetBar
{
    public enum eItemAlignment
    {
        Near,
        Center,
        Far
    }
}
