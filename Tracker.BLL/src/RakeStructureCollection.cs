/*
 * Loads every rake structure row into a bindable list and then picks the entry that fits a given
 * site, limit type, player count and big blind.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
    public class RakeStructureCollection : BindingList<RakeStructure>
    {
        #region ' --- public methods --- '
        public static RakeStructureCollection Create()
        {
            RakeStructureCollection rakeCollection = new RakeStructureCollection();
            rakeCollection.Populate();

            return rakeCollection;
        }
        /// <summary>
        /// Returns the first entry, in load order, whose site and limit type match and whose ranges
        /// contain both values, ends included: BigBlindMin 0.5, BigBlindMax 1, NumPlayersMin 2 and
        /// NumPlayersMax 6 match a big blind of 1 with 6 players. Overlaps go to the earlier entry;
        /// null means no match.
        /// </summary>
        public RakeStructure Find(int siteID, int limitTypeID, int numPlayers, decimal bigBlind)
        {
            RakeStructure rake = null;
            foreach (RakeStructure rs in this)
            {
                if (rs.SiteID == siteID
                        && rs.LimitTypeID == limitTypeID
                        && bigBlind >= rs.BigBlindMin
                        && bigBlind <= rs.BigBlindMax
                        && numPlayers >= rs.NumPlayersMin
                        && numPlayers <= rs.NumPlayersMax)
                {
                    rake = rs;
                    break;
                }
            }

            return rake;
        }
        #endregion
        #region ' --- private methods --- '
        /// <summary>
        /// Adds one RakeStructure per row from the data layer; with no rows the list stays empty.
        /// </summary>
        private void Populate()
        {
            Tracker.DAL.RakeStructure dalRake = new Tracker.DAL.RakeStructure();
            DataTable playerRows = dalRake.Get();
            if (playerRows.Rows.Count > 0)
            {
                RakeStructure rake;
                foreach (DataRow playerRow in playerRows.Rows)
                {
                    rake = RakeStructure.Create(playerRow);
                    this.Add(rake);
                }
            }
        }
        #endregion
    }
}
