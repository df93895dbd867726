/*
 * Identifies which poker site produced a hand history or tournament summary by searching for fixed
 * header phrases, either in a supplied string or line by line through a file. The site is
 * returned, and the kind of file comes back through a ref parameter. Both methods reset that
 * parameter to Unknown first, so a caller gets Unknown for both when nothing matches. Neither
 * method ever returns PartyPoker.
 */
using System;
using System.IO;

namespace Controllers
{
    public class Site
    {
        public const int MaxSites = 10;

        public enum SiteDefs
        {
            Unknown = 0,
            FullTilt = 1,
            PokerStars = 2,
            PartyPoker = 4,
        }

        public enum GameTypes
        {
            Unknown = 0,
            CashGame = 1,
            Tournament = 2
        }

        public enum FileType
        {
            Unknown = 0,
            HandHistory = 1,
            TournamentSummary = 2
        }

        /// <summary>
        /// Only hand-history headers are checked here, so a tournament summary passed as text comes
        /// back as Unknown.
        /// </summary>
        public static SiteDefs GetSiteFromHandText(string text,
                                                   ref FileType fileType)
        {
            SiteDefs siteName = SiteDefs.Unknown;

            fileType = FileType.Unknown;

            //
            // PokerStars
            //
            if (text.Contains("PokerStars Game #") ||
                text.Contains("PokerStars Hand #") ||
                text.Contains("PokerStars Home Game #") ||
                text.Contains("PokerStars Home Game Hand #"))
            {
                siteName = SiteDefs.PokerStars;
                fileType = FileType.HandHistory;
            }
            //
            // Full Tilt Poker
            //
            else if (text.Contains("Full Tilt Poker Game #"))
            {
                // Reached only when none of the PokerStars phrases appear anywhere in the text, so
                // text holding both sites' headers reports PokerStars.
                siteName = SiteDefs.FullTilt;
                fileType = FileType.HandHistory;
            }

            return siteName;
        }

        /// <summary>
        /// Opens the file at the given path and scans it a line at a time. The first line that
        /// matches any phrase decides the result, and later lines are not read.
        /// </summary>
        public static SiteDefs GetSiteFromFilename(string fullPath,
                                                   ref FileType fileType)
        {
            SiteDefs siteName = SiteDefs.Unknown;
            string input;

            fileType = FileType.Unknown;

            StreamReader stmReader = new StreamReader(fullPath);
            if (stmReader != null)
            {
                input = stmReader.ReadLine();
                // Each phrase must fit within a single line, since matching is done per line. A
                // file with no matching line is read to its end and yields Unknown.
                while (input != null)
                {
                    //
                    // PokerStars
                    //
                    if (input.Contains("PokerStars Game #") ||
                        input.Contains("PokerStars Hand #") ||
                        input.Contains("PokerStars Home Game #") ||
                        input.Contains("PokerStars Home Game Hand #"))
                    {
                        siteName = SiteDefs.PokerStars;
                        fileType = FileType.HandHistory;
                        // Breaking here means that, within one line, the hand-history phrases win
                        // over the tournament phrase tested after them.
                        break;
                    }
                    else if (input.Contains("PokerStars Tournament #"))
                    {
                        siteName = SiteDefs.PokerStars;
                        fileType = FileType.TournamentSummary;
                        break;
                    }
                    //
                    // Full Tilt Poker
                    //
                    else if (input.Contains("Full Tilt Poker Game #"))
                    {
                        siteName = SiteDefs.FullTilt;
                        fileType = FileType.HandHistory;
                        break;
                    }
                    else if (input.Contains("Full Tilt Poker Tournament Summary "))
                    {
                        siteName = SiteDefs.FullTilt;
                        fileType = FileType.TournamentSummary;
                        break;
                    }

                    input = stmReader.ReadLine();
                }

                // Done. Close the file.
                stmReader.Close();
            }

            return siteName;
        }
    }
}
