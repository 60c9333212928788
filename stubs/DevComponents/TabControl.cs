// Stand-in for DevComponents DevComponents.DotNetBar.TabControl (UI library not served by any registry): a TabControl whose pages are TabControlPanels, ordered as its Tabs.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : System.Windows.Forms.TabControl, System.ComponentModel.ISupportInitialize
    {
        private bool syncing;

        public TabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new TabsCollection(this);
        }

        public TabsCollection Tabs { get; private set; }
        /// <summary>
        /// These are only stored: tabs cannot be dragged to reorder, and the strip keeps the
        /// standard TabControl look and place, whereas DotNetBar's TabControl applies them.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { if (value < TabPages.Count) SelectedIndex = value; }
        }

        public TabControlPanel SelectedPanel
        {
            get { return SelectedTab as TabControlPanel; }
        }

        public TabItem CreateTab(string text)
        {
            TabControlPanel panel = new TabControlPanel();
            panel.Padding = new Padding(1);
            TabItem item = new TabItem();
            item.Text = text;
            item.AttachedControl = panel;
            panel.TabItem = item;
            Controls.Add(panel);
            Tabs.Add(item);
            return item;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            SyncOrder();
        }

        internal void SyncOrder()
        {
            if (syncing)
                return;
            syncing = true;
            try
            {
                int index = 0;
                foreach (TabItem item in Tabs)
                {
                    TabPage page = item.AttachedControl as TabPage;
                    if (page == null || !TabPages.Contains(page))
                        continue;
                    if (TabPages.IndexOf(page) != index)
                    {
                        TabPages.Remove(page);
                        TabPages.Insert(index, page);
                    }
                    index++;
                }
            }
            finally
            {
                syncing = false;
            }
        }

        public class TabsCollection : Collection<TabItem>
        {
            private readonly TabControl owner;

            internal TabsCollection(TabControl owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                item.Owner = owner;
                owner.SyncOrder();
            }

            protected override void RemoveItem(int index)
            {
                TabPage page = this[index].AttachedControl as TabPage;
                base.RemoveItem(index);
                if (page != null)
                    owner.TabPages.Remove(page);
            }

            protected override void ClearItems()
            {
                foreach (TabItem item in this)
                {
                    TabPage page = item.AttachedControl as TabPage;
                    if (page != null)
                        owner.TabPages.Remove(page);
                }
                base.ClearItems();
            }
        }

        public class TabColorScheme
        {
            public Color TabBackground { get; set; }
        }

        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
