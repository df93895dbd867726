/*
 * Holds one player's record for one poker hand and converts it between object properties and the
 * packed integer columns of a data row. Populate reads a DataRow and unpacks the hole and board
 * cards, the hand value words, the position bits and two betting words into separate properties.
 * It then builds card bit masks and picks FinalHand from how many board cards are present. Save
 * runs the reverse: it repacks the position and betting booleans into PositionFlags, BettingFlags
 * and BettingFlags2, calls EndEdit, and then inserts or updates through the data layer object
 * depending on the IsNew and IsDirty state from the base class. The four per-stage bet words are
 * shared state, written by SetFlagForStage, by RPF and by the unpacking code, and read by the
 * packing code.
 */
using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL
{
    /// <summary>
    /// HandPlayer passes data and also does some processing - could be two classes
    /// </summary>
    public class HandPlayer : TrackerEntityBase
    {
        /// <summary>
        /// Starts as an empty string rather than null, so PlayerName can be read before Populate
        /// runs.
        /// </summary>
        private string _playerName = String.Empty;
        private int _playerID;
        private DateTime _startTime;
        private bool _isInHand;
        private bool _wonOrSplitPot;
        private decimal _betInThisRound = (decimal)0.0;
        private bool _hasFolded;
        private int _handID;
        private int _sessionID;
        private bool _vpip;
        private int _position;
        private int _seatNo;
        private decimal _potAmount;
        /// <summary>
        /// Two hole card slots, where -1 marks an empty slot; ConvertCardsToInt skips -1 entries,
        /// and the decoders return -1 for a 6-bit field that holds zero.
        /// </summary>
        private int[] _cards = {-1,-1};
        /// <summary>
        /// One bit per card index, built in Populate as 1 shifted left by the card value; decoded
        /// cards range from -1 to 62, and only values of 0 or more are shifted, so the bit stays
        /// within the 64-bit word.
        /// </summary>
        private ulong _cardsFlags;
        private int _cardsTypeID;
        /// <summary>
        /// Five board card slots; Populate treats a filled slot 4, 3 or 2 as the river, turn or
        /// flop having been dealt when it picks FinalHand.
        /// </summary>
        private int[] _tableCards = {-1,-1,-1,-1,-1};
        private ulong _tableCardsFlags;
        private decimal _profit;
        private decimal _rake;
        private decimal _startStack;
        private int _numPlayers;
        private bool _hasNotes;
        private int _gameTypeID;
        private ProfitObject _profitObject;
        private decimal _smallBlindAmount;
        private decimal _bigBlindAmount;
        /// <summary>
        /// The flop, turn and river hand values are stored with their flags in one column, with the
        /// value in the low 4 bits, so only values 0 to 15 come back unchanged from the column.
        /// </summary>
        private int _handFlop = 0;
        private int _handFlopFlags = 0;
        private int _handTurn = 0;
        private int _handTurnFlags = 0;
        private int _handRiver = 0;
        /// <summary>
        /// Holds whichever of the flop, turn or river hand values was set last, because those
        /// setters write here; Populate then overwrites it based on the board card count.
        /// </summary>
        private int _finalHand = 0;

        // position flags
        private int _positionFlags = 0;
        
        private Positions.PosType _positionType;
        private bool _smallBlind = false;
        private bool _bigBlind = false;
        private bool _button = false;
        private bool _cutoff = false;
        private bool _utg = false;

        // betting flags
        private int _bettingFlags = 0;
        /// <summary>
        /// BettingFlags holds preflop bits 0-9, flop bits 10-19 and the GeneralBetFlags booleans in
        /// bits 20-28; BettingFlags2 holds turn bits 0-9, river bits 10-19 and the GeneralBetFlags2
        /// booleans in bits 20-25.
        /// </summary>
        private int _bettingFlags2 = 0;

        private bool _wentToShowdown = false;
        private bool _allIn = false;
        private bool _stealOpp = false;
        private bool _stealAttempt = false;
        private bool _stealSuccess = false;
        private bool _threeBetFaced = false;
        private bool _fourBetFaced = false;
        private bool _limp = false;
        private bool _coldCall = false;
        private bool _sawFlop = false;
        private bool _threeBet = false;
        private bool _threeBetFold = false;
        private bool _fourBet = false;
        private bool _fourBetFold = false;
        private bool _checkRaise = false;

        /// <summary>
        /// These counters are copied straight to and from their own columns, with no packing.
        /// </summary>
        private int _callCount;
        private int _raiseCount;
        private int _totalActions;
        /// <summary>
        /// Per-stage bet words that use the BetFlags values as bit indexes; each word must fit in
        /// 10 bits, because the packing shifts the next stage in 10 bits higher without masking.
        /// </summary>
        private int _preFlopBetFlags;
        private int _flopBetFlags;
        private int _turnBetFlags;
        private int _riverBetFlags;

        /// <summary>
        ///  General betting flags stored in BettingFlags
        /// </summary>
        public enum GeneralBetFlags
        {
            /// <summary>
            /// Member order matches the packed layout: the bit in BettingFlags is the enum value
            /// plus 20, so WentToShowdown (0) is bit 20 and ColdCall (8) is bit 28.
            /// </summary>
            WentToShowdown = 0,
            AllIn,
            StealOpp,
            StealAttempt,
            StealSuccess,
            ThreeBetFaced,
            FourBetFaced,
            Limp,
            ColdCall
        }

        /// <summary>
        /// General betting flags stored in BettingFlags2
        /// </summary>
        public enum GeneralBetFlags2
        {
            /// <summary>
            /// As with GeneralBetFlags, the bit in BettingFlags2 is the enum value plus 20, so
            /// SawFlop (0) is bit 20 and CheckRaise (5) is bit 25.
            /// </summary>
            SawFlop = 0,
            ThreeBet,
            ThreeBetFold,
            FourBet,
            FourBetFold,
            CheckRaise
        }

        /// <summary>
        /// Betting flags for each hand stage
        /// </summary>
        public enum BetFlags
        {
            /// <summary>
            /// Each value is a bit index within a stage word. For example, Raised is 3, so a
            /// preflop raise sets bit 3 of PreFlopBetFlags, and after packing that becomes bit 3 of
            /// BettingFlags, while a flop raise becomes bit 13.
            /// </summary>
            Folded = 0,             // Whether player folded (1) or didn't (0)
            Checked,                // Whether player checked flop/turn/river (1)
            Called,                 // Whether player called a bet      (1)
            Raised,                 // Whether player raised a bet      (1)
            ThreeBet,               // Whether player rethrew a bet     (1)
            FourBet,                // Whether player rerethrew a bet   (1)
            FoldToRaise,            // Whether player folded to a bet   (1)
            FoldToThreeBet,         // Whether player folded to a rethrew bet (1)
            FoldToFourBet,          // Whether player folded to a rerethrew bet (1)
            /// <summary>
            /// TotalBetFlags is 9, the count of real flags. BetFlagsAllocSpace is the width of 10
            /// bits that each stage gets in the packed words, which leaves one spare bit per stage.
            /// </summary>
            TotalBetFlags,

            // total number of bits allocated to each stage
            BetFlagsAllocSpace = 10 
        }
        
        /// <summary>
        /// HandStage enum
        /// </summary>
        public enum HandStage
        {
            /// <summary>
            /// All is 0, and SetFlagForStage and GetFlagForStage apply it to every one of the four
            /// stage words instead of one.
            /// </summary>
            All = 0,
            PreFlop = 1,
            Flop,
            Turn,
            River
        }

        /// <summary>
        /// HandStage enum includes flags
        /// </summary>
        public enum HandStageFlags
        {
            GutShotDraw = 0x1,
            OEStraightDraw = 0x2,
            FlushDraw = 0x3,

            GutShotDraw_Two = 0x4,
            OEStraightDraw_Two = 0x5,
            FlushDraw_Two = 0x6,
        }

        /// <summary>
        /// The stage words already hold zero, so these property assignments find no change and
        /// raise no notification.
        /// </summary>
        public HandPlayer()
        {
            PreFlopBetFlags = 0;
            FlopBetFlags = 0;
            RiverBetFlags = 0;
            TurnBetFlags = 0;
        }

        #region Properties
        /// <summary>
        /// Every property follows this pattern: it compares with the stored value and assigns and
        /// calls NotifyChanged with the property name only on a real change, so assigning the same
        /// value again raises nothing.
        /// </summary>
        public int PlayerID
        {
            get { return _playerID; }
            set
            {
                if(_playerID != value)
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
                if(_playerName != value)
                {
                    _playerName = value;
                    NotifyChanged("PlayerName"); 
                }
            }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                if(_startTime != value)
                {
                    _startTime = value;
                    NotifyChanged("StartTime"); 
                }
            }
        }

        public bool IsInHand
        {
            get { return _isInHand; }
            set
            {
                if(_isInHand != value)
                {
                    _isInHand = value;
                    NotifyChanged("IsInHand"); 
                }
            }
        }

        public bool WonOrSplitPot
        {
            get { return _wonOrSplitPot; }
            set
            {
                if(_wonOrSplitPot != value)
                {
                    _wonOrSplitPot = value;
                    NotifyChanged("WonOrSplitPot"); 
                }
            }
        }

        public decimal BetInThisRound
        {
            get { return _betInThisRound; }
            set
            {
                if(_betInThisRound != value)
                {
                    _betInThisRound = value;
                    NotifyChanged("BetInThisRound"); 
                }
            }
        }

        public bool HasFolded
        {
            get { return _hasFolded; }
            set
            {
                if(_hasFolded != value)
                {
                    _hasFolded = value;
                    NotifyChanged("HasFolded"); 
                }
            }
        }

        public int HandID
        {
            get { return _handID; }
            set
            {
                if(_handID != value)
                {
                    _handID = value;
                    NotifyChanged("HandID"); 
                }
            }
        }

        public int SessionID
        {
            get { return _sessionID; }
            set
            {
                if(_sessionID != value)
                {
                    _sessionID = value;
                    NotifyChanged("SessionID"); 
                }
            }
        }

        public bool VPIP
        {
            get { return _vpip; }
            set
            {
                if(_vpip != value)
                {
                    _vpip = value;
                    NotifyChanged("VPIP"); 
                }
            }
        }

        /// <summary>
        /// RPF has no field of its own. It reads and writes the Raised bit of PreFlopBetFlags, so
        /// it appears in BettingFlags bit 3 after packing. Because SetFlagForStage only ORs bits
        /// in, setting RPF to false after it was true leaves the bit set.
        /// </summary>
        public bool RPF
        {
            get { return GetFlagForStage(HandStage.PreFlop, BetFlags.Raised); }
            set
            {
                if (GetFlagForStage(HandStage.PreFlop, BetFlags.Raised) != value)
                {
                    SetFlagForStage(HandStage.PreFlop, BetFlags.Raised, value);
                    NotifyChanged("RPF"); 
                }
            }
        }

        public int Position
        {
            get { return _position; }
            set
            {
                if(_position != value)
                {
                    _position = value;
                    NotifyChanged("Position"); 
                }
            }
        }

        public int SeatNo
        {
            get { return _seatNo; }
            set
            {
                if(_seatNo != value)
                {
                    _seatNo = value;
                    NotifyChanged("SeatNo"); 
                }
            }
        }

        public decimal PotAmount
        {
            get { return _potAmount; }
            set
            {
                if(_potAmount != value)
                {
                    _potAmount = value;
                    NotifyChanged("PotAmount"); 
                }
            }
        }

        /// <summary>
        /// The comparison is by array reference. Assigning a new array with the same contents still
        /// notifies, while changing elements in place raises nothing and does not rebuild
        /// CardsFlags.
        /// </summary>
        public int[] Cards
        {
            get { return _cards; }
            set
            {
                if(_cards != value)
                {
                    _cards = value;
                    NotifyChanged("Cards"); 
                }
            }
        }

        public ulong CardsFlags
        {
            get { return _cardsFlags; }
            set
            {
                if(_cardsFlags != value)
                {
                    _cardsFlags = value;
                    NotifyChanged("CardsFlags"); 
                }
            }
        }

        public int CardsTypeID
        {
            get { return _cardsTypeID; }
            set
            {
                if(_cardsTypeID != value)
                {
                    _cardsTypeID = value;
                    NotifyChanged("CardsTypeID"); 
                }
            }
        }

        /// <summary>
        /// As with Cards, the comparison is by reference; Populate assigns a fresh five-slot array
        /// from ConvertIntToTableCards each time it runs.
        /// </summary>
        public int[] TableCards
        {
            get { return _tableCards; }
            set
            {
                if(_tableCards != value)
                {
                    _tableCards = value;
                    NotifyChanged("TableCards"); 
                }
            }
        }

        public ulong TableCardsFlags
        {
            get { return _tableCardsFlags; }
            set
            {
                if(_tableCardsFlags != value)
                {
                    _tableCardsFlags = value;
                    NotifyChanged("TableCardsFlags"); 
                }
            }
        }

        public decimal Profit
        {
            get { return _profit; }
            set
            {
                if(_profit != value)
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
                if(_rake != value)
                {
                    _rake = value;
                    NotifyChanged("Rake"); 
                }
            }
        }

        public decimal StartStack
        {
            get { return _startStack; }
            set
            {
                if(_startStack != value)
                {
                    _startStack = value;
                    NotifyChanged("StartStack"); 
                }
            }
        }

        /// <summary>
        /// Besides its own field, this setter overwrites _finalHand without raising a FinalHand
        /// notification. HandTurn and HandRiver do the same, so whichever of the three changed last
        /// decides FinalHand until something sets it directly.
        /// </summary>
        public int HandFlop
        {
            get { return _handFlop; }
            set
            {
                if(_handFlop != value)
                {
                    _handFlop = value;
                    _finalHand = _handFlop;
                    NotifyChanged("HandFlop"); 
                }
            }
        }

        public int HandFlopFlags
        {
            get { return _handFlopFlags; }
            set
            {
                if(_handFlopFlags != value)
                {
                    _handFlopFlags = value;
                    NotifyChanged("HandFlopFlags"); 
                }
            }
        }

        public int HandTurn
        {
            get { return _handTurn; }
            set
            {
                if(_handTurn != value)
                {
                    _handTurn = value;
                    _finalHand = _handTurn;
                    NotifyChanged("HandTurn"); 
                }
            }
        }

        public int HandTurnFlags
        {
            get { return _handTurnFlags; }
            set
            {
                if(_handTurnFlags != value)
                {
                    _handTurnFlags = value;
                    NotifyChanged("HandTurnFlags"); 
                }
            }
        }
        
        public int HandRiver
        {
            get { return _handRiver; }
            set
            {
                if(_handRiver != value)
                {
                    _handRiver = value;
                    _finalHand = _handRiver;
                    NotifyChanged("HandRiver"); 
                }
            }
        }

        /// <summary>
        /// Populate sets this explicitly after the stage values are loaded, so the value reflects
        /// the last street with board cards rather than the order of the stage setters.
        /// </summary>
        public int FinalHand 
        { 
            get { return _finalHand; }
            set
            {
                if(_finalHand != value)
                {
                    _finalHand = value;
                    NotifyChanged("FinalHand"); 
                }
            }
        }

        public int NumPlayers 
        { 
            get { return _numPlayers; }
            set
            {
                if(_numPlayers != value)
                {
                    _numPlayers = value;
                    NotifyChanged("NumPlayers"); 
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

        public int GameTypeID
        {
            get { return _gameTypeID; }
            set
            {
                if (_gameTypeID != value)
                {
                    _gameTypeID = value;
                    NotifyChanged("GameTypeID");
                }
            }
        }

        public ProfitObject ProfitObject
        {
            get { return _profitObject; }
            set
            {
                if (_profitObject != value)
                {
                    _profitObject = value;
                    NotifyChanged("ProfitObject");
                }
            }
        }

        public decimal SmallBlindAmount
        {
            get { return _smallBlindAmount; }
            set
            {
                if (_smallBlindAmount != value)
                {
                    _smallBlindAmount = value;
                    NotifyChanged("SmallBlindAmount");
                }
            }
        }

        public decimal BigBlindAmount
        {
            get { return _bigBlindAmount; }
            set
            {
                if (_bigBlindAmount != value)
                {
                    _bigBlindAmount = value;
                    NotifyChanged("BigBlindAmount");
                }
            }
        }

        /// <summary>
        /// Save rebuilds this from SmallBlind, BigBlind, Button, Cutoff, UTG and PositionType, so a
        /// value assigned directly is replaced at the next Save. Populate decodes it back into
        /// those properties.
        /// </summary>
        public int PositionFlags
        {
            get { return _positionFlags; }
            set
            {
                if (_positionFlags != value)
                {
                    _positionFlags = value;
                    NotifyChanged("PositionFlags");
                }
            }
        }

        /// <summary>
        /// It is stored only through bits 5-7 of PositionFlags; Unknown, or any other value, sets
        /// none of those bits.
        /// </summary>
        public Positions.PosType PositionType
        {
            get { return _positionType; }
            set
            {
                if (_positionType != value)
                {
                    _positionType = value;
                    NotifyChanged("PositionType");
                }
            }
        }

        public bool SmallBlind
        {
            get { return _smallBlind; }
            set
            {
                if (_smallBlind != value)
                {
                    _smallBlind = value;
                    NotifyChanged("SmallBlind");
                }
            }
        }

        public bool BigBlind
        {
            get { return _bigBlind; }
            set
            {
                if (_bigBlind != value)
                {
                    _bigBlind = value;
                    NotifyChanged("BigBlind");
                }
            }
        }

        public bool Button
        {
            get { return _button; }
            set
            {
                if (_button != value)
                {
                    _button = value;
                    NotifyChanged("Button");
                }
            }
        }

        public bool Cutoff
        {
            get { return _cutoff; }
            set
            {
                if (_cutoff != value)
                {
                    _cutoff = value;
                    NotifyChanged("Cutoff");
                }
            }
        }

        public bool UTG
        {
            get { return _utg; }
            set
            {
                if (_utg != value)
                {
                    _utg = value;
                    NotifyChanged("UTG");
                }
            }
        }

        /// <summary>
        /// Save recomputes this from PreFlopBetFlags, FlopBetFlags and the nine general booleans
        /// before writing, so the stored column always follows those properties.
        /// </summary>
        public int BettingFlags
        {
            get { return _bettingFlags; }
            set
            {
                if (_bettingFlags != value)
                {
                    _bettingFlags = value;
                    NotifyChanged("BettingFlags");
                }
            }
        }

        /// <summary>
        /// Save recomputes this from TurnBetFlags, RiverBetFlags and the six booleans of the second
        /// group.
        /// </summary>
        public int BettingFlags2
        {
            get { return _bettingFlags2; }
            set
            {
                if (_bettingFlags2 != value)
                {
                    _bettingFlags2 = value;
                    NotifyChanged("BettingFlags2");
                }
            }
        }

        public bool WentToShowdown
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

        public bool AllIn
        {
            get { return _allIn; }
            set
            {
                if (_allIn != value)
                {
                    _allIn = value;
                    NotifyChanged("AllIn");
                }
            }
        }

        public bool StealOpp
        {
            get { return _stealOpp; }
            set
            {
                if (_stealOpp != value)
                {
                    _stealOpp = value;
                    NotifyChanged("StealOpp");
                }
            }
        }

        public bool StealAttempt
        {
            get { return _stealAttempt; }
            set
            {
                if (_stealAttempt != value)
                {
                    _stealAttempt = value;
                    NotifyChanged("StealAttempt");
                }
            }
        }

        public bool StealSuccess
        {
            get { return _stealSuccess; }
            set
            {
                if (_stealSuccess != value)
                {
                    _stealSuccess = value;
                    NotifyChanged("StealSuccess");
                }
            }
        }

        public bool ThreeBetFaced
        {
            get { return _threeBetFaced; }
            set
            {
                if (_threeBetFaced != value)
                {
                    _threeBetFaced = value;
                    NotifyChanged("ThreeBetFaced");
                }
            }
        }

        public bool FourBetFaced
        {
            get { return _fourBetFaced; }
            set
            {
                if (_fourBetFaced != value)
                {
                    _fourBetFaced = value;
                    NotifyChanged("FourBetFaced");
                }
            }
        }

        public bool Limp
        {
            get { return _limp; }
            set
            {
                if (_limp != value)
                {
                    _limp = value;
                    NotifyChanged("Limp");
                }
            }
        }

        public bool ColdCall
        {
            get { return _coldCall; }
            set
            {
                if (_coldCall != value)
                {
                    _coldCall = value;
                    NotifyChanged("ColdCall");
                }
            }
        }

        public bool SawFlop
        {
            get { return _sawFlop; }
            set
            {
                if (_sawFlop != value)
                {
                    _sawFlop = value;
                    NotifyChanged("SawFlop");
                }
            }
        }

        public bool ThreeBet
        {
            get { return _threeBet; }
            set
            {
                if (_threeBet != value)
                {
                    _threeBet = value;
                    NotifyChanged("ThreeBet");
                }
            }
        }

        public bool ThreeBetFold
        {
            get { return _threeBetFold; }
            set
            {
                if (_threeBetFold != value)
                {
                    _threeBetFold = value;
                    NotifyChanged("ThreeBetFold");
                }
            }
        }

        public bool FourBet
        {
            get { return _fourBet; }
            set
            {
                if (_fourBet != value)
                {
                    _fourBet = value;
                    NotifyChanged("FourBet");
                }
            }
        }

        public bool FourBetFold
        {
            get { return _fourBetFold; }
            set
            {
                if (_fourBetFold != value)
                {
                    _fourBetFold = value;
                    NotifyChanged("FourBetFold");
                }
            }
        }

        public bool CheckRaise
        {
            get { return _checkRaise; }
            set
            {
                if (_checkRaise != value)
                {
                    _checkRaise = value;
                    NotifyChanged("CheckRaise");
                }
            }
        }

        /// <summary>
        /// The constructor and ConvertBettingFlagsFromDBFormat assign this, and SetFlagForStage ORs
        /// bits into it; ConvertBettingFlagsToDBFormat copies it unmasked into bits 0-9 of
        /// BettingFlags.
        /// </summary>
        public int PreFlopBetFlags
        {
            get { return _preFlopBetFlags; }
            set
            {
                if (_preFlopBetFlags != value)
                {
                    _preFlopBetFlags = value;
                    NotifyChanged("PreFlopBetFlags");
                }
            }
        }

        public int FlopBetFlags
        {
            get { return _flopBetFlags; }
            set
            {
                if (_flopBetFlags != value)
                {
                    _flopBetFlags = value;
                    NotifyChanged("FlopBetFlags");
                }
            }
        }

        public int TurnBetFlags
        {
            get { return _turnBetFlags; }
            set
            {
                if (_turnBetFlags != value)
                {
                    _turnBetFlags = value;
                    NotifyChanged("TurnBetFlags");
                }
            }
        }

        public int RiverBetFlags
        {
            get { return _riverBetFlags; }
            set
            {
                if (_riverBetFlags != value)
                {
                    _riverBetFlags = value;
                    NotifyChanged("RiverBetFlags");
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

        public int RaiseCount
        {
            get { return _raiseCount; }
            set
            {
                if (_raiseCount != value)
                {
                    _raiseCount = value;
                    NotifyChanged("RaiseCount");
                }
            }
        }

        public int TotalActions
        {
            get { return _totalActions; }
            set
            {
                if (_totalActions != value)
                {
                    _totalActions = value;
                    NotifyChanged("TotalActions");
                }
            }
        }

        /// <summary>
        /// Sets one BetFlags bit in the selected stage word, or in all four when the stage is All.
        /// It only ORs bits in: passing false ORs in zero, so no bit is ever cleared here. For
        /// example, SetFlagForStage(Flop, Called, true) turns FlopBetFlags 0 into 4, since Called
        /// is bit 2.
        /// </summary>
        public void SetFlagForStage(HandStage handStage, BetFlags betFlag, bool value)
        {
            if (handStage == HandStage.All || handStage == HandStage.PreFlop)
                PreFlopBetFlags = PreFlopBetFlags | ((value ? 1 : 0) << ((int)betFlag));
            if (handStage == HandStage.All || handStage == HandStage.Flop)
                FlopBetFlags = FlopBetFlags | ((value ? 1 : 0) << ((int)betFlag));
            if (handStage == HandStage.All || handStage == HandStage.Turn)
                TurnBetFlags = TurnBetFlags | ((value ? 1 : 0) << ((int)betFlag));
            if (handStage == HandStage.All || handStage == HandStage.River)
                RiverBetFlags = RiverBetFlags | ((value ? 1 : 0) << ((int)betFlag));
        }

        /// <summary>
        /// Returns true if the bit is set in the selected stage word. With All, the results for the
        /// four stages are ORed together, so it returns true when any stage has the flag. For
        /// example, Folded set only on the turn gives true for All and Turn and false for PreFlop.
        /// </summary>
        public bool GetFlagForStage(HandStage handStage, BetFlags betFlag)
        {
            bool result = false;
            if (handStage == HandStage.All || handStage == HandStage.PreFlop)
                result |= (PreFlopBetFlags & (1 << ((int)betFlag))) != 0;
            if (handStage == HandStage.All || handStage == HandStage.Flop)
                result |= (FlopBetFlags & (1 << ((int)betFlag))) != 0;
            if (handStage == HandStage.All || handStage == HandStage.Turn)
                result |= (TurnBetFlags & (1 << ((int)betFlag))) != 0;
            if (handStage == HandStage.All || handStage == HandStage.River)
                result |= (RiverBetFlags & (1 << ((int)betFlag))) != 0;

            return result;
        }

        #endregion Properties

        #region Base Class Methods
        /// <summary>
        /// Builds an object from a data row. Populate leaves IsNew false, so a later Save on the
        /// result takes the update path.
        /// </summary>
        public static HandPlayer Create(DataRow handPlayerRow)
        {
            HandPlayer handPlayer = new HandPlayer();
            handPlayer.Populate(handPlayerRow);
            return handPlayer;
        }

        /// <summary>
        /// Returns true only when the data layer reports a successful insert or update; every other
        /// path returns false.
        /// </summary>
        public bool Save()
        {
            bool result = false;
            // Packing has to happen first, so the PositionFlags and BettingFlags columns passed
            // below match the current booleans and stage words.
            ConvertPosFlagsToDBFormat();
            ConvertBettingFlagsToDBFormat();
            EndEdit();
            // Nothing is written while the object is still editing after EndEdit or when IsValid
            // is false.
            if (!IsEditing && IsValid)
            {
                Tracker.DAL.HandPlayer hpDB = new Tracker.DAL.HandPlayer();
                // A record that is deleted and not new is skipped. A new record is inserted even
                // if it is marked deleted.
                if (!IsDeleted || IsNew)
                {
                    if (IsNew)
                    {
                        // HandRiver is packed with zero flags because no river flags property
                        // exists. TableCards, NumPlayers, HasNotes, SessionID and PlayerName are
                        // not among the arguments.
                        if (hpDB.Insert(PlayerID, HandID, VPIP, Position, SeatNo, PotAmount,
                            ConvertCardsToInt(Cards),
                            CardsTypeID, Profit, Rake, StartStack, ConvertHandInfoToDBFormat(HandFlop, HandFlopFlags), 
                            ConvertHandInfoToDBFormat(HandTurn, HandTurnFlags), 
                            ConvertHandInfoToDBFormat(HandRiver, 0), 
                            PositionFlags, BettingFlags, BettingFlags2, CallCount, RaiseCount, TotalActions))
                        {
                            // Clearing IsNew sends the next Save down the update branch instead of
                            // inserting again.
                            IsNew = false;
                            result = true;
                        }
                    }
                    else if (IsDirty && hpDB.Update(PlayerID, HandID, VPIP, Position,
                        SeatNo, PotAmount, ConvertCardsToInt(Cards), 
                        CardsTypeID, Profit, Rake, StartStack, ConvertHandInfoToDBFormat(HandFlop, HandFlopFlags), 
                        ConvertHandInfoToDBFormat(HandTurn, HandTurnFlags), 
                        ConvertHandInfoToDBFormat(HandRiver, 0), 
                        PositionFlags, BettingFlags, BettingFlags2, CallCount, RaiseCount, TotalActions))
                        result = true;
                }
            }

            return result;
        }
        #endregion

        #region Private Methods

        // Each card is stored in 6 bits, starting from the least significant bit.
        // Values are offset by one so that 0 means no card.
        private int ConvertCardsToInt(int[] cards)
        {
            // Packs each real card into the next 6-bit field as the card value plus one, so zero
            // means no card. For example, {3, 10} becomes 4 + (11 << 6) = 708.
            int result = 0;

            int cardNo = 0;

            foreach (int card in cards)
            {
                if (card != -1)
                {
                    // cardNo advances only for real cards, so gaps close up: {-1, 10} is stored as
                    // 11 in field 0 and decodes as {10, -1}.
                    result += ((card + 1) << (cardNo * 6));
                    ++cardNo;
                }
            }

            return result;
        }

        /// <summary>
        /// Reverses ConvertCardsToInt for two cards: it masks each 6-bit field and subtracts one.
        /// For example, 708 gives 4 - 1 = 3 and then (708 &gt;&gt; 6) &amp; 0x3f = 11, giving 10;
        /// an empty field gives -1.
        /// </summary>
        private int[] ConvertIntToCards(int cardValue)
        {
            int[] cards = { -1, -1 };

            int maskVal = 0x3f;

            for (int i = 0; i < cards.Length; i++)
            {
                cards[i] = ((cardValue & (maskVal << (i*6))) >> (i*6)) - 1;
            }

            return cards;
        }

        /// <summary>
        /// Same decoding for five board cards, which use 5 x 6 = 30 bits, so they fit in a signed
        /// int without touching the sign bit.
        /// </summary>
        private int[] ConvertIntToTableCards(int cardValue)
        {
            int[] tableCards = { -1, -1, -1, -1, -1 };

            int maskVal = 0x3f;

            for (int i = 0; i < tableCards.Length; i++)
            {
                tableCards[i] = ((cardValue & (maskVal << (i*6))) >> (i*6)) - 1;
            }

            return tableCards;
        }

        /// <summary>
        /// Places the flags above a 4-bit hand value. For example, hand 5 with flags 3 gives 5 + (3
        /// &lt;&lt; 4) = 53. A hand value of 16 or more would run into the flag bits.
        /// </summary>
        private int ConvertHandInfoToDBFormat(int handDef, int handFlags)
        {
            int result = handDef;
            result += ((handFlags) << 4);
            return result;
        }

        /// <summary>
        /// Keeps only the low 4 bits, so 53 gives 5. Convert.ToByte cannot overflow here because
        /// the masked value is always between 0 and 15.
        /// </summary>
        private int ConvertHandFromDBFormat(int handDBFormat)
        {
            int result = 0;
            int maskVal = 0xf;
            result = Convert.ToByte(handDBFormat & maskVal);

            return result;
        }

        /// <summary>
        /// Drops the 4 hand bits, so 53 gives 3 and a value with no flags gives 0.
        /// </summary>
        private int ConvertHandFlagsFromDBFormat(int handDBFormat)
        {
            int result = handDBFormat >> 4;
            return result;
        }

        /// <summary>
        /// Resets the word to zero first, so bits from an earlier Save or from Populate do not
        /// survive. UTG is assigned last but goes to bit 2, between big blind and button.
        /// </summary>
        private void ConvertPosFlagsToDBFormat()
        {
            PositionFlags = 0;
            PositionFlags = PositionFlags | (SmallBlind ? 1 : 0);
            PositionFlags = PositionFlags | ((BigBlind ? 1 : 0) << 1);
            PositionFlags = PositionFlags | ((Button ? 1 : 0) << 3);
            PositionFlags = PositionFlags | ((Cutoff ? 1 : 0) << 4);
            PositionFlags = PositionFlags | ((UTG ? 1 : 0) << 2);

            // At most one of bits 5, 6 or 7 is set here, so a round trip through
            // ConvertPosFlagsFromDBFormat gives back the same PositionType.
            switch (PositionType)
            {
                case Positions.PosType.EP:
                    PositionFlags = PositionFlags | ((1) << 5);
                    break;
                case Positions.PosType.MP:
                    PositionFlags = PositionFlags | ((1) << 6);
                    break;
                case Positions.PosType.LP:
                    PositionFlags = PositionFlags | ((1) << 7);
                    break;
                case Positions.PosType.Unknown:
                default:
                    break;
            }
        }
        /// <summary>
        /// Decodes the booleans from bits 0-4. If none of bits 5-7 is set, PositionType keeps
        /// whatever value it already had. If several are set, EP takes precedence over MP, and MP
        /// over LP.
        /// </summary>
        private void ConvertPosFlagsFromDBFormat()
        {
            SmallBlind = (PositionFlags & (1)) == 0 ? false : true;
            BigBlind = (PositionFlags & (1 << 1)) == 0 ? false : true;
            Button = (PositionFlags & (1 << 3)) == 0 ? false : true;
            Cutoff = (PositionFlags & (1 << 4)) == 0 ? false : true;
            UTG = (PositionFlags & (1 << 2)) == 0 ? false : true;

            if ((PositionFlags & (1 << 5)) != 0)
            {
                PositionType = Positions.PosType.EP;
            }
            else if ((PositionFlags & (1 << 6)) != 0)
            {
                PositionType = Positions.PosType.MP;
            }
            else if ((PositionFlags & (1 << 7)) != 0)
            {
                PositionType = Positions.PosType.LP;
            }
        }

        /// <summary>
        /// Builds a mask of length one-bits and extracts that many bits starting at startBit. For
        /// example, with length 10 the mask is 0x3FF, so bit 13 of BettingFlags comes out as bit 3
        /// of the flop word.
        /// </summary>
        private int ConvertToStageBetFlag(int betFlags, int startBit, int length)
        {
            int result = 0;
            int maskVal = 0;
            for (int i = 0; i < length; i++)
            {
                maskVal |= (1 << i);
            }
            result = (betFlags >> startBit) & maskVal;
            return result;
        }

        /// <summary>
        /// The stage words are ORed in without masking, which is why each must stay within 10 bits.
        /// For example, a preflop raise (bit 3) plus a flop call (bit 2) plus AllIn gives 8 | (4
        /// &lt;&lt; 10) | (1 &lt;&lt; 21) = 2101256.
        /// </summary>
        private void ConvertBettingFlagsToDBFormat()
        {
            BettingFlags = PreFlopBetFlags;
            BettingFlags = BettingFlags | (FlopBetFlags << 10);
            BettingFlags = BettingFlags | ((WentToShowdown ? 1 : 0) << 20);
            BettingFlags = BettingFlags | ((AllIn ? 1 : 0) << 21);
            BettingFlags = BettingFlags | ((StealOpp ? 1 : 0) << 22);
            BettingFlags = BettingFlags | ((StealAttempt ? 1 : 0) << 23);
            BettingFlags = BettingFlags | ((StealSuccess ? 1 : 0) << 24);
            BettingFlags = BettingFlags | ((ThreeBetFaced ? 1 : 0) << 25);
            BettingFlags = BettingFlags | ((FourBetFaced ? 1 : 0) << 26);
            BettingFlags = BettingFlags | ((Limp ? 1 : 0) << 27);
            BettingFlags = BettingFlags | ((ColdCall ? 1 : 0) << 28);

            BettingFlags2 = TurnBetFlags;
            BettingFlags2 = BettingFlags2 | (RiverBetFlags << 10);
            BettingFlags2 = BettingFlags2 | ((SawFlop ? 1 : 0) << 20);
            BettingFlags2 = BettingFlags2 | ((ThreeBet ? 1 : 0) << 21);
            BettingFlags2 = BettingFlags2 | ((ThreeBetFold ? 1 : 0) << 22);
            BettingFlags2 = BettingFlags2 | ((FourBet ? 1 : 0) << 23);
            BettingFlags2 = BettingFlags2 | ((FourBetFold ? 1 : 0) << 24);
            BettingFlags2 = BettingFlags2 | ((CheckRaise ? 1 : 0) << 25);
            
        }

        /// <summary>
        /// Reverses ConvertBettingFlagsToDBFormat. Each stage word is cut out as 10 bits, and each
        /// boolean is tested at the same bit that the packing used.
        /// </summary>
        private void ConvertBettingFlagsFromDBFormat()
        {
            // PreFlop/Flop Raw DB
            PreFlopBetFlags = ConvertToStageBetFlag(BettingFlags, 0, 10);
            FlopBetFlags = ConvertToStageBetFlag(BettingFlags, 10, 10);

            WentToShowdown = (BettingFlags & (1 << 20)) == 0 ? false : true;
            AllIn = (BettingFlags & (1 << 21)) == 0 ? false : true;
            StealOpp = (BettingFlags & (1 << 22)) == 0 ? false : true;
            StealAttempt = (BettingFlags & (1 << 23)) == 0 ? false : true;
            StealSuccess = (BettingFlags & (1 << 24)) == 0 ? false : true;
            ThreeBetFaced = (BettingFlags & (1 << 25)) == 0 ? false : true;
            FourBetFaced = (BettingFlags & (1 << 26)) == 0 ? false : true;
            Limp = (BettingFlags & (1 << 27)) == 0 ? false : true;
            ColdCall = (BettingFlags & (1 << 28)) == 0 ? false : true;

            // Turn/River Raw DB
            TurnBetFlags = ConvertToStageBetFlag(BettingFlags2, 0, 10);
            RiverBetFlags = ConvertToStageBetFlag(BettingFlags2, 10, 10);

            SawFlop = (BettingFlags2 & (1 << 20)) == 0 ? false : true;
            ThreeBet = (BettingFlags2 & (1 << 21)) == 0 ? false : true;
            ThreeBetFold = (BettingFlags2 & (1 << 22)) == 0 ? false : true;
            FourBet = (BettingFlags2 & (1 << 23)) == 0 ? false : true;
            FourBetFold = (BettingFlags2 & (1 << 24)) == 0 ? false : true;
            CheckRaise = (BettingFlags2 & (1 << 25)) == 0 ? false : true;
            
        }
        /// <summary>
        /// Reads columns by name, so each named column must exist in the row. Convert throws on
        /// DBNull or on values that cannot be converted, leaving the object partly filled. The
        /// order matters: the packed words are read before they are decoded near the end.
        /// </summary>
        private void Populate(DataRow handPlayerRow)
        {
            PlayerID = Convert.ToInt32(handPlayerRow["PlayerID"]);
            PlayerName = handPlayerRow["PlayerName"].ToString().Trim();
            StartTime = Convert.ToDateTime(handPlayerRow["StartTime"]);
            HandID = Convert.ToInt32(handPlayerRow["HandID"]);
            SessionID = Convert.ToInt32(handPlayerRow["SessionID"]);
            VPIP = Convert.ToBoolean(handPlayerRow["VPIP"]);
            // The position comes from the "Pos" column, and CardsTypeID comes from "CardsRanking"
            // further down.
            Position = Convert.ToInt32(handPlayerRow["Pos"]);
            SeatNo = Convert.ToInt32(handPlayerRow["SeatNo"]);
            PotAmount = Convert.ToDecimal(handPlayerRow["PotAmount"]);
            // The hole card column holds two 6-bit fields; a zero field decodes to -1.
            Cards = ConvertIntToCards(Convert.ToInt32(handPlayerRow["HoleCards"]));
            TableCards = ConvertIntToTableCards(Convert.ToInt32(handPlayerRow["TableCards"]));
            CardsTypeID = Convert.ToInt32(handPlayerRow["CardsRanking"]);
            Profit = Convert.ToDecimal(handPlayerRow["Profit"]);
            Rake = Convert.ToDecimal(handPlayerRow["Rake"]);
            StartStack = Convert.ToDecimal(handPlayerRow["StartStack"]);
            // The same column is read twice: once masked to the hand value and once shifted to its
            // flags.
            HandFlop = ConvertHandFromDBFormat(Convert.ToInt32(handPlayerRow["HandFlop"]));
            HandFlopFlags = ConvertHandFlagsFromDBFormat(Convert.ToInt32(handPlayerRow["HandFlop"]));
            HandTurn = ConvertHandFromDBFormat(Convert.ToInt32(handPlayerRow["HandTurn"]));
            HandTurnFlags = ConvertHandFlagsFromDBFormat(Convert.ToInt32(handPlayerRow["HandTurn"]));
            // Only the hand value is taken from the river column; any bits above the low four are
            // ignored.
            HandRiver = ConvertHandFromDBFormat(Convert.ToInt32(handPlayerRow["HandRiver"]));
            NumPlayers = Convert.ToInt32(handPlayerRow["NumPlayers"]);
            HasNotes = Convert.ToBoolean(handPlayerRow["HasNotes"]);
            PositionFlags = Convert.ToInt32(handPlayerRow["PositionFlags"]);
            GameTypeID = Convert.ToInt32(handPlayerRow["GameTypeID"]);
            BettingFlags = Convert.ToInt32(handPlayerRow["BettingFlags"]);
            BettingFlags2 = Convert.ToInt32(handPlayerRow["BettingFlags2"]);
            BigBlindAmount = Convert.ToDecimal(handPlayerRow["BigBlindAmount"]);
            SmallBlindAmount = Convert.ToDecimal(handPlayerRow["SmallBlindAmount"]);
            CallCount = Convert.ToInt32(handPlayerRow["CallCount"]);
            RaiseCount = Convert.ToInt32(handPlayerRow["RaiseCount"]);
            TotalActions = Convert.ToInt32(handPlayerRow["TotalActions"]);

            // A new ProfitObject gets copies of GameTypeID and Profit, so changing Profit later
            // does not update it.
            ProfitObject = new ProfitObject();
            ProfitObject.GameTypeID = GameTypeID;
            ProfitObject.Profit = Profit;
            // Both decoders rely on PositionFlags and BettingFlags/BettingFlags2 having been
            // assigned just above.
            ConvertPosFlagsFromDBFormat();
            ConvertBettingFlagsFromDBFormat();
            
            // The mask is rebuilt from scratch; for example, cards {3, 10} give (1 << 3) + (1 <<
            // 10) = 1032.
            CardsFlags = 0;
            // Make flags for each card
            for (int i = 0; i < 2; ++i)
            {
                if (Cards[i] >= 0)
                {
                    ulong val = 1;
                    CardsFlags += (val << Cards[i]);
                }
            }

            // Same mask for the board: one bit per dealt card, with empty slots (-1) skipped.
            TableCardsFlags = 0;
            // Make flags for each card
            for (int i = 0; i < 5; ++i)
            {
                if (TableCards[i] >= 0)
                {
                    ulong val = 1;
                    TableCardsFlags += (val << TableCards[i]);
                }
            }

            // For example, board {7, 20, 33, -1, -1} has slot 2 filled but not slot 3, so
            // FinalHand becomes HandFlop; with no flop it is 0.
            if (TableCards[4] >= 0)
            {
                FinalHand = HandRiver;
            }
            else if (TableCards[3] >= 0)
            {
                FinalHand = HandTurn;
            }
            else if (TableCards[2] >= 0)
            {
                FinalHand = HandFlop;
            }
            else
            {
                FinalHand = 0;
            }

            // Marks the loaded object as existing, so Save updates rather than inserts.
            IsNew = false;
        }
        #endregion
    }
}
