/*
 * Fills a bindable list with StakeStats rows for one player, date range, site and game type, and
 * Create runs the database query at once.
 */
using System;
using System.ComponentModel;
using System.Data;


namespace Tracker.BLL
{
	/// <summary>
	/// Summary description for StakeStatsCollection.
	/// </summary>
	public class StakeStatsCollection : BindingList<StakeStats>
	{
		public static StakeStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			StakeStatsCollection stakeStatsCollection = new StakeStatsCollection();
			stakeStatsCollection.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			return stakeStatsCollection;
		}

		private void Populate(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.StakeStats stakeStats = new Tracker.DAL.StakeStats();
			DataTable stakeStatsTable;
			// A value of -1 in both ringTypeID and opponentID selects the five-argument query
			// without those two filters; if either one holds another value, the seven-argument
			// overload runs and still receives any -1 unchanged, for example ringTypeID 3 with
			// opponentID -1.
			if ((ringTypeID == -1) && (opponentID == -1))
			{
				stakeStatsTable = stakeStats.Get(playerID, startDate, endDate, siteID, gameTypeID);
			}
			else
			{
				stakeStatsTable = stakeStats.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			}

			if (stakeStatsTable.Rows.Count > 0)
			{
				foreach( DataRow row in stakeStatsTable.Rows)
				{
					StakeStats stakeStat = StakeStats.Create(row);
					this.Add(stakeStat);
				}
			}
		
		}
	}
}
