/*
 * Represents one played hand both in memory and in the store: static Create methods load a row
 * through the data layer, Populate maps its columns onto change-notifying properties, and Save
 * writes the hand back by insert or update. The five board cards are an int array in memory but
 * one packed integer in the TableCards column, converted by ConvertCardsToInt and
 * ConvertIntToCards, and Populate also derives a 64-bit card mask from them. Players, events and
 * pots start as empty collections, and these and the history are loaded only when the matching
 * Populate method is called after HandID is known.
 */
using System;
using System.Data;
using Tracker.DAL;
namespace Tracker.BLL
{
    public class Hand : TrackerEntityBase
    {
        #region ' --- constructors etc --- '
        /// <summary>
        /// Starts with empty collections and a new HandHistory so callers can add to them without
        /// null checks; TStage stays null until set and is kept apart from TStageID.
        /// </summary>
        public Hand()
        {
            this.Players = new HandPlayerCollection();
            this.Events = new HandEventCollection();
            this.Pots = new HandPotCollection();
            this.HandHistory = new HandHistory();
            this._tStage = null;
        }
        #endregion
        #region ' --- properties --- '
        private int _handID;
        public int HandID
        {
            get { return _handID; }
            set
            {
                if (_handID != value)
                {
                    _handID = value;
                    NotifyChanged("HandID");
                }
            }
        }
        private int _sessionID;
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
        private DateTime _startTime;
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime != value)
                {
                    _startTime = value;
                    NotifyChanged("StartTime");
                }
            }
        }
        /// <summary>
        /// This and the other per-round values SomeoneIsAllIn, AmtToCall, NumRaisesInThisRound and
        /// NumCallsOrRaisesInThisRound are never sent to the data layer by Save nor read by
        /// Populate, so they live only in memory.
        /// </summary>
        private int _numPlayersSharingPot;
        public int NumPlayersSharingPot
        {
            get { return _numPlayersSharingPot; }
            set
            {
                if (_numPlayersSharingPot != value)
                {
                    _numPlayersSharingPot = value;
                    NotifyChanged("NumPlayersSharingPot");
                }
            }
        } 
        private bool _someoneIsAllIn;
        public bool SomeoneIsAllIn
        {
            get { return _someoneIsAllIn; }
            set
            {
                if (_someoneIsAllIn != value)
                {
                    _someoneIsAllIn = value;
                    NotifyChanged("SomeoneIsAllIn");
                }
            }
        }
        private decimal _amtToCall;
        public decimal AmtToCall
        {
            get { return _amtToCall; }
            set
            {
                if (_amtToCall != value)
                {
                    _amtToCall = value;
                    NotifyChanged("AmtToCall");
                }
            }
        }
        private decimal _totalPot;
        public decimal TotalPot
        {
            get { return _totalPot; }
            set
            {
                if (_totalPot != value)
                {
                    _totalPot = value;
                    NotifyChanged("TotalPot");
                }
            }
        }
        private decimal _rake;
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
        private decimal _smallBlind;
        public decimal SmallBlind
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
        private decimal _bigBlind;
        public decimal BigBlind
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
        /// <summary>
        /// Board cards, one int per slot, with -1 meaning no card; in the packed form each card is
        /// stored plus one in six bits, so only values 0 to 62 survive a round trip.
        /// </summary>
        private int[] _cards = new int[5] {-1, -1, -1, -1, -1};
        /// <summary>
        /// The setter compares array references, so changing an element in place raises no change
        /// notification; assign a new array for the change to be seen.
        /// </summary>
        public int[] Cards
        {
            get { return _cards; }
            set
            {
                if (_cards != value)
                {
                    _cards = value;
                    NotifyChanged("Cards");
                }
            }
        }
        /// <summary>
        /// Bit mask with bit n set for each card value n on the board, filled by Populate from
        /// Cards; a ulong gives room for card values 0 to 63. Assigning Cards later does not update
        /// it.
        /// </summary>
        private ulong _cardsFlags = 0;

        public ulong CardsFlags
        {
            get { return  _cardsFlags; }
            set
            {
                if (_cardsFlags != value)
                {
                    _cardsFlags = value;
                    NotifyChanged("CardsFlags");
                }
            }
        }
        private int _numPlayers;
        public int NumPlayers
        {
            get { return _numPlayers; }
            set
            {
                if (_numPlayers != value)
                {
                    _numPlayers = value;
                    NotifyChanged("NumPlayers");
                }
            }
        }
        /// <summary>
        /// Save sends TStageID, not this object; Populate sets TStageID to null when the column
        /// holds DBNull and never fills TStage.
        /// </summary>
        private TournamentStage _tStage;
        public TournamentStage TStage
        {
            get { return _tStage; }
            set
            {
                if (_tStage != value)
                {
                    _tStage = value;
                    NotifyChanged("TStage");
                }
            }
        }
        private HandHistory _handHistory;
        public HandHistory HandHistory
        {
            get { return _handHistory; }
            set
            {
                if (_handHistory != value)
                {
                    _handHistory = value;
                    NotifyChanged("HandHistory");
                }
            }
        }
        private HandEventCollection _events;
        public HandEventCollection Events
        {
            get { return _events; }
            set
            {
                if (_events != value)
                {
                    _events = value;
                    NotifyChanged("Events");
                }
            }
        }
        private HandPlayerCollection _players;
        public HandPlayerCollection Players
        {
            get { return _players; }
            set
            {
                if (_players != value)
                {
                    _players = value;
                    NotifyChanged("Players");
                }
            }
        }
        private HandPotCollection _pots;
        public HandPotCollection Pots
        {
            get { return _pots; }
            set
            {
                if (_pots != value)
                {
                    _pots = value;
                    NotifyChanged("Pots");
                }
            }
        }

        private string _identifier = string.Empty;
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    NotifyChanged("Identifier");
                }
            }
        }

        private int? _tStageID = null;
        public int? TStageID
        {
            get { return _tStageID; }
            set
            {
                if (_tStageID != value)
                {
                    _tStageID = value;
                    NotifyChanged("TStageID");
                }
            }
        }
        private int _ringTypeID;
        public int RingTypeID
        {
            get { return _ringTypeID; }
            set
            {
                if (_ringTypeID != value)
                {
                    _ringTypeID = value;
                    NotifyChanged("RingTypeID");
                }
            }
        }
        private int _limitTypeID;
        public int LimitTypeID
        {
            get { return _limitTypeID; }
            set
            {
                if (_limitTypeID != value)
                {
                    _limitTypeID = value;
                    NotifyChanged("LimitTypeID");
                }
            }
        }
        private decimal _mainPotAmt;
        /// <summary>
        /// Main pot is the total pot less every pot in Pots: with TotalPot 100 and pots of 30 and
        /// 20 it returns 50. With no pots, or Pots set to null, it returns TotalPot. It has no
        /// setter and raises no change notification when either input changes.
        /// </summary>
        public decimal MainPotAmt
        {
            get
            {
                if (this._pots != null && this._pots.Count > 0)
                {
                    decimal sidePotsAmt = 0;
                    foreach (HandPot pot in this._pots)
                    {
                        sidePotsAmt += pot.Amount;
                    }

                    return this._totalPot - sidePotsAmt;
                }
                else
                {
                    return this._totalPot;
                }
            }
        }
        private int _numRaisesInThisRound;
        public int NumRaisesInThisRound
        {
            get { return _numRaisesInThisRound; }
            set
            {
                if (_numRaisesInThisRound != value)
                {
                    _numRaisesInThisRound = value;
                    NotifyChanged("NumRaisesInThisRound");
                }
            }
        }
        private int _numCallsOrRaisesInThisRound;
        public int NumCallsOrRaisesInThisRound
        {
            get { return _numCallsOrRaisesInThisRound; }
            set
            {
                if (_numCallsOrRaisesInThisRound != value)
                {
                    _numCallsOrRaisesInThisRound = value;
                    NotifyChanged("NumCallsOrRaisesInThisRound");
                }
            }
        }
        #endregion
        #region ' --- public methods --- '
        /// <summary>
        /// Wraps an already fetched row, which must hold every column Populate reads or the row
        /// indexer throws.
        /// </summary>
        public static Hand Create(DataRow handRow)
        {
            Hand hand = new Hand();
            hand.Populate(handRow);

            return hand;
        }
        /// <summary>
        /// Fetches the row by HandID and returns null, not an empty hand, when the data layer
        /// returns no row.
        /// </summary>
        public static Hand Create(int handID)
        {
            Hand hand = new Hand();
            DataRow handRow = hand.Retrieve(handID);

            if (handRow != null)
            {
                hand.Populate(handRow);
            }
            else
            {
                hand = null;
            }

            return hand;
        }
        /// <summary>
        /// Same as Create(int) but looks the row up by Identifier; returns null when nothing
        /// matches.
        /// </summary>
        public static Hand CreateByIdentifier(string identifier)
        {
            Hand hand = new Hand();
            DataRow handRow = hand.RetrieveByIdentifier(identifier);

            if (handRow != null)
            {
                hand.Populate(handRow);
            }
            else
            {
                hand = null;
            }

            return hand;
        }

        /// <summary>
        /// Each of these Populate methods replaces the whole collection with one loaded by HandID,
        /// so HandID must already be set, as it is after Create or a successful insert; unsaved
        /// items in the old collection are dropped.
        /// </summary>
        public void PopulateEvents()
        {
            this.Events = HandEventCollection.Create(this.HandID);
        }
        public void PopulatePlayers()
        {
            this.Players = HandPlayerCollection.Create(this.HandID);
        }
        public void PopulatePots()
        {
            this.Pots = HandPotCollection.Create(this.HandID);
        }
        public void PopulateHandHistory()
        {
            this.HandHistory = Tracker.BLL.HandHistory.Create(this.HandID);
        }
        /// <summary>
        /// Calls EndEdit first so a pending edit is committed; the save then goes ahead only if no
        /// edit is still open and the hand is valid. A new hand is inserted and counts as saved
        /// only when the returned HandID is above zero, after which IsNew is cleared so the next
        /// Save updates instead. An existing hand is updated only when dirty, and a deleted hand
        /// that is not new is left alone. Every path that writes nothing returns false, and
        /// players, events, pots and history are not written here.
        /// </summary>
        public bool Save()
        {
            bool result = false;

            EndEdit();

            if (!this.IsEditing && this.IsValid)
            {
                Tracker.DAL.Hand dalHand = new Tracker.DAL.Hand();
                if (!this.IsDeleted || this.IsNew)
                {
                    if (this.IsNew)
                    {
                        // HandID is overwritten with the key the data layer returns, and the board
                        // goes in packed form.
                        this.HandID = dalHand.Insert(this.SessionID,
                                                        this.StartTime,
                                                        this.TotalPot,
                                                        this.Rake,
                                                        this.SmallBlind,
                                                        this.BigBlind,
                                                        this.ConvertCardsToInt(this.Cards),
                                                        this.NumPlayers,
                                                        this.Identifier,
                                                        this.TStageID,
                                                        this.RingTypeID,
                                                        this.LimitTypeID);
                        if (this.HandID > 0)
                        {
                            this.IsNew = false;
                            result = true;
                        }
                    }
                    else if (this.IsDirty)
                    {
                        if (dalHand.Update(this.HandID,
                                                this.SessionID,
                                                this.StartTime,
                                                this.TotalPot,
                                                this.Rake,
                                                this.SmallBlind,
                                                this.BigBlind,
                                                this.ConvertCardsToInt(this.Cards),
                                                this.NumPlayers,
                                                this.Identifier,
                                                this.TStageID,
                                                this.RingTypeID,
                                                this.LimitTypeID))
                        {
                            result = true;
                        }

                    }
                }
            }

            return result;
        }
        #endregion
        #region ' --- private methods ---'
        /// <summary>
        /// Packs the board into six-bit groups, lowest group first, storing card plus one so that
        /// zero means empty. Only real cards advance the group counter, so gaps close up: {0, 12,
        /// -1, -1, -1} gives 1 + (13 &lt;&lt; 6) = 833, and {-1, 5, -1, -1, -1} stores 6 in the
        /// first group. Five groups use 30 bits, which fits in an int.
        /// </summary>
        private int ConvertCardsToInt(int[] cards)
        {
            int result = 0;

            int i = 0;
            foreach (int card in cards)
            {
                if (card != -1)
                {
                    result += (card + 1) << (i * 6);
                    i++;
                }
            }

            return result;
        }
        /// <summary>
        /// Reverses the packing: each six-bit group minus one is a card, so an empty group becomes
        /// -1. For 833, group 0 holds 1 and group 1 holds 13, giving {0, 12, -1, -1, -1}. Cards
        /// come back packed to the front.
        /// </summary>
        private int[] ConvertIntToCards(int cardValue)
        {
            int[] cards = new int[5] {-1, -1, -1, -1, -1};

            int andValue = 63; // value to do & operator with - 63 = 111111 binary (six bits)
            for (int j = 0; j < cards.Length; j++)
            {
                cards[j] = ((cardValue & (andValue << (j * 6))) >> (j * 6)) - 1;
            }

            return cards;
        }

        private DataRow Retrieve(int handID)
        {
            Tracker.DAL.Hand dalHand = new Tracker.DAL.Hand();
            DataRow handRow = dalHand.GetByID(handID);

            return handRow;
        }
        private DataRow RetrieveByIdentifier(string identifier)
        {
            Tracker.DAL.Hand dalHand = new Tracker.DAL.Hand();
            DataRow handRow = dalHand.GetByIdentifier(identifier);

            return handRow;
        }
        /// <summary>
        /// Maps each column onto its property; a DBNull in any column other than TStageID and
        /// Identifier makes the Convert calls throw InvalidCastException. Identifier is trimmed of
        /// surrounding spaces.
        /// </summary>
        private void Populate(DataRow handRow)
        {
            this.HandID = Convert.ToInt32(handRow["HandID"]);
            this.SessionID = Convert.ToInt32(handRow["SessionID"]);
            this.StartTime = Convert.ToDateTime(handRow["StartTime"]);
            this.TotalPot = Convert.ToDecimal(handRow["TotalPot"]);
            this.Rake = Convert.ToDecimal(handRow["Rake"]);
            this.SmallBlind = Convert.ToDecimal(handRow["SmallBlind"]);
            this.BigBlind = Convert.ToDecimal(handRow["BigBlind"]);
            // A TableCards value of zero yields an empty board of five -1 entries.
            this.Cards = this.ConvertIntToCards(Convert.ToInt32(handRow["TableCards"]));
            this.NumPlayers = Convert.ToInt32(handRow["NumPlayers"]);
            this.Identifier = handRow["Identifier"].ToString().Trim();

            if (handRow["TStageID"] != DBNull.Value)
            {
                this.TStageID = Convert.ToInt32(handRow["TStageID"]);
            }
            else
            {
                this.TStageID = null;
            }

            this.RingTypeID = Convert.ToInt32(handRow["RingTypeID"]);
            this.LimitTypeID = Convert.ToInt32(handRow["LimitTypeID"]);

            // start off with new hand
            this.Players = new HandPlayerCollection();
            this.Events = new HandEventCollection();
            this.Pots = new HandPotCollection();

            // set up card flags
            this.CardsFlags = 0;
            // Sets bit n of CardsFlags for each present card n, so board {0, 12, -1, -1, -1} gives
            // 1 + 4096 = 4097; this must run after Cards is assigned above.
            for (int i = 0; i < 5; i++)
            {
                if (this.Cards[i] >= 0)
                {
                    ulong cardFlag = 1;
                    this.CardsFlags += cardFlag << this.Cards[i];
                }
            }

            // Marks the hand as already stored so that a later Save updates the row instead of
            // inserting another.
            this.IsNew = false;
        }
        #endregion
    }
}
