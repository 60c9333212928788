// Stand-in for DevComponents DevComponents.DotNetBar.eCheckBoxStyle (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eCheckBoxStyle { CheckBox, RadioButton }
}
