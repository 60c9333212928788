// Stand-in for DevComponents DevComponents.DotNetBar.eButtonColor (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eButtonColor { None, OrangeWithBackground, BlueWithBackground, Magenta }
}
