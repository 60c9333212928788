// Stand-in for DevComponents DevComponents.Instrumentation.GaugePin (UI library not served by any registry): the min/max pin of a scale; kept, not drawn.
namespace DevComponents.Instrumentation
{
    public class GaugePin
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
    }
}
