// Stand-in for DevComponents DevComponents.Instrumentation.GaugeFrame (UI library not served by any registry): the frame colours of a gauge.
namespace DevComponents.Instrumentation
{
    public class GaugeFrame
    {
        public GradientFillColor BackColor { get; set; } = new GradientFillColor();
        public GradientFillColor FrameColor { get; set; } = new GradientFillColor();
        public GaugeFrameStyle Style { get; set; }
    }

    public enum GaugeFrameStyle { None, Circular, Rectangular, Round }
}
