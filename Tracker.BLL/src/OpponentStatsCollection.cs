/*
 * Builds a bindable list of opponent statistics for one filter set. The player, date range, site,
 * game type, ring type and opponent ID go straight to the data layer, and each returned row
 * becomes an OpponentStats item. Find then scans the loaded list by opponent ID.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
    public class OpponentStatsCollection : BindingList<OpponentStats>
    {
        public static OpponentStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            OpponentStatsCollection opponentList = new OpponentStatsCollection();
            opponentList.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            return opponentList;
        }

        /// <summary>
        /// Linear scan that returns the first item with a matching ID, or null when none matches.
        /// </summary>
        public OpponentStats Find(int opponentID)
        {
            OpponentStats opponent = null;
            foreach (OpponentStats o in this)
            {
                if (o.OpponentID == opponentID)
                {
                    opponent = o;
                    break;
                }
            }
            return opponent;
        }

        private void Populate(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.OpponentStats dataAccessLayerObject = new Tracker.DAL.OpponentStats();
            DataTable opponentTable = dataAccessLayerObject.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            // An empty table leaves an empty list, never null.
            if (opponentTable.Rows.Count > 0)
            {
                foreach (DataRow opponentRow in opponentTable.Rows)
                {
                    OpponentStats opponentObject = OpponentStats.Create(opponentRow);
                    this.Add(opponentObject);
                }
            }
        }
    }
}
