// Stand-in for DevComponents DevComponents.Instrumentation.GaugePointer (UI library not served by any registry): a pointer on a gauge scale holding a value.
namespace DevComponents.Instrumentation
{
    public class GaugePointer
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public bool AllowUserChange { get; set; }
        public DisplayPlacement Placement { get; set; }
        public float ScaleOffset { get; set; }
        public GradientFillColor CapFillColor { get; set; } = new GradientFillColor();
        public GradientFillColor FillColor { get; set; } = new GradientFillColor();
        public GradientFillColor ThermoBackColor { get; set; } = new GradientFillColor();
    }
}
