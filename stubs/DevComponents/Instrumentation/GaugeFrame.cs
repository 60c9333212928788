// Helper of the DevComponents DevComponents.Instrumentation stand-in (UI library not served by any registry): the frame colours of a gauge.
namespace DevComponents.Instrumentation
{
    public class GaugeFrame
    {
        public GradientFillColor BackColor { get; set; } = new GradientFillColor();
        public GradientFillColor FrameColor { get; set; } = new GradientFillColor();
    }
}
