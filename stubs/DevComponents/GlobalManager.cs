// Stand-in for DevComponents DevComponents.DotNetBar.Rendering.GlobalManager (UI library not served by any registry): holds the renderer every control paints with.
namespace DevComponents.DotNetBar.Rendering
{
    public static class GlobalManager
    {
        public static Office2007Renderer Renderer { get; set; } = new Office2007Renderer();
    }
}
