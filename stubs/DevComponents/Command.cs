// Stand-in for DevComponents DevComponents.DotNetBar.Command (UI library not served by any registry): a named action with text and image that raises Executed.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class Command : Component
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public event EventHandler Executed;

        public void Execute()
        {
            if (Executed != null)
                Executed(this, EventArgs.Empty);
        }
    }
}
