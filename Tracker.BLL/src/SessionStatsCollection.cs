/*
 * Holds the session statistics matching a player, a date range, a site, a game type and an
 * optional ring type and opponent, loaded through Tracker.DAL.SessionStats. It derives from plain
 * BindingList, so it has none of ExtendedBindingList's filtering or sorting.
 */
using System;
using System.ComponentModel; 

namespace Tracker.BLL 
{ 
    public class SessionStatsCollection : BindingList<SessionStats> 
    {
        #region Factory methods
        public static SessionStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID,
            int ringTypeID, int opponentID)
        {
            SessionStatsCollection list = new SessionStatsCollection();
            list.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            return list;
        }
        #endregion

        #region Methods
        /// <summary>
        /// A linear search that returns the first item with the given SessionID, or null when none
        /// matches.
        /// </summary>
        public SessionStats Find(int sessionID)
        {
            SessionStats retValue = null;

            foreach (SessionStats item in this)
            {
                if (item.SessionID == sessionID)
                {
                    retValue = item;
                    break;
                }
            }
            return retValue;
        }
        #endregion

        #region Private
        private void Populate(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID,
            int ringTypeID, int opponentID)
        {
            Tracker.DAL.SessionStats item = new Tracker.DAL.SessionStats();
            System.Data.DataTable data;

            // If both ring type and opponent ID are -1, don't call the Get with those parameters
            if (ringTypeID == -1 && opponentID == -1)
            {
                // The short overload is used only when both values are -1; with ringTypeID 2 and
                // opponentID -1, the long overload runs and receives -1 for the opponent.
                data = item.Get(playerID, startDate, endDate, siteID, gameTypeID);
            }
            else
            {
                data = item.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            }

            if (data.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in data.Rows)
                {
                    SessionStats stats = SessionStats.Create(row);
                    // Rows are added in the order the table returns them.
                    this.Add(stats);
                }
            }
        } 
        #endregion
    } 
}
