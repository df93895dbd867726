/*
 * Turns PokerStars hand-history text into a sequence of ProcessUpdate events, one line at a time.
 * ParseSingleLine recognises each line by its marker text and moves the inherited currentStage
 * forward as street markers appear. It then calls an Extract helper that slices the player name
 * and amount out of the line and raises the event with the line, event, stage, player and data. A
 * header line resets the stage to PreGame, and the handler's answer to it decides whether the rest
 * of that hand is processed. Amount extraction depends on GameType and CurrencySymbol matching the
 * file, and the rake line counts the finished hand.
 */
using System;
using System.Collections.Generic;

namespace Controllers
{
	public class PokerStarsController : HistoryParserBase
	{
	#region Constants
		/// <summary>
		/// Marker substrings located with Contains and IndexOf; leading and trailing spaces are
		/// part of each marker, so offsets computed from a marker's length land directly on the
		/// text after it.
		/// </summary>
		public const string HoleIndicator = "*** HOLE CARDS ***";
		public const string FlopIndicator = "*** FLOP ***";
		public const string TurnIndicator = "*** TURN ***";
		public const string RiverIndicator = "*** RIVER ***";
		public const string ShowdownIndicator = "*** SHOW DOWN ***";
        public const string SummaryIndicator = "*** SUMMARY ***";
        public const string CardsContainerOpen = "[";
		public const string CardsContainerClose = "]";
        public const string CurrencyIndicator = "$";
		public const string SeatDetailsIndicator = "Seat ";
        public const string SeatDetailsEndIndicator = ":";
		public const string MuckedIndicator = " mucked ";
		public const string StackIndicator = "(";
        public const string StackEndIndicator = " ";
        public const string CallsIndicator = " calls ";
		public const string FoldsIndicator = " folds";
		public const string ChecksIndicator = " checks";
		public const string RaisesIndicator = " raises ";
        public const string RaisesEndIndicator = " to ";
        public const string BetsIndicator = " bets ";
        public const string PostBlindsIndicator = " posts ";
		public const string BlindAmountIndicator = " blind ";
		public const string AnteIndicator = "posts the ante ";
		public const string DealHoleCardsIndicator = "Dealt to ";
        public const string ShowCardsIndicator = " shows ";
		public const string ButtonIndicator = " Seat #";
		public const string ButtonNumberIndicator = "#";
        public const string ReturnedBetIndicator = "Uncalled bet ";
		public const string PotWinnerIndicator = " collected ";
        public const string AllInIndicator = " and is all-in";
        public const string RakeIndicator = " | Rake ";
		public const string BoardIndicator = "Board [";
        public const string HurryUpIndicator = "seconds left to act";
        public const string PotTiedWinnerIndicator = " ties for the pot ";
        public const string ReturnedBetPlayerIndicator = " returned to ";
        public const string TableNameIndicator = "PokerStars Game #";   
        public const string TableNameNewIndicator = "PokerStars Hand #";
		public const string TableNameHomeGameIndicator = "PokerStars Home Game #";
		public const string TableNameHomeGameNewIndicator = "PokerStars Home Game Hand #";
        public const string SittingOutIndicator = "is sitting out";
        public const string TournamentIDIndicator = "Tournament #";
        public const string TournamentSummaryIndicator = " finished the tournament in ";
        public const string TournamentWinIndicator = " wins the tournament ";
		public const string BountyIndicator = "bounty for eliminating";
		public const string BountyWinIndicator = " wins the ";
		public const string TournamentStageIndicator = " Round ";
		public const string TournamentLevelIndicator = " Level ";
	#endregion

		/// <summary>
		/// Raised without a null check, so a handler must be attached before parsing; its return
		/// value is used only for the TableInformation event.
		/// </summary>
		public event UpdateHandler ProcessUpdate;

		/// <summary>
		/// Splits a header line into hand id, game type, blinds, tournament id and name, buy-in
		/// parts, round, level and start time, writing each through its ref parameter;
		/// tournament-only fields are left untouched for cash games, and bountyAmt is set only when
		/// a third buy-in amount is present.
		/// </summary>
		public static void ParseTableInfoData(string info, string currencySymbol, ref string identifier, 
			ref DateTime handStartTime, ref Site.GameTypes gameType, 
			ref decimal smallBlind, ref decimal bigBlind, 
			ref string tIdentifier, ref string tName, ref decimal entryFee, ref decimal rake, ref decimal bountyAmt,
			ref int stageNo, ref int levelNo)
		{
			// The hand id is the text between the first '#' and the first ':', e.g. "PokerStars
			// Hand #123: ..." gives "123".
			int ofs = info.IndexOf("#") + 1;
			int ofs2 = info.IndexOf(":");
            identifier = info.Substring(ofs, ofs2 - ofs);
			// Stays CashGame unless the tournament branch below runs to its end.
			gameType = Site.GameTypes.CashGame;

			int timeIndex = 0;
			int tournamentIndex = info.IndexOf(TournamentIDIndicator);
			if (tournamentIndex != -1)
			{
				tournamentIndex += TournamentIDIndicator.Length;
				ofs = info.IndexOf(",", tournamentIndex);
				// The tournament id runs up to the next comma, and tName is that id prefixed with
				// '#'.
				tIdentifier = info.Substring(tournamentIndex, ofs - tournamentIndex);
				tName = "#" + tIdentifier;

				// The buy-in is read as currency-prefixed amounts joined by '+': for "$10+$1 USD"
				// the entry fee is 10.
				ofs = info.IndexOf(currencySymbol, ofs) + currencySymbol.Length;
				ofs2 = info.IndexOf("+", ofs);
				entryFee = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));

				bool bountyPresent = false;
				// The second amount ends at whichever comes first, the next '+' or the next space;
				// a '+' first means a third amount follows and is read as the bounty, so
				// "$10+$1+$5 USD" gives rake 1 and bounty 5, while "$10+$1 USD" gives rake 1 and
				// no bounty.
				ofs = info.IndexOf(currencySymbol, ofs) + currencySymbol.Length;
				int ofs3 = info.IndexOf("+", ofs);
				ofs2 = info.IndexOf(" ", ofs);
				if (ofs3 != -1)
				{
					if (ofs3 < ofs2)
					{
						bountyPresent = true;
						ofs2 = ofs3;
					}
				}
				rake = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));
				if (bountyPresent)
				{
					ofs = info.IndexOf(currencySymbol, ofs2) + currencySymbol.Length;
					ofs2 = info.IndexOf(" ", ofs);
					bountyAmt = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));
				}

				stageNo = 0;
				// When " Round " is missing, IndexOf returns -1 and stageIndex ends up one less
				// than the marker length, so the greater-than test leaves stageNo at 0; otherwise
				// the numeral runs to the next comma, e.g. " Round II," gives 2.
				int stageIndex = info.IndexOf(TournamentStageIndicator, ofs2) + TournamentStageIndicator.Length;
				if (stageIndex > TournamentStageIndicator.Length)
				{
					int commaPosition = info.IndexOf(",", stageIndex + 1);
					stageNo = ConvertFromRomanNumerals(info.Substring(stageIndex, commaPosition - stageIndex));
				}

				levelNo = 0;
				// The level uses the same test, but its numeral ends at the next space, e.g. "
				// Level IV (" gives 4.
				int levelIndex = info.IndexOf(TournamentLevelIndicator, ofs2) + TournamentLevelIndicator.Length;
				if (levelIndex > TournamentLevelIndicator.Length)
				{
					int spacePosition = info.IndexOf(" ", levelIndex + 1);
					levelNo = ConvertFromRomanNumerals(info.Substring(levelIndex, spacePosition - levelIndex));
				}

				// Tournament blinds are plain chip counts in the first parentheses after the
				// buy-in, e.g. "(10/20)" gives 10 and 20.
				ofs = info.IndexOf("(", ofs2) + 1;
				ofs2 = info.IndexOf("/", ofs);
				smallBlind = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));
				ofs = ofs2 + 1;
				ofs2 = info.IndexOf(")", ofs);
				bigBlind = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));

				gameType = Site.GameTypes.Tournament;
				// The date and time start after the first " - " that follows the blinds.
				timeIndex = info.IndexOf(" - ", ofs2) + 3;
			}
			else
			{
				// The small blind starts right after " (" and the currency symbol.
				ofs = info.IndexOf(" (" + currencySymbol) + 2 + currencySymbol.Length;
				ofs2 = info.IndexOf("/", ofs);
				smallBlind = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));
				// The big blind starts after the currency symbol that follows '/' and ends at the
				// next space, so "($0.01/$0.02 USD)" gives 0.01 and 0.02.
				ofs = info.IndexOf(currencySymbol, ofs2) + 1;
				ofs2 = info.IndexOf(" ", ofs);
				bigBlind = Convert.ToDecimal(info.Substring(ofs, ofs2 - ofs));
				timeIndex = info.IndexOf(" - ", ofs2) + 3;
			}

			// If the time text holds a bracketed part, only the text inside the first brackets
			// goes to Utils.ConvertWithTimezone; otherwise the whole rest of the line after " - "
			// does.
			string timeInfo = info.Substring(timeIndex);
			int startIndex = timeInfo.IndexOf(CardsContainerOpen);
			if (startIndex != -1)
			{
				startIndex++;		
				int endIndex = timeInfo.IndexOf(CardsContainerClose, startIndex);
				timeInfo = timeInfo.Substring(startIndex, endIndex - startIndex);
				handStartTime = Utils.ConvertWithTimezone(timeInfo);
			}
			else
			{
				handStartTime = Utils.ConvertWithTimezone(timeInfo);
			}

		}


		#region Overridden Functions

		/// <summary>
		/// Classifies one line and returns the flag to pass with the next line; once a header's
		/// handler returns false, every line is ignored until the next header resets the flag.
		/// </summary>
		public override bool ParseSingleLine(string text, bool thisHandOK)
		{
			
			//Ignore Blank Lines
			if(text.Length == 0 || text.Contains("\""))
			{
				return thisHandOK;
			}
            // Any of the four header forms starts a new hand, and this test comes before the
            // thisHandOK check so that a rejected hand cannot block the next one.
            if (text.Contains(TableNameIndicator) ||
                text.Contains(TableNameNewIndicator) ||
				text.Contains(TableNameHomeGameIndicator) ||
				text.Contains(TableNameHomeGameNewIndicator)) 
            {
                currentStage = TableStage.PreGame;
				thisHandOK = (ProcessUpdate(text, UpdateEvent.TableInformation, currentStage, "", text));
            }
            else if (thisHandOK)
            {
                // Lines starting with "Seat " never reach the later checks: in PreGame they list
                // seats and stacks, in Summary they may carry mucked cards, and in any other stage
                // they are dropped; this also keeps summary seat lines with "collected" from being
                // reported again as pot winnings.
                if (text.Length > SeatDetailsIndicator.Length && text.Substring(0, SeatDetailsIndicator.Length) == SeatDetailsIndicator)
                {
                    if (currentStage == TableStage.PreGame)
                    {
                        ExtractPlayerNameAndStack(text);
                    }
                    else if (currentStage == TableStage.Summary)
                    {
                        ExtractSummaryInformation(text);
                    }
                }
                else if (currentStage != TableStage.PreGame && currentStage != TableStage.Summary && text.Contains(FoldsIndicator))
                {
                    ExtractBetInformation(text, UpdateEvent.PlayerFold, currentStage);
                }
                else if (currentStage != TableStage.PreGame && currentStage != TableStage.Summary && text.Contains(RaisesIndicator))
                {
                    ExtractBetInformation(text, UpdateEvent.PlayerRaise, currentStage);
                }
                else if (currentStage != TableStage.PreGame && currentStage != TableStage.Summary && text.Contains(BetsIndicator))
                {
                    ExtractBetInformation(text, UpdateEvent.PlayerBet, currentStage);
                }
                else if (currentStage != TableStage.PreGame && currentStage != TableStage.Summary && text.Contains(CallsIndicator))
                {
                    ExtractBetInformation(text, UpdateEvent.PlayerCall, currentStage);
                }
                else if (currentStage != TableStage.PreGame && currentStage != TableStage.Summary && text.Contains(ChecksIndicator))
                {
					ExtractBetInformation(text, UpdateEvent.PlayerCheck, currentStage); 
                }
                else if (text.Contains(PostBlindsIndicator))
                {
                    ExtractBlindsPostedInformation(text);
                }
                else if (text.Contains(FlopIndicator))
                {
					// The stage is advanced before extracting so the DealTableCards event carries
					// the new street.
					currentStage = TableStage.Flop;
                    ExtractTableCards(text, currentStage);
                }
                else if (text.Contains(TurnIndicator))
                {
					currentStage = TableStage.Turn;
                    ExtractTableCards(text, currentStage);
                }
                else if (text.Contains(RiverIndicator))
                {
					currentStage = TableStage.River;
                    ExtractTableCards(text, currentStage);
                }
                else if (text.Contains(PotWinnerIndicator) || text.Contains(PotTiedWinnerIndicator))
                {
                    ExtractPotWinner(text);
                }
                else if (text.Contains(SummaryIndicator))
                {
                    currentStage = TableStage.Summary;
                }
                else if (!text.Contains(BoardIndicator))
                {
					// The rake line closes a hand: the count raised here is what ParseHistoryFile
					// compares with the trial limit, and HandFinished follows the RakeDetails
					// event.
					if(text.Contains(RakeIndicator))
					{
						ExtractRake(text);
						numHandsImported ++;
						ProcessUpdate(text, UpdateEvent.HandFinished, currentStage, "", "");
					}
					else if (text.Contains(ReturnedBetIndicator))
                    {
						ExtractUncalledBet(text);
                    }
                    else if (text.Contains(ShowdownIndicator))
                    {
						currentStage = TableStage.Showdown;
						ProcessUpdate(text, UpdateEvent.Showdown, currentStage, "", "");
                    }
                    else if (text.Contains(HoleIndicator))
                    {
                        // Only this marker moves the stage out of PreGame, which turns on the
                        // action checks above.
                        currentStage = TableStage.PreFlop;
                    }
                    else if (text.Contains(DealHoleCardsIndicator))
                    {
                        ExtractHoleCards(text);
                    }
                    else if (text.Contains(ShowCardsIndicator))
                    {
                        ExtractHoleCardsFromShowdown(text);
                    }
                    else if (text.Contains(ButtonIndicator))
                    {
                        ExtractButtonPosition(text);
                    }
                    else if (text.Contains(TournamentSummaryIndicator))
                    {
                        ExtractTournamentSummary(text, false);
                    }
                    else if (text.Contains(TournamentWinIndicator))
                    {
                        ExtractTournamentSummary(text, true);
                    }
                    else if (text.Contains(HurryUpIndicator))
                    {
                        // The player is taken as everything before the first space.
                        int ofs = text.IndexOf(" ");
                        string playerName = text.Substring(0, ofs);
						ProcessUpdate(text, UpdateEvent.HurryUp, currentStage, playerName, "");
                    }
					else if (text.Contains(BountyIndicator))
					{
						ExtractBountyInformation(text);
					}
                }
            }

            return thisHandOK;
        }

		/// <summary>
		/// Adds each numeral's value, and when a smaller numeral comes before a larger one adds
		/// their difference and skips both, e.g. "XIV" is 10 + (5 - 1) = 14; input is trimmed and
		/// upper-cased, "N" gives 0, and any character outside the map makes the dictionary lookup
		/// throw KeyNotFoundException.
		/// </summary>
		private static int ConvertFromRomanNumerals(string text)
		{
			Dictionary<char, int> romanMap = new Dictionary<char, int>() 
					{ {'M', 1000},
				 {'D', 500},
				 {'C', 100},
				 {'L', 50},
				 {'X', 10},
				 {'V', 5},
				 {'I', 1} };
			
			int total = 0;
			text = text.ToUpper().Trim();
			if (text == "N")
				return 0;
			
			for (int i = 0; i < text.Length; i++)
			{ 
				int digit = romanMap[text[i]];
				if (i < text.Length - 1)   // there's at least two digits left
				{   
					int nextdigit = romanMap[text[i + 1]];   
					if (digit < nextdigit)   
					{     
						total += nextdigit - digit;
						i++;                    
						// skip past the next digit because I've already processed it   
					}   
					else   
					{     
						total += digit;   
					} 
				}
				else    // last digit
				{
					total += digit;
				}
			}
			return total;
		}
 
		/// <summary>
		/// Sends everything from just after the currency symbol that follows " | Rake " to the end
		/// of the line, so for the example below the data is "1020 Jackpot $439 ..." rather than
		/// the figure alone; without a symbol, everything after the marker is sent.
		/// </summary>
		private void ExtractRake(string text)
		{
			string rakeValue = string.Empty;

			int num = text.IndexOf(RakeIndicator) + RakeIndicator.Length;
			//Total pot $470616 | Rake $1020 Jackpot $439 Bingo $320 Fortune $162 Tax $539
			
			int num2 = text.IndexOf(CurrencySymbol, num);
			if(num2 != -1)
			{
				num2 += CurrencySymbol.Length;
				rakeValue = text.Substring(num2);
			}
			else
			{
				rakeValue = text.Substring(num);	
			}
			
			ProcessUpdate(text, UpdateEvent.RakeDetails, TableStage.Summary, "", rakeValue);
		}

		/// <summary>
		/// For a line like "P1 wins the $5 bounty for eliminating P2", the player is the text
		/// before " wins the " and the amount runs from the next currency symbol to the following
		/// space, giving "5".
		/// </summary>
		private void ExtractBountyInformation(string text)
		{
			int num = text.IndexOf(BountyWinIndicator);
			string playerName = text.Substring(0,num);
			num += BountyWinIndicator.Length;

			int num2 = text.IndexOf(CurrencySymbol, num) + CurrencySymbol.Length;
			int num3 = text.IndexOf(" ", num2);
			string bountyAmt = text.Substring(num2, num3-num2);

			ProcessUpdate(text, UpdateEvent.BountyClaimed, currentStage, playerName, bountyAmt);
		}

		/// <summary>
		/// The data sent is the rest of the line after the marker, unparsed.
		/// </summary>
		private void ExtractTournamentSummary(string text, bool hasWon)
		{
			int num;
			string tName;
			string tPosi;

			if (hasWon)
			{
				num = text.IndexOf(TournamentWinIndicator);
				tName = text.Substring(0, num); //the player name
				num += TournamentWinIndicator.Length;
				tPosi = text.Substring(num); // '15,017 in chips'
				ProcessUpdate(text, UpdateEvent.TournamentWin, currentStage, tName, tPosi);
			}
			else
			{
				num = text.IndexOf(TournamentSummaryIndicator);
				tName = text.Substring(0, num); // the player name
				num += TournamentSummaryIndicator.Length;
				tPosi = text.Substring(num); // e.g. '23rd'
				ProcessUpdate(text, UpdateEvent.TournamentResult, currentStage, tName, tPosi);
			}

		}

		/// <summary>
		/// The player is the text before the action marker minus one more character, which drops
		/// the colon: "P1: folds" gives "P1"; folds and checks send an empty amount.
		/// </summary>
		private void ExtractBetInformation(string text, UpdateEvent betEvent, TableStage boardState)
		{
			int num = text.IndexOf(" ");
			string player = "";
			string betSize = "";

			switch(betEvent)
			{
				case UpdateEvent.PlayerFold:
					num = text.IndexOf(FoldsIndicator);
					break;
				case UpdateEvent.PlayerCheck:
					num = text.IndexOf(ChecksIndicator);
					break;
				case UpdateEvent.PlayerCall:
					num = text.IndexOf(CallsIndicator);
					break;
				case UpdateEvent.PlayerRaise:
					num = text.IndexOf(RaisesIndicator);
					break;
				case UpdateEvent.PlayerBet:
					num = text.IndexOf(BetsIndicator);
					break;
				default:
					num = text.IndexOf(" ");
					break;
			}

			player = text.Substring(0, num - 1);

			if(betEvent == UpdateEvent.PlayerCall || betEvent == UpdateEvent.PlayerBet || betEvent == UpdateEvent.PlayerRaise)
			{
				// Cash amounts follow the first currency symbol, or the second one for a raise, so
				// "P1: raises $2 to $4" gives "4"; tournament amounts follow the marker, or " to "
				// for a raise.
				int num2 = 0;
			
				//cashgames have a dollar sign	in the string, tournaments do not
				if(currentGameType == Site.GameTypes.CashGame)
				{
					num2 = text.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
					if(betEvent == UpdateEvent.PlayerRaise)
					{
						num2 = text.IndexOf(CurrencySymbol, num2) + CurrencySymbol.Length;
					}
				}
				else if(currentGameType == Site.GameTypes.Tournament)
				{
					switch(betEvent)
					{
						case UpdateEvent.PlayerBet:
							num2 = num + BetsIndicator.Length;
							break;
						case UpdateEvent.PlayerCall:
							num2 = num + CallsIndicator.Length;
							break;
						case UpdateEvent.PlayerRaise:
							num2 = num + RaisesIndicator.Length;
							num2 = text.IndexOf(RaisesEndIndicator, num2) + RaisesEndIndicator.Length;
							break;
					}
				}
				
				// The amount ends at the next space or, if none follows, at the end of the line;
				// "P1: calls 100 and is all-in" gives "100", and the all-in marker turns the event
				// into PlayerCallAllIn.
				int num3 = text.IndexOf(" ", num2);

				int allInPos =  text.IndexOf(AllInIndicator);

				if(num3 >= num2)
				{
					betSize = text.Substring(num2, num3 - num2);
				}
				else
				{
					betSize = text.Substring(num2);
				}

				if(allInPos >= 0)
				{
					switch(betEvent)
					{
						case UpdateEvent.PlayerRaise:
							betEvent = UpdateEvent.PlayerRaiseAllIn;
							break;
						case UpdateEvent.PlayerBet:
							betEvent = UpdateEvent.PlayerBetAllIn;
							break;
						case UpdateEvent.PlayerCall:
							betEvent = UpdateEvent.PlayerCallAllIn;
							break;
					}
				}
			}			

			ProcessUpdate(text, betEvent, currentStage, player, betSize);
		}

		/// <summary>
		/// The flop takes the first bracketed group; later streets skip to the second group, which
		/// holds only the new card, e.g. "*** TURN *** [Ah Kd 2c] [7s]" gives "7s".
		/// </summary>
		private void ExtractTableCards(string line, TableStage boardState)
		{
			int startIndex = line.IndexOf(CardsContainerOpen);
			if(boardState != TableStage.Flop)
			{
				startIndex = line.IndexOf(CardsContainerOpen,startIndex + 1);
			}
			startIndex++;
			int endIndex = line.IndexOf(CardsContainerClose,startIndex);
			string cards = line.Substring(startIndex, endIndex - startIndex);
			
			ProcessUpdate(line, UpdateEvent.DealTableCards, boardState, "", cards);
		}

		/// <summary>
		/// The player is the text before " posts " minus its colon; the value is the rest of the
		/// line after the currency symbol if there is one, otherwise after "posts the ante " or "
		/// blind ", with any all-in suffix cut, so "P1: posts the ante 5 and is all-in" gives "5"
		/// and AntePostedAllIn; every event here is reported at PreFlop.
		/// </summary>
		private void ExtractBlindsPostedInformation(string line)
		{
			bool isAnte = line.Contains(AnteIndicator);
			int pos = line.IndexOf(PostBlindsIndicator);
			string playerName = line.Substring(0, pos - 1).Trim();
			int startIndex = pos + PostBlindsIndicator.Length;
			string blindValue = "";
			int dollarStartIndex = line.IndexOf(CurrencySymbol, startIndex);
			if(dollarStartIndex != -1)
			{
				dollarStartIndex += CurrencySymbol.Length;
				blindValue = line.Substring(dollarStartIndex);
			}
			else if(isAnte)
			{
				dollarStartIndex = line.IndexOf(AnteIndicator) + AnteIndicator.Length;
				blindValue = line.Substring(dollarStartIndex);
			}
			else
			{
				dollarStartIndex = line.IndexOf(BlindAmountIndicator, startIndex) + BlindAmountIndicator.Length;
				blindValue = line.Substring(dollarStartIndex);
			}

			int allInPos =  blindValue.IndexOf(AllInIndicator);

			// The suffix is cut only when it does not start the value, but any match still selects
			// an all-in event below.
			if(allInPos > 0)
			{
				blindValue = blindValue.Substring(0, allInPos);
			}

			if (isAnte)
			{
				if (allInPos >= 0)
				{
					ProcessUpdate(line, UpdateEvent.AntePostedAllIn, TableStage.PreFlop, playerName, blindValue);
				}
				else
				{
					ProcessUpdate(line, UpdateEvent.AntePosted, TableStage.PreFlop, playerName, blindValue);
				}
			}
			else
			{
				if (allInPos >= 0)
				{
					ProcessUpdate(line, UpdateEvent.BlindsPostedAllIn, TableStage.PreFlop, playerName, blindValue);
				}
				else
				{
					ProcessUpdate(line, UpdateEvent.BlindsPosted, TableStage.PreFlop, playerName, blindValue);
				}
			}

		}

		/// <summary>
		/// Only mucked-card seat lines raise an event; other summary seat lines are ignored.
		/// </summary>
		private void ExtractSummaryInformation(string line)
		{
			if(line.Contains(MuckedIndicator))
			{
				ExtractHoleCardsFromMuck(line);
			}
		}

		/// <summary>
		/// Cash seats that are sitting out are skipped, while tournament seats are always reported;
		/// "Seat 2: P1 ($12.50 in chips)" gives "2-12.50", with the cash stack starting two
		/// characters past '(' to step over the symbol, and "Seat 2: P1 (1500 in chips)" gives
		/// "2-1500" in a tournament.
		/// </summary>
		private void ExtractPlayerNameAndStack(string line)
		{
			if(currentGameType == Site.GameTypes.Tournament || !line.Contains(SittingOutIndicator))
			{
				int startIndex = line.IndexOf(SeatDetailsIndicator) + SeatDetailsIndicator.Length;
				int endIndex = line.IndexOf(SeatDetailsEndIndicator);
				string seatC = line.Substring(startIndex, endIndex - startIndex);
				
				
				startIndex = line.IndexOf(SeatDetailsEndIndicator) + 2;
				int parenthesisIndex = line.IndexOf(StackIndicator, startIndex); 
				int spaceIndex = line.IndexOf(StackEndIndicator, parenthesisIndex + 1);
				string player = line.Substring(startIndex, parenthesisIndex - startIndex).Trim();
				string stack ="";

				if(currentGameType == Site.GameTypes.CashGame)
				{
					parenthesisIndex += 2;
					stack = line.Substring(parenthesisIndex, spaceIndex - parenthesisIndex);
				}
				else if(currentGameType == Site.GameTypes.Tournament)
				{
					parenthesisIndex ++;
					stack = line.Substring(parenthesisIndex, spaceIndex - parenthesisIndex);
				}
			
				ProcessUpdate(line, UpdateEvent.PlayerInfo, 
					TableStage.PreFlop, player, seatC + "-" + stack);
			}
		}

		/// <summary>
		/// "Dealt to P1 [Ah Kd]" gives player "P1" and cards "Ah Kd".
		/// </summary>
		private void ExtractHoleCards(string line)
		{
			int startIndex = line.IndexOf(DealHoleCardsIndicator) + DealHoleCardsIndicator.Length;
			int bracketIndex = line.IndexOf(CardsContainerOpen);
			string player = line.Substring(startIndex, bracketIndex - startIndex).Trim();
			bracketIndex ++;
			int endindex = line.IndexOf(CardsContainerClose, bracketIndex);
			string cards = line.Substring(bracketIndex, endindex - bracketIndex);
			
			ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.PreFlop, player, cards);
		}

		/// <summary>
		/// "P1: shows [Ah Kd] (a pair)" gives "P1" and "Ah Kd"; without a closing bracket no event
		/// is raised.
		/// </summary>
		private void ExtractHoleCardsFromShowdown(string line)
		{

			int parIndex = line.IndexOf(ShowCardsIndicator);
			string player = line.Substring(0, parIndex - 1).Trim();
			int cardsIndex = line.IndexOf(CardsContainerOpen) + CardsContainerOpen.Length;
			int closingIndex = line.IndexOf(CardsContainerClose, cardsIndex);
			if (closingIndex != -1)
			{
				string cards = line.Substring(cardsIndex, closingIndex - cardsIndex);

				ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.Showdown, player, cards);
			}
		}

		/// <summary>
		/// The button seat is the text between " Seat #" and the next space, e.g. "... Seat #4 is
		/// the button" gives "4".
		/// </summary>
		private void ExtractButtonPosition(string line)
		{
			int startIndex = line.IndexOf(ButtonIndicator) + ButtonIndicator.Length;
			int endIndex = line.IndexOf(" ", startIndex);
			string button = line.Substring(startIndex, endIndex - startIndex);

			ProcessUpdate(line, UpdateEvent.SetDealerPosition, TableStage.PreGame, "", button);
		}

		/// <summary>
		/// The player is everything before the marker; cash shares run from the first currency
		/// symbol to the next space, so "P1 collected $3.20 from pot" gives "3.20", while a
		/// tournament line "P1 collected 600 from pot" gives "600".
		/// </summary>
		private void ExtractPotWinner(string line)
		{
			int indexFrom = 0;
			string winningPlayer = "";

			// Tournament amounts are read from indexFrom, just past the marker.
			if (line.Contains(PotWinnerIndicator))
			{
				indexFrom = line.IndexOf(PotWinnerIndicator);
			    winningPlayer = line.Substring(0, indexFrom);
				indexFrom += PotWinnerIndicator.Length;
			}
			else if (line.Contains(PotTiedWinnerIndicator))
			{
				indexFrom = line.IndexOf(PotTiedWinnerIndicator);
			    winningPlayer = line.Substring(0, indexFrom);
				indexFrom += PotTiedWinnerIndicator.Length;
			}
			
			string winningShare = "";

			if(currentGameType == Site.GameTypes.CashGame)
			{
				int dollarIndex = line.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
				int spaceIndex = line.IndexOf(" ", dollarIndex);
				winningShare = line.Substring(dollarIndex, spaceIndex - dollarIndex);
			}
			else if(currentGameType == Site.GameTypes.Tournament)
			{
				int startIndex = indexFrom;
				int spaceIndex = line.IndexOf(" ", startIndex);
				winningShare = line.Substring(startIndex, spaceIndex - startIndex);
			}

			ProcessUpdate(line, UpdateEvent.PotWinnings, currentStage, winningPlayer, winningShare);
		}
		
		/// <summary>
		/// The amount sits inside the parentheses and the player is the rest of the line after "
		/// returned to ": "Uncalled bet ($1.50) returned to P1" gives "1.50" and "P1", and in
		/// tournaments "(200)" gives "200".
		/// </summary>
		private void ExtractUncalledBet(string line)
		{
			string betSize = "";
			if(currentGameType == Site.GameTypes.CashGame)
			{
				int dollarIndex = line.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
				int spaceIndex = line.IndexOf(")", dollarIndex);
				betSize = line.Substring(dollarIndex, spaceIndex - dollarIndex);
			}
			else if(currentGameType == Site.GameTypes.Tournament)
			{
				int dollarIndex = line.IndexOf("(") + 1;
				int spaceIndex = line.IndexOf(")", dollarIndex);
				betSize = line.Substring(dollarIndex, spaceIndex - dollarIndex);
			}

			int startIndex = line.IndexOf(ReturnedBetPlayerIndicator) + ReturnedBetPlayerIndicator.Length;
			string player = line.Substring(startIndex);

			ProcessUpdate(line, UpdateEvent.ReturnBet, currentStage, player, betSize);
		}

		/// <summary>
		/// The name lies between the first ':' and " mucked ", with any position tags removed:
		/// "Seat 5: P1 (big blind) mucked [Qs Jh]" gives "P1" and "Qs Jh".
		/// </summary>
		private void ExtractHoleCardsFromMuck(string line)
		{
			int startIndex = line.IndexOf(SeatDetailsEndIndicator) + SeatDetailsEndIndicator.Length;
			int styleEndIndex = line.IndexOf(MuckedIndicator);
			string player = line.Substring(startIndex, styleEndIndex - startIndex).Trim();
			player = player.Replace(" (button)", "");
			player = player.Replace(" (small blind)", "");
			player = player.Replace(" (big blind)", "");

			startIndex = line.IndexOf(CardsContainerOpen) + CardsContainerOpen.Length;	
			
			int endIndex = line.IndexOf(CardsContainerClose, startIndex);
			string cards = line.Substring(startIndex, endIndex - startIndex);
		
			ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.Summary, player, cards);
		}

		#endregion

	}
}
