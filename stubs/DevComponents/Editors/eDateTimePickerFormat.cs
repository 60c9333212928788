// Stand-in for DevComponents DevComponents.Editors.eDateTimePickerFormat (UI library not served by any registry): date/time input format.
using System;

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat
    {
        Short,
        Long,
        Time,
        ShortTime
    }
}
