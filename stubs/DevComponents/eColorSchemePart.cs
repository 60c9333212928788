// Stand-in for DevComponents DevComponents.DotNetBar.eColorSchemePart (UI library not served by any registry): named colour of the colour scheme (look only).
using System;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart
    {
        None,
        BarBackground,
        BarBackground2,
        BarDockedBorder,
        ItemPressedBackground,
        ItemPressedBackground2,
        ItemText,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }
}
