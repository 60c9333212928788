// Stand-in for DevComponents DevComponents.DotNetBar.Office2007RibbonForm (UI library not served by any registry): a window hosting a ribbon, here a RibbonForm.
namespace DevComponents.DotNetBar
{
    public class Office2007RibbonForm : RibbonForm
    {
    }
}
