// Stand-in for DevComponents DevComponents.DotNetBar.StyleManager (UI library not served by any registry): holds the application style (look only).
using System.ComponentModel;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}
