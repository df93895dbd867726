/*
 * TournamentPlayerCollection is a bindable list of TournamentPlayer objects. It is filled either
 * from all players of one tournament or from one player's tournament entries, with the date range,
 * site, game type, ring type and opponent filters passed unchanged to the data layer. Each result
 * row becomes a TournamentPlayer and is appended in the order the rows arrive. The collection can
 * then be searched by player ID, player name or session ID, and re-sorted by PlayerID or by
 * finishing place.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
	public class TournamentPlayerCollection : ExtendedBindingList<TournamentPlayer> {

		public static TournamentPlayerCollection CreateByTournament(int tournamentID)
		{
			TournamentPlayerCollection colTournamentPlayers = new TournamentPlayerCollection();
			colTournamentPlayers.PopulateByTournament(tournamentID);
			return colTournamentPlayers;
		}

		public static TournamentPlayerCollection CreateByPlayer(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			TournamentPlayerCollection colTournamentPlayers = new TournamentPlayerCollection();
			colTournamentPlayers.PopulateByPlayer(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			return colTournamentPlayers;
		}

		public TournamentPlayer Find(int playerID)
		{
			TournamentPlayer tournamentPlayer = null;
			foreach (TournamentPlayer p in this)
			{
				if (p.PlayerID == playerID)
				{
					tournamentPlayer = p;
					break;
				}
			}
			return tournamentPlayer;
		}

		/// <summary>
		/// Uses ordinary string equality, so the match is case-sensitive and must be exact. A null
		/// name matches only a player whose name is null.
		/// </summary>
		public TournamentPlayer Find(string playerName)
		{
			TournamentPlayer tournamentPlayer = null;
			foreach (TournamentPlayer p in this)
			{
				if (p.PlayerName == playerName)
				{
					tournamentPlayer = p;
					break;
				}
			}
			return tournamentPlayer;
		}

		public TournamentPlayer FindBySession(int sessionID)
		{
			TournamentPlayer tournamentPlayer = null;
			foreach (TournamentPlayer p in this)
			{
				if (p.SessionID == sessionID)
				{
					tournamentPlayer = p;
					break;
				}
			}
			return tournamentPlayer;
		}
		
		/// <summary>
		/// The property descriptor is read from the first item, so an empty list is skipped rather
		/// than indexed. PlayerID is looked up ignoring case and applied descending, so the highest
		/// ID comes first.
		/// </summary>
		public void Sort()
		{
			if (this.Count > 0) 
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this[0]);
				PropertyDescriptor property = properties.Find("PlayerID", true);
				ApplySort(property, ListSortDirection.Descending);
			}
		}

		/// <summary>
		/// Sorts ascending on Placed, so the lowest Placed value comes first.
		/// </summary>
		public void SortByRanking()
		{
			if (this.Count > 0) 
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this[0]);
				PropertyDescriptor property = properties.Find("Placed", true);
				ApplySort(property, ListSortDirection.Ascending);
			}
		}

		private void PopulateByTournament(int tournamentID)
		{
			Tracker.DAL.TournamentPlayer dbPlayer = new Tracker.DAL.TournamentPlayer();
			DataTable dtTournamentPlayer = dbPlayer.GetByTournament(tournamentID);
			
			if (dtTournamentPlayer.Rows.Count > 0)
			{
				TournamentPlayer tournamentPlayer;

				foreach (DataRow TournamentPlayerRow in dtTournamentPlayer.Rows) {

					tournamentPlayer = TournamentPlayer.Create(TournamentPlayerRow);
					Add(tournamentPlayer);
				}
			}
		}

		private void PopulateByPlayer(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			Tracker.DAL.TournamentPlayer dbPlayer = new Tracker.DAL.TournamentPlayer();
			DataTable dtTournamentPlayer = dbPlayer.GetByPlayer(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			
			if (dtTournamentPlayer.Rows.Count > 0)
			{
				TournamentPlayer tournamentPlayer;

				foreach (DataRow TournamentPlayerRow in dtTournamentPlayer.Rows) {

					tournamentPlayer = TournamentPlayer.Create(TournamentPlayerRow);
					Add(tournamentPlayer);
				}
			}
		}
	}
}
