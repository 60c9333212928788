// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabControl (UI library not served by any registry): a TabControl whose tabs are SuperTabItems with SuperTabControlPanel pages.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : TabControl
    {
        public SubItemsCollection Tabs { get; } = new SubItemsCollection();
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool ReorderTabsEnabled { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public eDotNetBarStyle TabStyle { get; set; }
        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        private SuperTabItem lastSelected;

        public SuperTabControl()
        {
            Tabs.Added = item => { var t = item as SuperTabItem; if (t != null) { t.Owner = this; UpdateTabVisibility(t); } };
        }

        public int SelectedTabIndex
        {
            get { return SelectedTab == null ? -1 : Tabs.IndexOf(SelectedTab); }
            set { if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value] as SuperTabItem; }
        }

        public new SuperTabItem SelectedTab
        {
            get { var p = base.SelectedTab as SuperTabControlPanel; return p == null ? null : p.TabItem; }
            set { if (value != null && value.AttachedControl != null && TabPages.Contains(value.AttachedControl)) base.SelectedTab = value.AttachedControl; }
        }

        internal void UpdateTabVisibility(SuperTabItem item)
        {
            var page = item.AttachedControl;
            if (page == null) return;
            if (!item.Visible) { if (TabPages.Contains(page)) TabPages.Remove(page); return; }
            if (TabPages.Contains(page)) return;
            // put the page back before the first visible tab that follows it in Tabs
            int at = TabPages.Count;
            for (int i = Tabs.IndexOf(item) + 1; i < Tabs.Count; i++)
            {
                var next = Tabs[i] as SuperTabItem;
                if (next != null && next.AttachedControl != null && TabPages.Contains(next.AttachedControl)) { at = TabPages.IndexOf(next.AttachedControl); break; }
            }
            TabPages.Insert(at, page);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var now = SelectedTab;
            if (SelectedTabChanged != null) SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs(lastSelected, now));
            lastSelected = now;
        }
    }
}
