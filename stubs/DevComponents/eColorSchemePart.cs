// Stand-in for DevComponents DevComponents.DotNetBar.eColorSchemePart (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemText, BarBackground, BarBackground2, BarDockedBorder, BarCaptionText, ItemHotBackground }
}
