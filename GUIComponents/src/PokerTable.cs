/*
 * Replays a stored poker hand on a table control, one event at a time, forwards or backwards. A
 * hand arrives through PokerHand or HandHistoryText. Both end in InitialiseHand, which resets the
 * running totals and lays out the seat, pot and card controls. NavigateHandEvents and AddEvent
 * then move _currentEvent and call ProcessHandEvent, which applies or undoes one event. Each event
 * moves chips between a player's stack, the main pot held in Stack and the side pot displays,
 * reveals community cards, recomputes equities through RangeEquity and reapplies rake. Undo
 * reverses the event that was last applied, so the event index must only move through these
 * methods.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Controllers;
using PokerHandOdds;
using Tracker.BLL;

namespace GUIComponents
{
	/// <summary>
	/// Holds MAX_PLAYERS player controls, nine pot controls and five community card slots, all
	/// created once in the constructor and reused for every hand. Only the first Players.Count
	/// player controls are filled and shown.
	/// </summary>
	public class PokerTable : UserControl
	{
		#region Member Variables
		/// <summary>
		/// Row count of seats and the number of player controls built, so it bounds how many
		/// players one hand can show.
		/// </summary>
		public const int MAX_PLAYERS = 10;
		private ArrayList _playerCtrls;
		private Hand _hand;
		private EventTypeCollection _eventTypes = null;
		private RakeStructure _thisRakeStructure = null;
		private RakeStructureCollection _rakeStructures = null;
		private Session mySession;
		/// <summary>
		/// Index in _hand.Events of the last applied event; -1 means no event has been applied yet.
		/// </summary>
		private int _currentEvent;
		/// <summary>
		/// Chips in the main pot so far. It is set through Stack so that the pot label follows.
		/// </summary>
		private Decimal _stack;
		/// <summary>
		/// Largest main pot seen since InitialiseHand; HandleReturnBetWithSidePots checks against
		/// it when undoing a returned bet.
		/// </summary>
		private Decimal _maxStack;
		/// <summary>
		/// Running sum of full event amounts, side pot shares included, from which RakePaid is
		/// computed.
		/// </summary>
		private Decimal _totalStackIncPots;
		private Decimal _rakePaid;
		private Decimal _mainPotRakeAmt;
		private int _heroID;
		private AliasCollection _heroAliasCollection;
		private bool _showHeroCards;
		private bool _showOppCards;
		private bool _showEquities;
		private string _handHistoryText;
		/// <summary>
		/// Row n-1 lists, for a hand of n players, the slot in positions used by each player index;
		/// -1 marks unused columns. For 3 players row 2 gives slots 0, 3 and 7, so players sit at
		/// (0.3,0.75), (0.1,0.08) and (0.85,0.41).
		/// </summary>
		int[,] seats = { {0,-1,-1,-1,-1,-1,-1,-1,-1,-1},
						 {0,5,-1,-1,-1,-1,-1,-1,-1,-1},
						 {0,3,7,-1,-1,-1,-1,-1,-1,-1},
						 {0,3,5,7,-1,-1,-1,-1,-1,-1},
						 {0,2,4,6,8,-1,-1,-1,-1,-1},
						 {0,1,3,5,7,9,-1,-1,-1,-1},
						 {0,1,3,4,6,8,9,-1,-1,-1},
						 {0,1,2,4,5,6,8,9,-1,-1},
						 {0,1,2,3,4,6,7,8,9,-1},
						 {0,1,2,3,4,5,6,7,8,9}
					   };
		/// <summary>
		/// Slot locations as fractions of the control's width and height, turned into pixels in
		/// PositionControls.
		/// </summary>
		double[,] positions = { {0.3,0.75},
								{0.1,0.7},
								{0.02,0.41},
								{0.1,0.08},
								{0.3,0.04},
								{0.5,0.04},
								{0.7,0.08},
								{0.85,0.41},
								{0.7,0.7},
								{0.5,0.75}										
							  };
		/// <summary>
		/// Location fractions for pot displays, indexed by the pot's place in _hand.Pots rather
		/// than by player count.
		/// </summary>
		double[,] potPositions = { { 0.65,0.65 },
								 { 0.65,0.70 },
								 { 0.65,0.38 },
								 { 0.40,0.66 },
								 { 0.64,0.68 },
								 { 0.47,0.60 },
								 { 0.47,0.60 },
								 { 0.47,0.60 },
								 { 0.47,0.60 },
								 { 0.47,0.60 }
							   };
		private ArrayList _sidePots = new ArrayList();
		private CardsDisplay tableCards;
		private System.Windows.Forms.Label lblPot;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public PokerTable()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// InitializeComponent has to run before this point because lblPot and tableCards are
			// created there.
			_rakeStructures = RakeStructureCollection.Create();
			_playerCtrls = new ArrayList();
			_currentEvent = -1;
			_heroID = -1;
			_maxStack = 0;
			_mainPotRakeAmt = 0;
			_totalStackIncPots = 0;
			_thisRakeStructure = null;

			lblPot.BackColor = Color.Transparent;
			lblPot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblPot.ForeColor = Color.White;
			//Create PlayerControls
			for (int i = 0; i < MAX_PLAYERS; i++)
			{
				// Each seat control is built once and hidden; ShowPlayerControls fills and shows
				// only as many as the hand has players.
				PlayerDetails playerCtrl = new PlayerDetails();
				playerCtrl.Visible = false;
				_playerCtrls.Add(playerCtrl);
				Controls.Add(playerCtrl);
			}

			// Create side pot controls
			_sidePots = new ArrayList();
			// Nine pot controls, bound to _hand.Pots in list order by ShowPlayerControls.
			for (int i = 0; i < 9; i++)
			{						
				PotDisplay potDisplay = new PotDisplay();
				potDisplay.Pot = null;
				potDisplay.BackColor = Color.Transparent;
				potDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				potDisplay.ForeColor = Color.White;
				_sidePots.Add(potDisplay);
				Controls.Add(potDisplay);
			}
			
			// establish community cards
			for (int c=0; c < 5; c++)
			{
				// All five slots start NotPresent, so DealTableCards events only set the value and
				// orientation of slots that already exist.
				tableCards.AddCard(-1);
				tableCards.SetCardOrientation(c,CardsDisplay.CardOrientation.NotPresent);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Parses the text into a Hand without saving it and reinitialises the table. It skips the
		/// Populate calls and the sort done by the PokerHand setter and uses the importer's Hand as
		/// returned.
		/// </summary>
		public string HandHistoryText //use this instead of PokerHand: for speed
		{
			get{return _handHistoryText;}
			set{_handHistoryText = value;
				HandImporter importer = new HandImporter(null);
				_hand = importer.PerformImportWithoutSave(_handHistoryText);
				InitialiseHand();
			}
		}		
		public Hand PokerHand
		{
			get{return _hand;}			
			set
			{
				// Players are sorted before the seat controls are filled, so this order decides
				// which player takes which seat.
				_hand = value;
				if (_hand != null)
				{
					_hand.PopulatePlayers();
					_hand.Players.Sort();
					_hand.PopulateEvents();
					
					// Site 0 is used for the rake lookup when the session cannot be loaded.
					int siteID = 0;
					mySession = Session.Create(_hand.SessionID);
					if (mySession != null)
					{
						siteID = mySession.SiteID;
					}					
					
					_thisRakeStructure = _rakeStructures.Find(siteID,_hand.LimitTypeID,_hand.NumPlayers,_hand.BigBlind);		
					
					// A hand with no stored events is rebuilt from its history text instead; the
					// HandHistoryText setter replaces _hand and initialises the table itself. If
					// no history exists, nothing is reinitialised.
					if (_hand.Events.Count > 0)
					{
						_hand.PopulatePots();
						InitialiseHand();
					}
					else
					{
						HandHistory handHistory = HandHistory.Create(_hand.HandID);
						if (handHistory != null)
						{
							HandHistoryText = handHistory.HistoryText;
						}
					}					
				}
			}
		}
		/// <summary>
		/// Setting the main pot also raises MaxStack and redraws the label, which shows the pot net
		/// of its rake, with RakePaid in brackets. With Stack 10 and MainPotRakeAmt 0.50 it shows
		/// $9.50. The rake is only deducted while the pot exceeds twice the rake, so 0.80 against
		/// 0.50 shows $0.00.
		/// </summary>
		public Decimal Stack
		{
			set 
			{ 
				_stack = value; 
				_maxStack = Math.Max(_maxStack,_stack);
				Decimal stack = (_stack > (_mainPotRakeAmt * (decimal)2.0)) ? _stack - _mainPotRakeAmt : 0;
				lblPot.Text = "$" + stack.ToString("n2") + " ($" + _rakePaid.ToString("n2") + ")";
			}
			get{return _stack;}
		}
		public Decimal MaxStack
		{
			set{ _maxStack = value;	}
			get{return _maxStack;}
		}
		public Decimal TotalStackIncPots
		{
			set{ _totalStackIncPots = value;}
			get{return _totalStackIncPots;}
		}
		/// <summary>
		/// Setting it redraws the pot label with the same formula as the Stack setter.
		/// </summary>
		public Decimal MainPotRakeAmt
		{
			set
			{
				_mainPotRakeAmt = value;
				Decimal stack = (_stack > (_mainPotRakeAmt * (decimal)2.0)) ? _stack - _mainPotRakeAmt : 0;
				lblPot.Text = "$" + stack.ToString("n2") + " ($" + _rakePaid.ToString("n2") + ")";
			}
			get{return _mainPotRakeAmt;}
		}
		/// <summary>
		/// Also redraws the pot label; this value is the figure shown in brackets.
		/// </summary>
		public Decimal RakePaid
		{
			set
			{
				_rakePaid = value;
				Decimal stack = (_stack > (_mainPotRakeAmt * (decimal)2.0)) ? _stack - _mainPotRakeAmt : 0;
				lblPot.Text = "$" + stack.ToString("n2") + " ($" + _rakePaid.ToString("n2") + ")";
			}
			get{return _rakePaid;}
		}
		/// <summary>
		/// Replacing the list changes the controls searched by FindPotControl and the rake code,
		/// but the new ones are not added to Controls.
		/// </summary>
		public ArrayList SidePots
		{
			set{_sidePots = value;}
			get{return _sidePots;}
		}
		/// <summary>
		/// Setting the hero also loads the aliases that IsPlayerHero and SetViewHeroCards treat as
		/// the same player.
		/// </summary>
		public int HeroID
		{
			set
			{
				_heroID = value;                
				_heroAliasCollection = AliasCollection.CreateByPlayer(_heroID);
			}
			get{return _heroID;}
		}
		public AliasCollection HeroAliasCollection
		{
			set{_heroAliasCollection = value;}
			get{return _heroAliasCollection;}
		}
		/// <summary>
		/// The setter applies the choice to the current controls at once; ShowPlayerControls reads
		/// it again for the next hand.
		/// </summary>
		public bool ShowHeroCards
		{
			set
			{
				_showHeroCards = value;
				SetViewHeroCards(_showHeroCards);
			}
			get{return _showHeroCards;}
		}
		public bool ShowOppCards
		{
			set
			{
				_showOppCards = value;
				SetViewOppCards(_showOppCards);
			}
			get{return _showOppCards;}
		}
		public bool ShowEquities
		{
			set
			{
				_showEquities = value;
				SetViewEquities(_showEquities);
			}
			get{return _showEquities;}
		}
		#endregion

		#region Events
		/// <summary>
		/// Every resize rescales all seat and pot positions to the new size.
		/// </summary>
		private void PokerTable_Resize(object sender, EventArgs e)
		{
			PositionControls();
		}

		private void pbBoard_Resize(object sender, EventArgs e)
		{
			PositionControls();
		}
		#endregion

		#region API SetView
		/// <summary>
		/// Only the first Players.Count controls are touched, which are the ones ShowPlayerControls
		/// filled.
		/// </summary>
		public void SetViewEquities(bool showEquities)
		{
			int numPlayers = (_hand != null && _hand.Players != null) ? _hand.Players.Count : 0;			
			for (int i=0; i < numPlayers; i++)
			{						
				PlayerDetails ctrl = (PlayerDetails) this._playerCtrls[i];
				ctrl.ShowEquity = showEquities;				
			}
		}
		/// <summary>
		/// Folded controls are skipped so that a fold's NotPresent state is kept.
		/// </summary>
		public void SetHeroInstanceViewCards(PlayerDetails heroCtrl, bool showCards)
		{
			if (heroCtrl != null && !heroCtrl.Folded)
			{
				if (showCards)
				{        
					heroCtrl.Orientation = CardsDisplay.CardOrientation.Showing;
				}
				else
				{
					heroCtrl.Orientation = CardsDisplay.CardOrientation.FaceDown;
				}
			}
		}
		/// <summary>
		/// Updates the hero's own control and the control of each alias, since the hand may list
		/// the hero under an alias ID.
		/// </summary>
		public void SetViewHeroCards(bool showCards)
		{
			PlayerDetails heroCtrl;

			heroCtrl = FindPlayerControl(this._heroID);
			SetHeroInstanceViewCards(heroCtrl,showCards);

			//also show alias
			foreach (Alias thisAlias in this._heroAliasCollection)
			{
				heroCtrl = FindPlayerControl(thisAlias.AliasID);
				SetHeroInstanceViewCards(heroCtrl,showCards);

			}
		}
		/// <summary>
		/// True when the control's PlayerID equals HeroID or any alias ID loaded for the hero.
		/// </summary>
		public bool IsPlayerHero(PlayerDetails thisCtrl)
		{
			bool isHero;
			int thisCtrlPlayerID;

			thisCtrlPlayerID = thisCtrl.PlayerID;

			isHero = (thisCtrlPlayerID == this._heroID);
			if (!isHero)
			{
				foreach (Alias thisAlias in this._heroAliasCollection)
				{
					if (thisAlias.AliasID == thisCtrlPlayerID)
					{
						isHero = true;
						break;
					}
				}
			}
			return isHero;
		}
		/// <summary>
		/// Reveals or hides the cards of non-hero players still in the hand, then recomputes
		/// equities, because UpdateEquities counts hidden hands as unknown.
		/// </summary>
		public void SetViewOppCards(bool showCards)
		{
			int numPlayers = (_hand != null && _hand.Players != null) ? _hand.Players.Count : 0;			
			for (int i=0; i < numPlayers; i++)
			{						
				PlayerDetails playerCtrl = (PlayerDetails) this._playerCtrls[i];
				if (!IsPlayerHero(playerCtrl))
				{
					if (!playerCtrl.Folded)
					{
						if (showCards) 
						{
							playerCtrl.Orientation = CardsDisplay.CardOrientation.Showing;
						}
						else
						{
							playerCtrl.Orientation = CardsDisplay.CardOrientation.FaceDown;
						}
					}
				}
			}

			// update equities to take account of the current opp card visibility settings...			
			if (_hand != null && _hand.Events != null && _hand.Events.Count > 0 && _currentEvent < (_hand.Events.Count))
			{
				// have to do some jiggery pokery with the event to get this to work
				int currentEventTmp = _currentEvent;
				// Before the first event, the stage of event 0 is used.
				if (_currentEvent == -1)
				{
					currentEventTmp = 0;
				}
				HandEvent he = _hand.Events[currentEventTmp] as HandEvent;			
				UpdateEquities((HistoryParserBase.TableStage) he.StageTypeID);
			}
		}
		#endregion

		#region Public API
		/// <summary>
		/// The new event is applied at once as the next forward step; this needs a loaded hand with
		/// an Events list.
		/// </summary>
		public void AddEvent(HandEvent newEvent)
		{
			this._hand.Events.Add(newEvent);
			this._currentEvent ++;
			ProcessHandEvent(false);
		}
		/// <summary>
		/// Moves up to numEvents steps and returns the new index. Forward advances and then
		/// applies, backward undoes and then retreats, so an undo always reverses the event at the
		/// current index. Steps past either end are ignored; from -1, going back 3 stays at -1.
		/// </summary>
		public int NavigateHandEvents(bool forward, int numEvents)
		{			
			for (int i=0; i < numEvents; i++)
			{
				if (forward)
				{
					if (this._currentEvent < (this._hand.Events.Count - 1))
					{
						this._currentEvent ++;
						ProcessHandEvent(false);
					}				
				}
				else
				{
					if (this._currentEvent >= 0)
					{
						ProcessHandEvent(true);
						this._currentEvent --;
					}
				}
			}
			return this._currentEvent;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Builds a pipe-separated list with one entry for each player whose cards are present, so
		/// folded players drop out. A hand that is not shown, or whose first card is unknown, is
		/// entered as XxXx.
		/// </summary>
		private void UpdateEquities(HistoryParserBase.TableStage currentStage)
		{	
			string playerHands = string.Empty;
			string tableCards = string.Empty;
			
			//calculate player hand str								
			foreach (HandPlayer player in _hand.Players) 
			{
				PlayerDetails thisPlayerControl = FindPlayerControl(player.PlayerID);
				if (thisPlayerControl != null && thisPlayerControl.Orientation != CardsDisplay.CardOrientation.NotPresent)
				{
					if (playerHands.Length > 0)
					{
						playerHands += "|";
					}
					if ( (thisPlayerControl.Orientation == CardsDisplay.CardOrientation.Showing) &&
							player.Cards[0] != -1)
					{
						// hand cards not default & orientation = showing
						playerHands += OddsGenerator.ConvertHandToString(player.Cards);							
					}
					else
					{
						// hand cards default or orientation != showing
						playerHands += "XxXx";
					}
				}
			}
																			
			// calculate table cards
			if (_hand.Cards[0] != -1)
			{
				// A copy is masked so the board holds only the cards dealt by currentStage:
				// preflop blanks all five, flop the last two, turn the last one, river none. If
				// the first board card is -1, the board string stays empty.
				int[] cardsToConsider = (int[]) _hand.Cards.Clone();

				//blank cards we shouldn't consider in calculating hands
				switch (currentStage)
				{
					case HistoryParserBase.TableStage.PreFlop:
						for (int i=0; i < 5; i++) 
						{
							cardsToConsider[i] = -1;
						}
						break;
					case HistoryParserBase.TableStage.Flop:
						for (int i=3; i < 5; i++) 
						{
							cardsToConsider[i] = -1;
						}
						break;
					case HistoryParserBase.TableStage.Turn:
						cardsToConsider[4] = -1;
						break;						
				}
				tableCards = OddsGenerator.ConvertHandToString(cardsToConsider);
			}				
			
			// calculate player equities
			double[] equities = RangeEquity.CalculatePlayerEquity(playerHands,tableCards, 400000);
			
			// Equities come back in the order the hands were listed, so the same filter walks the
			// players again. With A shown, B folded and C face down, A gets equities[0], C gets
			// equities[1] and B gets -1.
			int equityCount = 0;
			foreach (HandPlayer player in _hand.Players) 
			{
				PlayerDetails thisPlayerControl = FindPlayerControl(player.PlayerID);
				if (thisPlayerControl != null && thisPlayerControl.Orientation != CardsDisplay.CardOrientation.NotPresent && equityCount < equities.Length)
				{
					thisPlayerControl.Equity = equities[equityCount];
					equityCount ++;
				}
				else if (thisPlayerControl != null)
				{
					thisPlayerControl.Equity = -1;
				}
			}
		}
		/// <summary>
		/// Applies (undoEvent false) or reverses (true) the event at _currentEvent; an index out of
		/// range does nothing. Side pot shares and rake are processed after the switch for every
		/// event, even one whose type is not found.
		/// </summary>
		private void ProcessHandEvent(bool undoEvent)
		{
			if (_hand != null && _hand.Events != null && _hand.Events.Count > 0 && _currentEvent >= 0 && _currentEvent < (_hand.Events.Count))
			{
				// fetch event
				HandEvent thisEvent = _hand.Events[_currentEvent] as HandEvent;
				// see if the event belongs to a player & if so find corresponding display control
				PlayerDetails thisPlayerControl = FindPlayerControl(thisEvent.PlayerID);
				// reset "selection status" for all player controls
				foreach (PlayerDetails pd in _playerCtrls)
				{
					// Only the event's player stays highlighted; an event with no player clears
					// every highlight.
					pd.IsCurrentSelection=false;
				}
				// mark new player control as selected				
				if (thisPlayerControl != null)
				{
					thisPlayerControl.IsCurrentSelection=true;
				}

				// _eventTypes is loaded by InitialiseHand, so the hand must be initialised before
				// any event is processed.
				EventType thisEventType = _eventTypes.Find(thisEvent.EventTypeID);
				if (thisEventType != null)
				{
					
					// potAmount is the main pot share: the event amount minus what this player's
					// event pots carry. For a bet of 30 with 10 directed to a side pot, this gives
					// 20 for the main pot. ProcessSidePotInfo then adds the 10 to that pot, and
					// TotalStackIncPots gets the full 30.
					decimal potAmount = (thisEvent.Amount != null) ? GetMainPotAmount(thisEvent) : 0;
					switch ((HistoryParserBase.UpdateEvent) thisEventType.EventTypeID)
					{							
						// Winnings leave the pots and reach the player. With side pots,
						// HandlePotWinningsWithSidePots splits the amount across the pots and also
						// adjusts TotalStackIncPots.
						case HistoryParserBase.UpdateEvent.PotWinnings:		
							if (!undoEvent)
							{
								thisPlayerControl.Stack += (decimal) thisEvent.Amount;
								// handle "wins" events when side pots exist
								if (_hand.Pots.Count > 0)
								{
									HandlePotWinningsWithSidePots(thisEvent,undoEvent);
								}
								else // single pot
								{														
									this.Stack -= (decimal) thisEvent.Amount;
									this.TotalStackIncPots -= (decimal) thisEvent.Amount;
								}
							}
							else 
							{
								thisPlayerControl.Stack -= (decimal) thisEvent.Amount;
								// handle "wins" events when side pots exist
								if (_hand.Pots.Count > 0)
								{									
									HandlePotWinningsWithSidePots(thisEvent,undoEvent);
								}
								else // single pot
								{
									this.Stack += (decimal) thisEvent.Amount;
									this.TotalStackIncPots += (decimal) thisEvent.Amount;
								}
							}													
							break;
						// A returned bet moves chips the same way as winnings, but
						// HandleReturnBetWithSidePots picks the pot it comes from.
						case HistoryParserBase.UpdateEvent.ReturnBet:					
							if (!undoEvent)
							{
								thisPlayerControl.Stack += (decimal) thisEvent.Amount;
								// handle "returns" events when side pots exist
								if (_hand.Pots.Count > 0)
								{
									HandleReturnBetWithSidePots(thisEvent,undoEvent);
								}
								else // single pot
								{														
									this.Stack -= (decimal) thisEvent.Amount;
									this.TotalStackIncPots -= (decimal) thisEvent.Amount;
								}
							}
							else 
							{
								thisPlayerControl.Stack -= (decimal) thisEvent.Amount;
								// handle "returns" events when side pots exist
								if (_hand.Pots.Count > 0)
								{									
									HandleReturnBetWithSidePots(thisEvent,undoEvent);
								}
								else // single pot
								{
									this.Stack += (decimal) thisEvent.Amount;
									this.TotalStackIncPots += (decimal) thisEvent.Amount;
								}
							}																			
							break;
						// Folding hides the cards. Undo shows them face up only when they are
						// known and the matching show setting is on. Equities are recomputed
						// either way, since the set of live hands has changed.
						case HistoryParserBase.UpdateEvent.PlayerFold:		
							if (!undoEvent)
							{
								thisPlayerControl.Orientation = CardsDisplay.CardOrientation.NotPresent;
								thisPlayerControl.Folded = true;
							}
							else
							{
								if (thisPlayerControl.Cards[0] >= 0 &&
									(IsPlayerHero(thisPlayerControl) && this._showHeroCards ||
									!IsPlayerHero(thisPlayerControl) && this._showOppCards))
								{
									thisPlayerControl.Orientation = CardsDisplay.CardOrientation.Showing;
								}
								else
								{
									thisPlayerControl.Orientation = CardsDisplay.CardOrientation.FaceDown;
								}
								thisPlayerControl.Folded = false;
							}
							UpdateEquities((HistoryParserBase.TableStage) thisEvent.StageTypeID);
							break;
						// Calls, bets, blinds, antes and raises all move potAmount from the player
						// to the main pot and add the full amount to TotalStackIncPots; undo
						// reverses all three.
						case HistoryParserBase.UpdateEvent.PlayerCall:
						case HistoryParserBase.UpdateEvent.PlayerCallAllIn:
							if (!undoEvent)
							{
								thisPlayerControl.Stack -= potAmount;
								this.Stack += potAmount;
								this.TotalStackIncPots += (decimal) thisEvent.Amount;
							}
							else
							{
								thisPlayerControl.Stack += potAmount;
								this.Stack -= potAmount;
								this.TotalStackIncPots -= (decimal) thisEvent.Amount;
							}
							break;
						case HistoryParserBase.UpdateEvent.PlayerBet:
						case HistoryParserBase.UpdateEvent.PlayerBetAllIn:
						case HistoryParserBase.UpdateEvent.BlindsPosted:
						case HistoryParserBase.UpdateEvent.AntePosted:
							if (!undoEvent)
							{
								thisPlayerControl.Stack -= potAmount;
								this.Stack += potAmount;
								this.TotalStackIncPots += (decimal) thisEvent.Amount;
							}
							else
							{
								thisPlayerControl.Stack += potAmount;
								this.Stack -= potAmount;
								this.TotalStackIncPots -= (decimal) thisEvent.Amount;
							}
							break;
						case HistoryParserBase.UpdateEvent.PlayerRaise:
						case HistoryParserBase.UpdateEvent.PlayerRaiseAllIn:
							if (!undoEvent)
							{
								thisPlayerControl.Stack -= potAmount;
								this.Stack += potAmount;
								this.TotalStackIncPots += (decimal) thisEvent.Amount;
							}
							else
							{
								thisPlayerControl.Stack += potAmount;
								this.Stack -= potAmount;
								this.TotalStackIncPots -= (decimal) thisEvent.Amount;
							}							
							break;
						// Flop deals slots 0-2, turn slot 3 and river slot 4; any other stage
						// falls back to slots 0-2.
						case HistoryParserBase.UpdateEvent.DealTableCards:
							// display cards
							int startCard;
							int endCard;
							startCard = 0;
							endCard = 2;
					
							switch ((HistoryParserBase.TableStage) thisEvent.StageTypeID)
							{
								case HistoryParserBase.TableStage.Flop:
									startCard = 0;
									endCard = 2;
									break;
								case HistoryParserBase.TableStage.Turn:
									startCard = 3;
									endCard = 3;
									break;
								case HistoryParserBase.TableStage.River:
									startCard = 4;
									endCard = 4;
									break;
							}

							for (int i=startCard; i <= endCard; i++)
							{
								if (undoEvent)
								{
									// Undo empties the slots so that a later redo redraws them.
									tableCards.SetCardOrientation(i, CardsDisplay.CardOrientation.NotPresent);
									tableCards.SetCardValue(i, -1);
								}
								else
								{
									tableCards.SetCardValue(i, _hand.Cards[i]);
									// A slot with no known card keeps its current orientation.
									if (_hand.Cards[i] != -1)
									{
										tableCards.SetCardOrientation(i, CardsDisplay.CardOrientation.Showing);
									}																									
								}
							}							
							if (undoEvent)
							{
								// Undoing a deal computes equities for the previous stage, taken
								// as StageTypeID minus one.
								UpdateEquities((HistoryParserBase.TableStage) (thisEvent.StageTypeID-1));
							}
							else
							{
								UpdateEquities((HistoryParserBase.TableStage) thisEvent.StageTypeID);
							}

							tableCards.Visible = true;
							tableCards.BringToFront();
							
							break;
					}
				}	

				// process side pot info
				this.ProcessSidePotInfo(thisEvent,undoEvent);
				// apply rake deductions, if appropriate
				this.ApplyRakeDeductions(thisEvent,undoEvent);
			}
		}
		/// <summary>
		/// Forward, winnings are taken from side pots highest first. Each pot whose shown amount
		/// exceeds its rake gives up to that amount, and any rest comes from the main pot. With 50
		/// won and pots showing 30 and 15, both pots empty and the main pot gives 5. A rest larger
		/// than the main pot throws.
		/// </summary>
		private void HandlePotWinningsWithSidePots(HandEvent thisEvent, bool undoEvent)
		{
			// divide up winnings between pots
			decimal remainingWinnings;			
			remainingWinnings = (decimal) thisEvent.Amount;
			// mult is -1 on undo, so the same "-= mult *" lines add chips back instead of removing
			// them.
			decimal mult = (decimal) (undoEvent ? -1 :  1);
			this.TotalStackIncPots -= mult * (decimal) thisEvent.Amount;
				
				
			if (!undoEvent) 
			{
				 // start at highest pot
				for (int i = this._hand.Pots.Count - 1; i >= 0;  i--)
				{
					HandPot pot = this._hand.Pots[i] as HandPot;
					PotDisplay thisPot = FindPotControl(pot.PotID);
					if (thisPot != null)
					{
						if (thisPot.Amount > thisPot.RakePaid)
						{
							decimal gap = System.Math.Min(remainingWinnings,thisPot.Amount);
							thisPot.Amount -= mult * gap;
							remainingWinnings -= gap;
						}
					}
				}
				
				// if any remaining winnings, take them from the main pot
				if (remainingWinnings > 0)
				{
					bool OK;
					OK = ((!undoEvent) ? (remainingWinnings <= this.Stack) : true);
					if (OK)
					{
						this.Stack -= (mult * remainingWinnings);
					}
					else
					{
						throw new Exception("Too much being given as winnings!");
					}
				}
			}
			else 
			{
				// Undo first refills the main pot, up to the hand's final MainPotAmt, when the sum
				// stays within MainPotAmt plus rake paid. It then puts any rest into the highest
				// pot whose shown amount plus the rest fits within its recorded amount.
				if ( remainingWinnings + this.Stack <= (_hand.MainPotAmt + _rakePaid))
				{
					decimal gap = System.Math.Min(remainingWinnings,(decimal)_hand.MainPotAmt);
					this.Stack -= mult * gap;
					remainingWinnings -= gap;
				}

				 // start at highest pot
				for (int i = this._hand.Pots.Count - 1; i >= 0;  i--)
				{
					HandPot pot = this._hand.Pots[i] as HandPot;
					PotDisplay thisPot = FindPotControl(pot.PotID);
					if (thisPot != null)
					{
						if (thisPot.Amount + remainingWinnings <= pot.Amount)
						{
							decimal potSize = thisPot.Amount;							
							thisPot.Amount -= mult * remainingWinnings;
							remainingWinnings -= potSize;
						}
					}						
				}				
			}
		}

		/// <summary>
		/// Forward, the return comes from the main pot if removing it leaves exactly the hand's
		/// final MainPotAmt; otherwise it comes from the highest side pot showing at least the
		/// amount. Undo puts it back in the main pot if that stays within MaxStack, or else in the
		/// highest pot it fits under MaxAmount. If nothing matches, only TotalStackIncPots changes.
		/// </summary>
		private void HandleReturnBetWithSidePots(HandEvent thisEvent, bool undoEvent)
		{						
			decimal mult = (decimal) (undoEvent ? -1 :  1);
			this.TotalStackIncPots -= mult * (decimal) thisEvent.Amount;

			// start at highest pot
			if (!undoEvent)
			{
				if ((this.Stack - (decimal) thisEvent.Amount) == this._hand.MainPotAmt)
				{
					this.Stack -= mult * (decimal) thisEvent.Amount;
					return;
				}
				else
				{
					for (int i = this._hand.Pots.Count - 1; i >= 0;  i--)
					{
						HandPot pot = this._hand.Pots[i] as HandPot;
						PotDisplay thisPot = FindPotControl(pot.PotID);
						if (thisPot != null)
						{
							if (thisPot.Amount >= (decimal) thisEvent.Amount)
							{											
								thisPot.Amount -= mult * (decimal) thisEvent.Amount;
								return;
							}
						}
					}
					return;
				}				
			}
			else
			{
				if ((this.Stack + (decimal) thisEvent.Amount) <= this.MaxStack)
				{
					this.Stack -= mult * (decimal) thisEvent.Amount;
					return;
				}
				else
				{
					for (int i = this._hand.Pots.Count - 1; i >= 0;  i--)
					{
						HandPot pot = this._hand.Pots[i] as HandPot;
						PotDisplay thisPot = FindPotControl(pot.PotID);
						if (thisPot != null)
						{
							if (thisPot.Amount + (decimal) thisEvent.Amount <= thisPot.MaxAmount)
							{						
								thisPot.Amount -= mult * (decimal) thisEvent.Amount;
								return;
							}
						}
					}	
					return;
				}
			}

		}
		/// <summary>
		/// Rake is charged only when the session's GameTypeID is 1 and the event is past preflop;
		/// otherwise both rake figures are cleared. Only the PokerHand setter assigns mySession and
		/// _thisRakeStructure, so a hand loaded from text, or one with no matching rake structure,
		/// is replayed without rake. A zero Frequency throws DivideByZeroException.
		/// </summary>
		private void ApplyRakeDeductions(HandEvent thisEvent, bool undoEvent)
		{
			// look up rake structure
			if (mySession != null && _thisRakeStructure != null && mySession.GameTypeID == 1 && thisEvent.StageTypeID != (int) HistoryParserBase.TableStage.PreFlop)
			{				
				// Rake is the number of Frequency units times RakeAmt, capped by MaxRake and by
				// the hand's recorded rake. Winnings events skip every calculation below and keep
				// the previous figures.
				decimal noPostFlops = 0;
				decimal total = 0;

				if (thisEvent.EventTypeID != (int) HistoryParserBase.UpdateEvent.PotWinnings)
				{
					noPostFlops = this.TotalStackIncPots / _thisRakeStructure.Frequency;
					total = System.Math.Min(noPostFlops*_thisRakeStructure.RakeAmt, System.Math.Min(_thisRakeStructure.MaxRake,_hand.Rake));
					// Subtracting 0.005 before rounding to cents makes positive totals round down:
					// 2.375 becomes 2.37, and so does 2.379.
					this.RakePaid = System.Math.Round(total-(decimal)0.005,2,MidpointRounding.AwayFromZero);
				}
				if (thisEvent.EventTypeID != (int) HistoryParserBase.UpdateEvent.PotWinnings)
				{
					// The main pot's own rake uses the smaller of the live pot and the hand's
					// final main pot; its unit count also seeds the side pot loop.
					noPostFlops = System.Math.Min(this.Stack,this._hand.MainPotAmt) / _thisRakeStructure.Frequency;
					total = System.Math.Min(noPostFlops*_thisRakeStructure.RakeAmt, System.Math.Min(_thisRakeStructure.MaxRake,_hand.Rake));
					this.MainPotRakeAmt = System.Math.Round(total-(decimal)0.005,2,MidpointRounding.AwayFromZero);				
				}

				decimal potTotal = this.Stack;

				foreach (PotDisplay potDisplay in _sidePots)
				{
					if (thisEvent.EventTypeID != (int) HistoryParserBase.UpdateEvent.PotWinnings)
					{
						if (potDisplay.Pot != null)
						{							
							potTotal += System.Math.Min(potDisplay.Amount,potDisplay.Pot.Amount);
						}
						else
						{
							potTotal += potDisplay.Amount;
						}

						// potTotal accumulates the main pot and each side pot in turn, with a
						// bound pot's amount capped at its recorded size. Each pot's unit count is
						// the running total divided by Frequency, minus the count computed for the
						// previous pot.
						noPostFlops = potTotal / _thisRakeStructure.Frequency - noPostFlops;
						total = System.Math.Min(noPostFlops*_thisRakeStructure.RakeAmt,System.Math.Min(_thisRakeStructure.MaxRake,_hand.Rake)); 
						potDisplay.RakePaid = System.Math.Round(total - (decimal) 0.005, 2, MidpointRounding.AwayFromZero);
					}
				}
			}
			else
			{
				MainPotRakeAmt = 0;
				RakePaid = 0;				
			}

		}
		/// <summary>
		/// Returns the event amount less every event pot credited to the same player; an event with
		/// no player subtracts nothing. Amount must be non-null, which ProcessHandEvent checks
		/// before calling.
		/// </summary>
		private decimal GetMainPotAmount(HandEvent thisEvent)
		{
			decimal potAmount = thisEvent.Amount.Value;

			// find any event pots directed at side pots
			foreach (HandEventPot pot in thisEvent.EventPots)
			{
				if (pot.PlayerID == thisEvent.PlayerID && thisEvent.PlayerID != null)
				{
					potAmount -= pot.Amount;
				}
			}
			return potAmount;

		}
		/// <summary>
		/// Moves each event pot's share into its pot display, or into Stack when it refers to the
		/// main pot; undo subtracts instead. Each event pot that is not the main pot must match a
		/// pot display, because the lookup result is used without a check.
		/// </summary>
		private void ProcessSidePotInfo(HandEvent thisEvent, bool undoEvent)
		{			
			// find any event pots directed at side pots
			foreach (HandEventPot pot in thisEvent.EventPots)
			{
				PotDisplay potTotal = FindPotControl(pot.PotID);
				if (undoEvent)
				{
					if (!pot.RefersToMainPot)
					{												
						potTotal.Amount -= pot.Amount;
					}
					else
					{
						this.Stack -= pot.Amount;
					}
				}
				else
				{
					if (!pot.RefersToMainPot)
					{						
						potTotal.Amount += pot.Amount;
					}
					else
					{
						this.Stack += pot.Amount;
					}
				}
			}
		}
		#endregion

		#region GUI Management
		/// <summary>
		/// A PotID of 0 is never searched and returns null.
		/// </summary>
		private PotDisplay FindPotControl(int potID)
		{
			PotDisplay found = null;
			if (potID != 0)
			{
				foreach (PotDisplay potCtrl in this._sidePots)
				{	
					if (potCtrl.PotID == potID)
					{
						found = potCtrl;
						break;
					}
				}
			}
			return found;
		}
		/// <summary>
		/// Returns the first of all ten controls with that PlayerID, or null for a null ID or no
		/// match.
		/// </summary>
		private PlayerDetails FindPlayerControl(int? playerID)
		{
			PlayerDetails found = null;
			if (playerID != null)
			{
				foreach (PlayerDetails pd in this._playerCtrls)
				{							
					if (pd.PlayerID == (int) playerID)
					{
						found = pd;
						break;
					}
				}
			}
			return found;
		}
		/// <summary>
		/// The replay position and running totals are reset and event types are loaded here.
		/// ProcessHandEvent needs those event types.
		/// </summary>
		private void InitialiseHand()
		{
			_currentEvent = -1;
			_maxStack = 0;
			_totalStackIncPots = 0;
			_mainPotRakeAmt = 0;
			_rakePaid = 0;
			// Set through Stack so that the label is redrawn; since _maxStack was just zeroed,
			// MaxStack restarts from zero.
			this.Stack = 0;
			_eventTypes = EventTypeCollection.Create();			
			ShowPlayerControls();
			PositionControls();
			// Initial equities are computed at preflop, with an empty board.
			UpdateEquities(HistoryParserBase.TableStage.PreFlop);			
		}
		/// <summary>
		/// Binds pots to pot controls in list order with a shown amount of 0, then fills one seat
		/// control per player and hides the rest. Cards show face up only when the matching show
		/// setting is on and the first card is known (&gt;= 0).
		/// </summary>
		private void ShowPlayerControls()
		{
			int numPlayers = (_hand != null && _hand.Players != null) ? _hand.Players.Count : 0, i = 0;
			int k=0;
			foreach (HandPot thisPot in _hand.Pots) 
			{
				PotDisplay thisPotCtrl = (PotDisplay) this._sidePots[k];
				thisPotCtrl.Pot = thisPot;
				thisPotCtrl.PotID = thisPot.PotID;
				thisPotCtrl.Amount = 0;
				k++;
			}

			foreach (HandPlayer player in _hand.Players) 
			{	
				PlayerDetails playerCtrl = (PlayerDetails) this._playerCtrls[i];
				playerCtrl.PlayerName = player.PlayerName;
				playerCtrl.PlayerID = player.PlayerID;
				playerCtrl.Stack = player.StartStack;
				playerCtrl.Equity = -1; // begin with no equity
				playerCtrl.Folded = false;
				playerCtrl.ShowEquity = this._showEquities;
				playerCtrl.Cards = player.Cards;

				if (IsPlayerHero(playerCtrl))
				{					
					if (_showHeroCards && player.Cards[0] >= 0)
					{
						playerCtrl.Orientation = CardsDisplay.CardOrientation.Showing;
					}
					else
					{
						playerCtrl.Orientation = CardsDisplay.CardOrientation.FaceDown;
					}
				}
				else if (_showOppCards && player.Cards[0] >= 0)
				{
					playerCtrl.Orientation = CardsDisplay.CardOrientation.Showing;
				}
				else
				{
					playerCtrl.Orientation = CardsDisplay.CardOrientation.FaceDown;
				}
				playerCtrl.Visible = true;
				i++;
			}
			for (i = numPlayers;i<MAX_PLAYERS;i++)
			{
				PlayerDetails playerCtrl = (PlayerDetails) this._playerCtrls[i];
				playerCtrl.Visible = false;
			}
		}		
		/// <summary>
		/// Places each seat control by seats and positions, each pot control by potPositions, and
		/// the main pot label at a fixed spot, all scaled to the current size. Layout is suspended
		/// meanwhile so that children are not re-laid out after each move.
		/// </summary>
		private void PositionControls()
		{			
			this.SuspendLayout();			
			int numPlayers = (_hand != null && _hand.Players != null) ? _hand.Players.Count : 0;
			int numPots = (_hand != null && _hand.Pots != null) ? _hand.Pots.Count : 0;
		
			for (int i = 0; i < numPlayers;i++)
			{
				PlayerDetails ctrl = (PlayerDetails) this._playerCtrls[i];
			
				// At the default 666x412 size, slot 0 lands at (199, 309), since 666*0.3 truncates
				// to 199 and 412*0.75 is 309.
				int seat = seats[numPlayers-1,i];										
				double x = positions[seat,0];
				double y = positions[seat,1];

				ctrl.BringToFront();
				ctrl.Location = new System.Drawing.Point((int)((double)Size.Width*x),
							(int)((double)Size.Height*y));			
			}

			for (int i = 0; i < numPots;i++)
			{
				PotDisplay ctrl = (PotDisplay) this._sidePots[i];
								
				double x = potPositions[i,0];
				double y = potPositions[i,1];
				
				ctrl.BringToFront();
				ctrl.Location = new System.Drawing.Point((int)((double)Size.Width*x),
					(int)((double)Size.Height*y));
	
			}
			
			// position pot
			this.lblPot.Location = new System.Drawing.Point((int)((double)Size.Width*0.47),
				(int)((double)Size.Height*0.60));
			lblPot.BringToFront();

			this.ResumeLayout();			
		}

		#endregion

		#region Clean Up
		/// <summary>
		/// Disposes the components container; the child controls sit in Controls and are disposed
		/// by the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Creates lblPot and tableCards, sets the default 666x412 size with a stretched background
		/// image, and hooks Resize to PokerTable_Resize so that PositionControls runs again.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PokerTable));
            this.lblPot = new System.Windows.Forms.Label();
            this.tableCards = new GUIComponents.CardsDisplay();
            this.SuspendLayout();
            // 
            // lblPot
            // 
            this.lblPot.AutoSize = true;
            this.lblPot.BackColor = System.Drawing.Color.Transparent;
            this.lblPot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblPot.ForeColor = System.Drawing.Color.White;
            this.lblPot.Location = new System.Drawing.Point(303, 260);
            this.lblPot.Name = "lblPot";
            this.lblPot.Size = new System.Drawing.Size(40, 15);
            this.lblPot.TabIndex = 0;
            this.lblPot.Text = "$x.xx";
            // 
            // tableCards
            // 
            this.tableCards.BackColor = System.Drawing.Color.Transparent;
            this.tableCards.DisplayType = GUIComponents.CardsDisplay.CardDisplayType.Default;
            this.tableCards.GapBetweenCards = new System.Drawing.Size(0, 0);
            this.tableCards.Location = new System.Drawing.Point(192, 171);
            this.tableCards.Name = "tableCards";
            this.tableCards.NumCards = 0;
            this.tableCards.Size = new System.Drawing.Size(306, 74);
            this.tableCards.TabIndex = 1;
            // 
            // PokerTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblPot);
            this.Controls.Add(this.tableCards);
            this.DoubleBuffered = true;
            this.Name = "PokerTable";
            this.Size = new System.Drawing.Size(666, 412);
            this.Resize += new System.EventHandler(this.PokerTable_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
