using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
	/// <summary>
	/// A business class containing stats for a player's tournaments.
	/// </summary>
	public class TournamentStats : TrackerEntityBase {
		#region Private Feilds
		/// <summary>
		/// Only the entry and win counts are non-nullable; every other total may be null when the
		/// source row lacks the data.
		/// </summary>
		private int _numEntered;
		private int _numWon;
		private int? _bestFinish;
		private decimal? _stakePaid;
		private decimal? _rakePaid;
		private decimal? _winnings;
		private int? _numBountiesWon;
		private decimal? _bountyWon;
		private bool _completeStats;
		#endregion

		#region Constructors
		public TournamentStats(){}
		#endregion

		#region Public properties

		/// <summary>
		/// Number of tournaments the player has entered.
		/// </summary>
		public int NumEntered {
			get { 
				return _numEntered; 
			}
			set { 
				if(_numEntered != value) {
					_numEntered = value;
					NotifyChanged("NumEntered");
				}
			}
		}
		
		/// <summary>
		/// Number of tournaments the player has won.
		/// </summary>
		public int NumWon {
			get {
				return _numWon;
			}
			set {
				if(_numWon != value) {
					_numWon = value;
					NotifyChanged("NumWon");
				}
			}
		}

		/// <summary>
		/// The best tournament finish of the player.
		/// </summary>
		public int? BestFinish {
			get {
				return _bestFinish;
			}
			set {
				if(_bestFinish != value) {
					_bestFinish = value;
					NotifyChanged("BestFinish");
				}
			}
		}
		
		/// <summary>
		/// The total stake amount paid by the player for all tournaments.
		/// </summary>
		public decimal? StakePaid {
			get {
				return _stakePaid;
			}
			set {
				if(_stakePaid != value) {
					_stakePaid = value;
					NotifyChanged("StakePaid");
				}
			}
		}
		
		/// <summary>
		/// The total rake/commission amount paid by the player for all tournaments.
		/// </summary>
		public decimal? RakePaid {
			get {
				return _rakePaid;
			}
			set {
				if(_rakePaid != value) {
					_rakePaid = value;
					NotifyChanged("RakePaid");
				}
			}
		}
		
		/// <summary>
		/// The total value of the winnings associated with tournaments the player has played.
		/// </summary>
		public decimal? Winnings {
			get {
				return _winnings;
			}
			set {
				if(_winnings != value) {
					_winnings = value;
					NotifyChanged("Winnings");
				}
			}
		}
		
		/// <summary>
		/// Number of tournament bounties the player has won.
		/// </summary>
		public int? NumBountiesWon {
			get {
				return _numBountiesWon;
			}
			set {
				if(_numBountiesWon != value) {
					_numBountiesWon = value;
					NotifyChanged("NumBountiesWon");
				}
			}
		}
		
		/// <summary>
		/// The total value of the bounties won by the player over all tournaments played.
		/// </summary>
		public decimal? BountyWon {
			get {
				return _bountyWon;
			}
			set {
				if(_bountyWon != value) {
					_bountyWon = value;
					NotifyChanged("BountyWon");
				}
			}
		}
		
		/// <summary>
		/// Determines whether all data columns are populated in the underlying
		/// query.  This allows stat blocks to detect when certain data is not
		/// available, such as stakes, rake and winnings for tournament play in
		/// certain tracking applications.
		/// </summary>
		public bool CompleteStats {
			get {
				return _completeStats;
			}
			set {
				if(_completeStats != value) {
					_completeStats = value;
					NotifyChanged("CompleteStats");
				}
			}
		}
		#endregion
		
		#region Public methods
		/// <summary>
		/// Method to create an TournamentStats object from the data for a particular 
		/// set of tournament stats.
		/// </summary>
		/// <returns>TournamentStats</returns>
		public static TournamentStats Create(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) {

			// create a new tournament stats object
			TournamentStats tournamentStats = new TournamentStats();
			
			// retrieve the tournament stats from the data layer 
			DataRow tournamentStatsRow = tournamentStats.Retrieve(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			// A null row yields a null result instead of an empty object, so callers must check
			// for null before using the stats.
			if(tournamentStatsRow != null) {
				// if the retrieve succeeded, populate the tournament stats object from the datarow
				tournamentStats.Populate(tournamentStatsRow);
			} else {
				// if the retrieve failed, return null
				tournamentStats = null;
			}
			
			// pass the result back
			return tournamentStats;		
		}
		
		/// <summary>
		/// Method to create an TournamentStats object from the data for a particular 
		/// set of tournament stats.
		/// </summary>
		/// <returns>TournamentStats</returns>
		public static TournamentStats Create(DataRow tournamentStatsRow) {
			// create a new tournament stats object
			TournamentStats tournamentStats = new TournamentStats();

			// populate the tournament stats object with the data
			tournamentStats.Populate(tournamentStatsRow);
			
			// pass the result back
			return tournamentStats;		
		}

		/// <summary>
		/// Saves the current instance of TournamentStats
		/// if it's valid and doesn't exist already.
		/// </summary>
		/// <returns>True if the initial validation passes, false otherwise.</returns>
		public bool Save() {
			// Always returns true and writes nothing to the data layer.
			bool success = true;
			return success;
		
		}
		#endregion
		
		#region Private methods
		/// <summary>
		/// Every filter argument is passed through unchanged to the data layer, which decides how
		/// each one narrows the query.
		/// </summary>
		private DataRow Retrieve(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) {
			
			// create a new tournament stats data access object
			Tracker.DAL.TournamentStats tournamentStats = new Tracker.DAL.TournamentStats();
			
			// call the data access layer to retrieve the tournament stats data
			DataRow TournamentStatsRow = tournamentStats.Get(playerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
			// pass the datarow back
			return TournamentStatsRow;
		}
		
		/// <summary>
		/// Assigns through the property setters, so each changed value raises NotifyChanged during
		/// population. IsNew is not cleared here, unlike Tips and Site.
		/// </summary>
		private void Populate(DataRow tournamentStatsRow) {
			// populate the TournamentStats object with the data from the
			// data row
			NumEntered = Convert.ToInt32(tournamentStatsRow["NumEntered"]);
			// NumEntered, NumWon and CompleteStats are converted without a DBNull check, so the
			// row must always supply them; Convert.ToInt32 throws InvalidCastException on DBNull.
			NumWon = Convert.ToInt32(tournamentStatsRow["NumWon"]);
			// Each optional column maps DBNull to null rather than zero, so a consumer can tell
			// "no data" apart from a real total of 0.
			if(tournamentStatsRow["BestFinish"] != System.DBNull.Value)
				BestFinish = Convert.ToInt32(tournamentStatsRow["BestFinish"]);
			else
				BestFinish = null;
			if(tournamentStatsRow["StakePaid"] != System.DBNull.Value)
				StakePaid = Convert.ToDecimal(tournamentStatsRow["StakePaid"]);
			else
				StakePaid = null;
			if(tournamentStatsRow["RakePaid"] != System.DBNull.Value)
				RakePaid = Convert.ToDecimal(tournamentStatsRow["RakePaid"]);
			else
				RakePaid = null;
			if(tournamentStatsRow["Winnings"] != System.DBNull.Value)
				Winnings = Convert.ToDecimal(tournamentStatsRow["Winnings"]);
			else
				Winnings = null;
			if(tournamentStatsRow["NumBountiesWon"] != System.DBNull.Value)
				NumBountiesWon = Convert.ToInt32(tournamentStatsRow["NumBountiesWon"]);
			else
				NumBountiesWon = null;
			if(tournamentStatsRow["BountyWon"] != System.DBNull.Value)
				BountyWon = Convert.ToDecimal(tournamentStatsRow["BountyWon"]);
			else
				BountyWon = null;
			// Convert.ToBoolean throws on DBNull, so this column must be non-null even when the
			// other stats columns are absent.
			CompleteStats = Convert.ToBoolean(tournamentStatsRow["CompleteStats"]);
		}

		#endregion
	}
}
