// Stand-in for DevComponents DevComponents.DotNetBar.ProgressBarItem (UI library not served by any registry): a progress item of a bar.
namespace DevComponents.DotNetBar
{
    public class ProgressBarItem : BaseItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Value { get; set; }
    }
}
