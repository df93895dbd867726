/*
 * Builds a bindable list of SessionPlayer items for one session from the rows the DAL accessor
 * returns. It offers first-match lookups by player ID or by name and a descending sort on
 * PlayerID. Create is the only way to get a loaded list, because Populate is private.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    [Serializable()]
    public class SessionPlayerCollection : ExtendedBindingList<SessionPlayer>
    {
        #region Factory Methods
        public static SessionPlayerCollection Create(int sessionID)
        {
            SessionPlayerCollection collection = new SessionPlayerCollection();
            collection.Populate(sessionID);
            return collection;

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Scans in list order and returns the first item with this PlayerID, or null when none has
        /// it.
        /// </summary>
        public SessionPlayer Find(int playerID)
        {
            SessionPlayer sessionPlayer = null;
            foreach (SessionPlayer item in this)
            {
                if (item.PlayerID == playerID)
                {
                    sessionPlayer = item;
                    break;
                }
            }
            return sessionPlayer;
        }

        /// <summary>
        /// Uses string equality, so the match is exact and case-sensitive: "abc" finds neither
        /// "ABC" nor "abc ". A null argument matches only an item whose name is null.
        /// </summary>
        public SessionPlayer Find(string playerName)
        {
            SessionPlayer sessionPlayer = null;
            foreach (SessionPlayer item in this)
            {
                if (item.PlayerName == playerName)
                {
                    sessionPlayer = item;
                    break;
                }
            }
            return sessionPlayer;
        }

        /// <summary>
        /// An empty list is left unchanged, since this[0] would throw; otherwise it asks for a
        /// descending sort on PlayerID.
        /// </summary>
        public void Sort()
        {
            if (Count > 0)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this[0]);
                PropertyDescriptor sortBy = properties.Find("PlayerID", true);
                ApplySort(sortBy, ListSortDirection.Descending);
            }
        }
        #endregion

        #region Private Methods
        private void Populate(int sessionID)
        {
            DAL.SessionPlayer accessor = new DAL.SessionPlayer();
            DataTable table = accessor.GetBySession(sessionID);            
            // An empty table yields an empty collection; rows are added in the order the table
            // returns them.
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    SessionPlayer item = SessionPlayer.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion        
    }
}
