// Stand-in for DevComponents DevComponents.Instrumentation.GaugeSection (UI library not served by any registry): a coloured section of a gauge scale (look only).
namespace DevComponents.Instrumentation
{
    public class GaugeSection
    {
        public string Name { get; set; }
        public GradientFillColor FillColor { get; set; } = new GradientFillColor();
    }
}
