using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
    /// <summary>
    /// Statistics for a single site.
    /// </summary>
    public class SiteStats : TrackerEntityBase {
        #region Private Fields
        /// <summary>
        /// Same field set as StakeStats, plus site identity and a notes flag, and minus the blind
        /// sizes.
        /// </summary>
        private int _siteID;
        private string _siteName;
        private bool _hasNotes;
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
        public SiteStats() { }

        /// <summary>
        /// Get/Set the Site ID.
        /// </summary>
        public int SiteID {
            get { return _siteID; }
            set {
                if (_siteID != value) {
                    _siteID = value;
                    NotifyChanged("SiteID");
                }
            }
        }

        /// <summary>
        /// Get/Set the name of the site.
        /// </summary>
        public string SiteName {
            get { return _siteName; }
            set {
                // String != compares by value (ordinal), not by reference. Assigning an equal
                // string from another source raises no notification.
                if (_siteName != value) {
                    _siteName = value;
                    NotifyChanged("SiteName");
                }
            }
        }

        /// <summary>
        /// Get/Set whether the site has site notes or not.
        /// </summary>
        public bool HasNotes {
            get { return _hasNotes; }
            set {
                if (_hasNotes != value) {
                    _hasNotes = value;
                    NotifyChanged("HasNotes");
                }
            }
        }

        /// <summary>
        /// Get/Set the profit (loss) for the site.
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
        /// Get/Set the number of hands.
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
        /// Get/Set the number of blinds won.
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
        /// Create a SiteStats business object from a data row.
        /// </summary>
        /// <param name="siteStatsRow"></param>
        /// <returns></returns>
        public static SiteStats Create(DataRow siteStatsRow) {
            // Built from a row the caller has already fetched. This class does no data access of
            // its own when loading.
            SiteStats pSite = new SiteStats();
            pSite.Populate(siteStatsRow);
            return pSite;
        }

        /// <summary>
        /// Save the SiteStats business object.
        /// </summary>
        /// <returns></returns>
        public bool Save() {
            // This always returns true and touches no storage, so the result says nothing about
            // persistence.
            bool isSaved = true;

            return isSaved;
        }

        /// <summary>
        /// Populate the bo from the data row.
        /// </summary>
        /// <param name="siteStatsRow"></param>
        private void Populate(DataRow siteStatsRow) {
            // As in StakeStats, each column passes through its setter and needs a non-null value
            // of a convertible type. A DBNull in any numeric or boolean column throws
            // InvalidCastException.
            SiteID = Convert.ToInt32(siteStatsRow["SiteID"]);
            // ToString on a DBNull value yields an empty string, so a null SiteName becomes ""
            // instead of throwing. Trim strips padding, such as from fixed-width char columns, so
            // the stored text may be longer than the property.
            SiteName = siteStatsRow["SiteName"].ToString().Trim();
            // Convert.ToBoolean accepts a bit or boolean column, and any nonzero number counts as
            // true. A string column must hold "True" or "False", or a FormatException is thrown.
            HasNotes = Convert.ToBoolean(siteStatsRow["HasNotes"]);
            CashProfit = Convert.ToDecimal(siteStatsRow["CashProfit"]);
            ChipProfit = Convert.ToDecimal(siteStatsRow["ChipProfit"]);
            Rake = Convert.ToDecimal(siteStatsRow["Rake"]);
            NumHands = Convert.ToInt32(siteStatsRow["NumHands"]);
            BBProfit = Convert.ToDecimal(siteStatsRow["BBProfit"]);
            VPIP = Convert.ToDouble(siteStatsRow["VPIP"]);
            RPF = Convert.ToDouble(siteStatsRow["RPF"]);
            WSD = Convert.ToDouble(siteStatsRow["WSD"]);
            WSDWon = Convert.ToDouble(siteStatsRow["WSDWon"]);
            WOSDWon = Convert.ToDouble(siteStatsRow["WOSDWon"]);
            WSDCashProfit = Convert.ToDecimal(siteStatsRow["WSDCashProfit"]);
            WSDChipProfit = Convert.ToDecimal(siteStatsRow["WSDChipProfit"]);
            WOSDCashProfit = Convert.ToDecimal(siteStatsRow["WOSDCashProfit"]);
            WOSDChipProfit = Convert.ToDecimal(siteStatsRow["WOSDChipProfit"]);
            SawFlop = Convert.ToDouble(siteStatsRow["SawFlop"]);
            ThreeBet = Convert.ToDouble(siteStatsRow["ThreeBet"]);
            ThreeBetFold = Convert.ToDouble(siteStatsRow["ThreeBetFold"]);
            FourBet = Convert.ToDouble(siteStatsRow["FourBet"]);
            FourBetFold = Convert.ToDouble(siteStatsRow["FourBetFold"]);
            StealAttempt = Convert.ToDouble(siteStatsRow["StealAttempt"]);
            StealSuccess = Convert.ToDouble(siteStatsRow["StealSuccess"]);
            AllIn = Convert.ToDouble(siteStatsRow["AllIn"]);
            AllInSuccess = Convert.ToDouble(siteStatsRow["AllInSuccess"]);
            CheckRaise = Convert.ToDouble(siteStatsRow["CheckRaise"]);
            PostFlopAggression = Convert.ToDouble(siteStatsRow["PostFlopAggression"]);
            PostFlopAggressionFreq = Convert.ToDouble(siteStatsRow["PostFlopAggressionFreq"]);
            ColdCall = Convert.ToDouble(siteStatsRow["ColdCall"]);
            Limp = Convert.ToDouble(siteStatsRow["Limp"]);
        }
    }
}
