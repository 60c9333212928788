// Stand-in for DevComponents DevComponents.DotNetBar.ColorEx (UI library not served by any registry): a colour given directly or by colour-scheme part.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }
}
