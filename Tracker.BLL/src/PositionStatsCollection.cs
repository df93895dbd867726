using System;
using System.Data;
using System.ComponentModel;
using Tracker.DAL;

namespace Tracker.BLL {
    /// <summary>
    /// Bindable collection of position statistics.
    /// </summary>
    public class PositionStatsCollection : BindingList<PositionStats> {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PositionStatsCollection() { }

        /// <summary>
        /// Create a PositionStatsCollection bo.
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="siteID"></param>
        /// <param name="gameTypeID"></param>
        /// <param name="ringTypeID"></param>
        /// <param name="opponentID"></param>
        /// <returns></returns>
        public static PositionStatsCollection Create(Int32 playerID, DateTime startDate, DateTime endDate, 
                                                     Int32 siteID, Int32 gameTypeID, Int32 ringTypeID, Int32 opponentID) {
            // Both factories take the same filter arguments and differ only in which data-access
            // query they call. The rows from each must carry every column PositionStats.Create
            // reads.
            PositionStatsCollection positionStats = new PositionStatsCollection();
            positionStats.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            return positionStats;
        }

        /// <summary>
        /// Create a PositionStatsCollection bo.
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="siteID"></param>
        /// <param name="gameTypeID"></param>
        /// <param name="ringTypeID"></param>
        /// <param name="opponentID"></param>
        /// <returns></returns>
        public static PositionStatsCollection CreateByType(Int32 playerID, DateTime startDate, DateTime endDate,
                                                     Int32 siteID, Int32 gameTypeID, Int32 ringTypeID, Int32 opponentID) {
            PositionStatsCollection positionStats = new PositionStatsCollection();
            positionStats.PopulateByType(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            return positionStats;
        }

        /// <summary>
        /// Find the position item.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public PositionStats Find(Int32 position) {
            // This is a linear scan returning the first item whose Position matches, or null if
            // none does. With duplicate positions the later ones are never returned.
            PositionStats positionStats = null;
            foreach (PositionStats item in this) {
                if (item.Position == position) {
                    positionStats = item;
                    break;
                }
            }
            return positionStats;
        }

        /// <summary>
        /// Populate the position stats.
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="siteID"></param>
        /// <param name="gameTypeID"></param>
        /// <param name="ringTypeID"></param>
        /// <param name="opponentID"></param>
        private void Populate(Int32 playerID, DateTime startDate, DateTime endDate, 
                                                     Int32 siteID, Int32 gameTypeID, Int32 ringTypeID, Int32 opponentID) {
            Tracker.DAL.PositionStats positionStats = new Tracker.DAL.PositionStats();
            DataTable positionStatsTable = positionStats.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            // The Count check only skips the loop. An empty table yields an empty collection,
            // never null.
            if (positionStatsTable.Rows.Count > 0) {
                PositionStats bo;
                foreach (DataRow row in positionStatsTable.Rows) {
                    bo = PositionStats.Create(row);
                    // Add on a BindingList raises ListChanged for each row, so bound controls
                    // redraw once per item while loading.
                    this.Add(bo);
                }
            }
        }

        /// <summary>
        /// Populate the position stats.
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="siteID"></param>
        /// <param name="gameTypeID"></param>
        /// <param name="ringTypeID"></param>
        /// <param name="opponentID"></param>
        private void PopulateByType(Int32 playerID, DateTime startDate, DateTime endDate,
                                                     Int32 siteID, Int32 gameTypeID, Int32 ringTypeID, Int32 opponentID) {
            Tracker.DAL.PositionStats positionStats = new Tracker.DAL.PositionStats();
            // GetByType uses the same filters as Get but a different query. The rows it returns
            // are still mapped one to one into PositionStats objects.
            DataTable positionStatsTable = positionStats.GetByType(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            if (positionStatsTable.Rows.Count > 0) {
                PositionStats bo;
                foreach (DataRow row in positionStatsTable.Rows) {
                    bo = PositionStats.Create(row);
                    this.Add(bo);
                }
            }
        }
    }
}
