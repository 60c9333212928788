// Stand-in for DevComponents DevComponents.DotNetBar.eBorderType (UI library not served by any registry): panel border kind (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eBorderType
    {
        None,
        SingleLine,
        Etched,
        RaisedInner,
        Sunken
    }
}
