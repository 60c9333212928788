// Stand-in for DevComponents DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters (UI library not served by any registry): canvas and base colour of the application style (look only).
using System.Drawing;

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
    }
}
