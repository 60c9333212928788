// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabControl (UI library not served by any registry): a TabControl whose pages follow its Tabs (SuperTabItems in order, hidden ones left out); a ButtonItem among the Tabs gets a page that clicks it when chosen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : System.Windows.Forms.TabControl, System.ComponentModel.ISupportInitialize
    {
        private readonly Dictionary<BaseItem, TabPage> commandPages = new Dictionary<BaseItem, TabPage>();
        private bool syncing;
        private int lastIndex = -1;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new TabsCollection(this);
        }

        public TabsCollection Tabs { get; private set; }
        public TabControlBox ControlBox { get; } = new TabControlBox();
        /// <summary>
        /// These are only stored: tabs cannot be dragged to reorder, and the fonts, style,
        /// alignment, padding and spacing leave the standard TabControl look, whereas DotNetBar's
        /// SuperTabControl applies them.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public ItemPaddingSettings ItemPadding { get; } = new ItemPaddingSettings();
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }

        public void RecalcLayout()
        {
            PerformLayout();
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public new SuperTabItem SelectedTab
        {
            get { return ItemOf(base.SelectedTab) as SuperTabItem; }
            set
            {
                TabPage page = value == null ? null : value.AttachedControl as TabPage;
                if (page != null && TabPages.Contains(page))
                    base.SelectedTab = page;
            }
        }

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { if (value < TabPages.Count) SelectedIndex = value; }
        }

        private BaseItem ItemOf(TabPage page)
        {
            if (page == null)
                return null;
            foreach (BaseItem item in Tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab != null && tab.AttachedControl == page)
                    return tab;
                TabPage command;
                if (commandPages.TryGetValue(item, out command) && command == page)
                    return item;
            }
            return null;
        }

        private int FirstTabIndex()
        {
            for (int i = 0; i < TabPages.Count; i++)
                if (ItemOf(TabPages[i]) is SuperTabItem)
                    return i;
            return -1;
        }

        internal void SyncPages()
        {
            if (syncing)
                return;
            syncing = true;
            try
            {
                List<TabPage> wanted = new List<TabPage>();
                List<TabPage> hidden = new List<TabPage>();
                foreach (BaseItem item in Tabs)
                {
                    SuperTabItem tab = item as SuperTabItem;
                    if (tab != null)
                    {
                        TabPage page = tab.AttachedControl as TabPage;
                        if (page == null)
                            continue;
                        if (tab.Visible)
                            wanted.Add(page);
                        else
                            hidden.Add(page);
                    }
                    else if (item is ButtonItem)
                    {
                        TabPage page;
                        if (!commandPages.TryGetValue(item, out page))
                        {
                            page = new TabPage(item.Text);
                            commandPages[item] = page;
                            BaseItem command = item;
                            TabPage commandPage = page;
                            item.TextChanged += delegate { commandPage.Text = command.Text; };
                        }
                        page.Text = item.Text;
                        wanted.Add(page);
                    }
                }
                foreach (TabPage page in hidden)
                    TabPages.Remove(page);
                for (int i = 0; i < wanted.Count; i++)
                {
                    int at = TabPages.IndexOf(wanted[i]);
                    if (at == i)
                        continue;
                    if (at >= 0)
                        TabPages.Remove(wanted[i]);
                    TabPages.Insert(Math.Min(i, TabPages.Count), wanted[i]);
                }
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            SyncPages();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            BaseItem item = ItemOf(base.SelectedTab);
            // In DotNetBar's strip a ButtonItem is a button that never takes the selection, but
            // here its page is selected for a moment. So the selection is set back to the last
            // tab, or to the first SuperTabItem page, before the click. That nested change raises
            // SelectedTabChanged with the same tab as both old and new value, or with null as old
            // when there was no earlier tab.
            if (item != null && !(item is SuperTabItem) && !syncing)
            {
                int back = lastIndex >= 0 && lastIndex < TabPages.Count ? lastIndex : FirstTabIndex();
                if (back >= 0)
                    SelectedIndex = back;
                item.PerformClick();
                return;
            }
            BaseItem old = lastIndex >= 0 && lastIndex < TabPages.Count ? ItemOf(TabPages[lastIndex]) : null;
            lastIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
            EventHandler<SuperTabStripSelectedTabChangedEventArgs> handler = SelectedTabChanged;
            if (handler != null)
                handler(this, new SuperTabStripSelectedTabChangedEventArgs(old, item));
        }

        public class TabsCollection : Collection<BaseItem>
        {
            private readonly SuperTabControl owner;

            internal TabsCollection(SuperTabControl owner)
            {
                this.owner = owner;
            }

            public void AddRange(BaseItem[] items)
            {
                foreach (BaseItem item in items)
                    Add(item);
            }

            protected override void InsertItem(int index, BaseItem item)
            {
                base.InsertItem(index, item);
                SuperTabItem tab = item as SuperTabItem;
                if (tab != null)
                    tab.TabControl = owner;
                owner.SyncPages();
            }

            protected override void RemoveItem(int index)
            {
                BaseItem item = this[index];
                base.RemoveItem(index);
                SuperTabItem tab = item as SuperTabItem;
                if (tab != null && tab.AttachedControl is TabPage)
                    owner.TabPages.Remove((TabPage)tab.AttachedControl);
                TabPage page;
                if (owner.commandPages.TryGetValue(item, out page))
                    owner.TabPages.Remove(page);
            }
        }

        public class ItemPaddingSettings
        {
            public int Left { get; set; }
            public int Right { get; set; }
            public int Top { get; set; }
            public int Bottom { get; set; }
        }

        public class TabControlBox : BaseItem
        {
            public BaseItem CloseBox { get; } = new BaseItem();
            public BaseItem MenuBox { get; } = new BaseItem();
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
