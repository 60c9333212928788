// Helper of the DevComponents DevComponents.Instrumentation stand-in (UI library not served by any registry): a min/max pin of a gauge scale (look only).
namespace DevComponents.Instrumentation
{
    public class GaugePin
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
    }
}
