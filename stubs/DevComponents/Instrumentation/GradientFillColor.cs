// Stand-in for DevComponents DevComponents.Instrumentation.GradientFillColor (UI library not served by any registry): fill colours and border of a gauge part.
using System.Drawing;

namespace DevComponents.Instrumentation
{
    public class GradientFillColor
    {
        public GradientFillColor()
        {
        }

        public GradientFillColor(Color color1)
        {
            Color1 = color1;
        }

        public GradientFillColor(Color color1, Color color2) : this(color1)
        {
            Color2 = color2;
        }

        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; }
    }
}
