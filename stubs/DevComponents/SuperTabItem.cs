// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabItem (UI library not served by any registry): a tab of a SuperTabControl; its Text and Visible drive its attached page.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;
        private bool visible = true;

        internal SuperTabControl TabControl { get; set; }

        public eItemAlignment TextAlignment { get; set; }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                if (value != null && !string.IsNullOrEmpty(Text))
                    value.Text = Text;
                if (TabControl != null)
                    TabControl.SyncPages();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (attachedControl != null)
                    attachedControl.Text = base.Text;
            }
        }

        public new bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (TabControl != null)
                    TabControl.SyncPages();
            }
        }
    }
}
