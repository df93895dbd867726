/*
 * Parses a poker room's text hand histories one line at a time and turns each recognised line into
 * an update event, raised through ProcessUpdate with a stage, a player and a text value.
 * ParseSingleLine is the entry point. It dispatches on indicator substrings and moves currentStage
 * forward as section headers appear, and that stage decides whether a line is read as a seat, a
 * bet or a summary entry. A header line starts each hand and is passed whole as TableInformation;
 * the handler's bool result becomes the hand's OK flag, and while that flag is false every later
 * line is ignored. The static ParseTableInfoData separately decodes such a header into its
 * identifier, blinds, buy-in, rake and start time.
 */
using System;
using Tracker;
using Tracker.BLL;
using PokerHandOdds;

namespace Controllers
{
    /// <summary>
    /// Declares no fields besides its event; currentStage, currentGameType, CurrencySymbol and
    /// numHandsImported are declared outside this class body, so one instance must receive a hand's
    /// lines in file order for the stage to stay correct.
    /// </summary>
    public class FullTiltController : HistoryParserBase
    {
        #region Constants

        // The text strings that indicate board state changes
        public const string HoleIndicator = "*** HOLE CARDS ***";
        public const string FlopIndicator = "*** FLOP ***";
        public const string TurnIndicator = "*** TURN ***";
        public const string RiverIndicator = "*** RIVER ***";
        public const string ShowdownIndicator = "*** SHOW DOWN ***";
        public const string SummaryIndicator = "*** SUMMARY ***";

        // The cards container indicator
        public const string CardsContainerOpen = "[";
        public const string CardsContainerClose = "]";

        // The currency indicator
        public const string CurrencyIndicator = "$";

        // The Details of a Player in the game for sit down at a table
        public const string SeatDetailsIndicator = "Seat ";
        public const string SeatDetailsEndIndicator = ":";
        public const string MuckedIndicator = " mucked ";

        public const string StackIndicator = "(";
        public const string StackEndIndicator = ")";

        // Player Actions
        public const string CallsIndicator = " calls ";
        public const string FoldsIndicator = " folds";
        public const string ChecksIndicator = " checks";
        public const string RaisesIndicator = " raises to ";
        public const string BetsIndicator = " bets ";
        public const string PostBlindsIndicator = " posts the";
        public const string PostBlindsAmtIndicator = " blind of ";
        public const string AnteIndicator = " ante of ";
        public const string DealHoleCardsIndicator = "Dealt to ";
        public const string ShowCardsIndicator = " shows ";
        /// <summary>
        /// Any line containing this becomes a HurryUp update, with the text before the line's first
        /// space as its value.
        /// </summary>
        public const string HurryUpIndicator = "seconds left to act";

        public const string ButtonIndicator = "button is in";
        public const string ButtonNumberIndicator = "#";

        public const string ReturnedBetIndicator = "Uncalled bet of ";

        // The player wins the pot
        public const string PotWinnerIndicator = " wins the pot ";
        public const string MainPotWinnerIndicator = " wins the main pot ";
        public const string SidePotWinnerIndicator = " wins the side pot ";

        public const string PotTiedWinnerIndicator = " ties for the pot ";
        public const string MainPotTiedWinnerIndicator = " ties for the main pot ";
        public const string SidePotTiedWinnerIndicator = " ties for the side pot ";

        /// <summary>
        /// In an uncalled-bet line, everything after this text is taken as the name of the player
        /// the amount goes back to.
        /// </summary>
        public const string ReturnedBetPlayerIndicator = " returned to ";

        public const string TableNameIndicator = "Full Tilt Poker Game #";
        public const string SittingOutIndicator = "is sitting out";
        /// <summary>
        /// Trailing suffix on bet and blind lines; it is cut off the amount and switches the event
        /// to its AllIn variant.
        /// </summary>
        public const string AllInIndicator = ", and is all in";
        /// <summary>
        /// The line carrying this text is treated by ParseSingleLine as the end of a hand.
        /// </summary>
        public const string RakeIndicator = " | Rake ";
        public const string BoardIndicator = "Board: [";

        public const string TournamentIDIndicator = "(";
        public const string TournamentIDEndIndicator = ")";
        public const string TournamentSummaryIndicator = " finished the tournament in ";

        #endregion

        #region Parsing the Table Info

        /// <summary>
        /// Parses out the table information on from the first line of the hand data
        /// </summary>
        /// <param name="info">The line of text containing the top of the file</param>
        /// <param name="identifier">First table identifier</param>
        /// <param name="handStartTime">Start time and date of hand history</param>
        /// <param name="gameType">Is the hand a cash game or a tournament</param>
        /// <param name="smallBlind"></param>
        /// <param name="bigBlind"></param>
        /// <param name="tIdentifier">Tournament Identifier</param>
        /// <param name="tName">Tournament name</param>
        /// <param name="entryFee">If it's a tournament, the entry fee of that tournament</param>
        /// <param name="rake">The amount or rake taken in tournaments</param>
        public static void ParseTableInfoData(string info, string currencySymbol, ref string identifier, ref DateTime handStartTime,
            ref Site.GameTypes gameType, ref decimal smallBlind, ref decimal bigBlind,
            ref string tIdentifier, ref string tName, ref decimal entryFee, ref decimal rake)
        {
            // The identifier is the text between the first "#" and the first ":", so "Game #123:
            // ..." gives "123".
            int index = info.IndexOf("#") + 1;
            int endIndex = info.IndexOf(":");

            identifier = info.Substring(index, endIndex - index);

            // Stays CashGame unless the bracket test below takes the tournament branch.
            gameType = Site.GameTypes.CashGame;

            // Now try and parse the rest of the tournament parts. A cash game's blinds follow
            // " - " and the currency, so a bracket in its table name doesn't make it a tournament.
            int startIndex = info.IndexOf(StackIndicator);
            int datePos = 0;
            if (startIndex != -1 && info.IndexOf(" - " + currencySymbol) == -1)
            {
                startIndex += StackIndicator.Length;
                // The tournament number is the first bracketed text, so "(456)" gives tIdentifier
                // "456" and tName "#456".
                endIndex = info.IndexOf(StackEndIndicator, startIndex);

                tIdentifier = info.Substring(startIndex, endIndex - startIndex);
                tName = "#" + tIdentifier; // we don't currently get the name from the FTP handhistory, though the site does know it

                // the fee taken from winnings is useful, but not the fee required to play
                // so use some logic to abstract
                startIndex = info.IndexOf(currencySymbol) + 1;
                // The entry fee runs from just after the first currency symbol up to the next "+",
                // so "$5+$0.50" gives 5. Convert.ToDecimal parses with the current culture and
                // throws FormatException on non-numeric text, and nothing here catches it.
                endIndex = info.IndexOf("+", startIndex);
                entryFee = Convert.ToDecimal(info.Substring(startIndex, endIndex - startIndex));
                
                // Handle the Rake
                startIndex = info.IndexOf(currencySymbol, startIndex) + 1;
                int plusPos = info.IndexOf("+", startIndex);
                endIndex = info.IndexOf(" ", startIndex);
                // The rake ends at the next space unless a "+" comes first, so "$5+$0.50+$2 ..."
                // gives 0.50 and stops before the third part.
                if ((plusPos != -1) && (plusPos < endIndex))
                {
                    endIndex = plusPos;
                }
                rake = Convert.ToDecimal(info.Substring(startIndex, endIndex - startIndex));
                // Keeps the rake's end position because endIndex is reused for the blinds, and the
                // date search must start again from the rake.
                int rakeEnd = endIndex;
                
                // blinds are the same for cash and tourneys
                startIndex = info.IndexOf(" - ", endIndex) + 3;
                endIndex = info.IndexOf("/", startIndex);
                smallBlind = Convert.ToDecimal(info.Substring(startIndex, endIndex - startIndex));
                startIndex = endIndex + 1;
                endIndex = info.IndexOf(" -", startIndex);
                bigBlind = Convert.ToDecimal(info.Substring(startIndex, endIndex - startIndex));

                gameType = Site.GameTypes.Tournament;

                // the time and date follow the third " - " after the rake (table, blinds, game)
                datePos = info.IndexOf(" - ", rakeEnd) + 3;
                datePos = info.IndexOf(" - ", datePos) + 3 ;
                datePos = info.IndexOf(" - ", datePos) + 3;
            }
            else // it's a normal game!
            {      
                // get the $
                int sbPosition = info.IndexOf(" - " + currencySymbol) + 4;
                // The +4 skips " - " and a one-character symbol. In " - $0.50/$1 ", the small
                // blind is 0.50, and the big blind runs from the symbol after "/" to the next
                // space, giving 1.
                int sbEndPos = info.IndexOf("/", sbPosition);
                smallBlind = Convert.ToDecimal(info.Substring(sbPosition, sbEndPos - sbPosition));

                int bbPosition = info.IndexOf(currencySymbol, sbEndPos) + 1;
                int bbEndPos = info.IndexOf(" ", bbPosition);
                bigBlind = Convert.ToDecimal(info.Substring(bbPosition, bbEndPos - bbPosition));

                // extract the date
                datePos = info.IndexOf(" - ", bbEndPos) + 1;
                datePos = info.IndexOf(" - ", datePos) + 3;
            }

            // finally extract the correct date of the hand
            string dateOfHand = info.Substring(datePos);
            dateOfHand = FormatDateParseString(dateOfHand);
            
            // The date/time is reported here in the player's timezone, which in reality is atrocious
            // as it's impossible to tell what timezone they're in anyway.  
            handStartTime = Utils.ConvertWithTimezone(dateOfHand);
        }

        /// <summary>
        /// Moves the timezone to the end of the string to help with date conversion
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string FormatDateParseString(string text)
        {
            string formattedString = String.Empty;
            // Splits at the first "-" only. "hh:mm:ss ZZ - yyyy/mm/dd" becomes " yyyy/mm/dd
            // hh:mm:ss ZZ": the part before the dash is trimmed and moved to the end, and the
            // leading space of the rest is kept. Text with no "-" is not rearranged, and
            // String.Empty is returned.
            int dashPos = text.IndexOf("-");
            if (dashPos != -1)
            {
                formattedString = text.Substring(dashPos + 1);
                formattedString += " ";
                formattedString += text.Substring(0, dashPos).Trim();
            }
            return formattedString;
        }
        #endregion
  
        #region Parsing the Work Units

        /// <summary>
        /// Given a line of text from the hand history, scan the line for information
        /// relating to the hand
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public override bool ParseSingleLine(string text, bool thisHandOK)
        {
            // assume they're all okay, until we get an error
            if (text.Length == 0 || text.Contains("\"")) return thisHandOK;
            // is the text a hand, a history line or nonsense
            if (text.Contains(TableNameIndicator))
            {
                // A header starts a new hand, so the stage resets to PreGame, which sends the
                // following Seat lines to ExtractPlayerNameAndStack. The whole line is passed as
                // the value, and the handler's returned bool becomes the flag for the rest of the
                // hand.
                this.currentStage = TableStage.PreGame;
                thisHandOK = ProcessUpdate(text, UpdateEvent.TableInformation, currentStage, "", text);
            }
            else
            {
                // Non-header lines are ignored while the flag is false; only a new header line can
                // set it true again.
                if (!thisHandOK)
                {
                    return thisHandOK;
                }
                // Seat lines are read as player and stack in PreGame and as muck entries in
                // Summary; at every other stage they are dropped.
                if (text.Substring(0, SeatDetailsIndicator.Length) == SeatDetailsIndicator)
                {
                    // Seat XX:
                    if (this.currentStage == TableStage.PreGame)
                    {
                        ExtractPlayerNameAndStack(text);
                    }
                    if (this.currentStage == TableStage.Summary)
                    {
                        ExtractSummaryInformation(text);
                    }
                }
                else 
                {
                    // Action words count only between PreGame and Summary. The first matching
                    // indicator wins, so a line holding both " folds" and " raises to " is
                    // reported as a fold. At other stages such lines fall through to the checks
                    // below.
                    bool bettingStage = this.currentStage != TableStage.PreGame && this.currentStage != TableStage.Summary;
                    if (bettingStage && text.Contains(FoldsIndicator))
                    {
                        ExtractBetInformation(text, UpdateEvent.PlayerFold, this.currentStage);
                    }
                    else if (bettingStage && text.Contains(RaisesIndicator))
                    {
                        ExtractBetInformation(text, UpdateEvent.PlayerRaise, this.currentStage);
                    }
                    else if (bettingStage && text.Contains(BetsIndicator))
                    {
                        ExtractBetInformation(text, UpdateEvent.PlayerBet, this.currentStage);
                    }
                    else if (bettingStage && text.Contains(CallsIndicator))
                    {
                        ExtractBetInformation(text, UpdateEvent.PlayerCall, this.currentStage);
                    }
                    else if (bettingStage && text.Contains(ChecksIndicator))
                    {
                        ExtractBetInformation(text, UpdateEvent.PlayerCheck, this.currentStage);
                    }
                    else if (text.Contains(PostBlindsIndicator))
                    {
                        // Blind and ante posts are not gated by stage, so they are read in PreGame
                        // too, where the betting checks are off.
                        ExtractBlindsPostedInformation(text);
                    }
                    else if (text.Contains(FlopIndicator))
                    {
                        // *** FLOP ***
                        this.currentStage = TableStage.Flop;
                        // The stage is set before extraction because ExtractTableCards picks the
                        // bracket group from it.
                        ExtractTableCards(text, this.currentStage);
                    }
                    else if (text.Contains(TurnIndicator))
                    {
                        // *** TURN ***
                        this.currentStage = TableStage.Turn;
                        this.ExtractTableCards(text, this.currentStage);
                    }
                    else if (text.Contains(RiverIndicator))
                    {
                        // *** RIVER ***
                        this.currentStage = TableStage.River;
                        this.ExtractTableCards(text, this.currentStage);
                    }
                    else if (text.Contains(PotWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, PotWinnerIndicator);
                    }
                    else if (text.Contains(MainPotWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, MainPotWinnerIndicator);
                    }
                    else if (text.Contains(SidePotWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, SidePotWinnerIndicator);
                    }
                    else if (text.Contains(PotTiedWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, PotTiedWinnerIndicator);
                    }
                    else if (text.Contains(MainPotTiedWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, MainPotTiedWinnerIndicator);
                    }
                    else if (text.Contains(SidePotTiedWinnerIndicator))
                    {
                        // Player Wins the pot
                        this.ExtractPotWinner(text, SidePotTiedWinnerIndicator);
                    }
                    else if (text.Contains(SummaryIndicator))
                    {
                        // Summary sends later Seat lines to ExtractSummaryInformation and turns
                        // off the betting checks.
                        this.currentStage = TableStage.Summary;
                    }
                    else if (!text.Contains(BoardIndicator))
                    {
                        // Reached only by lines without "Board: [". Lines listing the board are
                        // skipped completely.
                        if (text.Contains(ReturnedBetIndicator))
                        {
                            ExtractUncalledBet(text);
                        }
                        else if (text.Contains(ShowdownIndicator))
                        {
                            this.currentStage = TableStage.Showdown;
                            // Showdown updates carry no player and no value.
                            ProcessUpdate(text, UpdateEvent.Showdown, this.currentStage, "", "");
                        }
                        else if (text.Contains(HoleIndicator))
                        {
                            // The hole-cards header only moves the stage to PreFlop, which enables
                            // the betting checks.
                            this.currentStage = TableStage.PreFlop;
                        }
                        else if (text.Contains(DealHoleCardsIndicator))
                        {
                            ExtractHoleCards(text);
                        }
                        else if (text.Contains(RakeIndicator))
                        {
                            // The rake line closes a hand. The rake is raised first, then the
                            // imported-hand count goes up by one, then HandFinished is raised, so
                            // handlers see the rake before the hand ends.
                            ExtractRake(text);
                            numHandsImported++;
                            ProcessUpdate(text, UpdateEvent.HandFinished, this.currentStage, "", "");
                        }
                        else if (text.Contains(ShowCardsIndicator))
                        {
                            // The shown cards are raised as ReceiveHoleCards at Showdown, then the
                            // stage moves to Showdown and a Showdown update follows, even when the
                            // show-down header has already been seen.
                            ExtractHoleCardsFromShowdown(text);
                            this.currentStage = TableStage.Showdown;
                            ProcessUpdate(text, UpdateEvent.Showdown, this.currentStage, "", "");
                        }
                        else if (text.Contains(ButtonIndicator))
                        {
                            ExtractButtonPosition(text);
                        }
                        else if (text.Contains(HurryUpIndicator))
                        {
                            int pos = text.IndexOf(" ");
                            // For "15 seconds left to act", the value is "15".
                            string seconds = text.Substring(0, pos);
                            ProcessUpdate(text, UpdateEvent.HurryUp, this.currentStage, seconds, "");
                        }
                    }
                }
            }
            // Only header lines change the flag; every other line returns it as passed in.
            return thisHandOK;
        }

       
        #endregion
        #region Parsing the various Actors

        /// <summary>
        /// Extracts the Rake from the hand history and assigns the value
        /// to the table
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private void ExtractRake(string text)
        {
            string rake = string.Empty;
            int startIndex = text.IndexOf(RakeIndicator) + RakeIndicator.Length;
            // Looks for the currency symbol after the indicator. " | Rake $0.50" gives "0.50", and
            // a line without the symbol gives all text after " | Rake ".
            int rakeIndex = text.IndexOf(CurrencySymbol, startIndex);
            if (rakeIndex != -1)
            {
                rakeIndex += CurrencySymbol.Length;
                rake = text.Substring(rakeIndex);
            }
            else
            {
                rake = text.Substring(startIndex);
            }
            // The stage is always Summary, whatever currentStage holds.
            ProcessUpdate(text, UpdateEvent.RakeDetails, TableStage.Summary, "", rake);
        }

        /// <summary>
        /// Extracts the actor and the bet amount from a line of text
        /// </summary>
        /// <param name="text">Text line containing bet information</param>
        /// <param name="betEvent">The Bet Event that has occured in that line</param>
        /// <param name="boardState">The current state of the board</param>
        private void ExtractBetInformation(string text, UpdateEvent betEvent, TableStage boardState)
        {
            int end = text.IndexOf(" ");
            string player = "";
            string betAmount = "";

            // Get the correct end indicator
            switch (betEvent)
            {
                case UpdateEvent.PlayerFold:
                    end = text.IndexOf(FoldsIndicator);
                    break;
                case UpdateEvent.PlayerCheck:
                    end = text.IndexOf(ChecksIndicator);
                    break;
                case UpdateEvent.PlayerCall:
                    end = text.IndexOf(CallsIndicator);
                    break;
                case UpdateEvent.PlayerRaise:
                    end = text.IndexOf(RaisesIndicator);
                    break;
                case UpdateEvent.PlayerBet:
                    end = text.IndexOf(BetsIndicator);
                    break;
                default:
                    end = text.IndexOf(" ");
                    break;
            }
            // The player is everything before the action words, so names with spaces survive: "Bob
            // Smith calls $2" gives "Bob Smith".
            player = text.Substring(0, end);

            // now extract the bet amount (if applicable)
            if (betEvent == UpdateEvent.PlayerCall ||
                    betEvent == UpdateEvent.PlayerBet ||
                    betEvent == UpdateEvent.PlayerRaise)
            {
                int start = 0;
                if (currentGameType == Site.GameTypes.CashGame)
                {
                    // In cash games the amount starts after the first currency symbol anywhere in
                    // the line, so a symbol inside the player's name would shift it.
                    start = text.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
                }
                else if (currentGameType == Site.GameTypes.Tournament) // just get the amount
                {
                    // In tournaments, amounts carry no symbol and start right after the action
                    // words: "Bob bets 300" gives "300".
                    switch (betEvent)
                    {
                        case UpdateEvent.PlayerBet:
                            start = end + BetsIndicator.Length;
                            break;
                        case UpdateEvent.PlayerCall:
                            start = end + CallsIndicator.Length;
                            break;
                        case UpdateEvent.PlayerRaise:
                            start = end + RaisesIndicator.Length;
                            break;
                    }
                }
                // An all-in suffix is cut off the amount and changes the event.
                int convEnd = text.IndexOf(AllInIndicator);
                // "Bob raises to $6, and is all in" gives amount "6" and turns PlayerRaise into
                // PlayerRaiseAllIn. Without the suffix, the amount runs to the end of the line.
                if (convEnd >= 0)
                    betAmount = text.Substring(start, convEnd - start);
                else
                    betAmount = text.Substring(start);

                // someone has gone all in. MUCH MORE HARDCORE!!!
                if (convEnd >= 0)
                {
                    switch (betEvent)
                    {
                        case UpdateEvent.PlayerBet:
                            betEvent = UpdateEvent.PlayerBetAllIn;
                            break;
                        case UpdateEvent.PlayerCall:
                            betEvent = UpdateEvent.PlayerCallAllIn;
                            break;
                        case UpdateEvent.PlayerRaise:
                            betEvent = UpdateEvent.PlayerRaiseAllIn;
                            break;
                    }
                }
            }
            // Fold and check updates carry an empty amount.
            ProcessUpdate(text, betEvent, this.currentStage, player, betAmount);
        }
#endregion

        /// <summary>
        /// Extracts the cards on the board at the end of the preflop, flop and turn phases
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private void ExtractTableCards(string line, TableStage boardState)
        {
            int cardStart = line.IndexOf(CardsContainerOpen);
            // Flop lines take their first bracket group. On turn and river lines the first group
            // is skipped and the second taken, so "[Ah Kd 5c] [9s]" gives "9s".
            if (boardState != TableStage.Flop)
            {
                cardStart = line.IndexOf(CardsContainerOpen, cardStart + 1);
            }
            cardStart++;
            int cardEnd = line.IndexOf(CardsContainerClose, cardStart);
            string conv = line.Substring(cardStart, cardEnd - cardStart);
            ProcessUpdate(line, UpdateEvent.DealTableCards, boardState, "", conv);
        }

        private void ExtractBlindsPostedInformation(string line)
        {
            bool anteExists = line.Contains(AnteIndicator);
            int playerEndPos = line.IndexOf(PostBlindsIndicator);
            // The player is the trimmed text before " posts the".
            string player = line.Substring(0, playerEndPos).Trim(); ;

            int bbStart = line.IndexOf(PostBlindsAmtIndicator) + PostBlindsAmtIndicator.Length;
            string bbConv = "";
            // The amount is searched from just past " blind of ". If the currency symbol is found,
            // the rest of the line after it is taken. Otherwise an ante line uses the text after "
            // ante of ", and any other line uses the text after " blind of ".
            int bbPos = line.IndexOf(CurrencySymbol, bbStart);
            if (bbPos != -1)
            {
                bbPos += CurrencySymbol.Length;
                bbConv = line.Substring(bbPos);
            }
            else if (anteExists)
            {
                bbPos = line.IndexOf(AnteIndicator) + AnteIndicator.Length;
                bbConv = line.Substring(bbPos);
            }
            else
            {
                bbPos = line.IndexOf(PostBlindsAmtIndicator) + PostBlindsAmtIndicator.Length;
                bbConv = line.Substring(bbPos);
            }
            // someone has gone all in. HARDCORE!!!
            int allInPos = bbConv.IndexOf(AllInIndicator);
            if (allInPos >= 0)
            {
                // The all-in suffix is cut off, and the event becomes AntePostedAllIn or
                // BlindsPostedAllIn. All four posting events are reported at PreFlop.
                bbConv = bbConv.Substring(0, allInPos);
                if (anteExists)
                {
                    ProcessUpdate(line, UpdateEvent.AntePostedAllIn, TableStage.PreFlop, player, bbConv);
                }
                else
                {
                    ProcessUpdate(line, UpdateEvent.BlindsPostedAllIn, TableStage.PreFlop, player, bbConv);
                }
            }
            else
            {
                if (anteExists)
                {
                    ProcessUpdate(line, UpdateEvent.AntePosted, TableStage.PreFlop, player, bbConv);
                }
                else
                {
                    ProcessUpdate(line, UpdateEvent.BlindsPosted, TableStage.PreFlop, player, bbConv);
                }
            }
        }

        private void ExtractSummaryInformation(string line)
        {
            // Summary seat lines that are not mucks produce no update.
            if (line.Contains(MuckedIndicator))
            {
                ExtractHoleCardsFromMuck(line);
            }
        }

        private void ExtractPlayerNameAndStack(string line)
        {
            // Sitting-out players produce no PlayerInfo.
            if (!line.Contains(SittingOutIndicator))
            {
                // this is different for cash games and tournament games
                int nameStart = line.IndexOf(SeatDetailsIndicator) + SeatDetailsIndicator.Length;
                int nameEnd = line.IndexOf(SeatDetailsEndIndicator);
                // The text between "Seat " and the first ":" is the seat number, not the player
                // name.
                string name = line.Substring(nameStart, nameEnd - nameStart);
                int sStart = line.IndexOf(SeatDetailsEndIndicator) + SeatDetailsEndIndicator.Length + 1;
                int sEnd = line.IndexOf(StackIndicator, sStart);
                int sEnd2 = line.IndexOf(StackEndIndicator, sEnd + 1);
                // The user name runs to the first "(" after the colon, so a name containing "("
                // would be cut there.
                string userName = line.Substring(sStart, sEnd - sStart).Trim();
                // Tournament is + 1, cash game is + 2
                if (currentGameType == Site.GameTypes.CashGame)
                {
                    // Cash stacks skip the "(" and the one-character symbol. "Seat 3: Bob ($100)"
                    // gives "3-100" as the value. A tournament line like "Seat 3: Bob (1,500)"
                    // gives "3-1,500".
                    sEnd += 2;
                }
                else
                {
                    sEnd++;
                }
                string stackSize = line.Substring(sEnd, sEnd2 - sEnd);
                ProcessUpdate(line, UpdateEvent.PlayerInfo, TableStage.PreFlop,
                        userName, name + "-" + stackSize);
            }
        }

        private void ExtractHoleCards(string line)
        {
            int nameStart = line.IndexOf(DealHoleCardsIndicator) + DealHoleCardsIndicator.Length;
            int nameEnd = line.IndexOf(CardsContainerOpen);
            // "Dealt to Bob [Ah Kd]" gives name "Bob" and cards "Ah Kd". The name is trimmed, and
            // the cards are the text inside the first brackets.
            string name = line.Substring(nameStart, nameEnd - nameStart).Trim();
            nameEnd++;
            int cardEnd = line.IndexOf(CardsContainerClose, nameEnd);
            string cards = line.Substring(nameEnd, cardEnd - nameEnd);
            this.ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.PreFlop, name, cards);
        }

        private void ExtractHoleCardsFromShowdown(string line)
        {
            int cardStart = line.IndexOf(ShowCardsIndicator);
            // The player is the text before " shows ", and the cards are the first bracket group.
            // No update is raised when no "]" follows.
            string player = line.Substring(0, cardStart).Trim();

            cardStart = line.IndexOf(CardsContainerOpen) + CardsContainerOpen.Length;
            int cardEnd = line.IndexOf(CardsContainerClose, cardStart);
            if (cardEnd != -1)
            {
                string conv = line.Substring(cardStart, cardEnd - cardStart);
                ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.Showdown, player, conv);
            }
        }

        private void ExtractButtonPosition(string line)
        {
            int buttonStart = line.IndexOf(ButtonNumberIndicator) + ButtonNumberIndicator.Length;
            // Everything after the first "#" is passed on, so "button is in seat #4" gives "4".
            string buttonConv = line.Substring(buttonStart);
            ProcessUpdate(line, UpdateEvent.SetDealerPosition, TableStage.PreFlop, "", buttonConv);
        }

        private void ExtractPotWinner(string line, string winnerIndicator)
        {
            int winnerStart = 0;
            string player = "";
            // The indicator is always present, because ParseSingleLine only calls this after
            // matching it. The player is the text before it.
            if (line.Contains(winnerIndicator))
            {
                winnerStart = line.IndexOf(winnerIndicator);
                player = line.Substring(0, winnerStart);
            }
            string conv = string.Empty;
            if (currentGameType == Site.GameTypes.CashGame)
            {
                // Cash winnings run from the first currency symbol to the next ")": "Bob wins the
                // pot ($25)" gives "25".
                int winStart = line.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
                int winEnd = line.IndexOf(")", winStart);
                conv = line.Substring(winStart, winEnd - winStart);
            }
            else
            {
                // Tournament winnings are the first bracket after the player's name: "(1,500)"
                // gives "1,500".
                int winStart = line.IndexOf("(", winnerStart) + 1;
                int winEnd = line.IndexOf(")", winStart);
                conv = line.Substring(winStart, winEnd - winStart);
            }
            ProcessUpdate(line, UpdateEvent.PotWinnings, this.currentStage, player, conv);
        }

        private void ExtractUncalledBet(string line)
        {
            string conv = string.Empty;
            string player = string.Empty;
            if (currentGameType == Site.GameTypes.CashGame)
            {
                // In cash games, the variable named player receives the amount between the
                // currency symbol and the next space. In tournaments, it takes the amount after
                // "Uncalled bet of ".
                int returnPos = line.IndexOf(CurrencySymbol) + CurrencySymbol.Length;
                int tempPos = line.IndexOf(" ", returnPos);
                player = line.Substring(returnPos, tempPos - returnPos);
            }
            else
            {
                int returnPos = line.IndexOf(ReturnedBetIndicator) + ReturnedBetIndicator.Length;
                int tempPos = line.IndexOf(" ", returnPos);
                player = line.Substring(returnPos, tempPos - returnPos);
            }

            int playerStart = line.IndexOf(ReturnedBetPlayerIndicator) + ReturnedBetPlayerIndicator.Length;
            conv = line.Substring(playerStart);
            // The name comes first and the amount second: "Uncalled bet of $4 returned to Bob"
            // raises name "Bob" and amount "4".
            ProcessUpdate(line, UpdateEvent.ReturnBet, this.currentStage, conv, player);
        }

        /// <summary>
        /// Extracts the players hole cards from the muck when players who didn't start the showdown
        /// still have cards in the mucked hand
        /// </summary>
        /// <param name="line"></param>
        private void ExtractHoleCardsFromMuck(string line)
        {
            int playerStart = line.IndexOf(SeatDetailsEndIndicator) + SeatDetailsEndIndicator.Length;
            int cardStart = line.IndexOf(MuckedIndicator);
            // The player is the text between the first ":" and " mucked ".
            string player = line.Substring(playerStart, cardStart - playerStart).Trim();
            // Remove button and blind indicators
            player = player.Replace(" (button)", "");
            // Only these exact suffixes are removed, so "Seat 2: Bob (big blind) mucked [Ah Kd]"
            // gives "Bob", while any other bracketed note stays in the name.
            player = player.Replace(" (small blind)", "");
            player = player.Replace(" (big blind)", "");
      
            cardStart = line.IndexOf(CardsContainerOpen) + CardsContainerOpen.Length;
            int cardEnd = line.IndexOf(CardsContainerClose, cardStart);
            string conv = line.Substring(cardStart, cardEnd - cardStart);
            // Muck cards are raised as ReceiveHoleCards at the Summary stage.
            ProcessUpdate(line, UpdateEvent.ReceiveHoleCards, TableStage.Summary, player, conv);
        }

        #region Events

        public event UpdateHandler ProcessUpdate;

        #endregion

    }
}
