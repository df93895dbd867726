/*
 * Fills a bindable list of per-hole-cards statistics for a player from one of two data-layer
 * queries, both narrowed by the same date, site, game, ring and opponent filters. After loading,
 * the list can be searched by hole-cards type or sorted on it.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	public class HoleCardsStatsCollection : ExtendedBindingList<HoleCardsStats>
	{
		/// <summary>
		/// All filter values are passed to the data layer unchanged; this class does no validation
		/// or defaulting of its own.
		/// </summary>
		public static HoleCardsStatsCollection Create(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			HoleCardsStatsCollection holeCardsStatsList = new HoleCardsStatsCollection();

			holeCardsStatsList.Populate(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return holeCardsStatsList;
		}

		/// <summary>
		/// Takes the same filters as Create but fills the list from the GetBySklansky table instead
		/// of Get.
		/// </summary>
		public static HoleCardsStatsCollection CreateBySklansky(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			HoleCardsStatsCollection holeCardsStatsList = new HoleCardsStatsCollection();

			holeCardsStatsList.PopulateBySklansky(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			return holeCardsStatsList;
		}

		/// <summary>
		/// Scans the list in order and returns the first item with a matching HoleCardsTypeID, or
		/// null when none matches.
		/// </summary>
		public HoleCardsStats Find(int holeCardsTypeID)
		{
			HoleCardsStats thisStat = null;

			foreach (HoleCardsStats stat in this)
			{
				if(stat.HoleCardsTypeID == holeCardsTypeID)
				{
					thisStat = stat;
					break;
				}
			}

			return thisStat;
		}

		/// <summary>
		/// The requested direction is inverted before sorting, so Ascending orders HoleCardsTypeID
		/// from high to low and Descending orders it from low to high. The Count guard keeps
		/// this[0] from throwing on an empty list.
		/// </summary>
		public void SortByHoleCards(ListSortDirection sortDir)
		{
			if(this.Count > 0)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this[0]);
				PropertyDescriptor prop = props.Find("HoleCardsTypeID", true);
				this.ApplySort(prop, (sortDir == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending);
			}
		}

		/// <summary>
		/// Appends one HoleCardsStats per returned row, keeping the table's row order, on top of
		/// whatever the list already holds.
		/// </summary>
		private void Populate(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.HoleCardsStats holeCardsStat = new Tracker.DAL.HoleCardsStats();

			DataTable holeCardsStatsTable = holeCardsStat.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(holeCardsStatsTable.Rows.Count > 0)
			{
				foreach(DataRow holeCardsStatsRow in holeCardsStatsTable.Rows)
				{
					HoleCardsStats holeCardsStats = HoleCardsStats.Create(holeCardsStatsRow);
					this.Add(holeCardsStats);
				}
			}
		}

		/// <summary>
		/// Identical to Populate except for the data-layer query it runs.
		/// </summary>
		private void PopulateBySklansky(int playerID, DateTime startDate, DateTime endDate, 
			int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			DAL.HoleCardsStats holeCardsStat = new Tracker.DAL.HoleCardsStats();

			DataTable holeCardsStatsTable = holeCardsStat.GetBySklansky(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);

			if(holeCardsStatsTable.Rows.Count > 0)
			{
				foreach(DataRow holeCardsStatsRow in holeCardsStatsTable.Rows)
				{
					HoleCardsStats holeCardsStats = HoleCardsStats.Create(holeCardsStatsRow);
					this.Add(holeCardsStats);
				}
			}
		}
	}
}
