// Stand-in for DevComponents DevComponents.Instrumentation.GradientFillColor (UI library not served by any registry): fill colours of a gauge part; Color1 paints it.
using System.Drawing;

namespace DevComponents.Instrumentation
{
    public class GradientFillColor
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public GradientFillType GradientFillType { get; set; }
        public int GradientAngle { get; set; }
        public GradientFillColor() { }
        public GradientFillColor(Color color1) { Color1 = color1; }
        public GradientFillColor(Color color1, Color color2) { Color1 = color1; Color2 = color2; }
    }

    public enum GradientFillType { Auto, Angle, Center, HorizontalCenter, VerticalCenter, None, StartToEnd }
}
