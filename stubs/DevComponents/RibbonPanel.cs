// Stand-in for DevComponents DevComponents.DotNetBar.RibbonPanel (UI library not served by any registry): the panel of a ribbon tab holding its RibbonBars.
namespace DevComponents.DotNetBar
{
    public class RibbonPanel : PanelEx
    {
        // Scrolls sideways when its groups don't fit.
        public RibbonPanel()
        {
            AutoScroll = true;
        }

        public bool TextDockConstrained { get; set; }
    }
}
