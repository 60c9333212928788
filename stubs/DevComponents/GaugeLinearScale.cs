// Stand-in for DevComponents DevComponents.Instrumentation.GaugeLinearScale (UI library not served by any registry): a linear scale from MinValue to MaxValue with its pointers.
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.Instrumentation
{
    public class GaugeLinearScale
    {
        public string Name { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 100;
        public double MinLimit { get; set; }
        public double MaxLimit { get; set; } = 100;
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public float Width { get; set; }
        public Orientation Orientation { get; set; }
        public GaugePin MaxPin { get; } = new GaugePin();
        public GaugePin MinPin { get; } = new GaugePin();
        public List<GaugePointer> Pointers { get; } = new List<GaugePointer>();
        public List<GaugeSection> Sections { get; } = new List<GaugeSection>();
    }

    public enum Orientation { Horizontal, Vertical }
}
