/*
 * Loads the SiteStats rows for a player, date range, site and game type, optionally narrowed by
 * ring type and opponent. Each row is turned into an entity with SiteStats.Create and added to a
 * bindable list.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of SiteStats objects.
	/// </summary>
	public class SiteStatsCollection : BindingList<SiteStats>
	{		
		/// <summary>
		/// Create a collection of SiteStats objects.
		/// </summary>
		public static SiteStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SiteStatsCollection itemColl = new SiteStatsCollection();
			itemColl.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			return itemColl;
		}

		/// <summary>
		/// Populate a collection of SiteStats objects. 
		/// </summary> 
		private void Populate(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			Tracker.DAL.SiteStats dalSiteStatsManager = new Tracker.DAL.SiteStats();
			DataTable table;
			
			// A value of -1 in both ringTypeID and opponentID selects the five-argument query; if
			// either is set, both go to the seven-argument query, so ringTypeID 2 with opponentID
			// -1 passes -1 through as the opponent.
			if(ringTypeID == -1 && opponentID == -1)
				table = dalSiteStatsManager.Get(playerID, startDate, endDate, siteID, gameTypeID);
			else
				table = dalSiteStatsManager.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(table.Rows.Count > 0)
			{
				foreach(DataRow row in table.Rows)
				{
					SiteStats site = SiteStats.Create(row);
					this.Add(site);
				}
			}
		}
	}
}
