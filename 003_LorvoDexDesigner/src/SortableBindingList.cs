using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace LorvoDex.Designer
{
    /// <summary>
    /// A binding list a DataGridView can sort by any column's property.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool sorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return sorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = Items.ToList();
            items = direction == ListSortDirection.Ascending ? items.OrderBy(i => prop.GetValue(i)).ToList() : items.OrderByDescending(i => prop.GetValue(i)).ToList();
            RaiseListChangedEvents = false;
            Items.Clear();
            foreach (T i in items) Items.Add(i);
            RaiseListChangedEvents = true;
            sorted = true;
            sortProperty = prop;
            sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            sorted = false;
        }
    }
}
