// Stand-in for DevComponents DevComponents.DotNetBar.Rendering.Office2007Renderer (UI library not served by any registry): the renderer holding the current colour table.
namespace DevComponents.DotNetBar.Rendering
{
    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; set; } = new Office2007ColorTable();
    }
}
