// Helper of the DevComponents DevComponents.DotNetBar stand-in (UI library not served by any registry): a colour given directly or by a colour-scheme part (look only).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class SchemeColor
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }

        public static implicit operator SchemeColor(Color color)
        {
            return new SchemeColor { Color = color };
        }

        public static bool operator ==(SchemeColor a, Color b)
        {
            return !ReferenceEquals(a, null) && a.Color == b;
        }

        public static bool operator !=(SchemeColor a, Color b)
        {
            return !(a == b);
        }
    }
}
