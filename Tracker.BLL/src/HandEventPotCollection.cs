/*
 * Builds a bindable list of HandEventPot items for one hand event. Create loads the rows through
 * the DAL accessor and turns each row into an item. The list then supports a first-match lookup by
 * PotID and a descending sort on PotID. Populate is private, so Create is the only way to get a
 * filled list.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    [Serializable()]
    public class HandEventPotCollection : ExtendedBindingList<HandEventPot>
    {
        #region Factory Methods
        public static HandEventPotCollection Create(int handEventID)
        {
            HandEventPotCollection collection = new HandEventPotCollection();
            collection.Populate(handEventID);
            return collection;

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Scans the list in order and returns the first item whose PotID matches, or null when
        /// none does; if IDs repeat, the later items are never returned.
        /// </summary>
        public HandEventPot Find(int  potID)
        {
            HandEventPot ep = null;
            foreach (HandEventPot item in this)
            {
                if (item.PotID == potID)
                {
                    ep = item;
                    break;
                }
            }
            return ep;
        }

        /// <summary>
        /// Reads the PotID descriptor from the first item's runtime type and asks ApplySort for
        /// descending order; an empty list is left as is, since this[0] would throw.
        /// </summary>
        public void Sort()
        {
            if (Count > 0)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this[0]);
                PropertyDescriptor sortBy = properties.Find("PotID", true);
                ApplySort(sortBy, ListSortDirection.Descending);
            }
        }
        #endregion

        #region Private Methods
        private void Populate(int handEventID)
        {
            DAL.HandEventPot accessor = new DAL.HandEventPot();
            // An empty table leaves the collection empty, and rows are added in the order the
            // table returns them.
            DataTable table = accessor.GetByHandEvent(handEventID);            
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    HandEventPot item = HandEventPot.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
