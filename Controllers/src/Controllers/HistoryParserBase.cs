/*
 * Reads a hand-history file or a block of text line by line and hands every line to the
 * overridable ParseSingleLine, carrying a per-hand success flag from one call to the next.
 * Subclasses recognise each line, raise their own events and increase numHandsImported.
 * ParseHistoryFile reads that counter after each line to enforce a trial limit for unauthorised
 * use. Subclasses also read currentStage, currentGameType and currencySymbol as shared parsing
 * state.
 */
using System;
using System.IO;

namespace Controllers
{
	public class HistoryParserBase
	{
		public enum UpdateEvent
		{
			TableInformation,
			PlayerInfo,
			BlindsPosted,
			ReceiveHoleCards,
			DealTableCards,
			HurryUp,
			PlayerRaise,
			PlayerFold,
			PlayerBet,
			PlayerCall,
			PlayerCheck,
			SetDealerPosition,
			ReturnBet,
			PotWinnings,
			HandFinished,
			TournamentResult,
			TournamentWin,
			BountyClaimed,
			AntePosted,
			Showdown,
			RakeDetails,
			PlayerRaiseAllIn, 
			PlayerBetAllIn,
			PlayerCallAllIn,
			BlindsPostedAllIn,
			AntePostedAllIn
		}

		public enum TableStage
		{
			PreGame = 1,
			PreFlop,
			Flop,
			Turn,
			River,
			Showdown,
			Summary
		}
		
		public delegate bool UpdateHandler(string historyLine, UpdateEvent myEvent, TableStage tableStage, string player, string data);
		protected TableStage currentStage;
		protected int numHandsImported;
		protected Site.GameTypes currentGameType;
        protected string currencySymbol;

        public HistoryParserBase()
        {
            this.currencySymbol = "$";
        }

        public string CurrencySymbol
        {
            get { return this.currencySymbol;}
            set { this.currencySymbol = value;}
        }

		public Site.GameTypes GameType { get { return currentGameType;} set {currentGameType = value;}}

		#region Global Parsing Routines

		public int ParseHistoryFile(string filename, bool isAuthorised, int numTrialHands, int numHandsAlreadyImported)
		{
			// Reset for each file; only a subclass's ParseSingleLine increases it while the loop
			// below runs.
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
					// The limit is checked after each line, so reading stops right after the line
					// that brings the total to numTrialHands; e.g. with 10 trial hands and 8
					// already imported, the file stops after its second counted hand.
					if(!isAuthorised && (numHandsAlreadyImported + numHandsImported) >= numTrialHands)
					{
						break;
					}
				}
				sr.Close();
			}
			return numHandsImported;
		}

		public bool ParseSingleHand(string text)
		{
			bool thisHandOK = true;
			// Lines are split on '\n' only and are not passed through StripOutGarbage, so leading
			// '>' or whitespace and any trailing '\r' stay on each line.
			string[] lines = text.Split('\n');
			
			foreach (string line in lines)
			{
				thisHandOK = ParseSingleLine(line, thisHandOK); 
			}
			
			return thisHandOK;
		}

        /// <summary>
        /// Drops every leading whitespace or '&gt;' character, e.g. "&gt; &gt;Seat 1" becomes "Seat
        /// 1"; a line made only of such characters becomes empty.
        /// </summary>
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
