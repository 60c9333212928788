// Stand-in for DevComponents DevComponents.DotNetBar.Rendering.Office2007ColorTable (UI library not served by any registry): the form colours of the renderer's table.
namespace DevComponents.DotNetBar.Rendering
{
    public class Office2007ColorTable
    {
        public Office2007FormColorTable Form { get; set; } = new Office2007FormColorTable();
    }

    public class Office2007FormColorTable
    {
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.SystemColors.Control;
    }
}
