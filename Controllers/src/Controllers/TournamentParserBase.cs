/*
 * Holds the shared reading loop for tournament-summary parsers. ParseTournamentFile strips leading
 * whitespace and '>' from each line of a file and passes it to the overridable ParseSingleLine,
 * together with the success flag returned for the previous line. Subclasses report what they find
 * through their own UpdateHandler events.
 */
using System;
using System.IO;

namespace Controllers
{
	public class TournamentParserBase
	{
		public delegate bool UpdateHandler(UpdateEvent myEvent, string player, string data);
        public enum UpdateEvent
        {
            TournamentInfo,
            NumPlayers,
            PrizePool,
            StartDate,
			EndDate,
            PlayerName,
            PlayerPosition,
			PlayerWinnings,
			PlayerPrizePoolPercentage,
            Stake,
            Rake,
            Bounty,
            CurrencyInfo,
            FinalPlacement
        }

		protected int numHandsImported;
		protected Site.GameTypes currentGameType;
        /// <summary>
        /// Unlike in HistoryParserBase, the constructor sets no default, so this stays null until
        /// CurrencySymbol is assigned.
        /// </summary>
        protected string currencySymbol;

        public TournamentParserBase() {    }

        public string CurrencySymbol
        {
            get { return this.currencySymbol; }
            set { this.currencySymbol = value; }
        }

        public Site.GameTypes GameType { get { return currentGameType; } set { currentGameType = value; } }

		#region Global Parsing Routines

        public int ParseTournamentFile(string filename)
		{
			// Returns whatever a subclass adds to this counter while parsing; the base class never
			// increases it, and unlike ParseHistoryFile this loop has no trial limit.
			numHandsImported = 0;
			StreamReader sr = new StreamReader(filename);
			if (sr != null)
			{
				bool thisHandOK = true;
				string line = sr.ReadLine();
                while (line != null)
				{
                    line = StripOutGarbage(line);
					thisHandOK= ParseSingleLine(line, thisHandOK);
					line = sr.ReadLine();
				}
				sr.Close();
			}
			return numHandsImported;
		}

        private string StripOutGarbage(string line)
        {
            int num = 0;

            for (int i = 0; i < line.Length; i++)
            {
                if (Char.IsWhiteSpace(line[i]) || line[i] == '>')
                {
                    num++;
                }
                else
                {
                    break;
                }
            }

            return line.Substring(num);
        }

		public virtual bool ParseSingleLine(string text, bool thisHandOK) { return true;}

		#endregion

	}
}
