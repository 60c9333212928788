// Stand-in for DevComponents DevComponents.DotNetBar.BaseItem (UI library not served by any registry): the base of all bar, ribbon and tab items, here a ToolStripMenuItem whose sub items drop down.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : ToolStripMenuItem
    {
        private string tooltip;

        public BaseItem()
        {
            DropDown.ItemAdded += DropDownItemAdded;
        }

        public BaseItem(string name) : this()
        {
            Name = name;
        }

        public BaseItem(string name, string text) : this(name)
        {
            Text = text;
        }

        public ToolStripItemCollection SubItems
        {
            get { return DropDownItems; }
        }

        public new BaseItem Parent
        {
            get { return OwnerItem as BaseItem ?? FlattenedFrom; }
        }

        internal BaseItem FlattenedFrom { get; set; }

        private void DropDownItemAdded(object sender, ToolStripItemEventArgs e)
        {
            ItemContainer container = this as ItemContainer;
            if (container != null && container.Host != null)
                ItemFlattener.Place(container, e.Item);
            else
                ItemFlattener.ItemAdded(DropDown, e.Item);
        }

        /// <summary>
        /// Stretch, ItemAlignment, CanCustomize and KeyTips are only stored and nothing reads them,
        /// unlike DotNetBar, which uses them for layout, customizing and ribbon key tips.
        /// </summary>
        public bool Stretch { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; }
        public string KeyTips { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public Command Command { get; set; }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; ToolTipText = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.ToPlainText(value); }
        }

        public void Refresh()
        {
            Invalidate();
        }

        public void RecalcSize()
        {
            if (Owner != null)
                Owner.PerformLayout();
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (Command != null)
                Command.Execute();
        }
    }
}
