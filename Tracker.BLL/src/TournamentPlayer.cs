/*
 * Represents one player's entry in one tournament, combining result figures (placement, winnings,
 * bounties) with joined details such as names, stake, rake, times and hand count. Create(int, int)
 * fetches the row by tournament and player through Retrieve and the data-layer TournamentPlayer
 * class, returning null if there is none. Create(DataRow) fills the object directly from a
 * supplied row. Populate maps nullable columns to nullable properties and, when a bounty count
 * exists, also builds a BountyObject. Save inserts a new entry or updates a dirty one, writing
 * only the result fields.
 */
using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL
{
    public class TournamentPlayer : TrackerEntityBase
    {
        #region Member Variables

        private int _tournamentID;
        private string _tournamentName;
        private bool _hasNotes;
        private int _sessionID;
        private int _playerID;
        private string _playerName;
        /// <summary>
        /// Nullable result fields are null when the row held DBNull, such as an unrecorded
        /// placement, and Save passes them on as nullable values.
        /// </summary>
        private int? _placed;
        private int? _entrants;
        private decimal? _winnings;
        private double? _prizePoolWon;
        private decimal? _bountyCollected;
        private int? _numBounties;
        /// <summary>
        /// Stake, Rake, the names, the notes flag, session, times and hand count are loaded by
        /// Populate but never passed to Insert or Update.
        /// </summary>
        private decimal _stake;
        private decimal _rake;
        private decimal? _bountyAmt;
        private DateTime _started;
        private DateTime _finish;
        private int _numHands;
        /// <summary>
        /// Built in Populate from NumBounties and BountyCollected, and stays null when NumBounties
        /// is null.
        /// </summary>
        private BountyObject _bountyData;

        #endregion

        #region Constructor

        public TournamentPlayer()
        {
            // Goes through the setter, but null equals the field's initial null, so no
            // NotifyChanged is raised here.
            this.BountyData = null;
        }

        #endregion

        #region Public Properties

        public int TournamentID
        {
            get { return _tournamentID; }
            set
            {
                if (_tournamentID != value)
                {
                    _tournamentID = value;
                    NotifyChanged("TournamentID");
                }
            }
        }

        public string TournamentName
        {
            get { return _tournamentName; }
            set
            {
                if (_tournamentName != value)
                {
                    _tournamentName = value;
                    NotifyChanged("TournamentName");
                }
            }
        }

        public bool HasNotes
        {
            get { return _hasNotes; }
            set
            {
                if (_hasNotes != value)
                {
                    _hasNotes = value;
                    NotifyChanged("HasNotes");
                }
            }
        }

        public int SessionID
        {
            get { return _sessionID; }
            set
            {
                if (_sessionID != value)
                {
                    _sessionID = value;
                    NotifyChanged("SessionID");
                }
            }
        }

        public int PlayerID
        {
            get { return _playerID; }
            set
            {
                if (_playerID != value)
                {
                    _playerID = value;
                    NotifyChanged("PlayerID");
                }
            }
        }

        public string PlayerName
        {
            get { return _playerName; }
            set
            {
                if (_playerName != value)
                {
                    _playerName = value;
                    NotifyChanged("PlayerName");
                }
            }
        }

        public int? Placed
        {
            get { return _placed; }
            set
            {
                // Nullable setters use the lifted != operator, so null to 5 or 5 to null counts as
                // a change while null to null does not.
                if (_placed != value)
                {
                    _placed = value;
                    NotifyChanged("Placed");
                }
            }
        }

        public int? Entrants
        {
            get { return _entrants; }
            set
            {
                if (_entrants != value)
                {
                    _entrants = value;
                    NotifyChanged("Entrants");
                }
            }
        }

        /// <summary>
        /// returns a string that combines placed and entrants to show position as a fraction
        /// </summary>
        public string PlacementSummary
        {
            // Computed from the fields and never raises its own notification; changing Placed or
            // Entrants notifies only those names. For example, placed 3 of 180 gives "3 / 180",
            // placed 3 with no entrants gives "3", and with no placement the result is empty even
            // when entrants is known.
            get
            {
                if (_placed.HasValue)
                {
                    if (_entrants.HasValue)
                        return _placed.Value + " / " + _entrants.Value;
                    else
                        return _placed.Value.ToString();
                }

                return "";
            }
        }

        public decimal? Winnings
        {
            get { return _winnings; }
            set
            {
                if (_winnings != value)
                {
                    _winnings = value;
                    NotifyChanged("Winnings");
                }
            }
        }

        public double? PrizePoolWon
        {
            get { return _prizePoolWon; }
            set
            {
                if (_prizePoolWon != value)
                {
                    _prizePoolWon = value;
                    NotifyChanged("PrizePoolWon");
                }
            }
        }

        public decimal? BountyCollected
        {
            get { return _bountyCollected; }
            set
            {
                if (_bountyCollected != value)
                {
                    _bountyCollected = value;
                    NotifyChanged("BountyCollected");
                }
            }
        }

        public int? NumBounties
        {
            get { return _numBounties; }
            set
            {
                if (_numBounties != value)
                {
                    _numBounties = value;
                    NotifyChanged("NumBounties");
                }
            }
        }

        public decimal Stake
        {
            get { return _stake; }
            set
            {
                if (_stake != value)
                {
                    _stake = value;
                    NotifyChanged("Stake");
                }
            }
        }

        public decimal Rake
        {
            get { return _rake; }
            set
            {
                if (_rake != value)
                {
                    _rake = value;
                    NotifyChanged("Rake");
                }
            }
        }

        public decimal? BountyAmt
        {
            get { return this._bountyAmt; }
            set
            {
                if (_bountyAmt != value)
                {
                    _bountyAmt = value;
                    NotifyChanged("BountyAmt");
                }
            }
        }

        public DateTime Started
        {
            get { return _started; }
            set
            {
                if (_started != value)
                {
                    _started = value;
                    NotifyChanged("Started");
                }
            }
        }

        public DateTime Finish
        {
            get { return _finish; }
            set
            {
                if (_finish != value)
                {
                    _finish = value;
                    NotifyChanged("Finish");
                }
            }
        }

        public int NumHands
        {
            get { return _numHands; }
            set
            {
                if (_numHands != value)
                {
                    _numHands = value;
                    NotifyChanged("NumHands");
                }
            }
        }

        public BountyObject BountyData
        {
            get { return this._bountyData; }
            set
            {
                // Notification fires only when != on BountyObject reports a different value.
                // Changing fields of the current BountyData raises nothing here.
                if (_bountyData != value)
                {
                    _bountyData = value;
                    NotifyChanged("BountyData");
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// takes the load information and creates a valid TournamentPlayer object
        /// </summary>
        /// <param name="tournamentID">the ID number of the Tournament</param>
        /// <param name="playerID">the ID number of the Player</param>
        public static TournamentPlayer Create(int tournamentID, int playerID)
        {
            // An empty object is built first because Retrieve is an instance method, and a missing
            // row turns the result into null.
            TournamentPlayer tournPlayer = new TournamentPlayer();
            DataRow tournPlayerRow = tournPlayer.Retrieve(tournamentID, playerID);

            if (tournPlayerRow != null)
                tournPlayer.Populate(tournPlayerRow);
            else
                tournPlayer = null;
            return tournPlayer;
        }

        /// <summary>
        /// Does no lookup and never returns null. The row must carry every column Populate reads,
        /// including joined ones such as TournamentName and PlayerName.
        /// </summary>
        public static TournamentPlayer Create(DataRow tournamentRow)
        {
            TournamentPlayer tournPlayer = new TournamentPlayer();
            tournPlayer.Populate(tournamentRow);
            return tournPlayer;
        }

        /// <returns>true on succesful save</returns>
        public bool Save()
        {
            // Returns true after a successful insert of a new entry or update of a dirty existing
            // one. An unchanged existing entry, an invalid one, or one still editing after EndEdit
            // returns false without a data-layer call.
            bool success = false;
            this.EndEdit();

            if (!IsEditing && IsValid)
            {
                Tracker.DAL.TournamentPlayer tournPlayer = new Tracker.DAL.TournamentPlayer();
                // True for any non-deleted object and for any new one. A deleted existing object
                // falls through and returns false.
                if (!IsDeleted || IsNew)
                {
                    if (IsNew)
                    {
                        if (tournPlayer.Insert(TournamentID, PlayerID, Placed, Winnings, PrizePoolWon,
                            BountyCollected, NumBounties))
                        {
                            success = true;
                            // Cleared only after Insert succeeds, so a failed insert leaves IsNew
                            // set and a later Save tries the insert again.
                            IsNew = false;
                        }
                    }
                    else if (IsDirty)
                    {
                        // Passes the same seven values as Insert, keyed by the TournamentID and
                        // PlayerID pair.
                        if (tournPlayer.Update(TournamentID, PlayerID, Placed, Winnings, PrizePoolWon,
                            BountyCollected, NumBounties))
                            success = true;
                    }
                }
            }
            return success;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// GetByID is keyed by both IDs, and a null result is handled by Create.
        /// </summary>
        private DataRow Retrieve(int tournamentID, int playerID)
        {
            DAL.TournamentPlayer tournamentPlayer = new Tracker.DAL.TournamentPlayer();
            DataRow tournamentPlayerRow = tournamentPlayer.GetByID(tournamentID, playerID);
            return tournamentPlayerRow;
        }

        private void Populate(DataRow tournamentPlayerRow)
        {
            // Values go through the setters, so each differing value raises NotifyChanged during
            // loading.
            this.TournamentID = Convert.ToInt32(tournamentPlayerRow["TournamentID"]);
            // Text columns are converted with ToString and trimmed, which removes surrounding
            // whitespace such as padding from fixed-width columns.
            this.TournamentName = tournamentPlayerRow["TournamentName"].ToString().Trim();
            this.HasNotes = Convert.ToBoolean(tournamentPlayerRow["HasNotes"]);
            this.SessionID = Convert.ToInt32(tournamentPlayerRow["SessionID"]);
            this.PlayerID = Convert.ToInt32(tournamentPlayerRow["PlayerID"]);
            this.PlayerName = tournamentPlayerRow["PlayerName"].ToString().Trim();

            // Each nullable column is checked against DBNull.Value before conversion, because the
            // Convert methods throw on DBNull. The explicit null assignment also replaces any
            // earlier value on a reused object.
            if (tournamentPlayerRow["Placed"] != DBNull.Value)
                this.Placed = Convert.ToInt32(tournamentPlayerRow["Placed"]);
            else
                this.Placed = null;
            if (tournamentPlayerRow["Entrants"] != DBNull.Value)
                this.Entrants = Convert.ToInt32(tournamentPlayerRow["Entrants"]);
            else
                this.Entrants = null;
            if (tournamentPlayerRow["Winnings"] != DBNull.Value)
                this.Winnings = Convert.ToDecimal(tournamentPlayerRow["Winnings"]);
            else
                this.Winnings = null;
            if (tournamentPlayerRow["PrizePoolWon"] != DBNull.Value)
                this.PrizePoolWon = Convert.ToDouble(tournamentPlayerRow["PrizePoolWon"]);
            else
                this.PrizePoolWon = null;
            if (tournamentPlayerRow["BountyCollected"] != DBNull.Value)
                this.BountyCollected = Convert.ToDecimal(tournamentPlayerRow["BountyCollected"]);
            else
                this.BountyCollected = null;
            if (tournamentPlayerRow["NumBounties"] != DBNull.Value)
                this.NumBounties = Convert.ToInt32(tournamentPlayerRow["NumBounties"]);
            else
                this.NumBounties = null;

            // Stake, Rake, Started, Finish and NumHands are converted without a DBNull check, so
            // those columns must not be null.
            this.Stake = Convert.ToDecimal(tournamentPlayerRow["Stake"]);
            this.Rake = Convert.ToDecimal(tournamentPlayerRow["Rake"]);

            if (tournamentPlayerRow["BountyAmt"] != DBNull.Value)
                this.BountyAmt = Convert.ToDecimal(tournamentPlayerRow["BountyAmt"]);
            else
                this.BountyAmt = null;

            this.Started = Convert.ToDateTime(tournamentPlayerRow["Started"]);
            this.Finish = Convert.ToDateTime(tournamentPlayerRow["Finish"]);
            this.NumHands = Convert.ToInt32(tournamentPlayerRow["NumHands"]);

            // set the bountyData object if there is one
            if (this.NumBounties.HasValue)
            {
                // Assumes BountyCollected is non-null whenever NumBounties is; otherwise
                // BountyCollected.Value throws InvalidOperationException. When NumBounties is
                // null, BountyData is left as it was.
                this.BountyData = new BountyObject();
                this.BountyData.BountyCollected = this.BountyCollected.Value;
                this.BountyData.NumBounties = this.NumBounties.Value;
            }

            // Set last so the object counts as existing and a later Save takes the update path.
            this.IsNew = false;

        }

        #endregion
    }
}
