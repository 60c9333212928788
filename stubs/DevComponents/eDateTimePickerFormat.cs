// Stand-in for DevComponents DevComponents.Editors.eDateTimePickerFormat (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, ShortTime, LongTime, Custom }
}
