// Stand-in for DevComponents DevComponents.DotNetBar.Rendering.Office2007ColorTable (UI library not served by any registry): the colours of the current style; Form.BackColor is the window colour.
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    public class Office2007ColorTable
    {
        public FormColors Form { get; } = new FormColors();

        public class FormColors
        {
            public Color BackColor { get; set; } = SystemColors.Control;
        }
    }
}
