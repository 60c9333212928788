/*
 * Adds column sorting to BindingList by sorting its backing list in place by one property, then
 * telling bound controls to reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace LorvoDex.Designer
{
    /// <summary>
    /// A BindingList that a DataGridView can sort by clicking a column header.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The cast succeeds for a list made with the default constructor. A list built over
            // some other IList is left unsorted, and its sort state does not change.
            List<T> items = this.Items as List<T>;
            if (items == null)
                return;
            Comparison<T> cmp = (a, b) => Compare(prop.GetValue(a), prop.GetValue(b));
            // Descending order reuses the ascending comparison with its arguments swapped.
            items.Sort(direction == ListSortDirection.Ascending ? cmp : (a, b) => cmp(b, a));
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            // A Reset event makes bound grids redraw every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private static int Compare(object a, object b)
        {
            // Only values of the same type use CompareTo. Anything else is compared as text, with
            // null treated as empty, so 5 and "5" compare equal.
            if (a is IComparable && b != null && a.GetType() == b.GetType())
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a == null ? "" : a.ToString(), b == null ? "" : b.ToString(), StringComparison.CurrentCulture);
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            // The list keeps its sorted order; only the sort state is cleared.
            sortProperty = null;
        }
    }
}
