/*
 * Loads Alias rows from the data layer into a bindable list, holding either every row or the rows
 * for one player, and then supports lookup and sorting over the loaded items. Each static factory
 * creates an empty list and fills it through a private populate method. That method turns every
 * returned DataRow into an Alias through Alias.Create. Nothing is reloaded later, so the list
 * reflects only what the query returned when the factory ran.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    public class AliasCollection : ExtendedBindingList<Alias>
    {
        #region Shared Methods
        //public
        /// <summary>
        /// Instantiates and populates an AliasCollection
        /// </summary>
        /// <returns>A populated AliasCollection</returns>
        public static AliasCollection Create()
        {
            AliasCollection aliases = new AliasCollection();
            aliases.Populate();

            return aliases;
        }

        /// <summary>
        /// Instantiates and populates an AliasCollection of a specific player
        /// </summary>
        /// <returns>A populated AliasCollection</returns>
        public static AliasCollection CreateByPlayer(int playerID)
        {
            AliasCollection aliases = new AliasCollection();
            // The playerID goes to the data layer's GetByID. An empty result leaves an empty list
            // rather than returning null.
            aliases.PopulateByPlayer(playerID);

            return aliases;
        }
        #endregion


        #region Instance Methods
        //public
        /// <summary>
        /// Finds and returns an Alias object that has the supplied playerID
        /// </summary>
        /// <param name="playerID">playerID to find</param>
        /// <returns>Alias object with the supplied playerID</returns>
        public Alias Find(int playerID)
        {
            // Scans in list order and stops at the first match. If several aliases share a
            // PlayerID, the earliest one wins, and null comes back when none match.
            Alias alias = null;
            foreach (Alias item in this)
            {
                if (item.PlayerID == playerID)
                {
                    alias = item;
                    break;
                }
            }
            return alias;
        }

        public void Sort()
        {
            // The guard is needed because this[0] is read to get the property descriptors, and on
            // an empty list that index would throw.
            if (this.Count > 0)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
                // Find with ignoreCase true matches the property name in any letter case. The
                // descriptor drives a descending sort, so the highest PlayerID comes first.
                PropertyDescriptor pd = pdc.Find("PlayerID", true);
                this.ApplySort(pd, ListSortDirection.Descending);
            }
        }
        #endregion


        #region Private Methods
        private void Populate()
        {
            Tracker.DAL.Alias aliasDB = new Tracker.DAL.Alias();
            DataTable aliasDT = aliasDB.Get();

            if (aliasDT.Rows.Count > 0)
            {
                Alias item;
                // Each row becomes its own Alias, added in the table's row order.
                foreach (DataRow row in aliasDT.Rows)
                {
                    item = Alias.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByPlayer(int playerID)
        {
            Tracker.DAL.Alias aliasDB = new Tracker.DAL.Alias();
            DataTable aliasDT = aliasDB.GetByID(playerID);

            if (aliasDT.Rows.Count > 0)
            {
                Alias item;
                foreach (DataRow row in aliasDT.Rows)
                {
                    item = Alias.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
