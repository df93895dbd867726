/*
 * Builds bindable lists of per-hand player rows from the data layer, with one static factory per
 * way of selecting them, such as by hand, tournament, player, hole cards or stakes. Each factory
 * creates an empty list and calls a matching private populate method. That method runs one
 * data-layer query with the arguments passed through unchanged and turns every returned DataRow
 * into a HandPlayer through HandPlayer.Create. Only the by-hand factory sorts its result; the
 * others keep the query's row order. Find, Sort and SortByProfit then work on whatever was loaded.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    /// <summary>
    /// A collection of HandPlayer objects
    /// </summary>
    public class HandPlayerCollection : ExtendedBindingList<HandPlayer>
    {
        #region Shared Methods
        //public
        /// <summary>
        /// Instantiates and populates an HandPlayerCollection
        /// </summary>
        /// <returns>A populated HandPlayerCollection</returns>
        public static HandPlayerCollection Create(int handID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.Populate(handID);
            // Sorting right after loading leaves a by-hand list ordered by Position, descending.
            // No other factory here sorts, so code that relies on seat order should use this one
            // or call Sort itself.
            handPlayers.Sort();

            return handPlayers;
        }

        /// <summary>
        /// Instantiates and populates an HandPlayerCollection
        /// </summary>
        /// <returns>A populated HandPlayerCollection</returns>
        public static HandPlayerCollection CreateByTournament(int tournamentID )
        {
            // Only the tournament ID narrows this query. No date, site, type or opponent filters
            // are passed.
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByTournament(tournamentID);

            return handPlayers;
        }

        /// <summary>
        /// Here playerID is a plain int, while the other filtered factories take an int? and hand
        /// it on as is, null included. How null is treated is up to the data-layer query.
        /// </summary>
        public static HandPlayerCollection CreateByPlayer(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByPlayer(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }
        
        /// <summary>
        /// holeCardsID is the selecting key. The date, site, game type, ring type and opponent
        /// filters follow in the same order GetByHoleCards takes them.
        /// </summary>
        public static HandPlayerCollection CreateByHoleCards(int? playerID, int holeCardsID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByHoleCards(playerID, holeCardsID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }

        /// <summary>
        /// Same shape as CreateByHoleCards, with sklanskyID as the key sent to GetBySklansky.
        /// </summary>
        public static HandPlayerCollection CreateBySklansky(int? playerID, int sklanskyID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateBySklansky(playerID, sklanskyID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }

        /// <summary>
        /// position is sent to GetByPosition. The next factory has an identical signature but calls
        /// GetByPositionType, so picking the wrong one silently changes the query.
        /// </summary>
        public static HandPlayerCollection CreateByPosition(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByPosition(playerID, position, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }
        
        /// <summary>
        /// The int named position is passed to GetByPositionType unchanged; nothing here converts
        /// or checks it.
        /// </summary>
        public static HandPlayerCollection CreateByPositionType(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByPositionType(playerID, position, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }

        /// <summary>
        /// opponentID is the selecting key here, so unlike the other factories there is no separate
        /// opponent filter parameter.
        /// </summary>
        public static HandPlayerCollection CreateByOpponent(int? playerID, int opponentID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByOpponent(playerID, opponentID, startDate, endDate, siteID, gameTypeID, ringTypeID);

            return handPlayers;
        }
        
        /// <summary>
        /// sessionID is the key, combined with the usual date, site, type and opponent filters.
        /// </summary>
        public static HandPlayerCollection CreateBySession(int? playerID, int sessionID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateBySession(playerID, sessionID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }
        
        /// <summary>
        /// siteID is the key, so there is no separate site filter; the argument order also differs
        /// from the others, with siteID before the dates.
        /// </summary>
        public static HandPlayerCollection CreateBySite(int? playerID, int siteID, DateTime startDate, DateTime endDate, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateBySite(playerID, siteID, startDate, endDate, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }
        
        /// <summary>
        /// Both blinds are decimals passed straight to GetByStakes with no rounding or validation
        /// here.
        /// </summary>
        public static HandPlayerCollection CreateByStakes(int? playerID, decimal smallBlind, decimal bigBlind, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            HandPlayerCollection handPlayers = new HandPlayerCollection();
            handPlayers.PopulateByStakes(playerID, smallBlind, bigBlind, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            return handPlayers;
        }
        #endregion

        #region Instance Methods
        //public
        /// <summary>
        /// Finds and returns an HandPlayer object that has the supplied playerID
        /// </summary>
        /// <param name="playerID">playerID to find</param>
        /// <returns>HandPlayer object with the supplied playerID</returns>
         public HandPlayer Find(int playerID)
        {
            // Returns the first player with this ID in the current list order, which depends on
            // any earlier sort, or null if none is present.
            HandPlayer handPlayer = null;
            foreach (HandPlayer item in this)
            {
                if (item.PlayerID == playerID)
                {
                    handPlayer = item;
                    break;
                }
            }
            return handPlayer;
        }

        /// <summary>
        /// Finds and returns an HandPlayer object that has the supplied playerName
        /// </summary>
        /// <param name="playerName">playerName to find</param>
        /// <returns>HandPlayer object with the supplied playerName</returns>
        /// <remarks>
        /// playerName must be unique
        /// </remarks>
        public HandPlayer Find(string playerName)
        {
            // String == is an ordinal, case-sensitive comparison, so "abc" and "ABC" differ. With
            // duplicate names the first in current order is returned, which is why names must be
            // unique for a reliable result.
            HandPlayer handPlayer = null;
            foreach (HandPlayer item in this)
            {
                if (item.PlayerName == playerName)
                {
                    handPlayer = item;
                    break;
                }
            }
            return handPlayer;
        }

        public void Sort()
        {
            // this[0] supplies the property descriptors; without the guard an empty list would
            // throw.
            if (this.Count > 0)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
                // A descending sort on Position puts the highest position value first; Create
                // calls this right after loading.
                PropertyDescriptor pd = pdc.Find("Position", true);
                this.ApplySort(pd, ListSortDirection.Descending);
            }
        }

        public void SortByProfit(ListSortDirection sortDir)
        {
            if (this.Count > 0)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
                // Sorts on the ProfitObject property in the caller's direction. The order comes
                // from however that property's values compare.
                PropertyDescriptor pd = pdc.Find("ProfitObject", true);
                this.ApplySort(pd, sortDir);
            }
        }
        #endregion


        #region Private Methods
        private void Populate(int handID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // The rows for a single hand; the Create factory sorts them afterwards.
            DataTable handPlayerDT = handPlayerDB.GetByHand(handID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    // Each row becomes a separate HandPlayer. An empty table leaves the list
                    // empty, never null, and the same holds for every populate method below.
                    this.Add(item);
                }
            }
        }

        private void PopulateByTournament(int tournamentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // Tournament rows are added in query order and left unsorted.
            DataTable handPlayerDT = handPlayerDB.GetByTournament(tournamentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByPlayer(int playerID,  DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // All seven filter arguments pass through untouched, so ranges such as startDate to
            // endDate are interpreted only by the data layer.
            DataTable handPlayerDT = handPlayerDB.GetByPlayer(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByHoleCards(int? playerID, int holeCardsID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // The nullable playerID reaches GetByHoleCards exactly as received.
            DataTable handPlayerDT = handPlayerDB.GetByHoleCards(playerID, holeCardsID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateBySklansky(int? playerID, int sklanskyID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // Same pattern, with sklanskyID as the key sent to GetBySklansky.
            DataTable handPlayerDT = handPlayerDB.GetBySklansky(playerID, sklanskyID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByPosition(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // Calls GetByPosition; compare PopulateByPositionType, which differs only in this
            // query.
            DataTable handPlayerDT = handPlayerDB.GetByPosition(playerID, position, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByPositionType(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // The same arguments as PopulateByPosition, but sent to GetByPositionType.
            DataTable handPlayerDT = handPlayerDB.GetByPositionType(playerID, position, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByOpponent(int? playerID, int opponentID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // Seven arguments, with no separate opponent filter because opponentID is the key.
            DataTable handPlayerDT = handPlayerDB.GetByOpponent(playerID, opponentID, startDate, endDate, siteID, gameTypeID, ringTypeID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateBySession(int? playerID, int sessionID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // sessionID is combined with the nullable playerID and the common filters.
            DataTable handPlayerDT = handPlayerDB.GetBySession(playerID, sessionID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateBySite(int? playerID, int siteID, DateTime startDate, DateTime endDate, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // siteID is passed as the key ahead of the dates, matching this method's own parameter
            // order.
            DataTable handPlayerDT = handPlayerDB.GetBySite(playerID, siteID, startDate, endDate, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }

        private void PopulateByStakes(int? playerID, decimal smallBlind, decimal bigBlind, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            Tracker.DAL.HandPlayer handPlayerDB = new Tracker.DAL.HandPlayer();
            // Both blind amounts are passed as given, followed by the common filters.
            DataTable handPlayerDT = handPlayerDB.GetByStakes(playerID, smallBlind, bigBlind, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

            if (handPlayerDT.Rows.Count > 0)
            {
                HandPlayer item;
                foreach (DataRow row in handPlayerDT.Rows)
                {
                    item = HandPlayer.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
