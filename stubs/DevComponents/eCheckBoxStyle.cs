// Stand-in for DevComponents DevComponents.DotNetBar.eCheckBoxStyle (UI library not served by any registry): check box or radio button.
using System;

namespace DevComponents.DotNetBar
{
    public enum eCheckBoxStyle
    {
        CheckBox,
        RadioButton
    }
}
