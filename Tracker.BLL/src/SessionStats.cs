/*
 * Holds one session's figures read from a single data row: blinds, game type, a notes flag, cash
 * and chip results, rake, hand count, and a long set of double values and int counts.
 * Create(DataRow) is the only way shown to fill it. Populate converts each named column to the
 * field's declared type (decimal, double, int or bool) and assigns it through the property setter.
 * As a result, every loaded value that differs from the field's default fires a change
 * notification naming that property.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class SessionStats : TrackerEntityBase
    {
        /// <summary>
        /// Identifies the session these figures belong to. It is set only from the row; this class
        /// has no fetch by ID.
        /// </summary>
        private int _sessionID;

        /// <summary>
        /// Decimal fields keep exact base-ten values. Decimal equality ignores trailing zeros, so
        /// 1.0 and 1.00 compare equal, and the setter keeps whichever was stored first without
        /// notifying.
        /// </summary>
        private decimal _smallBlind;

        private decimal _bigBlind;

        private int _gameTypeID;

        /// <summary>
        /// Filled by Convert.ToBoolean, which accepts a bool, a number (nonzero is true), or the
        /// strings True/False in any case. Any other string throws FormatException.
        /// </summary>
        private bool _hasNotes;

        /// <summary>
        /// Cash and chip results are separate decimal fields. Populate reads both columns
        /// unconditionally, so either or both may carry values.
        /// </summary>
        private decimal _cashProfit;

        private decimal _chipProfit;

        /// <summary>
        /// Rake is its own decimal field; CashProfit is not adjusted by it here.
        /// </summary>
        private decimal _rake;

        /// <summary>
        /// Int fields are filled by Convert.ToInt32, which rounds non-integral numbers to the
        /// nearest even integer (2.5 becomes 2, 3.5 becomes 4). It throws OverflowException outside
        /// the Int32 range.
        /// </summary>
        private int _numHands;

        private decimal _bbProfit;

        /// <summary>
        /// Double fields are compared with != in their setters. NaN never equals itself, so
        /// assigning NaN raises a notification every time, even when NaN is already stored.
        /// </summary>
        private double _vpip;

        private double _rpf;

        private double _wsd;

        private double _wsdWon;

        private double _wosdWon;

        /// <summary>
        /// The four split amounts, cash and chip each for WSD and WOSD, are stored as read. Nothing
        /// here checks that they add up to CashProfit or ChipProfit.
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

        /// <summary>
        /// _allIn and _allInSuccess are independent doubles; no ratio between them is computed
        /// here.
        /// </summary>
        private double _allIn;

        private double _allInSuccess;

        private double _checkRaise;

        private double _postFlopAggression;

        private double _postFlopAggressionFreq;

        private double _coldCall;

        private double _limp;

        /// <summary>
        /// The three int counts at the end are stored as read. Nothing here checks that they agree
        /// with one another or with NumHands.
        /// </summary>
        private int _callCount;

        private int _betOrRaiseCount;

        private int _totalActionsCount;

        /// <summary>
        /// All fields start at 0, 0m, 0.0 or false until Populate runs.
        /// </summary>
        public SessionStats()
        {
        }

        public int SessionID
        {
            get
            {
                return this._sessionID;
            }
            set
            {
                // Each setter in this class follows the same pattern: it stores and notifies only
                // when the new value differs, naming the property in a one-element array passed to
                // NotifyChanged.
                if (this._sessionID != value)
                {
                    // The string passed must match the property's name. The compiler does not
                    // check it, so renaming a property means editing this literal too.
                    this._sessionID = value;
                    this.NotifyChanged(new string[]
                    {
                        "SessionID"
                    });
                }
            }
        }

        public decimal SmallBlind
        {
            get
            {
                return this._smallBlind;
            }
            set
            {
                // Populate assigns through this setter, so on a fresh object a row whose
                // SmallBlind is 0 fires no notification, because the field already holds 0.
                if (this._smallBlind != value)
                {
                    this._smallBlind = value;
                    this.NotifyChanged(new string[]
                    {
                        "SmallBlind"
                    });
                }
            }
        }

        public decimal BigBlind
        {
            get
            {
                return this._bigBlind;
            }
            set
            {
                if (this._bigBlind != value)
                {
                    this._bigBlind = value;
                    this.NotifyChanged(new string[]
                    {
                        "BigBlind"
                    });
                }
            }
        }

        public int GameTypeID
        {
            get
            {
                return this._gameTypeID;
            }
            set
            {
                if (this._gameTypeID != value)
                {
                    this._gameTypeID = value;
                    this.NotifyChanged(new string[]
                    {
                        "GameTypeID"
                    });
                }
            }
        }

        public bool HasNotes
        {
            get
            {
                return this._hasNotes;
            }
            set
            {
                // For a bool on a fresh object, only loading true counts as a change; loading
                // false is silent.
                if (this._hasNotes != value)
                {
                    this._hasNotes = value;
                    this.NotifyChanged(new string[]
                    {
                        "HasNotes"
                    });
                }
            }
        }

        public decimal CashProfit
        {
            get
            {
                return this._cashProfit;
            }
            set
            {
                if (this._cashProfit != value)
                {
                    this._cashProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "CashProfit"
                    });
                }
            }
        }

        public decimal ChipProfit
        {
            get
            {
                return this._chipProfit;
            }
            set
            {
                if (this._chipProfit != value)
                {
                    this._chipProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "ChipProfit"
                    });
                }
            }
        }

        public decimal Rake
        {
            get
            {
                return this._rake;
            }
            set
            {
                if (this._rake != value)
                {
                    this._rake = value;
                    this.NotifyChanged(new string[]
                    {
                        "Rake"
                    });
                }
            }
        }

        public int NumHands
        {
            get
            {
                return this._numHands;
            }
            set
            {
                if (this._numHands != value)
                {
                    this._numHands = value;
                    this.NotifyChanged(new string[]
                    {
                        "NumHands"
                    });
                }
            }
        }

        public decimal BBProfit
        {
            get
            {
                return this._bbProfit;
            }
            set
            {
                // BBProfit is read from its own column, not computed here from CashProfit and
                // BigBlind.
                if (this._bbProfit != value)
                {
                    this._bbProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "BBProfit"
                    });
                }
            }
        }

        public double VPIP
        {
            get
            {
                return this._vpip;
            }
            set
            {
                // VPIP and the other double values are taken as given. The setter enforces no
                // range such as 0 to 1 or 0 to 100.
                if (this._vpip != value)
                {
                    this._vpip = value;
                    this.NotifyChanged(new string[]
                    {
                        "VPIP"
                    });
                }
            }
        }

        public double RPF
        {
            get
            {
                return this._rpf;
            }
            set
            {
                if (this._rpf != value)
                {
                    this._rpf = value;
                    this.NotifyChanged(new string[]
                    {
                        "RPF"
                    });
                }
            }
        }

        public double WSD
        {
            get
            {
                return this._wsd;
            }
            set
            {
                if (this._wsd != value)
                {
                    this._wsd = value;
                    this.NotifyChanged(new string[]
                    {
                        "WSD"
                    });
                }
            }
        }

        public double WSDWon
        {
            get
            {
                return this._wsdWon;
            }
            set
            {
                if (this._wsdWon != value)
                {
                    this._wsdWon = value;
                    this.NotifyChanged(new string[]
                    {
                        "WSDWon"
                    });
                }
            }
        }

        public double WOSDWon
        {
            get
            {
                return this._wosdWon;
            }
            set
            {
                if (this._wosdWon != value)
                {
                    this._wosdWon = value;
                    this.NotifyChanged(new string[]
                    {
                        "WOSDWon"
                    });
                }
            }
        }

        public decimal WSDCashProfit
        {
            get
            {
                return this._wsdCashProfit;
            }
            set
            {
                if (this._wsdCashProfit != value)
                {
                    this._wsdCashProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "WSDCashProfit"
                    });
                }
            }
        }

        public decimal WSDChipProfit
        {
            get
            {
                return this._wsdChipProfit;
            }
            set
            {
                if (this._wsdChipProfit != value)
                {
                    this._wsdChipProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "WSDChipProfit"
                    });
                }
            }
        }

        public decimal WOSDCashProfit
        {
            get
            {
                return this._wosdCashProfit;
            }
            set
            {
                if (this._wosdCashProfit != value)
                {
                    this._wosdCashProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "WOSDCashProfit"
                    });
                }
            }
        }

        public decimal WOSDChipProfit
        {
            get
            {
                return this._wosdChipProfit;
            }
            set
            {
                if (this._wosdChipProfit != value)
                {
                    this._wosdChipProfit = value;
                    this.NotifyChanged(new string[]
                    {
                        "WOSDChipProfit"
                    });
                }
            }
        }

        public double SawFlop
        {
            get
            {
                return this._sawFlop;
            }
            set
            {
                if (this._sawFlop != value)
                {
                    this._sawFlop = value;
                    this.NotifyChanged(new string[]
                    {
                        "SawFlop"
                    });
                }
            }
        }

        public double ThreeBet
        {
            get
            {
                return this._threeBet;
            }
            set
            {
                if (this._threeBet != value)
                {
                    this._threeBet = value;
                    this.NotifyChanged(new string[]
                    {
                        "ThreeBet"
                    });
                }
            }
        }

        public double ThreeBetFold
        {
            get
            {
                return this._threeBetFold;
            }
            set
            {
                if (this._threeBetFold != value)
                {
                    this._threeBetFold = value;
                    this.NotifyChanged(new string[]
                    {
                        "ThreeBetFold"
                    });
                }
            }
        }

        public double FourBet
        {
            get
            {
                return this._fourBet;
            }
            set
            {
                if (this._fourBet != value)
                {
                    this._fourBet = value;
                    this.NotifyChanged(new string[]
                    {
                        "FourBet"
                    });
                }
            }
        }

        public double FourBetFold
        {
            get
            {
                return this._fourBetFold;
            }
            set
            {
                if (this._fourBetFold != value)
                {
                    this._fourBetFold = value;
                    this.NotifyChanged(new string[]
                    {
                        "FourBetFold"
                    });
                }
            }
        }

        public double StealAttempt
        {
            get
            {
                return this._stealAttempt;
            }
            set
            {
                if (this._stealAttempt != value)
                {
                    this._stealAttempt = value;
                    this.NotifyChanged(new string[]
                    {
                        "StealAttempt"
                    });
                }
            }
        }

        public double StealSuccess
        {
            get
            {
                return this._stealSuccess;
            }
            set
            {
                if (this._stealSuccess != value)
                {
                    this._stealSuccess = value;
                    this.NotifyChanged(new string[]
                    {
                        "StealSuccess"
                    });
                }
            }
        }

        public double AllIn
        {
            get
            {
                return this._allIn;
            }
            set
            {
                if (this._allIn != value)
                {
                    this._allIn = value;
                    this.NotifyChanged(new string[]
                    {
                        "AllIn"
                    });
                }
            }
        }

        public double AllInSuccess
        {
            get
            {
                return this._allInSuccess;
            }
            set
            {
                if (this._allInSuccess != value)
                {
                    this._allInSuccess = value;
                    this.NotifyChanged(new string[]
                    {
                        "AllInSuccess"
                    });
                }
            }
        }

        public double CheckRaise
        {
            get
            {
                return this._checkRaise;
            }
            set
            {
                if (this._checkRaise != value)
                {
                    this._checkRaise = value;
                    this.NotifyChanged(new string[]
                    {
                        "CheckRaise"
                    });
                }
            }
        }

        public double PostFlopAggression
        {
            get
            {
                return this._postFlopAggression;
            }
            set
            {
                if (this._postFlopAggression != value)
                {
                    this._postFlopAggression = value;
                    this.NotifyChanged(new string[]
                    {
                        "PostFlopAggression"
                    });
                }
            }
        }

        public double PostFlopAggressionFreq
        {
            get
            {
                return this._postFlopAggressionFreq;
            }
            set
            {
                if (this._postFlopAggressionFreq != value)
                {
                    this._postFlopAggressionFreq = value;
                    this.NotifyChanged(new string[]
                    {
                        "PostFlopAggressionFreq"
                    });
                }
            }
        }

        public double ColdCall
        {
            get
            {
                return this._coldCall;
            }
            set
            {
                if (this._coldCall != value)
                {
                    this._coldCall = value;
                    this.NotifyChanged(new string[]
                    {
                        "ColdCall"
                    });
                }
            }
        }

        public double Limp
        {
            get
            {
                return this._limp;
            }
            set
            {
                if (this._limp != value)
                {
                    this._limp = value;
                    this.NotifyChanged(new string[]
                    {
                        "Limp"
                    });
                }
            }
        }

        public int CallCount
        {
            get
            {
                return this._callCount;
            }
            set
            {
                if (this._callCount != value)
                {
                    this._callCount = value;
                    this.NotifyChanged(new string[]
                    {
                        "CallCount"
                    });
                }
            }
        }

        public int BetOrRaiseCount
        {
            get
            {
                return this._betOrRaiseCount;
            }
            set
            {
                if (this._betOrRaiseCount != value)
                {
                    this._betOrRaiseCount = value;
                    this.NotifyChanged(new string[]
                    {
                        "BetOrRaiseCount"
                    });
                }
            }
        }

        public int TotalActionsCount
        {
            get
            {
                return this._totalActionsCount;
            }
            set
            {
                if (this._totalActionsCount != value)
                {
                    this._totalActionsCount = value;
                    this.NotifyChanged(new string[]
                    {
                        "TotalActionsCount"
                    });
                }
            }
        }

        /// <summary>
        /// The only factory in the class. It never returns null, but a null row passed here reaches
        /// Populate, where the first indexer access throws NullReferenceException.
        /// </summary>
        public static SessionStats Create(DataRow sessionStatsRow)
        {
            // A fresh object means each property starts at its default, so Populate fires
            // notifications only for columns whose value differs from that default.
            SessionStats sessionStats = new SessionStats();
            sessionStats.Populate(sessionStatsRow);
            return sessionStats;
        }

        public bool Save()
        {
            bool retVal = true;
            return retVal;
        }

        /// <summary>
        /// Reads 36 named columns in a fixed order. A missing column makes the DataRow indexer
        /// throw ArgumentException, and a DBNull in any column makes its Convert call throw
        /// InvalidCastException; either way, the properties assigned before it keep their new
        /// values.
        /// </summary>
        private void Populate(DataRow sessionStatsRow)
        {
            // Convert.ToInt32 accepts int, long, decimal, double or numeric text from the column.
            // A long beyond the Int32 range throws OverflowException.
            this.SessionID = Convert.ToInt32(sessionStatsRow["SessionID"]);
            // Convert.ToDecimal accepts decimal, double, int or numeric text. A double beyond the
            // decimal range throws OverflowException.
            this.SmallBlind = Convert.ToDecimal(sessionStatsRow["SmallBlind"]);
            // Nothing ties BigBlind to SmallBlind, so a row with SmallBlind 1 and BigBlind 0.5
            // loads unchanged.
            this.BigBlind = Convert.ToDecimal(sessionStatsRow["BigBlind"]);
            // GameTypeID is kept only as a number; no lookup of the game type happens here.
            this.GameTypeID = Convert.ToInt32(sessionStatsRow["GameTypeID"]);
            // A bit column arrives as bool. An integer column also works, with any nonzero value
            // read as true.
            this.HasNotes = Convert.ToBoolean(sessionStatsRow["HasNotes"]);
            // Convert.ToDecimal from a double column rounds to the double's shortest significant
            // digits, so a stored 0.1 arrives as 0.1 rather than its binary approximation.
            this.CashProfit = Convert.ToDecimal(sessionStatsRow["CashProfit"]);
            this.ChipProfit = Convert.ToDecimal(sessionStatsRow["ChipProfit"]);
            this.Rake = Convert.ToDecimal(sessionStatsRow["Rake"]);
            // NumHands may be zero; nothing in this class divides by it.
            this.NumHands = Convert.ToInt32(sessionStatsRow["NumHands"]);
            // BBProfit is taken as stored. For example, a row with CashProfit 10 and BigBlind 0.5
            // yields 20 here only if the BBProfit column already says 20.
            this.BBProfit = Convert.ToDecimal(sessionStatsRow["BBProfit"]);
            this.VPIP = Convert.ToDouble(sessionStatsRow["VPIP"]);
            // RPF, WSD, WSDWon and WOSDWon follow VPIP's conversion, and a column already typed
            // double passes through unchanged.
            this.RPF = Convert.ToDouble(sessionStatsRow["RPF"]);
            this.WSD = Convert.ToDouble(sessionStatsRow["WSD"]);
            this.WSDWon = Convert.ToDouble(sessionStatsRow["WSDWon"]);
            this.WOSDWon = Convert.ToDouble(sessionStatsRow["WOSDWon"]);
            // The four split amounts from WSDCashProfit to WOSDChipProfit go through the same
            // decimal conversion as CashProfit.
            this.WSDCashProfit = Convert.ToDecimal(sessionStatsRow["WSDCashProfit"]);
            this.WSDChipProfit = Convert.ToDecimal(sessionStatsRow["WSDChipProfit"]);
            this.WOSDCashProfit = Convert.ToDecimal(sessionStatsRow["WOSDCashProfit"]);
            this.WOSDChipProfit = Convert.ToDecimal(sessionStatsRow["WOSDChipProfit"]);
            // The block from SawFlop to Limp uses the same double conversion. A text column is
            // parsed with the current culture, so a comma decimal separator works only where that
            // culture uses one.
            this.SawFlop = Convert.ToDouble(sessionStatsRow["SawFlop"]);
            this.ThreeBet = Convert.ToDouble(sessionStatsRow["ThreeBet"]);
            this.ThreeBetFold = Convert.ToDouble(sessionStatsRow["ThreeBetFold"]);
            this.FourBet = Convert.ToDouble(sessionStatsRow["FourBet"]);
            this.FourBetFold = Convert.ToDouble(sessionStatsRow["FourBetFold"]);
            // StealAttempt and StealSuccess come from separate columns, and neither is derived
            // from the other. A success of 0.6 with attempts of 0 loads as given.
            this.StealAttempt = Convert.ToDouble(sessionStatsRow["StealAttempt"]);
            this.StealSuccess = Convert.ToDouble(sessionStatsRow["StealSuccess"]);
            this.AllIn = Convert.ToDouble(sessionStatsRow["AllIn"]);
            this.AllInSuccess = Convert.ToDouble(sessionStatsRow["AllInSuccess"]);
            this.CheckRaise = Convert.ToDouble(sessionStatsRow["CheckRaise"]);
            this.PostFlopAggression = Convert.ToDouble(sessionStatsRow["PostFlopAggression"]);
            this.PostFlopAggressionFreq = Convert.ToDouble(sessionStatsRow["PostFlopAggressionFreq"]);
            // ColdCall and Limp close the double block; like the rest, they accept any value,
            // negative ones included.
            this.ColdCall = Convert.ToDouble(sessionStatsRow["ColdCall"]);
            this.Limp = Convert.ToDouble(sessionStatsRow["Limp"]);
            // The last three counts are read as ints, so a decimal column holding 7.5 arrives as 8
            // through round-half-to-even.
            this.CallCount = Convert.ToInt32(sessionStatsRow["CallCount"]);
            this.BetOrRaiseCount = Convert.ToInt32(sessionStatsRow["BetOrRaiseCount"]);
            // Populate sets no base-class flags, so IsNew and the other flags keep the values the
            // object started with.
            this.TotalActionsCount = Convert.ToInt32(sessionStatsRow["TotalActionsCount"]);
        }
    }
}
