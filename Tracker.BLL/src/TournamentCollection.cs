/*
 * Loads every tournament the data layer returns into a list that can be filtered and sorted, with
 * lookup by ID and a sort by entry fee, highest first.
 */
namespace Tracker.BLL
{
    public class TournamentCollection : ExtendedBindingList<Tournament>
    {
        #region Factory methods
        public static TournamentCollection Create()
        {
            TournamentCollection list = new TournamentCollection();
            list.Populate();
            return list;
        }
        #endregion

        #region Methods
        public Tournament Find(int tournamentID)
        {
            Tournament retValue = null;

            // Enumeration goes through the active list, so while a filter is set only the filtered
            // tournaments are searched; the first match or null is returned.
            foreach (Tournament item in this)
            {
                if (item.TournamentID == tournamentID)
                {
                    retValue = item;
                    break;
                }
            }
            return retValue;
        }
        public void Sort()
        {
            // The descriptor comes from the first item, so an empty list is left unsorted.
            if (Count > 0)
            {
                System.ComponentModel.PropertyDescriptorCollection properties;
                System.ComponentModel.PropertyDescriptor propDesc;

                // Get the property to sort by
                properties = System.ComponentModel.TypeDescriptor.GetProperties(this[0]);
                // When the fee values are comparable, fees of 10, 100 and 50 end up as 100, 50, 10
                // after the descending sort; ApplySort then reapplies the filter.
                propDesc = properties.Find("EntryFee", true);

                // Sort by entry fee, descending
                this.ApplySort(propDesc, System.ComponentModel.ListSortDirection.Descending);
            }
        }
        #endregion

        #region Private
        private void Populate()
        {
            Tracker.DAL.Tournament item = new Tracker.DAL.Tournament();
            System.Data.DataTable data = item.Get();

            if (data.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in data.Rows)
                {
                    Tournament tournament = Tournament.Create(row);
                    this.Add(tournament);
                }
            }
        }

        #endregion
    }
}
