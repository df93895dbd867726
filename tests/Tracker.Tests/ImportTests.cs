/*
 * Runs hand-history files through the importer and checks what the BLL reads back. xUnit builds a
 * new instance for each test, so the constructor resets the culture and the database before every
 * test, and Dispose restores the culture afterwards. Every importer made by NewImporter adds the
 * summary it raises for each processed file to the shared summaries list. Tests therefore find a
 * file's outcome by its index in import order. Input files come from the data folder beside the
 * test assembly, or are edited copies written to another folder. Expected amounts and times are
 * worked out from the histories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Controllers;
using Tracker.BLL;
using Xunit;

namespace Tracker.Tests
{
    /// <summary>
    /// Hand-history import (Controllers) through HandImporter, read back through Tracker.BLL.
    /// The data files under data/import are small hand histories and summaries in each site's
    /// format. The sites write amounts en-US style, so the tests run in the invariant culture, as
    /// the program does on an en-US machine.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the culture the
        /// runner had before the switch to invariant.
        /// </summary>
        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;
        /// <summary>
        /// One entry per ProcessFileImported event, in the order the files were processed, across
        /// every importer the test creates.
        /// </summary>
        private readonly List<ImportSummaryObject> summaries = new List<ImportSummaryObject>();

        public ImportTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The exact counts asserted below, such as a single session or four hands, depend on
            // this starting each test without rows from earlier tests.
            TestDatabase.Fresh();
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = savedCulture;
        }

        private static string Data(string name)
        {
            // Resolved beside the compiled test assembly, so the data files must be copied to the
            // build output under data/import.
            return Path.Combine(Path.GetDirectoryName(typeof(ImportTests).Assembly.Location), "data", "import", name);
        }

        private HandImporter NewImporter()
        {
            HandImporter importer = new HandImporter(null);
            // Failed imports are also expected to raise this event;
            // FilesAlreadyImportedOrOfAnotherFormatAreReported relies on it.
            importer.ProcessFileImported += s => summaries.Add(s);
            return importer;
        }

        /// <summary>Imports one file with an importer of its own, as the import dialog does.</summary>
        private bool Import(string name)
        {
            int numHandsImported = 0;
            // The third argument is the hand limit; 500 is far above any file's hand count, while
            // the trial test passes 2. The hand count is discarded, and only the importer's
            // boolean result is returned.
            return NewImporter().PerformImport(Data(name), true, 500, ref numHandsImported);
        }

        /// <summary>Imports a copy of a data file's text, under the given name, as the import dialog does.</summary>
        private bool ImportCopy(string name, string text)
        {
            // An unset XDG_CONFIG_HOME makes Path.Combine throw. WriteAllText overwrites an
            // earlier copy of the same name.
            string copy = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), name);
            File.WriteAllText(copy, text);
            int numHandsImported = 0;
            return NewImporter().PerformImport(copy, true, 500, ref numHandsImported);
        }

        /// <summary>A US Eastern wall-clock time (offset -5, or -4 in summer) as local time.</summary>
        private static DateTime Eastern(int year, int month, int day, int hour, int minute, int second, int offset)
        {
            // For example, 9:22:48 at offset -4 is 13:22:48 UTC, which LocalDateTime converts to
            // the test machine's zone. The caller chooses -4 or -5; nothing here applies summer
            // time.
            return new DateTimeOffset(year, month, day, hour, minute, second, TimeSpan.FromHours(offset)).LocalDateTime;
        }

        [Fact]
        public void PokerStarsCashHandsAreStored()
        {
            Assert.True(Import("ps_cash.txt"));
            ImportSummaryObject summary = Assert.Single(summaries);
            Assert.Equal(ImportSummaryObject.ImportStatusType.Success, summary.Status);
            Assert.Equal(3, summary.NumHands);

            // $1/$2 blinds; the three hands share one session.
            Session session = Assert.Single(SessionCollection.Create(true, true).Cast<Session>());
            Assert.Equal(1m, session.SmallBlind);
            Assert.Equal(2m, session.BigBlind);
            Assert.Equal(3, session.HandsPlayed);
            Assert.Equal(3, session.Hands.Count);
            Assert.Equal(Player.Create("Hero").PlayerID, session.HeroID);
            Assert.Equal(Eastern(2009, 5, 5, 9, 22, 48, -4), session.Started);
            // The three profits sum to 4 - 152 + 147 = -1, which is what the pots lost to rake.
            Assert.Equal(4m, session.Players.Find("Alice").Profit);
            Assert.Equal(-152m, session.Players.Find("Bob").Profit);
            SessionPlayer hero = session.Players.Find("Hero");
            Assert.Equal(147m, hero.Profit);
            // Hero's button raise in the third hand is his only steal, counted once.
            Assert.Equal(1, hero.StealOppCount);
            Assert.Equal(1, hero.StealAttemptCount);
            Assert.Equal(1, hero.StealAttemptSuccess);

            // The second hand: Hero moves all in, Bob calls all in for less and loses.
            Hand hand = Hand.CreateByIdentifier("100000002");
            // Hero collects 300 - 1 = 299, as the stored history text shows.
            Assert.Equal(300m, hand.TotalPot);
            Assert.Equal(1m, hand.Rake);
            hand.PopulateEvents();
            int bobID = Player.Create("Bob").PlayerID;
            Assert.Contains(hand.Events.Cast<HandEvent>(), e => e.PlayerID == bobID
                && e.EventTypeID == (int)HistoryParserBase.UpdateEvent.PlayerCallAllIn && e.Amount == 143m);
            string history = HandHistory.Create(hand.HandID).HistoryText;
            Assert.StartsWith("PokerStars Game #100000002:", history);
            // The stored history uses bare \n line ends, since the match includes one.
            Assert.Contains("Hero collected $299 from pot\n", history);
        }

        [Fact]
        public void PokerStarsTournamentHandsAndSummaryAreStored()
        {
            Assert.True(Import("ps_tourney.txt"));
            // A prize pool with no currency code after it, and a last place with no comma.
            Assert.True(ImportCopy("ps_summary.txt", File.ReadAllText(Data("ps_summary.txt")).Replace("$30 USD", "$30").Replace("(Germany),", "(Germany)")));
            Assert.All(summaries, s => Assert.Equal(ImportSummaryObject.ImportStatusType.Success, s.Status));

            Tournament tournament = Tournament.Create("300000001");
            Assert.Equal(10m, tournament.EntryFee);
            Assert.Equal(1m, tournament.Rake);
            Assert.Equal(3, tournament.NumPlayers);
            // The pool is the three players' 10 entries; the 1 of rake per player is kept apart.
            Assert.Equal(30m, tournament.TotalPrizePool);
            Assert.Equal(Eastern(2009, 5, 8, 12, 55, 3, -4), tournament.Started);
            Assert.Equal(Eastern(2009, 5, 8, 13, 40, 0, -4), tournament.Ended);
            // Sorted, so the order in which stages are stored does not matter.
            Assert.Equal(new[] { 1, 2 }, TournamentStageCollection.Create(tournament.TournamentID).Cast<TournamentStage>().Select(s => s.LevelNo).OrderBy(l => l));

            // The hand header's time has no bracketed part.
            Assert.Equal(Eastern(2009, 5, 8, 12, 55, 3, -4), Hand.CreateByIdentifier("200000001").StartTime);
            Session session = Session.CreateByTournament(tournament.TournamentID);
            Assert.Equal(2, session.HandsPlayed);
            session.PopulatePlayers();
            // Chips are zero-sum here: 1440 + 60 - 1500 = 0.
            Assert.Equal(1440m, session.Players.Find("Alice").Profit);
            Assert.Equal(60m, session.Players.Find("Hero").Profit);
            Assert.Equal(-1500m, session.Players.Find("Carol").Profit);

            TournamentPlayerCollection players = TournamentPlayerCollection.CreateByTournament(tournament.TournamentID);
            // Prizes 21 + 9 = 30 use up the whole pool, so Carol in third place is checked only
            // for her placing.
            Assert.Equal(1, players.Find("Alice").Placed);
            Assert.Equal(21m, players.Find("Alice").Winnings);
            Assert.Equal(2, players.Find("Hero").Placed);
            Assert.Equal(9m, players.Find("Hero").Winnings);
            Assert.Equal(3, players.Find("Carol").Placed);
        }

        [Fact]
        public void FullTiltHandsAndSummaryAreStored()
        {
            // PokerStars goes first so that Hero already exists as a player before the Full Tilt
            // hands name him.
            Assert.True(Import("ps_cash.txt"));
            Assert.True(Import("ft_cash.txt"));
            // Kept in a variable of its own so that its tournament field can be read after the
            // import.
            HandImporter summaryImporter = NewImporter();
            int numHandsImported = 0;
            Assert.True(summaryImporter.PerformImport(Data("ft_summary.txt"), true, 500, ref numHandsImported));
            Assert.All(summaries, s => Assert.Equal(ImportSummaryObject.ImportStatusType.Success, s.Status));
            // Index 1 is ft_cash.txt, after ps_cash.txt at 0; its two hands are 400000001 and
            // 400000002.
            Assert.Equal(2, summaries[1].NumHands);

            // Hero, already known from PokerStars, is now listed on Full Tilt too.
            int heroID = Player.Create("Hero").PlayerID;
            Assert.Equal(new[] { (int)Controllers.Site.SiteDefs.FullTilt, (int)Controllers.Site.SiteDefs.PokerStars },
                PlayerSiteCollection.Create(heroID).Cast<PlayerSite>().Select(s => s.SiteID).OrderBy(id => id));

            Session cash = Session.Create(Hand.CreateByIdentifier("400000001").SessionID);
            Assert.Equal((int)Controllers.Site.SiteDefs.FullTilt, cash.SiteID);
            Assert.Equal(0.5m, cash.SmallBlind);
            Assert.Equal(1m, cash.BigBlind);
            Assert.Equal(Eastern(2009, 1, 31, 21, 5, 0, -5), cash.Started);
            cash.PopulatePlayers();
            // Net -0.5 over the three players (10.5 - 10 - 1) equals Hero's 0.5 of rake.
            Assert.Equal(10.5m, cash.Players.Find("Hero").Profit);
            Assert.Equal(0.5m, cash.Players.Find("Hero").Rake);
            Assert.Equal(-10m, cash.Players.Find("Dave").Profit);
            Assert.Equal(-1m, cash.Players.Find("Erin").Profit);

            // A tournament hand on the day summer time began.
            Hand sitAndGo = Hand.CreateByIdentifier("400000002");
            Assert.Equal(Eastern(2009, 3, 8, 18, 52, 42, -4), sitAndGo.StartTime);
            Assert.Equal(2, Session.Create(sitAndGo.SessionID).GameTypeID);
            Assert.Equal(10m, Tournament.Create("500000001").EntryFee);

            // The summary of a tournament with no hands imported.
            Tournament summarised = Tournament.Create("500000002");
            Assert.Equal(10m, summarised.EntryFee);
            Assert.Equal(1m, summarised.Rake);
            Assert.Equal(3, summarised.NumPlayers);
            Assert.Equal(30m, summarised.TotalPrizePool);
            Assert.Equal(Eastern(2009, 3, 8, 20, 0, 0, -4), summarised.Started);
            Assert.Equal(Eastern(2009, 3, 8, 20, 45, 10, -4), summarised.Ended);
            // Each result line's winnings follow the name.
            TournamentPlayer winner = RennoRexTests.Field<Tournament>(summaryImporter, "myTournament").Players.Find("Hero");
            Assert.Equal(1, winner.Placed);
            Assert.Equal(21m, winner.Winnings);
        }

        [Fact]
        public void FilesAlreadyImportedOrOfAnotherFormatAreReported()
        {
            Assert.True(Import("ps_summary.txt"));
            // Importing the same path again returns false, and a summary is still raised for it.
            Assert.False(Import("ps_summary.txt"));
            Assert.False(Import("other.txt"));

            Assert.Equal(new[] { ImportSummaryObject.ImportStatusType.Success, ImportSummaryObject.ImportStatusType.AlreadyImported,
                ImportSummaryObject.ImportStatusType.UnknownSite }, summaries.Select(s => s.Status).ToArray());
        }

        [Fact]
        public void StoredHandsInAnotherFileAreSkippedAndNewOnesStored()
        {
            Assert.True(Import("ps_cash.txt"));
            int oldID = Hand.CreateByIdentifier("100000002").HandID;
            string oldHistory = HandHistory.Create(oldID).HistoryText;

            // A copy under another name, with a fourth hand: the third one again, a minute later.
            string text = File.ReadAllText(Data("ps_cash.txt"));
            // Takes everything from the third hand's header to the end of the file. It then
            // changes that hand's identifier and clock time, giving a hand the importer has not
            // seen.
            string fourth = text.Substring(text.IndexOf("PokerStars Game #100000003")).Replace("#100000003", "#100000004").Replace("9:25:31", "9:26:31");
            string copy = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "ps_cash copy.txt");
            // The blank lines keep the appended hand separate from the last original one.
            File.WriteAllText(copy, text + "\n\n\n" + fourth);
            int numHandsImported = 0;
            Assert.True(NewImporter().PerformImport(copy, true, 500, ref numHandsImported));

            Assert.Equal(ImportSummaryObject.ImportStatusType.Success, summaries[1].Status);
            Assert.NotNull(ProcessedFilesCollection.Create().Find(copy));
            // Three old hands plus the new one; the repeated players, and the old hand's three
            // participants, are not stored twice.
            Assert.Equal(4, HandCollection.Create(false, false, false).Count);
            Assert.Equal(3, PlayerCollection.Create().Count);
            Assert.Equal(3, HandPlayerCollection.Create(oldID).Count);
            Session session = Assert.Single(SessionCollection.Create(true, false).Cast<Session>());
            Assert.Equal(4, session.HandsPlayed);
            // 150 - 147 = 3, which is Hero's result in the repeated third hand, now counted once
            // more.
            Assert.Equal(150m, session.Players.Find("Hero").Profit);
            Assert.Equal(oldHistory, HandHistory.Create(oldID).HistoryText);
            Assert.StartsWith("PokerStars Game #100000004:", HandHistory.Create(Hand.CreateByIdentifier("100000004").HandID).HistoryText);
        }

        [Fact]
        public void AutoImportStopsAtTheTrialLimit()
        {
            // A fresh folder for each run, so files from earlier runs cannot be picked up by the
            // auto import.
            string folder = Path.Combine(Path.GetTempPath(), "tracker-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Data("ps_cash.txt"), Path.Combine(folder, "ps_cash.txt"));
            File.Copy(Data("ps_tourney.txt"), Path.Combine(folder, "ps_tourney.txt"));
            Tracker.BLL.Site stars = Tracker.BLL.Site.Create((int)Controllers.Site.SiteDefs.PokerStars);
            stars.AutoImport = true;
            stars.ImportFolder = folder;
            // Auto import works from the site's saved settings, so they must be stored before
            // PerformAutoImport runs.
            Assert.True(stars.Save());

            // The trial allows 2 hands: the first file (3 or 2 hands) uses them up and the other
            // file is left alone.
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            int numHandsImported = 0;
            Assert.Equal(1, NewImporter().PerformAutoImport(worker, false, 2, ref numHandsImported));

            // The limit caps the count at 2, though the first file holds more hands.
            Assert.Equal(2, numHandsImported);
            // Only one file was processed; the second was not reported at all.
            Assert.Equal(ImportSummaryObject.ImportStatusType.NumTrialHandsExceeded, Assert.Single(summaries).Status);
            Assert.Equal(2, HandCollection.Create(false, false, false).Count);

            // Past the limit, a file that begins with a blank line reads no hand, and is reported.
            string copy = Path.Combine(folder, "ps_tourney copy.txt");
            File.WriteAllText(copy, "\n" + File.ReadAllText(Data("ps_tourney.txt")));
            // numHandsImported still holds 2 from the auto import, so the limit is already reached
            // when this file starts. The import still returns true.
            Assert.True(NewImporter().PerformImport(copy, false, 2, ref numHandsImported));
            Assert.Equal(ImportSummaryObject.ImportStatusType.NumTrialHandsExceeded, summaries[1].Status);
            Assert.Equal(2, HandCollection.Create(false, false, false).Count);
        }

        [Fact]
        public void ReplayerParsesOneHandWithoutSaving()
        {
            // The first 25 lines hold only hand 100000001.
            string text = string.Join("\n", File.ReadAllLines(Data("ps_cash.txt")).Take(25));

            Hand hand = NewImporter().PerformImportWithoutSave(text);

            Assert.Equal("100000001", hand.Identifier);
            Assert.Equal(3, hand.Players.Count);
            Assert.Equal(7m, hand.Players.Find("Alice").Profit);
            Assert.Equal(-6m, hand.Players.Find("Hero").Profit);
            // Alice's 7 is the 13 pot less the 6 she put in. Hero lost 6, so the third player lost
            // 1 and no rake was taken.
            Assert.Equal(13m, hand.TotalPot);

            // A tournament pot split between two players: each gets back the 60 put in.
            Hand tie = NewImporter().PerformImportWithoutSave(File.ReadAllText(Data("ps_tie.txt")));
            Assert.Equal(0m, tie.Players.Find("Hero").Profit);
            Assert.Equal(0m, tie.Players.Find("Carol").Profit);
            // Neither parse wrote a hand to the database.
            Assert.Empty(HandCollection.Create(false, false, false));
        }
    }
}
