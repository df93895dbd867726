/*
 * Represents one tournament: its money fields, optional totals, start and end times, and child
 * collections of stages and players. It saves itself through the DAL Tournament accessor. It can
 * be built from a row, by numeric ID or by identifier string, and the two lookup overloads return
 * null when nothing is found. Populate fills the scalar values and resets Players to an empty
 * collection, so PopulatePlayers must be called afterwards to load players. Save ends any edit,
 * then inserts when the object is new or updates when it is dirty; Populate clears IsNew, so
 * loaded objects take the update path.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class Tournament : TrackerEntityBase
    {
        #region Class Definition
        private int _tournamentID;
        private string _identifier;
        private decimal _entryFee;
        private decimal _rake;
        /// <summary>
        /// Nullable because these columns may hold DBNull; Populate maps DBNull to null instead of
        /// converting it.
        /// </summary>
        private decimal? _totalPrizePool;
        private int? _numPlayers;
        private bool _summaryLoaded;
        private DateTime _started;
        private DateTime _ended;
        private decimal? _bounty;
        /// <summary>
        /// The constructor gives both collections empty instances, so a fresh object never starts
        /// with them null.
        /// </summary>
        private TournamentStageCollection _stages;
        private TournamentPlayerCollection _players;
        private string _name;
        private int _ringTypeID;
        #endregion

        #region Constuctors
        /// <summary>
        /// SummaryLoaded is already false, so its setter raises nothing. Players goes through its
        /// setter and raises NotifyChanged because the field was null. Stages is assigned to the
        /// field directly and raises nothing.
        /// </summary>
        public Tournament()
        {
            SummaryLoaded = false;
            this.Players = new TournamentPlayerCollection();
            _stages = new TournamentStageCollection();
        }
        #endregion

        #region Public Properties
        public int TournamentID
        {
            get
            {
                return _tournamentID;
            }
            set
            {
                if (_tournamentID != value)
                {
                    _tournamentID = value;
                    NotifyChanged("TournamentID");
                }
            }
        }

        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    NotifyChanged("Identifier");
                }
            }
        }

        public decimal EntryFee
        {
            get
            {
                return _entryFee;
            }
            set
            {
                if (_entryFee != value)
                {
                    _entryFee = value;
                    NotifyChanged("EntryFee");
                }
            }
        }

        public decimal Rake
        {
            get
            {
                return _rake;
            }
            set
            {
                if (_rake != value)
                {
                    _rake = value;
                    NotifyChanged("Rake");
                }
            }
        }

        /// <summary>
        /// Nullable comparison: null versus a value counts as a change, while null versus null is
        /// equal, so setting null again is silent.
        /// </summary>
        public decimal? TotalPrizePool
        {
            get
            {
                return _totalPrizePool;
            }
            set
            {
                if (_totalPrizePool != value)
                {
                    _totalPrizePool = value;
                    NotifyChanged("TotalPrizePool");
                }
            }
        }

        public int? NumPlayers
        {
            get
            {
                return _numPlayers;
            }
            set
            {
                if (_numPlayers != value)
                {
                    _numPlayers = value;
                    NotifyChanged("NumPlayers");
                }
            }
        }

        public bool SummaryLoaded
        {
            get
            {
                return _summaryLoaded;
            }
            set
            {
                if (_summaryLoaded != value)
                {
                    _summaryLoaded = value;
                    NotifyChanged("SummaryLoaded");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so a value that differs only in Kind counts as
        /// unchanged and is not stored.
        /// </summary>
        public DateTime Started
        {
            get
            {
                return _started;
            }
            set
            {
                if (_started != value)
                {
                    _started = value;
                    NotifyChanged("Started");
                }
            }
        }

        public DateTime Ended
        {
            get
            {
                return _ended;
            }
            set
            {
                if (_ended != value)
                {
                    _ended = value;
                    NotifyChanged("Ended");
                }
            }
        }

        public decimal? Bounty
        {
            get
            {
                return _bounty;
            }
            set
            {
                if (_bounty != value)
                {
                    _bounty = value;
                    NotifyChanged("Bounty");
                }
            }
        }

        public TournamentStageCollection Stages
        {
            get
            {
                return _stages;
            }
            set
            {
                if (_stages != value)
                {
                    _stages = value;
                    NotifyChanged("Stages");
                }
            }
        }

        public TournamentPlayerCollection Players
        {
            get
            {
                return _players;
            }
            set
            {
                if (_players != value)
                {
                    _players = value;
                    NotifyChanged("Players");
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyChanged("Name");
                }
            }
        }

        public int RingTypeID
        {
            get
            {
                return _ringTypeID;
            }
            set
            {
                if (_ringTypeID != value)
                {
                    _ringTypeID = value;
                    NotifyChanged("RingTypeID");
                }
            }
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Fills from a row the caller already has; the result is marked not new by Populate, so
        /// Save on it updates.
        /// </summary>
        public static Tournament Create(DataRow tournamentRow)
        {
            Tournament tournament = new Tournament();
            tournament.Populate(tournamentRow);
            return tournament;
        }

        /// <summary>
        /// Looks the tournament up by numeric ID and returns null when the accessor gives no row.
        /// </summary>
        public static Tournament Create(int tournamentID)
        {
            Tournament tournament = new Tournament();
            DataRow tournamentRow = tournament.Retrieve(tournamentID);
            if (tournamentRow != null)
            {
                tournament.Populate(tournamentRow);
            }
            else
            {
                tournament = null;
            }
            return tournament;
        }

        /// <summary>
        /// Works like the ID overload but looks the tournament up by its Identifier string.
        /// </summary>
        public static Tournament Create(string identifier)
        {
            Tournament tournament = new Tournament();
            DataRow tournamentRow = tournament.Retrieve(identifier);
            if (tournamentRow != null)
            {
                tournament.Populate(tournamentRow);
            }
            else
            {
                tournament = null;
            }
            return tournament;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces Players with a collection loaded for the current TournamentID, so the ID must
        /// already be set, either by Populate or by a successful insert.
        /// </summary>
        public void PopulatePlayers()
        {
            this.Players = TournamentPlayerCollection.CreateByTournament(this.TournamentID);
        }

        public bool Save()
        {
            bool success = false;
            // EndEdit commits any pending edit first; if the object is still editing afterwards,
            // or is not valid, Save returns false without calling the database.
            EndEdit();
            if (!this.IsEditing && this.IsValid)
            {
                DAL.Tournament tournamentAccessor = new DAL.Tournament();
                // The only case that skips the database here is an object flagged deleted that is
                // not new; Save returns false for it.
                if (!IsDeleted || IsNew)
                {

                    if (IsNew)
                    {
                        // Insert returns the new ID, which is written back through the setter. A
                        // result of 0 or less counts as failure and leaves IsNew true, so a later
                        // Save tries the insert again.
                        this.TournamentID = tournamentAccessor.Insert(this.Identifier,
                                                                    this.EntryFee,
                                                                    this.Rake,
                                                                    this.TotalPrizePool,
                                                                    this.NumPlayers,
                                                                    this.SummaryLoaded,
                                                                    this.Started,
                                                                    this.Ended,
                                                                    this.Bounty,
                                                                    this.Name,
                                                                    this.RingTypeID);                                                    
                        if (TournamentID > 0)
                        {
                            IsNew = false;
                            success = true;
                        }
                    }
                    else if (IsDirty)
                    {
                        // Reached only for an existing, dirty object; an existing object with no
                        // changes falls through, and Save returns false even though nothing
                        // failed.
                        if (tournamentAccessor.Update(this.TournamentID,
                                                    this.Identifier,
                                                    this.EntryFee,
                                                    this.Rake,
                                                    this.TotalPrizePool,
                                                    this.NumPlayers,
                                                    this.SummaryLoaded,
                                                    this.Started,
                                                    this.Ended,
                                                    this.Bounty,
                                                    this.Name,
                                                    this.RingTypeID))
                        {
                            success = true;                            
                        }
                    }
                }
            }
            return success;
        }
        #endregion   

        #region PrivateMethods
        /// <summary>
        /// Instance method that uses no state; Create calls it on the new object before filling it.
        /// </summary>
        private DataRow Retrieve(int tournamentID)
        {
            DAL.Tournament tournamentAccessor = new DAL.Tournament();
            DataRow tournamentRow = tournamentAccessor.GetByID(tournamentID);
            return tournamentRow;
        }

        private DataRow Retrieve(string identifier)
        {
            DAL.Tournament tournamentAccessor = new DAL.Tournament();
            DataRow tournamentRow = tournamentAccessor.GetByIdentifier(identifier);
            return tournamentRow;
        }

        private void Populate(DataRow tournamentRow)
        {
            this.TournamentID = Convert.ToInt32(tournamentRow["TournamentID"]);
            // ToString keeps the identifier as stored, without trimming, and turns DBNull into an
            // empty string.
            this.Identifier = tournamentRow["Identifier"].ToString();
            this.EntryFee = Convert.ToDecimal(tournamentRow["EntryFee"]);
            this.Rake = Convert.ToDecimal(tournamentRow["Rake"]);
            // The nullable columns are tested against DBNull first, because Convert.ToDecimal and
            // Convert.ToInt32 throw on DBNull.
            if (tournamentRow["TotalPrizePool"] != DBNull.Value)
            {
                this.TotalPrizePool = Convert.ToDecimal(tournamentRow["TotalPrizePool"]);
            }
            else
            {
                this.TotalPrizePool = null;
            }
            if (tournamentRow["NumPlayers"] != DBNull.Value)
            {
                this.NumPlayers = Convert.ToInt32(tournamentRow["NumPlayers"]);
            }
            else
            {
                this.NumPlayers = null;
            }
            this.SummaryLoaded = Convert.ToBoolean(tournamentRow["SummaryLoaded"]);
            // Started and Ended have no DBNull check, so a null in either column throws
            // InvalidCastException.
            this.Started = Convert.ToDateTime(tournamentRow["Started"]);
            this.Ended = Convert.ToDateTime(tournamentRow["Ended"]);
            if (tournamentRow["Bounty"] != DBNull.Value)
            {
                this.Bounty = Convert.ToDecimal(tournamentRow["Bounty"]);
            }
            else
            {
                this.Bounty = null;
            }
            this.Name = tournamentRow["Name"].ToString();
            this.RingTypeID = Convert.ToInt32(tournamentRow["RingTypeID"]);
            // Discards any previously loaded players; call PopulatePlayers to fill them for this
            // ID.
            this.Players = new TournamentPlayerCollection();
            // Marks the object as already stored, so a later Save takes the update path instead of
            // inserting.
            IsNew = false;
        }
        #endregion
    }
}
