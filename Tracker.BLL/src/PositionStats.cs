/*
 * Holds one row of per-position results: profit and rake amounts as decimal, a hand count as int
 * and the other statistics as double. Create copies the columns of a data row into the properties
 * through Populate. Each property setter raises NotifyChanged only when the new value differs from
 * the stored one, so loading into a fresh instance notifies only for non-zero values.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	/// <summary>
	/// Business Object
	/// </summary>
	public class PositionStats : TrackerEntityBase
	{
		
	    #region Fields
	
		/// <summary>
		/// Filled from the row column named Pos, not Position.
		/// </summary>
		private int _position;
		/// <summary>
		/// Profit and rake use decimal, so adding amounts such as 0.10 and 0.20 gives exactly 0.30,
		/// which double arithmetic would not guarantee.
		/// </summary>
		private decimal _cashProfit;
		private decimal _chipProfit;
		private decimal _rake;
		/// <summary>
		/// Integer count from the NumHands column; if the column arrives as a double,
		/// Convert.ToInt32 rounds half to even, so 2.5 gives 2.
		/// </summary>
		private int _numHands;
		/// <summary>
		/// Read from the BBProfit column as decimal, separately from CashProfit and ChipProfit.
		/// </summary>
		private decimal _bbProfit;
		/// <summary>
		/// The fields from here to _limp are double, apart from the four profit decimals below;
		/// their setters compare with !=, so NaN always counts as a change because NaN never equals
		/// itself.
		/// </summary>
		private double _vpip;
		private double _rpf;
		private double _wsd;
		private double _wsdWon;
		private double _wosdWon;
		private decimal _wsdCashProfit;
		private decimal _wsdChipProfit;
		private decimal _wosdCashProfit;
		private decimal _wosdChipProfit;
		private double _sawFlop;
		private double _threeBet;
		private double _threeBetFold;
		private double _fourBet;
		private double _fourBetFold;
		/// <summary>
		/// Each double field keeps its default 0.0 until Populate assigns it, and a column value of
		/// 0 then raises no notification.
		/// </summary>
		private double _stealAttempt;
		private double _stealSuccess;
		private double _allIn;
		private double _allInSuccess;
		private double _checkRaise;
		private double _postFlopAggression;
		private double _postFlopAggressionFreq;
		private double _coldCall;
		private double _limp;
		
	    #endregion	// Fields

	    #region Constructors
	
	    /// <summary>
	    /// Default constructor
	    /// </summary>
	    public PositionStats() : base() 
	    {
	    }
	
	    #endregion	// Constructors

	    #region Properties
	
		public int Position
		{
			get { return _position; }
			set 
			{
				// Like every setter below, this one stores the value and raises NotifyChanged with
				// the property name only when the value differs.
				if(_position != value) 
				{
					_position = value;
					NotifyChanged("Position");
				}
			}
		}

		public decimal CashProfit
		{
			get { return _cashProfit; }
			set 
			{
				// Decimal equality ignores scale, so setting 1.50m after 1.5m counts as no change
				// and keeps the stored 1.5m without notifying.
				if(_cashProfit != value) 
				{
					_cashProfit = value;
					NotifyChanged("CashProfit");
				}
			}
		}

		public decimal ChipProfit
		{
			get { return _chipProfit; }
			set 
			{
				if(_chipProfit != value) 
				{
					_chipProfit = value;
					NotifyChanged("ChipProfit");
				}
			}
		}

		public decimal Rake
		{
			get { return _rake; }
			set 
			{
				if(_rake != value) 
				{
					_rake = value;
					NotifyChanged("Rake");
				}
			}
		}

		public int NumHands
		{
			get { return _numHands; }
			set 
			{
				if(_numHands != value) 
				{
					_numHands = value;
					NotifyChanged("NumHands");
				}
			}
		}

		public decimal BBProfit
		{
			get { return _bbProfit; }
			set 
			{
				if(_bbProfit != value) 
				{
					_bbProfit = value;
					NotifyChanged("BBProfit");
				}
			}
		}

		public double VPIP
		{
			get { return _vpip; }
			set 
			{
				// Double comparison is exact: 0.1 + 0.2 differs from 0.3, so recomputed values
				// that look equal still raise a notification.
				if(_vpip != value) 
				{
					_vpip = value;
					NotifyChanged("VPIP");
				}
			}
		}

		public double RPF
		{
			get { return _rpf; }
			set 
			{
				if(_rpf != value) 
				{
					_rpf = value;
					NotifyChanged("RPF");
				}
			}
		}

		public double WSD
		{
			get { return _wsd; }
			set 
			{
				if(_wsd != value) 
				{
					_wsd = value;
					NotifyChanged("WSD");
				}
			}
		}

		public double WSDWon
		{
			get { return _wsdWon; }
			set 
			{
				if(_wsdWon != value) 
				{
					_wsdWon = value;
					NotifyChanged("WSDWon");
				}
			}
		}

		public double WOSDWon
		{
			get { return _wosdWon; }
			set 
			{
				if(_wosdWon != value) 
				{
					_wosdWon = value;
					NotifyChanged("WOSDWon");
				}
			}
		}

		public decimal WSDCashProfit
		{
			get { return _wsdCashProfit; }
			set 
			{
				if(_wsdCashProfit != value) 
				{
					_wsdCashProfit = value;
					NotifyChanged("WSDCashProfit");
				}
			}
		}

		public decimal WSDChipProfit
		{
			get { return _wsdChipProfit; }
			set 
			{
				if(_wsdChipProfit != value) 
				{
					_wsdChipProfit = value;
					NotifyChanged("WSDChipProfit");
				}
			}
		}

		public decimal WOSDCashProfit
		{
			get { return _wosdCashProfit; }
			set 
			{
				if(_wosdCashProfit != value) 
				{
					_wosdCashProfit = value;
					NotifyChanged("WOSDCashProfit");
				}
			}
		}

		public decimal WOSDChipProfit
		{
			get { return _wosdChipProfit; }
			set 
			{
				if(_wosdChipProfit != value) 
				{
					_wosdChipProfit = value;
					NotifyChanged("WOSDChipProfit");
				}
			}
		}

		public double SawFlop
		{
			get { return _sawFlop; }
			set 
			{
				if(_sawFlop != value) 
				{
					_sawFlop = value;
					NotifyChanged("SawFlop");
				}
			}
		}

		public double ThreeBet
		{
			get { return _threeBet; }
			set 
			{
				if(_threeBet != value) 
				{
					_threeBet = value;
					NotifyChanged("ThreeBet");
				}
			}
		}

		public double ThreeBetFold
		{
			get { return _threeBetFold; }
			set 
			{
				if(_threeBetFold != value) 
				{
					_threeBetFold = value;
					NotifyChanged("ThreeBetFold");
				}
			}
		}

		public double FourBet
		{
			get { return _fourBet; }
			set 
			{
				if(_fourBet != value) 
				{
					_fourBet = value;
					NotifyChanged("FourBet");
				}
			}
		}

		public double FourBetFold
		{
			get { return _fourBetFold; }
			set 
			{
				if(_fourBetFold != value) 
				{
					_fourBetFold = value;
					NotifyChanged("FourBetFold");
				}
			}
		}

		public double StealAttempt
		{
			get { return _stealAttempt; }
			set 
			{
				if(_stealAttempt != value) 
				{
					_stealAttempt = value;
					NotifyChanged("StealAttempt");
				}
			}
		}

		public double StealSuccess
		{
			get { return _stealSuccess; }
			set 
			{
				if(_stealSuccess != value) 
				{
					_stealSuccess = value;
					NotifyChanged("StealSuccess");
				}
			}
		}

		public double AllIn
		{
			get { return _allIn; }
			set 
			{
				if(_allIn != value) 
				{
					_allIn = value;
					NotifyChanged("AllIn");
				}
			}
		}

		public double AllInSuccess
		{
			get { return _allInSuccess; }
			set 
			{
				if(_allInSuccess != value) 
				{
					_allInSuccess = value;
					NotifyChanged("AllInSuccess");
				}
			}
		}

		public double CheckRaise
		{
			get { return _checkRaise; }
			set 
			{
				if(_checkRaise != value) 
				{
					_checkRaise = value;
					NotifyChanged("CheckRaise");
				}
			}
		}

		public double PostFlopAggression
		{
			get { return _postFlopAggression; }
			set 
			{
				if(_postFlopAggression != value) 
				{
					_postFlopAggression = value;
					NotifyChanged("PostFlopAggression");
				}
			}
		}

		public double PostFlopAggressionFreq
		{
			get { return _postFlopAggressionFreq; }
			set 
			{
				if(_postFlopAggressionFreq != value) 
				{
					_postFlopAggressionFreq = value;
					NotifyChanged("PostFlopAggressionFreq");
				}
			}
		}

		public double ColdCall
		{
			get { return _coldCall; }
			set 
			{
				if(_coldCall != value) 
				{
					_coldCall = value;
					NotifyChanged("ColdCall");
				}
			}
		}

		public double Limp
		{
			get { return _limp; }
			set 
			{
				if(_limp != value) 
				{
					_limp = value;
					NotifyChanged("Limp");
				}
			}
		}
		
	    #endregion // Properties
		
        #region Factory Methods
		
        /// <summary>
        /// Create an Instance of the Entity
        /// </summary>
		public static PositionStats Create(DataRow PositionStatsRow)
		{
			// A missing column makes the DataRow indexer throw ArgumentException, so Create
			// returns nothing in that case.
			PositionStats item = new PositionStats();
			item.Populate(PositionStatsRow);
			return item;
		}
		
		#endregion // Factory Methods
		
        #region Entity Methods
		
		public bool Save()
		{
			bool success = true;
	
			return success;
		}
		
		private void Populate(DataRow PositionStatsRow)
		{
			// Columns are read by name, so their order in the row does not matter; a DBNull in any
			// of them makes Convert throw InvalidCastException, which propagates out of Create.
			this.Position = Convert.ToInt32(PositionStatsRow["Pos"]);
			// Convert.ToDecimal accepts any numeric column type, so a double column value of 12.5
			// becomes 12.5m.
			this.CashProfit = Convert.ToDecimal(PositionStatsRow["CashProfit"]);
			this.ChipProfit = Convert.ToDecimal(PositionStatsRow["ChipProfit"]);
			this.Rake = Convert.ToDecimal(PositionStatsRow["Rake"]);
			// NumHands is read as int between decimal columns; a value above Int32.MaxValue makes
			// Convert.ToInt32 throw OverflowException.
			this.NumHands = Convert.ToInt32(PositionStatsRow["NumHands"]);
			this.BBProfit = Convert.ToDecimal(PositionStatsRow["BBProfit"]);
			this.VPIP = Convert.ToDouble(PositionStatsRow["VPIP"]);
			this.RPF = Convert.ToDouble(PositionStatsRow["RPF"]);
			this.WSD = Convert.ToDouble(PositionStatsRow["WSD"]);
			this.WSDWon = Convert.ToDouble(PositionStatsRow["WSDWon"]);
			this.WOSDWon = Convert.ToDouble(PositionStatsRow["WOSDWon"]);
			// These four profit columns are read as decimal like CashProfit, while WSD, WSDWon and
			// WOSDWon above are read as double.
			this.WSDCashProfit = Convert.ToDecimal(PositionStatsRow["WSDCashProfit"]);
			this.WSDChipProfit = Convert.ToDecimal(PositionStatsRow["WSDChipProfit"]);
			this.WOSDCashProfit = Convert.ToDecimal(PositionStatsRow["WOSDCashProfit"]);
			this.WOSDChipProfit = Convert.ToDecimal(PositionStatsRow["WOSDChipProfit"]);
			// The remaining columns through Limp are all converted to double.
			this.SawFlop = Convert.ToDouble(PositionStatsRow["SawFlop"]);
			this.ThreeBet = Convert.ToDouble(PositionStatsRow["ThreeBet"]);
			this.ThreeBetFold = Convert.ToDouble(PositionStatsRow["ThreeBetFold"]);
			this.FourBet = Convert.ToDouble(PositionStatsRow["FourBet"]);
			this.FourBetFold = Convert.ToDouble(PositionStatsRow["FourBetFold"]);
			this.StealAttempt = Convert.ToDouble(PositionStatsRow["StealAttempt"]);
			this.StealSuccess = Convert.ToDouble(PositionStatsRow["StealSuccess"]);
			this.AllIn = Convert.ToDouble(PositionStatsRow["AllIn"]);
			this.AllInSuccess = Convert.ToDouble(PositionStatsRow["AllInSuccess"]);
			this.CheckRaise = Convert.ToDouble(PositionStatsRow["CheckRaise"]);
			this.PostFlopAggression = Convert.ToDouble(PositionStatsRow["PostFlopAggression"]);
			this.PostFlopAggressionFreq = Convert.ToDouble(PositionStatsRow["PostFlopAggressionFreq"]);
			this.ColdCall = Convert.ToDouble(PositionStatsRow["ColdCall"]);
			this.Limp = Convert.ToDouble(PositionStatsRow["Limp"]);
		}
		
		#endregion // Entity Methods
		
	}
}
