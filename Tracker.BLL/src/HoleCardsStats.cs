using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL
{
	/// <summary>
	/// Bindable per-starting-hand statistics row; every setter raises a change notice only when the
	/// value actually differs, so re-applying a loaded row raises no notices.
	/// </summary>
	public class HoleCardsStats : TrackerEntityBase
	{
		private int _holeCardsTypeID;
		private int _sklanskyID;
		private string _sklanskyName;
		private string _cards;
		private decimal _cashProfit;
		private decimal _chipProfit;
		private decimal _rake;
		private int _numHands;
		private decimal _bbProfit;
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
		private double _stealAttempt;
		private double _stealSuccess;
		private double _allIn;
		private double _allInSuccess;
		private double _checkRaise;
		private double _postFlopAggression;
		private double _postFlopAggressionFreq;
		private double _coldCall;
		private double _limp;

		public HoleCardsStats()
		{
		}

		/// <summary>
		/// This is set by the app, and is the Hold Emm's HoleCardsType.HoleCardTypeID
		/// </summary> 
		public int HoleCardsTypeID
		{
			get { return _holeCardsTypeID; }
			set
			{
				// Equality check keeps bound views from refreshing when the same value is assigned
				// again; the same pattern holds for every property below.
				if (this._holeCardsTypeID != value)
				{
					this._holeCardsTypeID = value;
					NotifyChanged("HoleCardsTypeID");
				}
			}
		}
    
		/// <summary>
		/// This is set by the database
		/// </summary>
		public int SklanskyID
		{
			get { return _sklanskyID; }
			set
			{
				if (this._sklanskyID != value)
				{
					this._sklanskyID = value;
					NotifyChanged("SklanskyID");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public string SklanskyName
		{
			get { return _sklanskyName; }
			set
			{
				// Strings compare by value here, so assigning an equal string raises no notice;
				// null to empty does.
				if (this._sklanskyName != value)
				{
					this._sklanskyName = value;
					NotifyChanged("SklanskyName");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public string Cards
		{
			get { return _cards; }
			set
			{
				if (this._cards != value)
				{
					this._cards = value;
					NotifyChanged("Cards");
				}
			}
		}
		
		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal CashProfit
		{
			get { return _cashProfit; }
			set
			{
				if (this._cashProfit != value)
				{
					this._cashProfit = value;
					NotifyChanged("CashProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal ChipProfit
		{
			get { return _chipProfit; }
			set
			{
				if (this._chipProfit != value)
				{
					this._chipProfit = value;
					NotifyChanged("ChipProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal Rake
		{
			get { return _rake; }
			set
			{
				if (this._rake != value)
				{
					this._rake = value;
					NotifyChanged("Rake");
				}
			}
		}
		
		/// <summary>
		/// This is set by the database
		/// </summary>
		public int NumHands
		{
			get { return _numHands; }
			set
			{
				if (this._numHands != value)
				{
					this._numHands = value;
					NotifyChanged("NumHands");
				}
			}
		}
		
		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal BBProfit
		{
			get { return _bbProfit; }
			set
			{
				if (this._bbProfit != value)
				{
					this._bbProfit = value;
					NotifyChanged("BBProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double VPIP
		{
			get { return _vpip; }
			set
			{
				// Doubles compare exactly, so a recomputed value differing only in the last bit
				// still raises a notice.
				if (this._vpip != value)
				{
					this._vpip = value;
					NotifyChanged("VPIP");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double RPF
		{
			get { return _rpf; }
			set
			{
				if (this._rpf != value)
				{
					this._rpf = value;
					NotifyChanged("RPF");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double WSD
		{
			get { return _wsd; }
			set
			{
				if (this._wsd != value)
				{
					this._wsd = value;
					NotifyChanged("WSD");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double WSDWon
		{
			get { return _wsdWon; }
			set
			{
				if (this._wsdWon != value)
				{
					this._wsdWon = value;
					NotifyChanged("WSDWon");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double WOSDWon
		{
			get { return _wosdWon; }
			set
			{
				if (this._wosdWon != value)
				{
					this._wosdWon = value;
					NotifyChanged("WOSDWon");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal WSDCashProfit
		{
			get { return _wsdCashProfit; }
			set
			{
				if (this._wsdCashProfit != value)
				{
					this._wsdCashProfit = value;
					NotifyChanged("WSDCashProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal WSDChipProfit
		{
			get { return _wsdChipProfit; }
			set
			{
				if (this._wsdChipProfit != value)
				{
					this._wsdChipProfit = value;
					NotifyChanged("WSDChipProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal WOSDCashProfit
		{
			get { return _wosdCashProfit; }
			set
			{
				if (this._wosdCashProfit != value)
				{
					this._wosdCashProfit = value;
					NotifyChanged("WOSDCashProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public decimal WOSDChipProfit
		{
			get { return _wosdChipProfit; }
			set
			{
				if (this._wosdChipProfit != value)
				{
					this._wosdChipProfit = value;
					NotifyChanged("WOSDChipProfit");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double SawFlop
		{
			get { return _sawFlop; }
			set
			{
				if (this._sawFlop != value)
				{
					this._sawFlop = value;
					NotifyChanged("SawFlop");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double ThreeBet
		{
			get { return _threeBet; }
			set
			{
				if (this._threeBet != value)
				{
					this._threeBet = value;
					NotifyChanged("ThreeBet");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double ThreeBetFold
		{
			get { return _threeBetFold; }
			set
			{
				if (this._threeBetFold != value)
				{
					this._threeBetFold = value;
					NotifyChanged("ThreeBetFold");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double FourBet
		{
			get { return _fourBet; }
			set
			{
				if (this._fourBet != value)
				{
					this._fourBet = value;
					NotifyChanged("FourBet");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double FourBetFold
		{
			get { return _fourBetFold; }
			set
			{
				if (this._fourBetFold != value)
				{
					this._fourBetFold = value;
					NotifyChanged("FourBetFold");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double StealAttempt
		{
			get { return _stealAttempt; }
			set
			{
				if (this._stealAttempt != value)
				{
					this._stealAttempt = value;
					NotifyChanged("StealAttempt");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double StealSuccess
		{
			get { return _stealSuccess; }
			set
			{
				if (this._stealSuccess != value)
				{
					this._stealSuccess = value;
					NotifyChanged("StealSuccess");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double AllIn
		{
			get { return _allIn; }
			set
			{
				if (this._allIn != value)
				{
					this._allIn = value;
					NotifyChanged("AllIn");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double AllInSuccess
		{
			get { return _allInSuccess; }
			set
			{
				if (this._allInSuccess != value)
				{
					this._allInSuccess = value;
					NotifyChanged("AllInSuccess");
				}
			}
		}
		
		/// <summary>
		/// This is set by the database
		/// </summary>
		public double CheckRaise
		{
			get { return _checkRaise; }
			set
			{
				if (this._checkRaise != value)
				{
					this._checkRaise = value;
					NotifyChanged("CheckRaise");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double PostFlopAggression
		{
			get { return _postFlopAggression; }
			set
			{
				if (this._postFlopAggression != value)
				{
					this._postFlopAggression = value;
					NotifyChanged("PostFlopAggression");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double PostFlopAggressionFreq
		{
			get { return _postFlopAggressionFreq; }
			set
			{
				if (this._postFlopAggressionFreq != value)
				{
					this._postFlopAggressionFreq = value;
					NotifyChanged("PostFlopAggressionFreq");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double ColdCall
		{
			get { return _coldCall; }
			set
			{
				if (this._coldCall != value)
				{
					this._coldCall = value;
					NotifyChanged("ColdCall");
				}
			}
		}

		/// <summary>
		/// This is set by the database
		/// </summary>
		public double Limp
		{
			get { return _limp; }
			set
			{
				if (this._limp != value)
				{
					this._limp = value;
					NotifyChanged("Limp");
				}
			}
		}
		
		/// <summary>
		/// Builds an instance from one data row; the row must carry every column read by Populate
		/// or the indexer throws.
		/// </summary>
		public static HoleCardsStats Create(DataRow HoleCardsStatsRow)
		{
			HoleCardsStats h = new HoleCardsStats();
			h.Populate(HoleCardsStatsRow);
			return h;
		}
		
		/// <summary>
		/// Orders by HoleCardsTypeID descending: a smaller ID on the other object returns -1, so
		/// this one sorts first only when its ID is larger. Example: this=5, other=3 gives -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			// The cast throws for null is not reached, but any non-HoleCardsStats argument throws
			// InvalidCastException; a null argument throws NullReferenceException on the field
			// read.
			HoleCardsStats h = (HoleCardsStats)obj;
			
			if (h._holeCardsTypeID > _holeCardsTypeID)
				return 1;
			
			if (h._holeCardsTypeID < _holeCardsTypeID)
				return -1;
			
			return 0;
		}
		
		/// <summary>
		/// Always returns true and writes nothing; these rows are read-only statistics.
		/// </summary>
		public bool Save()
		{
			bool result = true;
			
			return result;
		}

		#region Helper methods
    
		/// <summary>
		/// Column is read as HoleCardTypeID (no s) while the property is HoleCardsTypeID; the query
		/// must use that spelling.
		/// </summary>
		private void Populate(DataRow HoleCardsStatsRow)
		{
			// Convert.ToInt32 and the other numeric conversions throw on DBNull, so the query must
			// return a value for every statistic even when a hand has no data.
			this.HoleCardsTypeID = Convert.ToInt32(HoleCardsStatsRow["HoleCardTypeID"]);
			this.SklanskyID = Convert.ToInt32(HoleCardsStatsRow["SklanskyID"]);
			// ToString on DBNull yields an empty string rather than throwing, so missing names and
			// cards load as empty.
			this.SklanskyName = HoleCardsStatsRow["SklanskyName"].ToString();
			this.Cards = HoleCardsStatsRow["Cards"].ToString();
			this.CashProfit = Convert.ToDecimal(HoleCardsStatsRow["CashProfit"]);
			this.ChipProfit = Convert.ToDecimal(HoleCardsStatsRow["ChipProfit"]);
			this.Rake = Convert.ToDecimal(HoleCardsStatsRow["Rake"]);
			this.NumHands = Convert.ToInt32(HoleCardsStatsRow["NumHands"]);
			this.BBProfit = Convert.ToDecimal(HoleCardsStatsRow["BBProfit"]);
			this.VPIP = Convert.ToDouble(HoleCardsStatsRow["VPIP"]);
			this.RPF = Convert.ToDouble(HoleCardsStatsRow["RPF"]);
			this.WSD = Convert.ToDouble(HoleCardsStatsRow["WSD"]);
			this.WSDWon = Convert.ToDouble(HoleCardsStatsRow["WSDWon"]);
			this.WOSDWon = Convert.ToDouble(HoleCardsStatsRow["WOSDWon"]);
			this.WSDCashProfit = Convert.ToDecimal(HoleCardsStatsRow["WSDCashProfit"]);
			this.WSDChipProfit = Convert.ToDecimal(HoleCardsStatsRow["WSDChipProfit"]);
			this.WOSDCashProfit = Convert.ToDecimal(HoleCardsStatsRow["WOSDCashProfit"]);
			this.WOSDChipProfit = Convert.ToDecimal(HoleCardsStatsRow["WOSDChipProfit"]);
			this.SawFlop = Convert.ToDouble(HoleCardsStatsRow["SawFlop"]);
			this.ThreeBet = Convert.ToDouble(HoleCardsStatsRow["ThreeBet"]);
			this.ThreeBetFold = Convert.ToDouble(HoleCardsStatsRow["ThreeBetFold"]);
			this.FourBet = Convert.ToDouble(HoleCardsStatsRow["FourBet"]);
			this.FourBetFold = Convert.ToDouble(HoleCardsStatsRow["FourBetFold"]);
			this.StealAttempt = Convert.ToDouble(HoleCardsStatsRow["StealAttempt"]);
			this.StealSuccess = Convert.ToDouble(HoleCardsStatsRow["StealSuccess"]);
			this.AllIn = Convert.ToDouble(HoleCardsStatsRow["AllIn"]);
			this.AllInSuccess = Convert.ToDouble(HoleCardsStatsRow["AllInSuccess"]);
			this.CheckRaise = Convert.ToDouble(HoleCardsStatsRow["CheckRaise"]);
			this.PostFlopAggression = Convert.ToDouble(HoleCardsStatsRow["PostFlopAggression"]);
			this.PostFlopAggressionFreq = Convert.ToDouble(HoleCardsStatsRow["PostFlopAggressionFreq"]);
			this.ColdCall = Convert.ToDouble(HoleCardsStatsRow["ColdCall"]);
			this.Limp = Convert.ToDouble(HoleCardsStatsRow["Limp"]);
		}
		#endregion
	}
}
