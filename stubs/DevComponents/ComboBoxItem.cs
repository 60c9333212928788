// Stand-in for DevComponents DevComponents.DotNetBar.ComboBoxItem (UI library not served by any registry): a choice item of a bar; shows the selected entry and drops down its Items to choose from.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Keeps a plain object list in which every insert, remove or clear rebuilds DropDownItems as
    /// menu entries that set SelectedIndex when clicked, while AddRange adds through the inner list
    /// and rebuilds once. SelectedIndex accepts -1 to Count-1, copies the chosen item's string into
    /// Text, and raises SelectedIndexChanged only when the index changes.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        private int selectedIndex = -1;

        public ComboBoxItem()
        {
            Items = new ItemCollection(this);
        }

        public ItemCollection Items { get; private set; }
        public int DropDownHeight { get; set; }
        public int ComboWidth { get; set; }
        public int DropDownWidth { get; set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count)
                    throw new ArgumentOutOfRangeException("value");
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                if (value >= 0)
                    Text = Convert.ToString(Items[value]);
                EventHandler handler = SelectedIndexChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex >= 0 ? Items[selectedIndex] : null; }
            set { SelectedIndex = Items.IndexOf(value); }
        }

        private void Rebuild()
        {
            DropDownItems.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int index = i;
                ToolStripMenuItem entry = new ToolStripMenuItem(Convert.ToString(Items[i]));
                entry.Click += delegate { SelectedIndex = index; };
                DropDownItems.Add(entry);
            }
            if (selectedIndex >= Items.Count)
                selectedIndex = -1;
        }

        public class ItemCollection : Collection<object>
        {
            private readonly ComboBoxItem owner;

            internal ItemCollection(ComboBoxItem owner)
            {
                this.owner = owner;
            }

            public void AddRange(IEnumerable items)
            {
                foreach (object item in items)
                    Items.Add(item);
                owner.Rebuild();
            }

            protected override void InsertItem(int index, object item)
            {
                base.InsertItem(index, item);
                owner.Rebuild();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                owner.Rebuild();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                owner.selectedIndex = -1;
                owner.Rebuild();
            }
        }
    }
}
