// Stand-in for DevComponents DevComponents.DotNetBar.ProgressBarItem (UI library not served by any registry): a progress item of a bar.
namespace DevComponents.DotNetBar
{
    public class ProgressBarItem : BaseItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Value { get; set; }
        public bool TextVisible { get; set; }
        public bool RecentlyUsed { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public float ChunkGradientAngle { get; set; }
        public StyleSettings BackStyle { get; } = new StyleSettings();
    }
}
