/*
 * Session is a bindable entity for one play session: the site, game type, start and end times,
 * blinds, hero, tournament and currency. It can be built from a DataRow, loaded by session ID or
 * by tournament ID, and written back through the data layer's Session class. The Create overloads
 * fill only the scalar fields. Hands and Players stay empty until PopulateHands or PopulatePlayers
 * is called after SessionID is set, and Tournament is never loaded here. Save inserts or updates
 * depending on the IsNew, IsDirty, IsDeleted, IsEditing and IsValid state inherited from
 * TrackerEntityBase.
 */
using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL
{
	public class Session : TrackerEntityBase
	{
		private int _sessionID;
		private int _siteID;
		private int _gameTypeID;
		private DateTime _started;
		private DateTime _ended;
		private int _handsPlayed;
		private decimal _smallBlind;
		private decimal _bigBlind;
		private int _heroID;
		private int _tournamentID;
		private int _currencyTypeID;

		private HandCollection _hands;
		private Tournament _tournament;
		private SessionPlayerCollection _players;

		/// <summary>
		/// Starts with empty Hands and Players collections, so callers can add to them without null
		/// checks. CurrencyTypeID defaults to 1 through the field, so no change notification is
		/// raised for it.
		/// </summary>
		public Session()
		{
			Hands = new HandCollection();
			Players = new SessionPlayerCollection();
			_tournament = null;
			_currencyTypeID = 1;
		}

		public int SessionID 
		{
			get { return _sessionID; }
			set
			{
				if (this._sessionID != value)
				{
					this._sessionID = value;
					NotifyChanged("SessionID");
				}
			}
		}

		public int SiteID 
		{
			get { return _siteID; }
			set
			{
				if (this._siteID != value)
				{
					this._siteID = value;
					NotifyChanged("SiteID");
				}
			}
		}

		public int GameTypeID 
		{
			get { return _gameTypeID; }
			set
			{
				if (this._gameTypeID != value)
				{
					this._gameTypeID = value;
					NotifyChanged("GameTypeID");
				}
			}
		}

		public DateTime Started
		{
			get { return _started; }
			set
			{
				if (this._started != value)
				{
					this._started = value;
					NotifyChanged("Started");
				}
			}
		}

		public DateTime Ended 
		{
			get { return _ended; }
			set
			{
				if (this._ended != value)
				{
					this._ended = value;
					NotifyChanged("Ended");
				}
			}
		}

		public int HandsPlayed 
		{
			get { return _handsPlayed; }
			set
			{
				if (this._handsPlayed != value)
				{
					this._handsPlayed = value;
					NotifyChanged("HandsPlayed");
				}
			}
		}
		
		public decimal SmallBlind 
		{
			get { return _smallBlind; }
			set
			{
				if (this._smallBlind != value)
				{
					this._smallBlind = value;
					NotifyChanged("SmallBlind");
				}
			}
		}

		public decimal BigBlind 
		{
			get { return _bigBlind; }
			set
			{
				if (this._bigBlind != value)
				{
					this._bigBlind = value;
					NotifyChanged("BigBlind");
				}
			}
		}
		
		public int HeroID 
		{
			get { return _heroID; }
			set
			{
				if (this._heroID != value)
				{
					this._heroID = value;
					NotifyChanged("HeroID");
				}
			}
		}
		
		public int TournamentID 
		{
			get { return _tournamentID; }
			set
			{
				if (this._tournamentID != value)
				{
					this._tournamentID = value;
					NotifyChanged("TournamentID");
				}
			}
		}
		
		public int CurrencyTypeID 
		{
			get { return _currencyTypeID; }
			set
			{
				if (this._currencyTypeID != value)
				{
					this._currencyTypeID = value;
					NotifyChanged("CurrencyTypeID");
				}
			}
		}
		
		public HandCollection Hands 
		{
			get { return _hands; }
			set
			{
				if (_hands != value)
				{
					_hands = value;
					NotifyChanged("Hands");
				}
			}
		}

		public Tournament Tournament
		{
			get { return _tournament; }
			set
			{
				if (_tournament != value)
				{
					_tournament = value;
					NotifyChanged("Tournament");
				}
			}
		}
		
		public SessionPlayerCollection Players 
		{
			get	{ return _players; }
			set
			{
				if (_players != value)
				{
					_players = value;
					NotifyChanged("Players");
				}
			}
		}

		public static Session Create(DataRow sessionRow)
		{
			Session session = new Session();
			session.Populate(sessionRow);
			return session;
		}

		/// <summary>
		/// Returns null, not an empty Session, when no row exists for the ID, so callers must check
		/// the result.
		/// </summary>
		public static Session Create(int sessionID)
		{
			Session session = new Session();
			DataRow dr = session.Retrieve(sessionID);
			if (dr != null) 
			{
				session.Populate(dr);
			}
			else 
			{
				session = null;
			}
			return session;
		}

		public static Session CreateByTournament(int tournamentID)
		{
			Session session = new Session();
			DataRow dr = session.RetrieveByTournament(tournamentID);
			if (dr != null) 
			{
				session.Populate(dr);
			}
			else 
			{
				session = null;
			}
			return session;
		}
 		
		/// <summary>
		/// Replaces the Hands collection with the hands stored for the current SessionID, so it
		/// must run after the ID is set, for example after Create or a successful insert.
		/// </summary>
		public void PopulateHands() 
		{
			Hands = HandCollection.CreateBySession(this.SessionID, false, false, false);
		}

		public void PopulatePlayers()
		{
			Players = SessionPlayerCollection.Create(this.SessionID);
		}

		/// <summary>
		/// Returns true only when a row was actually written. A deleted entity that is not new, one
		/// that fails validation or is still editing, and an unchanged existing entity all return
		/// false without any database call. Only the scalar fields are written; Hands, Players and
		/// Tournament are not saved.
		/// </summary>
		public bool Save()
		{
			bool result = false;
			
			// Edits are committed first so that the IsEditing and IsValid checks below see the
			// final values.
			EndEdit();

			if ((!this.IsEditing) && (this.IsValid))
			{
				Tracker.DAL.Session dbSession = new Tracker.DAL.Session();
		
				if ((!this.IsDeleted) || (this.IsNew))
				{
					if (this.IsNew)
					{
						this.SessionID = dbSession.Insert(this.SiteID,
							this.GameTypeID,
							this.Started,
							this.Ended,
							this.HandsPlayed,
							this.HeroID,
							this.SmallBlind,
							this.BigBlind,
							this.TournamentID,
							this.CurrencyTypeID);
						
						// The insert's returned ID is stored either way, but IsNew is cleared only
						// when the ID is positive. A non-positive ID leaves the entity new, so a
						// later Save tries the insert again.
						if (this.SessionID > 0)
						{
							this.IsNew = false;
							result = true;
						}
					}
					else
					{
						if (this.IsDirty)
						{
							if(dbSession.Update(this.SessionID,
								this.SiteID,
								this.GameTypeID,
								this.Started,
								this.Ended,
								this.HandsPlayed,
								this.HeroID,
								this.SmallBlind,
								this.BigBlind,
								this.TournamentID,
								this.CurrencyTypeID))
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}

		#region Helper methods
    
		/// <summary>
		/// Retrieves a DataRow that represents a Session
		/// </summary>
		/// <param name="sessionID">The session to retrieve</param>
		/// <returns>
		/// A DataRow containg the requested Session or NULL if the requested session ID is not found
		/// </returns>
		private DataRow Retrieve(int sessionID)
		{
			Tracker.DAL.Session dbSession = new Tracker.DAL.Session();
			DataRow sessionRow = dbSession.GetByID(sessionID);
			return sessionRow;
		}

		private DataRow RetrieveByTournament(int tournamentID)
		{
			Tracker.DAL.Session dbSession = new Tracker.DAL.Session();
			DataRow sessionRow = dbSession.GetByTournament(tournamentID);
			return sessionRow;
		}
		
		/// <summary>
		/// Populates this object from a DataRow that represents a Session
		/// </summary>
		/// <param name="sessionRow">The DataRow to populate this object from</param>
		private void Populate(DataRow sessionRow)
		{
			this.SessionID = Convert.ToInt32(sessionRow["SessionID"]);
			this.SiteID = Convert.ToInt32(sessionRow["SiteID"]);
			this.GameTypeID = Convert.ToInt32(sessionRow["GameTypeID"]);
			this.Started = Convert.ToDateTime(sessionRow["Started"]);
			this.Ended = Convert.ToDateTime(sessionRow["Ended"]);
			this.HandsPlayed = Convert.ToInt32(sessionRow["HandsPlayed"]);
			this.HeroID = Convert.ToInt32(sessionRow["HeroID"]);
			this.SmallBlind = Convert.ToDecimal(sessionRow["SmallBlind"]);
			this.BigBlind = Convert.ToDecimal(sessionRow["BigBlind"]);
			this.TournamentID = Convert.ToInt32(sessionRow["TournamentID"]);
			this.CurrencyTypeID = Convert.ToInt32(sessionRow["CurrencyTypeID"]);
			this.Hands = new HandCollection();
			this.Players = new SessionPlayerCollection();
			this.IsNew = false;
		}
		#endregion
	}
}
