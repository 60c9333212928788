// Stand-in for DevComponents DevComponents.Instrumentation.GaugeSection (UI library not served by any registry): a coloured band of a scale.
namespace DevComponents.Instrumentation
{
    public class GaugeSection
    {
        public string Name { get; set; }
        public GradientFillColor FillColor { get; set; } = new GradientFillColor();
        public double StartValue { get; set; }
        public double EndValue { get; set; }
    }
}
