using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {

    /// <summary>
    /// Statistics for a single stake level.
    /// </summary>
    public class StakeStats : TrackerEntityBase {

        #region Private Fields
        /// <summary>
        /// Backing fields for the public properties. Each setter raises a change notification only
        /// when the value actually differs.
        /// </summary>
        private decimal _smallBlind;
        private decimal _bigBlind;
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
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StakeStats() { }

        /// <summary>
        /// Get/Set the small blind amount.
        /// </summary>
        public decimal SmallBlind {
            // All setters share one rule: compare, assign, then notify with the property name as a
            // string. The string must match the property name exactly, or bound controls will not
            // refresh.
            get { return _smallBlind; }
            set {
                if (_smallBlind != value) {
                    _smallBlind = value;
                    NotifyChanged("SmallBlind");
                }
            }
        }

        /// <summary>
        /// Get/Set the big blind amount.
        /// </summary>
        public decimal BigBlind {
            get { return _bigBlind; }
            set {
                if (_bigBlind != value) {
                    _bigBlind = value;
                    NotifyChanged("BigBlind");
                }
            }
        }

        /// <summary>
        /// Get/Set the cash profit made.
        /// </summary>
        public decimal CashProfit {
            get { return _cashProfit; }
            set {
                if (_cashProfit != value) {
                    _cashProfit = value;
                    NotifyChanged("CashProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the chip profit made.
        /// </summary>
        public decimal ChipProfit {
            get { return _chipProfit; }
            set {
                if (_chipProfit != value) {
                    _chipProfit = value;
                    NotifyChanged("ChipProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the rake paid.
        /// </summary>
        public decimal Rake {
            get { return _rake; }
            set {
                if (_rake != value) {
                    _rake = value;
                    NotifyChanged("Rake");
                }
            }
        }

        /// <summary>
        /// Get/Set the number of hands were in the stats record.
        /// </summary>
        public int NumHands {
            get { return _numHands; }
            set {
                if (_numHands != value) {
                    _numHands = value;
                    NotifyChanged("NumHands");
                }
            }
        }

        /// <summary>
        /// Get/Set the number of big blinds profit.
        /// </summary>
        public decimal BBProfit {
            get { return _bbProfit; }
            set {
                if (_bbProfit != value) {
                    _bbProfit = value;
                    NotifyChanged("BBProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the voluntarily put money in the pot stat.
        /// </summary>
        public double VPIP {
            get { return _vpip; }
            set {
                // For double stats, NaN never equals itself, so assigning NaN raises a
                // notification every time, even when the field already holds NaN.
                if (_vpip != value) {
                    _vpip = value;
                    NotifyChanged("VPIP");
                }
            }
        }

        /// <summary>
        /// Get/Set the raised pre flop stat.
        /// </summary>
        public double RPF {
            get { return _rpf; }
            set {
                if (_rpf != value) {
                    _rpf = value;
                    NotifyChanged("RPF");
                }
            }
        }

        /// <summary>
        /// Get/Set the showdown stat.
        /// </summary>
        public double WSD {
            get { return _wsd; }
            set {
                if (_wsd != value) {
                    _wsd = value;
                    NotifyChanged("WSD");
                }
            }
        }

        /// <summary>
        /// Get/Set the showdown won stat.
        /// </summary>
        public double WSDWon {
            get { return _wsdWon; }
            set {
                if (_wsdWon != value) {
                    _wsdWon = value;
                    NotifyChanged("WSDWon");
                }
            }
        }

        /// <summary>
        /// Get/Set the won without showdown stat.
        /// </summary>
        public double WOSDWon {
            get { return _wosdWon; }
            set {
                if (_wosdWon != value) {
                    _wosdWon = value;
                    NotifyChanged("WOSDWon");
                }
            }
        }

        /// <summary>
        /// Get/Set the profit (loss) made at showdown.
        /// </summary>
        public decimal WSDCashProfit {
            get { return _wsdCashProfit; }
            set {
                if (_wsdCashProfit != value) {
                    _wsdCashProfit = value;
                    NotifyChanged("WSDCashProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the profit (loss) made at showdown.
        /// </summary>
        public decimal WSDChipProfit {
            get { return _wsdChipProfit; }
            set {
                if (_wsdChipProfit != value) {
                    _wsdChipProfit = value;
                    NotifyChanged("WSDChipProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the profit (loss) made without showdown.
        /// </summary>
        public decimal WOSDCashProfit {
            get { return _wosdCashProfit; }
            set {
                if (_wosdCashProfit != value) {
                    _wosdCashProfit = value;
                    NotifyChanged("WOSDCashProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the profit (loss) made without showdown.
        /// </summary>
        public decimal WOSDChipProfit {
            get { return _wosdChipProfit; }
            set {
                if (_wosdChipProfit != value) {
                    _wosdChipProfit = value;
                    NotifyChanged("WOSDChipProfit");
                }
            }
        }

        /// <summary>
        /// Get/Set the saw flop stat.
        /// </summary>
        public double SawFlop {
            get { return _sawFlop; }
            set {
                if (_sawFlop != value) {
                    _sawFlop = value;
                    NotifyChanged("SawFlop");
                }
            }
        }

        /// <summary>
        /// Get/Set the threebet (pre flop) stat.
        /// </summary>
        public double ThreeBet {
            get { return _threeBet; }
            set {
                if (_threeBet != value) {
                    _threeBet = value;
                    NotifyChanged("ThreeBet");
                }
            }
        }

        /// <summary>
        /// Get/Set the fold to three bet stat.
        /// </summary>
        public double ThreeBetFold {
            get { return _threeBetFold; }
            set {
                if (_threeBetFold != value) {
                    _threeBetFold = value;
                    NotifyChanged("ThreeBetFold");
                }
            }
        }

        /// <summary>
        /// Get/Set the fourbet pre flop stat.
        /// </summary>
        public double FourBet {
            get { return _fourBet; }
            set {
                if (_fourBet != value) {
                    _fourBet = value;
                    NotifyChanged("FourBet");
                }
            }
        }

        /// <summary>
        /// Get/Set the fold to four bet stat.
        /// </summary>
        public double FourBetFold {
            get { return _fourBetFold; }
            set {
                if (_fourBetFold != value) {
                    _fourBetFold = value;
                    NotifyChanged("FourBetFold");
                }
            }
        }

        /// <summary>
        /// Get/Set the attempt to steal blinds stat.
        /// </summary>
        public double StealAttempt {
            get { return _stealAttempt; }
            set {
                if (_stealAttempt != value) {
                    _stealAttempt = value;
                    NotifyChanged("StealAttempt");
                }
            }
        }

        /// <summary>
        /// Get/Set the successful blind steal stat.
        /// </summary>
        public double StealSuccess {
            get { return _stealSuccess; }
            set {
                if (_stealSuccess != value) {
                    _stealSuccess = value;
                    NotifyChanged("StealSuccess");
                }
            }
        }

        /// <summary>
        /// Get/Set the all in stat.
        /// </summary>
        public double AllIn {
            get { return _allIn; }
            set {
                if (_allIn != value) {
                    _allIn = value;
                    NotifyChanged("AllIn");
                }
            }
        }

        /// <summary>
        /// Get/Set the all in success stat.
        /// </summary>
        public double AllInSuccess {
            get { return _allInSuccess; }
            set {
                if (_allInSuccess != value) {
                    _allInSuccess = value;
                    NotifyChanged("AllInSuccess");
                }
            }
        }

        /// <summary>
        /// Get/Set the check raise stat.
        /// </summary>
        public double CheckRaise {
            get { return _checkRaise; }
            set {
                if (_checkRaise != value) {
                    _checkRaise = value;
                    NotifyChanged("CheckRaise");
                }
            }
        }

        /// <summary>
        /// Get/Set the post flop aggression stat.
        /// </summary>
        public double PostFlopAggression {
            get { return _postFlopAggression; }
            set {
                if (_postFlopAggression != value) {
                    _postFlopAggression = value;
                    NotifyChanged("PostFlopAggression");
                }
            }
        }

        /// <summary>
        /// Get/Set the post flop aggression frequency stat.
        /// </summary>
        public double PostFlopAggressionFreq {
            get { return _postFlopAggressionFreq; }
            set {
                if (_postFlopAggressionFreq != value) {
                    _postFlopAggressionFreq = value;
                    NotifyChanged("PostFlopAggressionFreq");
                }
            }
        }

        /// <summary>
        /// Get/Set the cold call stat.
        /// </summary>
        public double ColdCall {
            get { return _coldCall; }
            set {
                if (_coldCall != value) {
                    _coldCall = value;
                    NotifyChanged("ColdCall");
                }
            }
        }

        /// <summary>
        /// Get/Set the limp stat.
        /// </summary>
        public double Limp {
            get { return _limp; }
            set {
                if (_limp != value) {
                    _limp = value;
                    NotifyChanged("Limp");
                }
            }
        }

        /// <summary>
        /// Create a StakeStats business object from a data row.
        /// </summary>
        /// <param name="stackStatsRow"></param>
        /// <returns></returns>
        public static StakeStats Create(DataRow stackStatsRow) {
            // Creation and loading are split so the object is fully populated before any caller
            // sees it. Populate raises change notifications while doing so, but nothing can have
            // subscribed yet.
            StakeStats sStats = new StakeStats();
            sStats.Populate(stackStatsRow);
            return sStats;
        }
        
        /// <summary>
        /// Save the stake stats.
        /// </summary>
        /// <returns></returns>
        public bool Save() {
            // This always returns true and touches no storage. Callers cannot use the result to
            // detect a failed write.
            bool isSaved = true;

            return isSaved;
        }

        /// <summary>
        /// Populate the StakeStats bo.
        /// </summary>
        /// <param name="stackStatsRow"></param>
        private void Populate(DataRow stackStatsRow) {
            // Every column goes through its property setter, so a fresh object raises one change
            // notification per column that differs from the field default. A missing column throws
            // ArgumentException, and a DBNull value makes Convert throw InvalidCastException, so
            // the query must return every column below, none of them null.
            SmallBlind = Convert.ToDecimal(stackStatsRow["SmallBlind"]);
            BigBlind = Convert.ToDecimal(stackStatsRow["BigBlind"]);
            CashProfit = Convert.ToDecimal(stackStatsRow["CashProfit"]);
            ChipProfit = Convert.ToDecimal(stackStatsRow["ChipProfit"]);
            Rake = Convert.ToDecimal(stackStatsRow["Rake"]);
            // NumHands is converted to Int32, so a database value above int.MaxValue
            // (2,147,483,647) throws OverflowException instead of being cut short.
            NumHands = Convert.ToInt32(stackStatsRow["NumHands"]);
            BBProfit = Convert.ToDecimal(stackStatsRow["BBProfit"]);
            // Percentage-style stats are held as double, while money and big-blind figures stay
            // decimal to avoid binary rounding. Keep the new column's type in the same group when
            // adding one.
            VPIP = Convert.ToDouble(stackStatsRow["VPIP"]);
            RPF = Convert.ToDouble(stackStatsRow["RPF"]);
            WSD = Convert.ToDouble(stackStatsRow["WSD"]);
            WSDWon = Convert.ToDouble(stackStatsRow["WSDWon"]);
            WOSDWon = Convert.ToDouble(stackStatsRow["WOSDWon"]);
            WSDCashProfit = Convert.ToDecimal(stackStatsRow["WSDCashProfit"]);
            WSDChipProfit = Convert.ToDecimal(stackStatsRow["WSDChipProfit"]);
            WOSDCashProfit = Convert.ToDecimal(stackStatsRow["WOSDCashProfit"]);
            WOSDChipProfit = Convert.ToDecimal(stackStatsRow["WOSDChipProfit"]);
            SawFlop = Convert.ToDouble(stackStatsRow["SawFlop"]);
            ThreeBet = Convert.ToDouble(stackStatsRow["ThreeBet"]);
            ThreeBetFold = Convert.ToDouble(stackStatsRow["ThreeBetFold"]);
            FourBet = Convert.ToDouble(stackStatsRow["FourBet"]);
            FourBetFold = Convert.ToDouble(stackStatsRow["FourBetFold"]);
            StealAttempt = Convert.ToDouble(stackStatsRow["StealAttempt"]);
            StealSuccess = Convert.ToDouble(stackStatsRow["StealSuccess"]);
            AllIn = Convert.ToDouble(stackStatsRow["AllIn"]);
            AllInSuccess = Convert.ToDouble(stackStatsRow["AllInSuccess"]);
            CheckRaise = Convert.ToDouble(stackStatsRow["CheckRaise"]);
            PostFlopAggression = Convert.ToDouble(stackStatsRow["PostFlopAggression"]);
            PostFlopAggressionFreq = Convert.ToDouble(stackStatsRow["PostFlopAggressionFreq"]);
            ColdCall = Convert.ToDouble(stackStatsRow["ColdCall"]);
            Limp = Convert.ToDouble(stackStatsRow["Limp"]);
        }
    }
}
