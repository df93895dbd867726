/*
 * Holds one player's aggregated results and action counters for a single session and moves them
 * between a data row and the database. Create builds an instance through Populate, which assigns
 * every column through the property setters and then clears IsNew so the object counts as an
 * existing record. Save ends any pending edit, then inserts when IsNew is set, or updates when the
 * object is existing, not deleted and dirty; these state flags come from the base class.
 * PlayerName is read from the row but is not among the values Save writes.
 */
using System;
using System.Data;

namespace Tracker.BLL 
{
	/// <summary>
	/// Every property follows one pattern: the setter stores the value and calls NotifyChanged with
	/// the property's name only when the new value differs, so assigning an equal value raises
	/// nothing.
	/// </summary>
	public class SessionPlayer : TrackerEntityBase
	{
		
		private int _sessionID;
		private int _playerID;
		/// <summary>
		/// Starts as an empty string rather than null so the getter returns a usable string before
		/// Populate runs; a DBNull column also ends up empty, because DBNull.ToString returns an
		/// empty string.
		/// </summary>
		private string _playerName=string.Empty;
		/// <summary>
		/// Until Populate or a setter assigns them, Started and Ended hold DateTime.MinValue, the
		/// default for the type.
		/// </summary>
		private DateTime _started; // DateTime
		private DateTime _ended; // DateTime
		private int _handsPlayed; // int
		/// <summary>
		/// Money values are decimal and are read with Convert.ToDecimal, which keeps cent amounts
		/// exact where a double would round.
		/// </summary>
		private decimal _profit; // money
		private decimal _rake; // money
		/// <summary>
		/// The int counters from here down are plain tallies with no range checks; a negative
		/// value, or a success count above its attempt count, is stored exactly as given.
		/// </summary>
		private int _vpipCount; // int
		private int _wentToShowdown; // int
		private int _rpfCount; // int
		private int _wsdWonCount; // int
		private int _wosdWonCount; // int
		private decimal _wsdProfit; // money
		private decimal _wosdProfit; // money
		private int _sawFlopCount; // int
		private int _threeBetCount; // int
		private int _threeBetFoldCount; // int
		private int _fourBetCount; // int
		private int _fourBetFoldCount; // int
		private int _stealAttemptCount; // int
		private int _stealAttemptSuccess; // int
		private int _allInCount; // int
		private int _allInSuccess; // int
		private int _checkRaiseCount; // int
		private int _betOrRaiseCount; // int
		private int _totalActionsCount; // int
		private int _stealOppCount; // int
		private int _callCount; // int
		private int _threeBetFacedCount; // int
		private int _fourBetFacedCount; // int
		private int _limpCount; // int
		private int _coldCallCount; // int

		public SessionPlayer() : base()
		{ 
			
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
				// String comparison is by value, so assigning a different string instance with the
				// same text does not notify.
				if (_playerName != value)
				{
					_playerName = value;
					NotifyChanged("PlayerName");
				}
			}
		}

		public DateTime Started
		{
			get { return _started; }
			set 
			{
				// DateTime equality compares ticks and ignores Kind, so changing only the Kind of
				// an otherwise equal time raises no notification.
				if (_started != value)
				{
					_started = value;
					NotifyChanged("Started");
				}
			}
		}

		public DateTime Ended
		{
			get { return _ended; }
			set 
			{
				if (_ended != value)
				{
					_ended = value;
					NotifyChanged("Ended");
				}
			}
		}

		public int HandsPlayed
		{
			get { return _handsPlayed; }
			set 
			{
				if (_handsPlayed != value)
				{
					_handsPlayed = value;
					NotifyChanged("HandsPlayed");
				}
			}
		}

		public decimal Profit
		{
			get { return _profit; }
			set 
			{
				// Decimal equality ignores scale, so 1.0 and 1.00 count as equal and no change is
				// signalled.
				if (_profit != value)
				{
					_profit = value;
					NotifyChanged("Profit");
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

		public int VPIPCount
		{
			get { return _vpipCount; }
			set 
			{
				if (_vpipCount != value)
				{
					_vpipCount = value;
					NotifyChanged("VPIPCount");
				}
			}
		}

		public int WentToShowdown
		{
			get { return _wentToShowdown; }
			set 
			{
				if (_wentToShowdown != value)
				{
					_wentToShowdown = value;
					NotifyChanged("WentToShowdown");
				}
			}
		}

		public int RPFCount
		{
			get { return _rpfCount; }
			set 
			{
				if (_rpfCount != value)
				{
					_rpfCount = value;
					NotifyChanged("RPFCount");
				}
			}
		}

		public int WSDWonCount
		{
			get { return _wsdWonCount; }
			set 
			{
				if (_wsdWonCount != value)
				{
					_wsdWonCount = value;
					NotifyChanged("WSDWonCount");
				}
			}
		}

		public int WOSDWonCount
		{
			get { return _wosdWonCount; }
			set 
			{
				if (_wosdWonCount != value)
				{
					_wosdWonCount = value;
					NotifyChanged("WOSDWonCount");
				}
			}
		}

		public decimal WSDProfit
		{
			get { return _wsdProfit; }
			set 
			{
				if (_wsdProfit != value)
				{
					_wsdProfit = value;
					NotifyChanged("WSDProfit");
				}
			}
		}

		public decimal WOSDProfit
		{
			get { return _wosdProfit; }
			set 
			{
				if (_wosdProfit != value)
				{
					_wosdProfit = value;
					NotifyChanged("WOSDProfit");
				}
			}
		}

		public int SawFlopCount
		{
			get { return _sawFlopCount; }
			set 
			{
				if (_sawFlopCount != value)
				{
					_sawFlopCount = value;
					NotifyChanged("SawFlopCount");
				}
			}
		}

		public int ThreeBetCount
		{
			get { return _threeBetCount; }
			set 
			{
				if (_threeBetCount != value)
				{
					_threeBetCount = value;
					NotifyChanged("ThreeBetCount");
				}
			}
		}

		public int ThreeBetFoldCount
		{
			get { return _threeBetFoldCount; }
			set 
			{
				if (_threeBetFoldCount != value)
				{
					_threeBetFoldCount = value;
					NotifyChanged("ThreeBetFoldCount");
				}
			}
		}

		public int FourBetCount
		{
			get { return _fourBetCount; }
			set 
			{
				if (_fourBetCount != value)
				{
					_fourBetCount = value;
					NotifyChanged("FourBetCount");
				}
			}
		}

		public int FourBetFoldCount
		{
			get { return _fourBetFoldCount; }
			set 
			{
				if (_fourBetFoldCount != value)
				{
					_fourBetFoldCount = value;
					NotifyChanged("FourBetFoldCount");
				}
			}
		}

		public int StealAttemptCount
		{
			get { return _stealAttemptCount; }
			set 
			{
				if (_stealAttemptCount != value)
				{
					_stealAttemptCount = value;
					NotifyChanged("StealAttemptCount");
				}
			}
		}

		public int StealAttemptSuccess
		{
			get { return _stealAttemptSuccess; }
			set 
			{
				if (_stealAttemptSuccess != value)
				{
					_stealAttemptSuccess = value;
					NotifyChanged("StealAttemptSuccess");
				}
			}
		}

		public int AllInCount
		{
			get { return _allInCount; }
			set 
			{
				if (_allInCount != value)
				{
					_allInCount = value;
					NotifyChanged("AllInCount");
				}
			}
		}

		public int AllInSuccess
		{
			get { return _allInSuccess; }
			set 
			{
				if (_allInSuccess != value)
				{
					_allInSuccess = value;
					NotifyChanged("AllInSuccess");
				}
			}
		}

		public int CheckRaiseCount
		{
			get { return _checkRaiseCount; }
			set 
			{
				if (_checkRaiseCount != value)
				{
					_checkRaiseCount = value;
					NotifyChanged("CheckRaiseCount");
				}
			}
		}

		public int BetOrRaiseCount
		{
			get { return _betOrRaiseCount; }
			set 
			{
				if (_betOrRaiseCount != value)
				{
					_betOrRaiseCount = value;
					NotifyChanged("BetOrRaiseCount");
				}
			}
		}

		public int TotalActionsCount
		{
			get { return _totalActionsCount; }
			set 
			{
				if (_totalActionsCount != value)
				{
					_totalActionsCount = value;
					NotifyChanged("TotalActionsCount");
				}
			}
		}

		public int StealOppCount
		{
			get { return _stealOppCount; }
			set 
			{
				if (_stealOppCount != value)
				{
					_stealOppCount = value;
					NotifyChanged("StealOppCount");
				}
			}
		}

		public int CallCount
		{
			get { return _callCount; }
			set 
			{
				if (_callCount != value)
				{
					_callCount = value;
					NotifyChanged("CallCount");
				}
			}
		}

		public int ThreeBetFacedCount
		{
			get { return _threeBetFacedCount; }
			set 
			{
				if (_threeBetFacedCount != value)
				{
					_threeBetFacedCount = value;
					NotifyChanged("ThreeBetFacedCount");
				}
			}
		}

		public int FourBetFacedCount
		{
			get { return _fourBetFacedCount; }
			set 
			{
				if (_fourBetFacedCount != value)
				{
					_fourBetFacedCount = value;
					NotifyChanged("FourBetFacedCount");
				}
			}
		}

		public int LimpCount
		{
			get { return _limpCount; }
			set 
			{
				if (_limpCount != value)
				{
					_limpCount = value;
					NotifyChanged("LimpCount");
				}
			}
		}

		public int ColdCallCount
		{
			get { return _coldCallCount; }
			set 
			{
				if (_coldCallCount != value)
				{
					_coldCallCount = value;
					NotifyChanged("ColdCallCount");
				}
			}
		}
		#region Data Access

		/// <summary>
		/// Creates a SessionPlayer object from a row of data from Data Table
		/// </summary>
		/// <param name="sessionPlayerRow">A datarow from the database</param>
		/// <returns>A Populated SessionPlayer</returns>
		public static SessionPlayer Create(DataRow sessionPlayerRow)
		{
			// Populate runs before the instance is returned, so any conversion exception from the
			// row propagates out of Create and no half-loaded object is handed back.
			SessionPlayer sessionPlayer = new SessionPlayer();
			sessionPlayer.Populate(sessionPlayerRow);
			return sessionPlayer;
		}

		/// <summary>
		/// Saves this SessionPlayer to the database
		/// </summary>
		/// <returns>True if the SessionPlayer was saved</returns>
		public bool Save()
		{
			bool saved = false;

			// EndEdit runs first so pending changes are committed before IsEditing and IsValid are
			// checked; if the object is still editing or invalid afterwards, nothing is written
			// and false is returned.
			EndEdit();

			if (!IsEditing && IsValid)
			{
				DAL.SessionPlayer sessionPlayer = new Tracker.DAL.SessionPlayer();

				// This passes for any new object and for an existing one that is not deleted; an
				// existing deleted object skips both branches, so Save returns false and no delete
				// is issued here.
				if (!IsDeleted || IsNew)
				{
					if (IsNew)
					{
						// Arguments are positional and must line up with the data layer's Insert
						// parameter order; swapping two counters of the same type would still
						// compile and store the values in the wrong columns.
						if (sessionPlayer.Insert(SessionID,
							PlayerID,
							Started,
							Ended,
							HandsPlayed,
							Profit,
							Rake,
							VPIPCount,       
							WentToShowdown,  
							RPFCount,        
							WSDWonCount,     
							WOSDWonCount,    
							WSDProfit,     
							WOSDProfit,    
							SawFlopCount,    
							ThreeBetCount,   
							ThreeBetFoldCount,
							FourBetCount,           
 							FourBetFoldCount,      
							StealAttemptCount,     
							StealAttemptSuccess,   
							AllInCount,            
							AllInSuccess,          
							CheckRaiseCount,       
							BetOrRaiseCount,       
							TotalActionsCount,     
							StealOppCount,         
							CallCount,             
							ThreeBetFacedCount,    
							FourBetFacedCount,     
							LimpCount,             
							ColdCallCount))
						{
							// IsNew is cleared only when Insert reports success, so after a failed
							// insert the object stays new and a later Save tries the insert again
							// rather than an update.
							IsNew = false;
							saved = true;
						}
					}
					
					else // Must be an exsiting record
					{
						// An existing object that has not changed makes no database call and Save
						// returns false, so false does not by itself mean a failure.
						if (IsDirty)
						{
							// Same positional order as Insert; a new stored property has to be
							// added to both argument lists and to Populate.
							if (sessionPlayer.Update(SessionID,
                            PlayerID,
                            Started,
                            Ended,
                            HandsPlayed,
                            Profit,
                            Rake,
							VPIPCount,       
							WentToShowdown,  
							RPFCount,        
							WSDWonCount,     
							WOSDWonCount,    
							WSDProfit,     
							WOSDProfit,    
							SawFlopCount,    
							ThreeBetCount,   
							ThreeBetFoldCount,
							FourBetCount,           
 							FourBetFoldCount,      
							StealAttemptCount,     
							StealAttemptSuccess,   
							AllInCount,            
							AllInSuccess,          
							CheckRaiseCount,       
							BetOrRaiseCount,       
							TotalActionsCount,     
							StealOppCount,         
							CallCount,             
							ThreeBetFacedCount,    
							FourBetFacedCount,     
							LimpCount,             
							ColdCallCount))
							{
								saved = true;
							}
						}
					}
				}
			}

			return saved;
		}


		/// <summary>
		/// Loads this SessionPlayer object from a row of data from Data Table
		/// </summary>
		/// <param name="sessionPlayerRow">A datarow from the database</param>
		private void Populate(DataRow sessionPlayerRow)
		{
			// Each numeric and date column goes through Convert, which throws InvalidCastException
			// on DBNull, so the row needs a value in every one of these columns; a missing column
			// name makes the DataRow indexer throw ArgumentException.
			SessionID = Convert.ToInt32(sessionPlayerRow["SessionID"]);
			PlayerID = Convert.ToInt32(sessionPlayerRow["PlayerID"]);
			PlayerName = sessionPlayerRow["PlayerName"].ToString().Trim();
			// A string column is parsed by Convert.ToDateTime using the current culture, while a
			// DateTime column value is returned unchanged.
			Started = Convert.ToDateTime(sessionPlayerRow["Started"]);
			Ended = Convert.ToDateTime(sessionPlayerRow["Ended"]);
			HandsPlayed = Convert.ToInt32(sessionPlayerRow["HandsPlayed"]);
			Profit = Convert.ToDecimal(sessionPlayerRow["Profit"]);
			Rake = Convert.ToDecimal(sessionPlayerRow["Rake"]);
			VPIPCount = Convert.ToInt32(sessionPlayerRow["VPIPCount"]);       
			WentToShowdown = Convert.ToInt32(sessionPlayerRow["WentToShowdown"]);  
			RPFCount = Convert.ToInt32(sessionPlayerRow["RPFCount"]);        
			WSDWonCount = Convert.ToInt32(sessionPlayerRow["WSDWonCount"]);     
			WOSDWonCount = Convert.ToInt32(sessionPlayerRow["WOSDWonCount"]);    
			WSDProfit = Convert.ToDecimal(sessionPlayerRow["WSDProfit"]);     
			WOSDProfit = Convert.ToDecimal(sessionPlayerRow["WOSDProfit"]);    
			SawFlopCount = Convert.ToInt32(sessionPlayerRow["SawFlopCount"]);    
			ThreeBetCount = Convert.ToInt32(sessionPlayerRow["ThreeBetCount"]);   
			ThreeBetFoldCount = Convert.ToInt32(sessionPlayerRow["ThreeBetFoldCount"]);
			FourBetCount = Convert.ToInt32(sessionPlayerRow["FourBetCount"]);           
			FourBetFoldCount = Convert.ToInt32(sessionPlayerRow["FourBetFoldCount"]);      
			StealAttemptCount = Convert.ToInt32(sessionPlayerRow["StealAttemptCount"]);     
			StealAttemptSuccess = Convert.ToInt32(sessionPlayerRow["StealAttemptSuccess"]);   
			AllInCount = Convert.ToInt32(sessionPlayerRow["AllInCount"]);            
			AllInSuccess = Convert.ToInt32(sessionPlayerRow["AllInSuccess"]);          
			CheckRaiseCount = Convert.ToInt32(sessionPlayerRow["CheckRaiseCount"]);       
			BetOrRaiseCount = Convert.ToInt32(sessionPlayerRow["BetOrRaiseCount"]);       
			TotalActionsCount = Convert.ToInt32(sessionPlayerRow["TotalActionsCount"]);     
			StealOppCount = Convert.ToInt32(sessionPlayerRow["StealOppCount"]);         
			CallCount = Convert.ToInt32(sessionPlayerRow["CallCount"]);             
			ThreeBetFacedCount = Convert.ToInt32(sessionPlayerRow["ThreeBetFacedCount"]);    
			FourBetFacedCount = Convert.ToInt32(sessionPlayerRow["FourBetFacedCount"]);     
			LimpCount = Convert.ToInt32(sessionPlayerRow["LimpCount"]);             
			ColdCallCount = Convert.ToInt32(sessionPlayerRow["ColdCallCount"]);        
			// Set last, after every setter, so the loaded object counts as an existing record and
			// its next Save takes the update branch, which writes only when IsDirty is true.
			IsNew = false;
		}

		#endregion		
	}
}
