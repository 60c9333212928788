// Stand-in for DevComponents DevComponents.DotNetBar.ItemStyle (UI library not served by any registry): the panel style values designer code sets; kept, not drawn.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
    }
}
