// Stand-in for DevComponents DevComponents.DotNetBar.RangeValue (UI library not served by any registry): the low and high value of a RangeSlider.
namespace DevComponents.DotNetBar
{
    public struct RangeValue
    {
        public RangeValue(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public RangeValue(float min, float max) : this((int)min, (int)max)
        {
        }

        public int Min { get; set; }
        public int Max { get; set; }
    }
}
