/*
 * Builds bindable lists of group statistics for a player. Each public factory creates an empty
 * collection and calls a matching private Populate variant. That variant runs the corresponding
 * data-layer query and turns each returned row into a SklanskyStats item in table order. Every
 * variant takes the same date, site, game-type, ring-type and opponent filters, and some add one
 * extra key, such as a position, site, stakes or session, that picks which breakdown the data
 * layer returns.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	public class SklanskyStatsCollection : BindingList<SklanskyStats>
	{
		/// <summary>
		/// Runs the unbroken-down query, and all filters reach the data layer as given, with no
		/// checks or defaults here.
		/// </summary>
		public static SklanskyStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// Passes the extra position value to the data layer's GetByPosition alongside the common
		/// filters.
		/// </summary>
		public static SklanskyStatsCollection CreateByPosition(int playerID, int position, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.PopulateByPosition(playerID, position, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// Takes two site values. thisSiteID is passed as its own argument, in front of the common
		/// filters, and siteID still goes in the usual filter slot, so both reach GetBySite.
		/// </summary>
		public static SklanskyStatsCollection CreateBySite(int playerID, int thisSiteID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.PopulateBySite(playerID, thisSiteID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// The small-blind and big-blind amounts are passed through as decimals, exactly as given,
		/// to GetByStakes.
		/// </summary>
		public static SklanskyStatsCollection CreateByStakes(int playerID, decimal sb, decimal bb, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.PopulateByStakes(playerID, sb, bb, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// Adds a session ID in front of the common filters for GetBySession.
		/// </summary>
		public static SklanskyStatsCollection CreateBySession(int playerID, int sessionID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.PopulateBySession(playerID, sessionID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// Has no extra key beyond the common filters, but calls GetByOpponent rather than Get.
		/// </summary>
		public static SklanskyStatsCollection CreateByOpponent(int playerID, DateTime startDate, DateTime endDate,
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			SklanskyStatsCollection sklanskyStatsList = new SklanskyStatsCollection();

			sklanskyStatsList.PopulateByOpponent(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return sklanskyStatsList;
		}

		/// <summary>
		/// Scans in list order and returns the first item whose SklanskyID matches, or null when
		/// none matches.
		/// </summary>
		public SklanskyStats Find(int sklanskyID)
		{
			SklanskyStats thisStat = null;

			foreach (SklanskyStats stat in this)
			{
				if(stat.SklanskyID == sklanskyID)
				{
					thisStat = stat;
					break;
				}
			}

			return thisStat;
		}

		/// <summary>
		/// Appends one item per row on top of anything already in the list. Every factory calls
		/// this exactly once on a fresh collection.
		/// </summary>
		private void Populate(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}

		/// <summary>
		/// Follows the same row-to-item loop as Populate. Only the data-layer method and the
		/// position argument differ.
		/// </summary>
		private void PopulateByPosition(int playerID, int position, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.GetByPosition(playerID, position, startDate, endDate, 
				siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}

		/// <summary>
		/// Follows the same loop, with the session ID forwarded to GetBySession.
		/// </summary>
		private void PopulateBySession(int playerID, int sessionID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.GetBySession(playerID, sessionID, startDate, endDate, 
				siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}

		/// <summary>
		/// Follows the same loop, with both blind amounts forwarded ahead of the common filters.
		/// </summary>
		private void PopulateByStakes(int playerID, decimal sb, decimal bb, 
			DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.GetByStakes(playerID, sb, bb,
				startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}

		/// <summary>
		/// Follows the same loop, and keeps the argument order of thisSiteID before siteID that
		/// GetBySite is called with.
		/// </summary>
		private void PopulateBySite(int playerID, int thisSiteID, 
			DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.GetBySite(playerID, thisSiteID,
				startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}

		/// <summary>
		/// Follows the same loop, taking its rows from GetByOpponent.
		/// </summary>
		private void PopulateByOpponent(int playerID,
			DateTime startDate, DateTime endDate,
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.SklanskyStats sklanskyStat = new Tracker.DAL.SklanskyStats();

			DataTable sklanskyStatsTable = sklanskyStat.GetByOpponent(playerID,
				startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(sklanskyStatsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyStatsRow in sklanskyStatsTable.Rows)
				{
					SklanskyStats sklanskyStats = SklanskyStats.Create(sklanskyStatsRow);
					this.Add(sklanskyStats);
				}
			}
		}
	}
}
