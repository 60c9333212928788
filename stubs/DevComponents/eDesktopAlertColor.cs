// Stand-in for DevComponents DevComponents.DotNetBar.eDesktopAlertColor (UI library not served by any registry): the colour of a desktop alert.
namespace DevComponents.DotNetBar
{
    public enum eDesktopAlertColor
    {
        Default,
        BlueSky,
        Lime,
        Magenta,
        Red,
        White
    }
}
