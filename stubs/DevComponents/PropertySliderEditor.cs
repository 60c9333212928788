// Stand-in for DevComponents DevComponents.DotNetBar.PropertySliderEditor (UI library not served by any registry): attribute asking a property grid for a slider between two values (the plain grid edits the number).
using System;

namespace DevComponents.DotNetBar
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertySliderEditor : Attribute
    {
        public PropertySliderEditor(int minValue, int maxValue, bool labelVisible, int labelWidth)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            LabelVisible = labelVisible;
            LabelWidth = labelWidth;
        }

        public int MinValue { get; private set; }
        public int MaxValue { get; private set; }
        public bool LabelVisible { get; private set; }
        public int LabelWidth { get; private set; }
    }
}
