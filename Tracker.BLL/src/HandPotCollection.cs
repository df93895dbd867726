/*
 * Loads the pots of one hand into a list that can be filtered and sorted, and orders them by
 * PotID, highest first. Create builds the list and fills it from the rows Tracker.DAL.HandPot
 * returns for the hand ID.
 */
namespace Tracker.BLL
{
    public class HandPotCollection : ExtendedBindingList<HandPot>
    {
        #region Factory methods
        public static HandPotCollection Create(int handID)
        {
            HandPotCollection list = new HandPotCollection();
            list.Populate(handID);
            return list;
        }
        #endregion

        #region Methods
        public void Sort()
        {
            // The property descriptor is read from the first item, so an empty list is left
            // unsorted instead of indexing past the end.
            if (Count > 0)
            {
                System.ComponentModel.PropertyDescriptorCollection properties;
                System.ComponentModel.PropertyDescriptor propDesc;

                // Get the property to sort by
                properties = System.ComponentModel.TypeDescriptor.GetProperties(this[0]);
                propDesc = properties.Find("PotID", true);

                // Sort by pot ID, descending
                this.ApplySort(propDesc, System.ComponentModel.ListSortDirection.Descending);
            }
        }
        #endregion

        #region Private
        private void Populate(int handID)
        {
            Tracker.DAL.HandPot item = new Tracker.DAL.HandPot();
            System.Data.DataTable data = item.GetByHand(handID);

            if (data.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in data.Rows)
                {
                    HandPot handPot = HandPot.Create(row);
                    // Each Add reapplies the filter and raises a Reset ListChanged event to any
                    // subscribers, so listeners see one reset per loaded row.
                    this.Add(handPot);
                }
            }
        }
        #endregion
    }
}
