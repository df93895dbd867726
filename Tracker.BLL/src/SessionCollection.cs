/*
 * Loads all sessions from the data layer into a bindable list and can fill each session's players
 * and hands before adding it. Once loaded, sessions can be looked up by ID and sorted by start.
 * Create is the only entry point, and it populates the list once at construction.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    /// <summary>
    /// A collection of Session objects
    /// </summary>
    public class SessionCollection : ExtendedBindingList<Session>
    {
        #region Shared Methods
        //public
        /// <summary>
        /// Instantiates and populates an Session
        /// </summary>
        /// <param name="populatePlayers">flag indicating if Sessions HandPlayers should be populated</param>
        /// <returns>A populated SessionCollection</returns>
        public static SessionCollection Create(bool populatePlayers, bool populateHands)
        {
            SessionCollection sessions = new SessionCollection();
            sessions.Populate(populatePlayers, populateHands);

            return sessions;
        }
        #endregion


        #region Instance Methods
        public Session Find(int sessionID)
        {
            // Searches linearly and returns the first session with this ID, or null.
            Session session = null;
            foreach (Session item in this)
            {
                if (item.SessionID == sessionID)
                {
                    session = item;
                    break;
                }
            }
            return session;
        }

        public void Sort()
        {
            // The guard is needed because this[0] supplies the property descriptors, and an empty
            // list would throw there.
            if (this.Count > 0)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
                // A descending sort on Started puts the largest Started value first.
                PropertyDescriptor pd = pdc.Find("Started", true);
                this.ApplySort(pd, ListSortDirection.Descending);
            }
        }
        #endregion


        #region Private Methods
        private void Populate(bool populatePlayers, bool populateHands)
        {
            Tracker.DAL.Session sessionDB = new Tracker.DAL.Session();
            DataTable sessionDT = sessionDB.Get();

            if (sessionDT.Rows.Count > 0)
            {
                Session item;
                foreach (DataRow row in sessionDT.Rows)
                {
                    item = Session.Create(row);
                    // Players are filled before hands, and both before Add, so a bound view never
                    // sees a session missing the requested parts. Each flag adds one call per
                    // session, so 20 sessions with both flags make 40 calls.
                    if (populatePlayers)
                    {
                        item.PopulatePlayers();
                    }
                    if (populateHands)
                    {
                        item.PopulateHands();
                    }
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
