using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Tracker.BLL
{
    /// <summary>
    /// Derives from IBindingListView, including sorting and filtering functionality, as well as the standard item changed events that a BindingList supports.
    /// </summary>
    /// <typeparam name="T">Type of object to store in the list.</typeparam>
    public class ExtendedBindingList<T> : IBindingListView, IRaiseItemChangedEvents
    {
        #region Fields
        /// <summary>
        /// Holds every item in its sorted order; the filtered list is rebuilt from it on each
        /// change, so edits always go here first.
        /// </summary>
        private BindingList<T> _fullList = new BindingList<T>();
        /// <summary>
        /// Only meaningful while Filter is non-null; it holds the items of the full list that
        /// match, in the full list's order.
        /// </summary>
        private BindingList<T> _filteredList = new BindingList<T>();
        private string _filter;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;
        private ListSortDescriptionCollection _sorts;
        private bool _isSorted;
        #endregion

        public ExtendedBindingList()
        {
            _fullList.ListChanged += FullList_ListChanged;
        }

        #region IBindingListView interface
        public void ApplySort(ListSortDescriptionCollection sorts)
        {
        }

        /// <summary>
        /// Setting the same string again does nothing, so no Reset event is raised for an unchanged
        /// filter.
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            // Expected format is "PropertyName=Value"; see MatchesFilter for how it is split.
            set { if (_filter != value) { _filter = value; ApplyFilter(); } }
        }

        public void RemoveFilter()
        {
            _filter = null;
            ApplyFilter();
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return _sorts; }
        }

        public bool SupportsAdvancedSorting
        {
            get { return true; }
        }

        public bool SupportsFiltering
        {
            get { return true; }
        }
        #endregion

        #region IBindingList interface
        public void AddIndex(PropertyDescriptor property)
        {
        }

        /// <summary>
        /// The new item goes into the full list and the filter is reapplied, so under a filter the
        /// returned item may not appear in the list at all.
        /// </summary>
        public object AddNew()
        {
            T item = _fullList.AddNew();
            ApplyFilter();
            return item;
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public bool AllowNew
        {
            get { return true; }
        }

        public bool AllowRemove
        {
            get { return true; }
        }

        /// <summary>
        /// Sorts the full list in place; the filtered view keeps that order because ApplyFilter
        /// walks the full list from the start.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            // Set flags
            _isSorted = true;
            _sortDirection = direction;
            _sortProperty = property;

            // Get list to sort
            List<T> items = new List<T>();
            // Copy first because List.Sort needs a List, and BindingList has no sort of its own.
            foreach (T item in _fullList)
            {
                items.Add(item);
            }

            // Sort list
            items.Sort(new PropertyComparer(property, direction));
            // Clear master list
            _fullList.Clear();
            // Reset master list
            foreach (T item in items)
            {
                _fullList.Add(item);
            }

            // Rebuilds the filtered view and raises a single Reset event after the reorder.
            ApplyFilter();
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsSorted
        {
            get { return _isSorted; }
        }

        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RemoveSort()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ListSortDirection SortDirection
        {
            get { return _sortDirection; }
        }

        public PropertyDescriptor SortProperty
        {
            get { return _sortProperty; }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public bool SupportsSorting
        {
            get { return true; }
        }

        #endregion

        #region IList implementation
        /// <summary>
        /// Returns -1 when value is not a T, and also when the added item fails the current filter,
        /// since IndexOf then searches the filtered list.
        /// </summary>
        public int Add(object value)
        {
            int retValue = -1;
            if (value is T)
            {
                _fullList.Add((T)value);
                ApplyFilter();
                retValue = ActiveList.IndexOf((T)value);
            }

            return retValue;
        }

        /// <summary>
        /// Raises a Reset event through ApplyFilter, like the other mutators.
        /// </summary>
        public void Clear()
        {
            _fullList.Clear();
            _filteredList.Clear();
            ApplyFilter();
        }

        public bool Contains(object value)
        {
            return ActiveList.Contains((T)value);
        }

        public int IndexOf(object value)
        {
            return ActiveList.IndexOf((T)value);
        }

        /// <summary>
        /// Index is a position in the full list even while a filter is active.
        /// </summary>
        public void Insert(int index, object value)
        {
            _fullList.Insert(index, (T)value);
            ApplyFilter();
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public void Remove(object value)
        {
            _fullList.Remove((T)value);
            ApplyFilter();
        }

        /// <summary>
        /// With a filter the item is found through the filtered list and removed by value, so with
        /// duplicates the first equal item in the full list is the one removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            // Need this check because without the filter, index refers to positions in the full list, which are
            // different when the filter is applied.
            if (this.Filter != null)
            {
                this._fullList.Remove(this._filteredList[index]);
                this.ApplyFilter();
            }
            else
            {
                // ApplyFilter raises the Reset event on this path.
                this._fullList.RemoveAt(index);
                this.ApplyFilter();
            }
        }

        public object this[int index]
        {
            get
            {
                return ActiveList[index];
            }
            set
            {
                // Need this check because without the filter, index refers to positions in the full list, which are
                // different when the filter is applied.
                if (this.Filter != null)
                {
                    // IndexOf finds the first equal item, so with duplicates an earlier copy may
                    // be replaced.
                    this._fullList[this._fullList.IndexOf(this._filteredList[index])] = (T)value;
                    this.ApplyFilter();
                }
                else
                {
                    // ApplyFilter raises the Reset event on this path.
                    _fullList[index] = (T)value;
                    this.ApplyFilter();
                }
            }
        }
        #endregion

        #region ICollection implementation
        public void CopyTo(Array array, int index)
        {
            ((ICollection)ActiveList).CopyTo(array, index);
        }

        public int Count
        {
            get { return ActiveList.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }
        #endregion

        #region IEnumerable implementation
        public IEnumerator GetEnumerator()
        {
            return ActiveList.GetEnumerator();
        }
        #endregion

        #region IRaiseItemChangedEvents implementation
        public bool RaisesItemChangedEvents
        {
            get { return true; }
        }
        #endregion

        #region Miscellaneous methods

        /// <summary>
        /// Always ends with a Reset event, so bound controls reload the whole list after any change
        /// that goes through here.
        /// </summary>
        private void ApplyFilter()
        {
            this._filteredList.Clear();

            // Test each item with filter
            if (this.Filter != null)
            {
                foreach (T item in _fullList)
                {
                    if (MatchesFilter(item))
                    {
                        this._filteredList.Add(item);
                    }
                }
            }

            // Raise ListChanged event
            if (this.ListChanged != null)
            {
                this.ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        private void FullList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && this.ListChanged != null)
            {
                int index = ActiveList.IndexOf(_fullList[e.NewIndex]);
                if (index >= 0)
                {
                    this.ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index, e.PropertyDescriptor));
                }
            }
        }

        private BindingList<T> ActiveList
        {
            get
            {
                // The active list is either the full list or the filtered list
                // depending on if the filter string is set
                if (this.Filter != null)
                {
                    return _filteredList;
                }
                else
                {
                    return _fullList;
                }
            }
        }


        /// <summary>
        /// Splits on every '='; only the first two parts are used, so "Name=a=b" compares against
        /// "a". Matching is exact, case-sensitive string equality on the property's ToString().
        /// </summary>
        private bool MatchesFilter(T item)
        {
            bool match = false;
            string[] filterItems;
            Type itemType;
            System.Reflection.PropertyInfo propInfo;
            string propertyToFind = null;
            string compareValue = null;

            filterItems = Filter.Split(new char[] { '=' });

            if (filterItems.Length > 0)
            {
                // First item is property to find
                propertyToFind = filterItems[0];
            }

            if (filterItems.Length > 1)
            {
                // Second item is comparison value
                compareValue = filterItems[1];
            }

            // Check if "null"
            if (propertyToFind == null)
            {
                match = true;
            }
            else
            {
                // Property comparison
                itemType = typeof(T);
                // An unknown property name returns no match, so the filtered view is empty rather
                // than unfiltered.
                propInfo = itemType.GetProperty(propertyToFind);
                if (propInfo != null)
                {
                    // Check for matching comparison value
                    object propValue = propInfo.GetValue(item, null);
                    if (propValue != null && propValue.ToString() == compareValue)
                    {
                        match = true;
                    }
                }
            }

            return match;
        }


        #endregion

        #region PropertyComparer class
        /// <summary>
        /// Provides a means to compare objects of different types for sorting
        /// </summary>
        private class PropertyComparer : IComparer<T>
        {
            private PropertyDescriptor _property;
            private ListSortDirection _direction;

            public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
            {
                _property = property;
                _direction = direction;
            }

            /// <summary>
            /// Compares two property values of any type.
            /// If the first value implements IComparable, then use
            /// the built-in compare; otherwise convert the values to strings and compare those.
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(T x, T y)
            {
                int compareResult;

                // Get property values and compare.
                object xValue = typeof(T).GetProperty(this._property.Name).GetValue(x, null);
                object yValue = typeof(T).GetProperty(this._property.Name).GetValue(y, null);
                // The IComparable branch comes first, so a non-null x is compared with CompareTo
                // even when y is null; the null checks below only matter for non-comparable
                // values.
                if (xValue is IComparable)
                {
                    compareResult = ((IComparable)xValue).CompareTo(yValue);
                }
                else if (xValue == null && yValue == null)
                {
                    // both objects are null
                    compareResult = 0;
                }
                else if (xValue == null && yValue != null)
                {
                    // xValue is null, so it's less than any object
                    compareResult = -1;
                }
                else if (xValue != null && yValue == null)
                {
                    // xValue is not null, so it's greater than a null object
                    compareResult = 1;
                }
                else
                {
                    // Convert values to strings and compare
                    string textValue = xValue.ToString();
                    string textComparand = yValue.ToString();
                    compareResult = textValue.CompareTo(textComparand);
                }

                // If direction is descending, base on descending rather than ascending
                if (_direction == ListSortDirection.Descending)
                {
                    // Flipping the sign reverses ascending order; for example, entry fees 10 and
                    // 50 compare as -1 and sort with 50 first.
                    compareResult *= -1;
                }

                return compareResult;
            }
        }
        #endregion
    }
}
