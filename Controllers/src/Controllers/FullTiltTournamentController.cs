/*
 * Reads a poker tournament summary one text line at a time and turns each recognised line into one
 * or more ProcessUpdate events, each carrying an UpdateEvent kind, a player name (empty for
 * tournament-wide values) and the extracted text. ParseSingleLine checks each line for the marker
 * constants in a fixed order and sends it to the first matching extractor. The extractors keep no
 * state of their own: they find values by string positions and report them at once, so the
 * subscriber rebuilds the tournament from the order in which events arrive. Amounts are located
 * through the inherited CurrencySymbol.
 */
using System;

using Tracker.BLL;

namespace Controllers
{
    public class FullTiltTournamentController : TournamentParserBase
    {
        #region Public Constants
        /// <summary>
        /// Markers are matched with Contains anywhere in a line, so their exact text, including
        /// spaces, decides which lines are recognised.
        /// </summary>
        public const string TournamentIDIndicator = "Full Tilt Poker Tournament Summary ";
        public const string TournamentIDStartIndicator = "(";
        public const string TournamentIDEndIndicator = ")";
        public const string CurrencyIndicator = "$";
        public const string PrizePoolIndicator = "Total Prize Pool: ";
        public const string StartDateIndicator = "Tournament started:";
        public const string EndDateIndicator = "Tournament finished:";
        /// <summary>
        /// The leading space lets the digits of the count sit immediately before this marker, as in
        /// "180 Entries".
        /// </summary>
        public const string NumPlayersIndicator = " Entries";
        public const string PositionIndicator = ":";
        
        public const string BuyInIndicator = "Buy-In: ";
        public const string StillPlayingIndicator = "Still Playing - ";

        #endregion

        #region Event declarations

        public event UpdateHandler ProcessUpdate;

        #endregion

        #region Public Overrides

        /// <summary>
        /// The first matching marker wins, so a line holding several markers is handled only by the
        /// earliest branch; thisHandOK is returned unchanged on every path.
        /// </summary>
        public override bool ParseSingleLine(string text, bool thisHandOK)
        {
            // Empty lines and any line containing a double quote are skipped before any marker is
            // checked.
            if (text.Length == 0 || text.Contains("\"")) return thisHandOK;

            if (text.Contains(TournamentIDIndicator))               // tID
                this.ExtractTournamentID(text);
            else if (text.Contains(BuyInIndicator))                 // stake/rake
            {
                // The whole line goes out as CurrencyInfo before the amounts are parsed, so a
                // subscriber can learn the currency before Stake arrives.
                this.ProcessUpdate(UpdateEvent.CurrencyInfo, "", text);
                this.ExtractBuyInInfo(text);
            }
            else if (text.Contains(NumPlayersIndicator))            // total players
                this.ExtractNumPlayers(text);
            else if (text.Contains(PrizePoolIndicator))             // prize pool
            {
                this.ProcessUpdate(UpdateEvent.CurrencyInfo, "", text);
                this.ExtractPrizePool(text);
            }
            else if (text.Contains(StartDateIndicator) ||
                        (text.Contains(EndDateIndicator)))          // date
                this.ExtractDate(text);
            else if (this.IsPlayerSummaryLine(text))                // positions
                this.ExtractPlayerDetails(text);

            return thisHandOK;
        }

        /// <summary>
        /// Reports up to three amounts in order, as Stake, Rake and then Bounty, and each search
        /// starts where the previous amount ended. With a CurrencySymbol of "$", "Buy-In: $10 + $1"
        /// gives Stake "10" and Rake "1", and no Bounty because no third symbol follows.
        /// </summary>
        private void ExtractBuyInInfo(string text)
        {
            int currencyPosition = text.IndexOf(this.CurrencySymbol);
            if (currencyPosition != -1)
            {
                currencyPosition += this.CurrencySymbol.Length;
                // An amount ends at the next '/', else the next space, else the end of the line.
                int currencyEndPosition = text.IndexOf("/", currencyPosition);
                if (currencyEndPosition == -1)
                    currencyEndPosition = text.IndexOf(" ", currencyPosition);
                if (currencyEndPosition == -1)
                    currencyEndPosition = text.Length;

                string strCurrency = text.Substring(
                    currencyPosition, currencyEndPosition - currencyPosition);
                this.ProcessUpdate(UpdateEvent.Stake, "", strCurrency);

                currencyPosition = text.IndexOf(this.CurrencySymbol, currencyEndPosition);
                if (currencyPosition != -1)
                {
                    currencyPosition += this.CurrencySymbol.Length;
                    currencyEndPosition = text.IndexOf("/", currencyPosition);
                    if (currencyEndPosition == -1)
                        currencyEndPosition = text.IndexOf(" ", currencyPosition);
                    if (currencyEndPosition == -1)
                        currencyEndPosition = text.Length;

                    strCurrency = text.Substring(
                        currencyPosition, currencyEndPosition - currencyPosition);
                    this.ProcessUpdate(UpdateEvent.Rake, "", strCurrency);

                    currencyPosition = text.IndexOf(CurrencySymbol, currencyEndPosition);
                    if (currencyPosition != -1)
                    {
                        currencyPosition += this.CurrencySymbol.Length;
                        currencyEndPosition = text.IndexOf("/", currencyPosition);
                        if (currencyEndPosition == -1)
                            currencyEndPosition = text.IndexOf(" ", currencyPosition);
                        if (currencyEndPosition == -1)
                            currencyEndPosition = text.Length;

                        strCurrency = text.Substring(
                            currencyPosition, currencyEndPosition - currencyPosition);
                        this.ProcessUpdate(TournamentParserBase.UpdateEvent.Bounty, "", strCurrency);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the text between the first "(" and the next ")" after the summary marker, so
        /// "...Summary Sunday (12345)" reports "12345".
        /// </summary>
        private void ExtractTournamentID(string text)
        {
            int tourID = text.IndexOf(FullTiltTournamentController.TournamentIDIndicator)
                            + FullTiltTournamentController.TournamentIDIndicator.Length;
            tourID = text.IndexOf(FullTiltTournamentController.TournamentIDStartIndicator, tourID)
                            + FullTiltTournamentController.TournamentIDStartIndicator.Length;
            int tourIDLength = text.IndexOf(FullTiltTournamentController.TournamentIDEndIndicator, tourID);
            string strTournamentID = text.Substring(tourID, tourIDLength - tourID);
            this.ProcessUpdate(UpdateEvent.TournamentInfo, "", strTournamentID);
        }

        /// <summary>
        /// A line counts as a player line if it holds the still-playing marker, or if its trimmed
        /// text has a colon preceded only by digits. "12: bob" qualifies, "Level: 3" does not, and
        /// a line starting with a colon does not.
        /// </summary>
        private bool IsPlayerSummaryLine(string text)
        {
            bool couldBePlayer = false;
            string t = text.Trim();
            int posColon = t.IndexOf(PositionIndicator);

            if (text.Contains(StillPlayingIndicator))
                couldBePlayer = true;
            else if (posColon > 0)
            {
                couldBePlayer = true;
                for (int i = 0; i < posColon; i++)
                    couldBePlayer &= Char.IsDigit(t[i]);
            }

            return couldBePlayer;
        }

        /// <summary>
        /// A date in square brackets after the marker is preferred; "started: X [Y]" reports "Y",
        /// and without a bracket the rest of the line after the marker is reported, leading space
        /// included.
        /// </summary>
        private void ExtractDate(string text)
        {
            // get date var
            string dateStr;

            if (text.Contains(FullTiltTournamentController.StartDateIndicator))
            {
                // start date
                dateStr = String.Empty;
                int startPos = text.IndexOf(FullTiltTournamentController.StartDateIndicator) + FullTiltTournamentController.StartDateIndicator.Length;
                int preIndexPos = text.IndexOf("[", startPos);

                if (preIndexPos != -1)
                {
                    preIndexPos++;
                    int endPos = text.IndexOf("]", preIndexPos);
                    dateStr = text.Substring(preIndexPos, endPos - preIndexPos);
                }
                else
                    dateStr = text.Substring(startPos);

                this.ProcessUpdate(UpdateEvent.StartDate, "", dateStr);
            }
            else
            {
                // end date
                dateStr = String.Empty;
                int startPos = text.IndexOf(FullTiltTournamentController.EndDateIndicator) + FullTiltTournamentController.EndDateIndicator.Length;
                int preIndexPos = text.IndexOf("[", startPos);

                if (preIndexPos != -1)
                {
                    preIndexPos++;
                    int endPos = text.IndexOf("]", preIndexPos);
                    dateStr = text.Substring(preIndexPos, endPos - preIndexPos);
                }
                else
                    dateStr = text.Substring(startPos);

                this.ProcessUpdate(UpdateEvent.EndDate, "", dateStr);
            }
        }

        /// <summary>
        /// For finished players this raises PlayerPosition, then PlayerWinnings and
        /// PlayerPrizePoolPercentage when those parts exist; still-playing lines only raise
        /// PlayerName.
        /// </summary>
        private void ExtractPlayerDetails(string text)
        {   
            string t = text.Trim();

            if (t.Contains(StillPlayingIndicator))
            {
                int indexI = t.IndexOf(StillPlayingIndicator) + StillPlayingIndicator.Length;
                // Everything after the still-playing marker, trimmed, is taken as the name.
                string player = t.Substring(indexI).Trim();
                this.ProcessUpdate(UpdateEvent.PlayerName, player, "");
            }
            else
            {
                // position
                int indexP = t.IndexOf(":");
                // Walks back from the colon over digits to collect the position; "12: bob" gives
                // pPos 0 and position "12".
                int pPos = indexP - 1;
                while (pPos > 0 && Char.IsDigit(t[pPos-1]))
                    pPos--;
                string position = t.Substring(pPos, indexP - pPos);

                // players name
                int indexNC = t.IndexOf(" ", indexP);
                // The name starts after the first space following the colon.
                indexNC++;
                int indexN = t.IndexOf(" ", indexNC) ;
                int percentSuffixCount = 0;
                // A trailing ')' marks the "(NN%)" suffix; the name then ends one character before
                // the last '(' (the space before it). Winnings after the name are cut off, so
                // "2: bob $50 (25%)" gives name "bob".
                bool hasPercentSuffix = t[t.Length-1] == ')';
                if (hasPercentSuffix)
                    percentSuffixCount = 1;

                // Without the "(NN%)" suffix the name runs to the end of the line, and any
                // winnings are cut off by the currency search below.
                indexN = t.Length - 1;
                for (int x = 0; x < percentSuffixCount; x++)
                {
                    indexN = t.LastIndexOf('(', indexN);
                    indexN--;
                }

                string player = string.Empty;
                if (percentSuffixCount > 0)
                    player = t.Substring(indexNC, indexN - indexNC);
                else
                    player = t.Substring(indexNC);
                // Whatever follows the last space-plus-symbol is dropped, so "alice $50" becomes
                // "alice".
                int indexPW = player.LastIndexOf(" " + this.CurrencySymbol);
                if (indexPW != -1)
                    player = player.Substring(0, indexPW);

                if (t.Contains(StillPlayingIndicator))
                {
                    this.ProcessUpdate(UpdateEvent.PlayerName, player, "");
                    return;
                }

                // position
                this.ProcessUpdate(UpdateEvent.PlayerPosition, player, position);

                // amount won
                int indexC = t.IndexOf(this.CurrencySymbol, indexNC + player.Length);
                if (indexC != -1)
                {
                    indexC += this.CurrencySymbol.Length;
                    int indexNW = t.IndexOf(" ", indexC);
                    string winnings = "";
                    if (indexNW == -1)
                    {
                        winnings = t.Substring(indexC);
                    }
                    else
                    {
                        winnings = t.Substring(indexC, indexNW - indexC);
                    }
                    this.ProcessUpdate(UpdateEvent.PlayerWinnings, player, winnings);

                    // percentage of prize money
                    int indexW = (indexNW != -1) ? t.IndexOf("(", indexNW) : -1;
                    if (indexW != -1)
                    {
                        indexW++;
                        int indexE = t.IndexOf("%", indexW);
                        string prizepoolpercentage = t.Substring(indexW, indexE - indexW);
                        this.ProcessUpdate(UpdateEvent.PlayerPrizePoolPercentage, player, prizepoolpercentage);
                    }
                }
            }

        }

        /// <summary>
        /// Collects the digits that end right before " Entries"; for "180 Entries" the start index
        /// 3 walks back to 0, so "180" is reported.
        /// </summary>
        private void ExtractNumPlayers(string text)
        {
            int numEntriesStart = text.IndexOf(FullTiltTournamentController.NumPlayersIndicator);
            int numEntriesEnd = numEntriesStart - 1;
            while (numEntriesEnd > 0 && Char.IsDigit(text[numEntriesEnd - 1]))
                numEntriesEnd--;
            string numEntries = text.Substring(numEntriesEnd, numEntriesStart - numEntriesEnd);
            this.ProcessUpdate(TournamentParserBase.UpdateEvent.NumPlayers, "", numEntries);
        }

        /// <summary>
        /// The prize pool runs from the first currency symbol to the next space or the end of the
        /// line, so "Total Prize Pool: $1,800 " reports "1,800".
        /// </summary>
        private void ExtractPrizePool(string text)
        {
            int currencyPosition = text.IndexOf(this.CurrencySymbol);
            if (currencyPosition != -1)
            {
                currencyPosition += this.CurrencySymbol.Length;
                int currencyEndPosition = text.IndexOf(" ", currencyPosition);
                string strCurrency = String.Empty;
                if (currencyEndPosition != -1)
                    strCurrency = text.Substring(
                        currencyPosition, currencyEndPosition - currencyPosition);
                else
                    strCurrency = text.Substring(currencyPosition);
                this.ProcessUpdate(TournamentParserBase.UpdateEvent.PrizePool, "", strCurrency);
            }
        }

        #endregion

    }
}
