// Stand-in for DevComponents DevComponents.DotNetBar.PropertySliderEditor (UI library not served by any registry): the attribute only carries the slider range; the property grid edits the value as text.
using System;

namespace DevComponents.DotNetBar
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertySliderEditor : Attribute
    {
        public int Minimum { get; private set; }
        public int Maximum { get; private set; }
        public bool ShowValue { get; private set; }
        public int SliderWidth { get; private set; }

        public PropertySliderEditor(int minimum, int maximum, bool showValue, int sliderWidth)
        {
            Minimum = minimum;
            Maximum = maximum;
            ShowValue = showValue;
            SliderWidth = sliderWidth;
        }
    }
}
