// Stand-in for DevComponents DevComponents.DotNetBar.eStyleBackgroundImage (UI library not served by any registry): background image position (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eStyleBackgroundImage
    {
        Stretch,
        TopRight,
        BottomRight
    }
}
