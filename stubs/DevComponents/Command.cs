// Stand-in for DevComponents DevComponents.DotNetBar.Command (UI library not served by any registry): a command with text and image whose Execute raises Executed.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class Command : Component
    {
        public Command()
        {
        }

        public Command(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public string Text { get; set; }
        public Image Image { get; set; }

        public event EventHandler Executed;

        public void Execute()
        {
            EventHandler handler = Executed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
