// Stand-in for DevComponents DevComponents.DotNetBar.BaseItem (UI library not served by any registry): a named item with sub-items.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public virtual bool Visible { get; set; } = true;
        public bool GlobalItem { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
    }

    /// <summary>List of items; AddRange is what designer code calls.</summary>
    public class SubItemsCollection : List<BaseItem>
    {
        internal System.Action<BaseItem> Added;
        public new void Add(BaseItem item) { base.Add(item); if (Added != null) Added(item); }
        public new void AddRange(IEnumerable<BaseItem> items) { foreach (var i in items) Add(i); }
    }
}
