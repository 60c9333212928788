// Stand-in for DevComponents DevComponents.DotNetBar.TabItem (UI library not served by any registry): a tab of a TabControl; its Text is the caption of its attached TabControlPanel page.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabItem : Component
    {
        private string text = "";
        private Control attachedControl;

        public TabItem()
        {
        }

        public TabItem(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        internal TabControl Owner { get; set; }

        public string Name { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (attachedControl != null)
                    attachedControl.Text = value;
            }
        }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                if (value != null && !string.IsNullOrEmpty(text))
                    value.Text = text;
                if (Owner != null)
                    Owner.SyncOrder();
            }
        }
    }
}
