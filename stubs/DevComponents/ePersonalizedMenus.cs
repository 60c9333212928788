// Stand-in for DevComponents DevComponents.DotNetBar.ePersonalizedMenus (UI library not served by any registry): personalised menus.
using System;

namespace DevComponents.DotNetBar
{
    public enum ePersonalizedMenus
    {
        Disabled,
        MenuAndToolbars
    }
}
