// Stand-in for DevComponents DevComponents.Instrumentation.GaugeLinearScale (UI library not served by any registry): a straight gauge scale from MinLimit to MaxLimit with pointers and sections.
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.Instrumentation
{
    public class GaugeLinearScale
    {
        public string Name { get; set; }
        public double MinLimit { get; set; }
        public double MaxLimit { get; set; } = 100;
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public GaugePin MinPin { get; } = new GaugePin();
        public GaugePin MaxPin { get; } = new GaugePin();
        public List<GaugePointer> Pointers { get; } = new List<GaugePointer>();
        public List<GaugeSection> Sections { get; } = new List<GaugeSection>();
    }
}
