/*
 * Holds one opponent's aggregated results as change-notifying properties, filled from a single
 * DataRow by the Create factory. Create builds a blank object and hands the row to Populate, which
 * reads every column by name, converts it and assigns it through the public setters. So during
 * loading, each value that differs from its field default raises NotifyChanged. Every setter
 * follows the same compare-then-store pattern. Profit and rake figures are decimal, counts and the
 * ID are int, and the other statistics are double.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class OpponentStats : TrackerEntityBase
    {
        #region Class Definition
        /// <summary>
        /// Stays 0 until Populate or a caller sets it; on a fresh object, assigning 0 counts as no
        /// change and raises nothing.
        /// </summary>
        private int _opponentID;
        /// <summary>
        /// Null on a fresh object; after Populate it is always a trimmed string, empty when the
        /// column held DBNull.
        /// </summary>
        private string _opponentName;
        private bool _hasNotes;
        /// <summary>
        /// Profit and rake totals are decimal, so values keep their exact scale; decimal equality
        /// ignores trailing zeros, so assigning 1.50 over 1.5 is treated as unchanged and the
        /// stored 1.5 stays.
        /// </summary>
        private decimal _cashProfit;
        private decimal _chipProfit;
        private decimal _rake;
        /// <summary>
        /// Hand count; Populate converts it with Convert.ToInt32, which rounds a fractional source
        /// to the nearest even integer, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        private int _numHands;
        private decimal _bbProfit;
        /// <summary>
        /// Statistics held as double from here on; NaN never equals itself, so assigning NaN to any
        /// of these properties stores it and raises NotifyChanged every time.
        /// </summary>
        private double _vpip;
        private double _rpf;
        private double _wsd;
        private double _wsdWon;
        private double _wosdWon;
        /// <summary>
        /// Decimal profit figures split by the WSD and WOSD groupings in the names; each is read
        /// from its own column, so nothing here checks that they add up to CashProfit or
        /// ChipProfit.
        /// </summary>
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
        #endregion

        #region Constuctors
        /// <summary>
        /// Leaves every field at its default: 0, false, and a null name. Create is the path that
        /// loads data.
        /// </summary>
        public OpponentStats()
        {

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The value is stored and NotifyChanged raised only when it differs from the current one,
        /// so assigning the same ID again is silent.
        /// </summary>
        public int OpponentID
        {
            get
            {
                return _opponentID;
            }
            set
            {
                if (_opponentID != value)
                {
                    _opponentID = value;
                    NotifyChanged("OpponentID");
                }
            }
        }

        /// <summary>
        /// String inequality is by value and case-sensitive, so "ABC" replacing "abc" notifies, and
        /// an empty string replacing null notifies as well.
        /// </summary>
        public string OpponentName
        {
            get
            {
                return _opponentName;
            }
            set
            {
                if (_opponentName != value)
                {
                    _opponentName = value;
                    NotifyChanged("OpponentName");
                }
            }
        }

        /// <summary>
        /// Boolean flag with the same compare-then-notify setter; Populate sets it from the
        /// HasNotes column.
        /// </summary>
        public bool HasNotes
        {
            get
            {
                return _hasNotes;
            }
            set
            {
                if (_hasNotes != value)
                {
                    _hasNotes = value;
                    NotifyChanged("HasNotes");
                }
            }
        }

        /// <summary>
        /// Same decimal pattern as the other profit properties; see the field note on scale for
        /// when a new value counts as unchanged.
        /// </summary>
        public decimal CashProfit
        {
            get
            {
                return _cashProfit;
            }
            set
            {
                if (_cashProfit != value)
                {
                    _cashProfit = value;
                    NotifyChanged("CashProfit");
                }
            }
        }

        public decimal ChipProfit
        {
            get
            {
                return _chipProfit;
            }
            set
            {
                if (_chipProfit != value)
                {
                    _chipProfit = value;
                    NotifyChanged("ChipProfit");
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
        /// Each setter is independent, so the order of assignments in Populate changes only the
        /// order in which notifications are raised.
        /// </summary>
        public int NumHands
        {
            get
            {
                return _numHands;
            }
            set
            {
                if (_numHands != value)
                {
                    _numHands = value;
                    NotifyChanged("NumHands");
                }
            }
        }

        public decimal BBProfit
        {
            get
            {
                return _bbProfit;
            }
            set
            {
                if (_bbProfit != value)
                {
                    _bbProfit = value;
                    NotifyChanged("BBProfit");
                }
            }
        }

        /// <summary>
        /// The exact != test means a computed 0.1 + 0.2 counts as different from a stored 0.3 and
        /// raises NotifyChanged.
        /// </summary>
        public double VPIP
        {
            get
            {
                return _vpip;
            }
            set
            {
                if (_vpip != value)
                {
                    _vpip = value;
                    NotifyChanged("VPIP");
                }
            }
        }

        public double RPF
        {
            get
            {
                return _rpf;
            }
            set
            {
                if (_rpf != value)
                {
                    _rpf = value;
                    NotifyChanged("RPF");
                }
            }
        }

        public double WSD
        {
            get
            {
                return _wsd;
            }
            set
            {
                if (_wsd != value)
                {
                    _wsd = value;
                    NotifyChanged("WSD");
                }
            }
        }

        public double WSDWon
        {
            get
            {
                return _wsdWon;
            }
            set
            {
                if (_wsdWon != value)
                {
                    _wsdWon = value;
                    NotifyChanged("WSDWon");
                }
            }
        }

        public double WOSDWon
        {
            get
            {
                return _wosdWon;
            }
            set
            {
                if (_wosdWon != value)
                {
                    _wosdWon = value;
                    NotifyChanged("WOSDWon");
                }
            }
        }

        public decimal WSDCashProfit
        {
            get
            {
                return _wsdCashProfit;
            }
            set
            {
                if (_wsdCashProfit != value)
                {
                    _wsdCashProfit = value;
                    NotifyChanged("WSDCashProfit");
                }
            }
        }

        public decimal WSDChipProfit
        {
            get
            {
                return _wsdChipProfit;
            }
            set
            {
                if (_wsdChipProfit != value)
                {
                    _wsdChipProfit = value;
                    NotifyChanged("WSDChipProfit");
                }
            }
        }

        public decimal WOSDCashProfit
        {
            get
            {
                return _wosdCashProfit;
            }
            set
            {
                if (_wosdCashProfit != value)
                {
                    _wosdCashProfit = value;
                    NotifyChanged("WOSDCashProfit");
                }
            }
        }

        public decimal WOSDChipProfit
        {
            get
            {
                return _wosdChipProfit;
            }
            set
            {
                if (_wosdChipProfit != value)
                {
                    _wosdChipProfit = value;
                    NotifyChanged("WOSDChipProfit");
                }
            }
        }

        /// <summary>
        /// Double statistic with the same exact-comparison setter as the others; a tiny rounding
        /// difference from the source is enough to count as a change.
        /// </summary>
        public double SawFlop
        {
            get
            {
                return _sawFlop;
            }
            set
            {
                if (_sawFlop != value)
                {
                    _sawFlop = value;
                    NotifyChanged("SawFlop");
                }
            }
        }

        public double ThreeBet
        {
            get
            {
                return _threeBet;
            }
            set
            {
                if (_threeBet != value)
                {
                    _threeBet = value;
                    NotifyChanged("ThreeBet");
                }
            }
        }

        public double ThreeBetFold
        {
            get
            {
                return _threeBetFold;
            }
            set
            {
                if (_threeBetFold != value)
                {
                    _threeBetFold = value;
                    NotifyChanged("ThreeBetFold");
                }
            }
        }

        public double FourBet
        {
            get
            {
                return _fourBet;
            }
            set
            {
                if (_fourBet != value)
                {
                    _fourBet = value;
                    NotifyChanged("FourBet");
                }
            }
        }

        public double FourBetFold
        {
            get
            {
                return _fourBetFold;
            }
            set
            {
                if (_fourBetFold != value)
                {
                    _fourBetFold = value;
                    NotifyChanged("FourBetFold");
                }
            }
        }

        public double StealAttempt
        {
            get
            {
                return _stealAttempt;
            }
            set
            {
                if (_stealAttempt != value)
                {
                    _stealAttempt = value;
                    NotifyChanged("StealAttempt");
                }
            }
        }

        public double StealSuccess
        {
            get
            {
                return _stealSuccess;
            }
            set
            {
                if (_stealSuccess != value)
                {
                    _stealSuccess = value;
                    NotifyChanged("StealSuccess");
                }
            }
        }

        public double AllIn
        {
            get
            {
                return _allIn;
            }
            set
            {
                if (_allIn != value)
                {
                    _allIn = value;
                    NotifyChanged("AllIn");
                }
            }
        }

        public double AllInSuccess
        {
            get
            {
                return _allInSuccess;
            }
            set
            {
                if (_allInSuccess != value)
                {
                    _allInSuccess = value;
                    NotifyChanged("AllInSuccess");
                }
            }
        }

        public double CheckRaise
        {
            get
            {
                return _checkRaise;
            }
            set
            {
                if (_checkRaise != value)
                {
                    _checkRaise = value;
                    NotifyChanged("CheckRaise");
                }
            }
        }

        public double PostFlopAggression
        {
            get
            {
                return _postFlopAggression;
            }
            set
            {
                if (_postFlopAggression != value)
                {
                    _postFlopAggression = value;
                    NotifyChanged("PostFlopAggression");
                }
            }
        }

        /// <summary>
        /// Kept separate from PostFlopAggression; each is read from its own column, and neither is
        /// derived from the other here.
        /// </summary>
        public double PostFlopAggressionFreq
        {
            get
            {
                return _postFlopAggressionFreq;
            }
            set
            {
                if (_postFlopAggressionFreq != value)
                {
                    _postFlopAggressionFreq = value;
                    NotifyChanged("PostFlopAggressionFreq");
                }
            }
        }

        public double ColdCall
        {
            get
            {
                return _coldCall;
            }
            set
            {
                if (_coldCall != value)
                {
                    _coldCall = value;
                    NotifyChanged("ColdCall");
                }
            }
        }

        public double Limp
        {
            get
            {
                return _limp;
            }
            set
            {
                if (_limp != value)
                {
                    _limp = value;
                    NotifyChanged("Limp");
                }
            }
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Returns a loaded object; any conversion failure in Populate propagates out of here, so
        /// no partly filled object is returned.
        /// </summary>
        public static OpponentStats Create(DataRow OpponentStatsRow)
        {
            OpponentStats opponentStats = new OpponentStats();
            opponentStats.Populate(OpponentStatsRow);
            return opponentStats;
        }

        #endregion

        #region Public Methods
        public bool Save()
        {
            bool success = true;

            return success;
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// Reads each column by name. A missing column makes the DataRow indexer throw
        /// ArgumentException. A DBNull in any numeric or boolean column makes Convert throw
        /// InvalidCastException, so the source must supply all of these columns non-null.
        /// </summary>
        private void Populate(DataRow OpponentStatsRow)
        {
            this.OpponentID = Convert.ToInt32(OpponentStatsRow["OpponentID"]);
            // DBNull.ToString() gives an empty string, so a null name becomes "" instead of
            // throwing; leading and trailing whitespace is removed.
            this.OpponentName = OpponentStatsRow["OpponentName"].ToString().Trim();
            // Convert.ToBoolean accepts a boolean, a number (non-zero is true) or the strings
            // "True" and "False" in any case; any other string throws FormatException.
            this.HasNotes = Convert.ToBoolean(OpponentStatsRow["HasNotes"]);
            this.CashProfit = Convert.ToDecimal(OpponentStatsRow["CashProfit"]);
            this.ChipProfit = Convert.ToDecimal(OpponentStatsRow["ChipProfit"]);
            this.Rake = Convert.ToDecimal(OpponentStatsRow["Rake"]);
            this.NumHands = Convert.ToInt32(OpponentStatsRow["NumHands"]);
            this.BBProfit = Convert.ToDecimal(OpponentStatsRow["BBProfit"]);
            this.VPIP = Convert.ToDouble(OpponentStatsRow["VPIP"]);
            this.RPF = Convert.ToDouble(OpponentStatsRow["RPF"]);
            this.WSD = Convert.ToDouble(OpponentStatsRow["WSD"]);
            this.WSDWon = Convert.ToDouble(OpponentStatsRow["WSDWon"]);
            this.WOSDWon = Convert.ToDouble(OpponentStatsRow["WOSDWon"]);
            // Decimal columns pass through Convert.ToDecimal, so a double column converts with at
            // most about 15 significant digits kept.
            this.WSDCashProfit = Convert.ToDecimal(OpponentStatsRow["WSDCashProfit"]);
            this.WSDChipProfit = Convert.ToDecimal(OpponentStatsRow["WSDChipProfit"]);
            this.WOSDCashProfit = Convert.ToDecimal(OpponentStatsRow["WOSDCashProfit"]);
            this.WOSDChipProfit = Convert.ToDecimal(OpponentStatsRow["WOSDChipProfit"]);
            this.SawFlop = Convert.ToDouble(OpponentStatsRow["SawFlop"]);
            this.ThreeBet = Convert.ToDouble(OpponentStatsRow["ThreeBet"]);
            this.ThreeBetFold = Convert.ToDouble(OpponentStatsRow["ThreeBetFold"]);
            this.FourBet = Convert.ToDouble(OpponentStatsRow["FourBet"]);
            this.FourBetFold = Convert.ToDouble(OpponentStatsRow["FourBetFold"]);
            this.StealAttempt = Convert.ToDouble(OpponentStatsRow["StealAttempt"]);
            this.StealSuccess = Convert.ToDouble(OpponentStatsRow["StealSuccess"]);
            this.AllIn = Convert.ToDouble(OpponentStatsRow["AllIn"]);
            this.AllInSuccess = Convert.ToDouble(OpponentStatsRow["AllInSuccess"]);
            this.CheckRaise = Convert.ToDouble(OpponentStatsRow["CheckRaise"]);
            this.PostFlopAggression = Convert.ToDouble(OpponentStatsRow["PostFlopAggression"]);
            this.PostFlopAggressionFreq = Convert.ToDouble(OpponentStatsRow["PostFlopAggressionFreq"]);
            this.ColdCall = Convert.ToDouble(OpponentStatsRow["ColdCall"]);
            this.Limp = Convert.ToDouble(OpponentStatsRow["Limp"]);            
        }
        #endregion
    }
}
