// Stand-in for DevComponents DevComponents.DotNetBar.Rendering.GlobalManager (UI library not served by any registry): the renderer in use.
namespace DevComponents.DotNetBar.Rendering
{
    public static class GlobalManager
    {
        private static Office2007Renderer renderer = new Office2007Renderer();

        public static object Renderer
        {
            get { return renderer; }
            set { renderer = value as Office2007Renderer ?? renderer; }
        }
    }
}
