// Stand-in for DevComponents DevComponents.DotNetBar.eTooltipColor (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eTooltipColor { Default, System, Gray, SuperTooltip }
}
