using System;
using System.Linq;
using Tracker.BLL;

namespace Controllers
{
    public class PokerStarsTournamentController : TournamentParserBase
    {
        #region Constants

        // String indicating a new tournament
        public const string TournamentIDIndicator = "PokerStars Tournament #";

        // The currency indicator
        public const string CurrencyIndicator = "$";
        public const string PrizePoolIndicator = "Total Prize Pool: ";
        public const string StartDateIndicator = "Tournament started ";
        public const string EndDateIndicator = "Tournament finished ";
        public const string NumPlayersIndicator = " players";
        public const string PositionIndicator = ":";
        public const string BuyInIndicator = "Buy-In: ";
        public const string StillPlayingIndicator = ", still playing";
        public const string PlacementIndicator = "You finished in ";
        #endregion

        private bool hasProcessedBuyIn;

        /// <summary>
        /// Reads a single line of text from the hand history
        /// </summary>
        /// <param name="text">A single line of text from the hand history parser</param>
        /// <returns>Whether to import the hand; false if parse failures occur</returns>
        public override bool ParseSingleLine(string text, bool thisHandOK)
        {
            // assume they're all okay, until we get an error
            if (text.Length == 0 || text.Contains("\"")) return thisHandOK;
            // is the text a hand, a history line or nonsense
            if (text.Contains(TournamentIDIndicator))
            {
                // Emits the tournament id, then clears the per-tournament state, so the next
                // Buy-In line is read and the currency is set again from the new summary.
                ExtractTournamentID(text);
                // reset the buy-in flag for this tournament
                hasProcessedBuyIn = false;
                // CurrencySymbol is cleared here and nothing in this class sets it. Until it is
                // set again, ExtractBuyInInfo reports no stake and ExtractPlayerDetails reports no
                // winnings.
                CurrencySymbol = null;
            }
            else if (text.Contains(BuyInIndicator) && !hasProcessedBuyIn)
            {
                // The CurrencyInfo event is raised before the extraction, so CurrencySymbol can be
                // set from this line before ExtractBuyInInfo searches for it.
                ProcessUpdate(UpdateEvent.CurrencyInfo, "", text);
                ExtractBuyInInfo(text);
                // Only the first Buy-In line of each tournament is used. Later lines that contain
                // "Buy-In: " fall through to the other checks.
                hasProcessedBuyIn = true;
            }
            else if (text.Contains(NumPlayersIndicator))
            {
                // Any line containing " players" lands here, including lines that also hold a
                // start or end date, because this test comes before the date test.
                ExtractNumPlayers(text);
            }
            else if (text.Contains(PrizePoolIndicator))
            {
                // The currency is refreshed from the prize pool line before the amount is read,
                // because ExtractPrizePool uses CurrencySymbol with no null check.
                ProcessUpdate(UpdateEvent.CurrencyInfo, "", text);
                ExtractPrizePool(text);
            }
            else if (text.Contains(StartDateIndicator) || text.Contains(EndDateIndicator))
            {
                // Both the start and end date lines are handled in one method. If a line holds
                // both markers, it is treated as a start date.
                ExtractDate(text);
            }
            else if (text.Contains(PlacementIndicator))
            {
                // This test runs after the player-count and date tests, so a placement line
                // containing either of their markers never reaches here.
                ExtractFinalPlacement(text);
            }
            else if (IsPlayerSummaryLine(text))
            {
                // This is the fallback for ranking lines such as "3: name (country), $10.00 (5%)".
                // It runs only when no earlier marker matched.
                ExtractPlayerDetails(text);
            }
            return thisHandOK;
        }

        /// <summary>
        /// Extracts the Buy-In amount of the tournament and defines the currency type
        /// </summary>
        /// <param name="text"></param>
        private void ExtractBuyInInfo(string text)
        {
            // The index stays -1 while no currency is known, and the stake, rake and bounty are
            // then all skipped.
            int startIndex = -1;
            if (CurrencySymbol != null) startIndex = text.IndexOf(CurrencySymbol);
            if (startIndex != -1)
            {
                startIndex += CurrencySymbol.Length;
                // Each amount ends at the next "/", else the next space, else the end of the line.
                int endIndex = text.IndexOf("/", startIndex);
                if (endIndex == -1)
                    endIndex = text.IndexOf(" ", startIndex);
                if (endIndex == -1)
                    endIndex = text.Length;
                string buyIn = text.Substring(startIndex, endIndex - startIndex);
                // With "$10/$1/$5", this reports stake "10", then rake "1" and bounty "5" from the
                // next currency marks.
                ProcessUpdate(UpdateEvent.Stake, "", buyIn);
                // Rake & Bounty - This may not always be present in all tournaments, check before trying to extract details
                startIndex = text.IndexOf(CurrencySymbol, endIndex);
                // Rake and bounty are optional. Each one is looked for only after the end of the
                // previous amount.
                if (startIndex != -1)
                {
                    startIndex += CurrencySymbol.Length;
                    endIndex = text.IndexOf("/", startIndex);
                    if (endIndex == -1)
                        endIndex = text.IndexOf(" ", startIndex);
                    if (endIndex == -1)
                        endIndex = text.Length;
                    string rake = text.Substring(startIndex, endIndex - startIndex);
                    ProcessUpdate(UpdateEvent.Rake, "", rake);
                    // do the same for bounty
                    startIndex = text.IndexOf(CurrencySymbol, endIndex);
                    if (startIndex != -1)
                    {
                        startIndex += CurrencySymbol.Length;
                        endIndex = text.IndexOf("/", startIndex);
                        if (endIndex == -1)
                            endIndex = text.IndexOf(" ", startIndex);
                        if (endIndex == -1)
                            endIndex = text.Length;
                        string bounty = text.Substring(startIndex, endIndex - startIndex);
                        ProcessUpdate(UpdateEvent.Bounty, "", bounty);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the TournamentID from the text
        /// </summary>
        /// <param name="text"></param>
        private void ExtractTournamentID(string text)
        {
            // This assumes a comma follows the id, as in "#123456, ...". Without one, end is -1
            // and Substring throws.
            int start = text.IndexOf(TournamentIDIndicator) + TournamentIDIndicator.Length;
            int end = text.IndexOf(",", start);
            string tournamentID = text.Substring(start, end - start);
            ProcessUpdate(UpdateEvent.TournamentInfo, "", tournamentID);
        }

        /// <summary>
        /// Determines whether this is a line that indicates summary information for a players
        /// results
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IsPlayerSummaryLine(string text)
        {
            bool returnVal = false;
            string tempText = text.Trim();
            // Only the first ":" counts. A line with leading digits up to that point, such as "12:
            // ", is a ranking line.
            int positionIdx = tempText.IndexOf(PositionIndicator);
            // positions should be great than 0, since we'll be starting from index 0 when scanning
            if (positionIdx > 0)
            {
                // The position must be all digits. One non-digit before the ":" makes the whole
                // check false.
                returnVal = true;
                // check the first characters up to the index point to see if they are numeric
                for (int a = 0; a < positionIdx; a++)
                {
                    returnVal = returnVal && Char.IsDigit(tempText[a]);
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Extracts the date information
        /// </summary>
        /// <param name="text"></param>
        private void ExtractDate(string text)
        {
            bool startDate = text.Contains(StartDateIndicator) ;
            if (startDate)
            {
                string timeZone = string.Empty;
                int timeStartPos = text.IndexOf(StartDateIndicator) + StartDateIndicator.Length;
                // If a bracketed value is present, only its contents are reported, for example
                // "[2015/01/01 20:00 ET]" gives "2015/01/01 20:00 ET". Otherwise the whole rest of
                // the line is reported.
                int timeIndicator = text.IndexOf("[", timeStartPos);
                if (timeIndicator != -1)
                {
                    timeIndicator += 1;
                    // An opening "[" with no closing "]" gives timeEnd -1, and Substring then
                    // throws.
                    int timeEnd = text.IndexOf("]", timeIndicator);
                    timeZone = text.Substring(timeIndicator, timeEnd - timeIndicator);
                }
                else
                {
                    timeZone = text.Substring(timeStartPos);
                }
                ProcessUpdate(UpdateEvent.StartDate, "", timeZone);
            }
            else
            {
                string timeZone = string.Empty;
                int timeStartPos = text.IndexOf(EndDateIndicator) + EndDateIndicator.Length;
                int timeIndicator = text.IndexOf("[", timeStartPos);
                if (timeIndicator != -1)
                {
                    timeIndicator += 1;
                    int timeEnd = text.IndexOf("]", timeIndicator);
                    timeZone = text.Substring(timeIndicator, timeEnd - timeIndicator);
                }
                else
                {
                    timeZone = text.Substring(timeStartPos);
                }                
                ProcessUpdate(UpdateEvent.EndDate, "", timeZone);
            }
        }

        /// <summary>
        /// Extracts the players name, position and winnings.  Sometimes players are still playing
        /// once the tournament is over.  If this is the case we'll flag that up
        /// </summary>
        /// <param name="text"></param>
        private void ExtractPlayerDetails(string text)
        {
            string tempText = text.Trim();
            int positionIdx = tempText.IndexOf(PositionIndicator);
            // Walks back over the digits before the ":" to find the position number. Inside
            // ExtractPlayerDetails the line has already passed IsPlayerSummaryLine, so those
            // digits start at index 0.
            int playerStartIdx = positionIdx - 1;
            while ((playerStartIdx > 0) && Char.IsDigit(tempText[playerStartIdx - 1]))
            {
                playerStartIdx--;
            }
            string position = tempText.Substring(playerStartIdx, positionIdx - playerStartIdx);

            // The name starts after the first space following the ":".
            int stackStartIdx = tempText.IndexOf(" ", positionIdx) + 1;
            int stackEndIdx = tempText.IndexOf(" ", stackStartIdx);
            int multiplier = 1;
            // A line ending in a prize share "(NN%)" has a second bracketed group. The name then
            // ends before the second-to-last "(" instead of the last one.
            bool isPokerTracker = tempText.EndsWith("%)");
            if (isPokerTracker)
                multiplier = 2;
            // This overwrites the value found by the space search. Only the bracket walk below
            // decides where the name ends, so names that contain spaces stay whole.
            stackEndIdx = tempText.Length - 1;
            for (int a = 0; a < multiplier; a++)
            {
                stackEndIdx = tempText.LastIndexOf('(', stackEndIdx);
                // Steps back past the space before "(". With "1: Bob (UK), ...", the name comes
                // out as "Bob".
                stackEndIdx--;
            }
            string userName = tempText.Substring(stackStartIdx, stackEndIdx - stackStartIdx);
            
            // A player still playing has no final place, so only the name is reported and the
            // position and winnings are skipped.
            if (tempText.Contains(StillPlayingIndicator))  // Player didn't finish in time
            {
                // This is a warning event, don't progress further
                ProcessUpdate(UpdateEvent.PlayerName, userName, "");
            }
            else
            {
                ProcessUpdate(UpdateEvent.PlayerPosition, userName, position);
                if (CurrencySymbol != null)
                {
                    // Winnings are searched for only after the name. A currency mark inside the
                    // name therefore cannot be mistaken for the amount.
                    int winningIdx = tempText.IndexOf(CurrencySymbol, stackEndIdx);
                    if (winningIdx != -1)
                    {
                        winningIdx += CurrencySymbol.Length;
                        int endWinning = tempText.IndexOf(" ", winningIdx);
                        string winnings = "";
                        if (endWinning == -1)
                            winnings = tempText.Substring(winningIdx);
                        else
                            winnings = tempText.Substring(winningIdx, endWinning - winningIdx);
                        ProcessUpdate(UpdateEvent.PlayerWinnings, userName, winnings);
                        // Check for inclusion of prize pool percentage
                        int prizePerIdx = endWinning != -1 ? tempText.IndexOf("(", endWinning) : -1;
                        if (prizePerIdx != -1)
                        {
                            prizePerIdx++;
                            int endPrizePerIdx = tempText.IndexOf("%", prizePerIdx);
                            // This assumes a "%" follows the "(". Without one, the length is
                            // negative and Substring throws.
                            string prizePer = tempText.Substring(prizePerIdx, endPrizePerIdx - prizePerIdx);
                            ProcessUpdate(UpdateEvent.PlayerPrizePoolPercentage, userName, prizePer);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Extracts the number of players in the tournament
        /// </summary>
        /// <param name="text"></param>
        private void ExtractNumPlayers(string text)
        {
            int endPlayersIndicator = text.IndexOf(NumPlayersIndicator);
            // Collects the digits just before " players", for example "180" in "180 players". If
            // no digit is there, an empty string is reported.
            int startNumPlayersIndicator = endPlayersIndicator - 1;
            while ((startNumPlayersIndicator > 0) && Char.IsDigit(text[startNumPlayersIndicator - 1]))
            {
                startNumPlayersIndicator--;
            }
            string numPlayersStr = text.Substring(startNumPlayersIndicator, endPlayersIndicator - startNumPlayersIndicator);
            ProcessUpdate(UpdateEvent.NumPlayers, "", numPlayersStr);
        }

        /// <summary>
        /// Extracts the Prize Pool from the text and defines the currency
        /// </summary>
        /// <param name="text"></param>
        private void ExtractPrizePool(string text)
        {
            // This throws if CurrencySymbol is still null. It relies on the CurrencyInfo event
            // raised just before this call.
            int startPrizePoolIndicator = text.IndexOf(CurrencySymbol);
            if (startPrizePoolIndicator != -1)
            {
                startPrizePoolIndicator += CurrencySymbol.Length;
                // The amount ends at the next space, else at the end of the line.
                int endPrizePoolIndicator = text.IndexOf(" ", startPrizePoolIndicator);
                if (endPrizePoolIndicator == -1)
                    endPrizePoolIndicator = text.Length;
                string prizePool = text.Substring(startPrizePoolIndicator, endPrizePoolIndicator - startPrizePoolIndicator);
                ProcessUpdate(UpdateEvent.PrizePool, "", prizePool);
            }
        }
        /// <summary>
        /// Extracts your final position in a tournament - we do this here as we need to
        /// know where amongst the finishing places our own hero was
        /// </summary>
        /// <param name="text"></param>
        private void ExtractFinalPlacement(string text)
        {
            int start = text.IndexOf(PlacementIndicator);
            int end = -1;
            if (start != -1)
            {
                start += PlacementIndicator.Length;
                end = start;
                // The digits may run to the end of the line.
                while (end < text.Length && Char.IsDigit(text[end]))
                {
                    end++;
                }
                int position = 1;
                try
                {
                    // No digits, or a number too large for an int, falls back to first place
                    // instead of failing the import.
                    position = Convert.ToInt32(text.Substring(start, end - start));
                }
                catch
                {
                    position = 1;
                }
                ProcessUpdate(UpdateEvent.FinalPlacement, "", position.ToString());
            }
        }

        #region Events

        public event UpdateHandler ProcessUpdate;

        #endregion
    }
}
