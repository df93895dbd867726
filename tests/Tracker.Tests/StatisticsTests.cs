/*
 * Imports hand histories from the test data folder into a fresh database and checks the numbers
 * that the statistics collections (hole cards, Sklansky groups, positions, opponents, sessions,
 * stakes, sites, tournaments) and the hand-list collections compute from them. Each test starts
 * from the five cash hands in the class summary; the tournament test imports two more files in
 * order. In the filter arguments, -1 leaves a filter open, the fourth argument is a site bit mask,
 * the sixth a ring type and the last an opponent's player ID. Expected values are worked out by
 * hand from the hand table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Controllers;
using Tracker.BLL;
using Xunit;

namespace Tracker.Tests
{
    /// <summary>
    /// The statistics and hand-list procedures (Tracker.DAL/Tracker.sql) read through the BLL
    /// collections the statistics window uses, after HandImporter has imported data/stats/ps_cash.txt.
    /// Hero's five hands there, all 3-handed with Alice (session 1: $1/$2 on 2009/06/01 with Bob;
    /// session 2: $0.25/$0.50 on 2009/06/03 with Carol):
    ///   1  AKs  button  raises, the blinds fold: steal won             +3     (+1.5 BB)
    ///   2  72o  SB      folds to a raise                              -1     (-0.5 BB)
    ///   3  QQ   BB      raises, bets the flop, wins at showdown        +15    (+7.5 BB), rake 1
    ///   4  98s  BB      calls a raise and a flop bet, loses at showdown  -3.50  (-7 BB)
    ///   5  AKs  button  raises (steal), bets the flop, SB folds        +2     (+4 BB)
    /// </summary>
    public class StatisticsTests : IDisposable
    {
        /// <summary>
        /// The range spans every imported hand, so the date filter removes nothing unless a test
        /// narrows it.
        /// </summary>
        private static readonly DateTime From = new DateTime(2000, 1, 1), To = new DateTime(2099, 12, 31);
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the caller's
        /// culture before the constructor switches it; Dispose puts it back.
        /// </summary>
        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;
        private readonly int hero;

        public StatisticsTests()
        {
            // Runs before the import so that any culture-dependent parsing or formatting gives the
            // same results on every machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            TestDatabase.Fresh();
            // xUnit builds a new instance for each test, so every test gets a fresh database
            // holding exactly these five hands.
            Import("ps_cash.txt");
            // The tests rely on this giving the ID of the player the import created, since
            // filtering by it finds the imported hands.
            hero = Player.Create("Hero").PlayerID;
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = savedCulture;
        }

        private static void Import(string name)
        {
            int numHandsImported = 0;
            // The data files are looked up beside the built test assembly, under data/stats.
            string file = Path.Combine(Path.GetDirectoryName(typeof(StatisticsTests).Assembly.Location), "data", "stats", name);
            // The import must report success; otherwise the test stops before any statistic is
            // read.
            Assert.True(new HandImporter(null).PerformImport(file, true, 500, ref numHandsImported));
        }

        private static int Id(string name)
        {
            return Player.Create(name).PlayerID;
        }

        private static int Cards(string cards)
        {
            // Turns a hole-cards name such as "AKs" into the ID the statistics rows are keyed by.
            return HoleCardsTypeCollection.Create().Find(cards).HoleCardsTypeID;
        }

        [Fact]
        public void StatisticsAreComputedFromTheImportedHands()
        {
            HoleCardsStatsCollection cards = HoleCardsStatsCollection.Create(hero, From, To, -1, -1, -1, -1);
            // Four distinct holdings: AKs, 72o, QQ and 98s.
            Assert.Equal(4, cards.Count);
            HoleCardsStats aks = cards.Find(Cards("AKs"));
            Assert.Equal(2, aks.NumHands);
            // The two AKs hands: 3 + 2 = 5.
            Assert.Equal(5m, aks.CashProfit);
            Assert.Equal(100, aks.VPIP);
            Assert.Equal(100, aks.RPF);
            Assert.Equal(100, aks.StealAttempt);
            // Both AKs hands are steals; only hand 1 took the blinds, so 1 of 2 gives 50.
            Assert.Equal(50, aks.StealSuccess);
            HoleCardsStats trash = cards.Find(Cards("72o"));
            Assert.Equal(-1m, trash.CashProfit);
            Assert.Equal(0, trash.VPIP);
            Assert.Equal(100, cards.Find(Cards("QQ")).WSDWon);
            Assert.Equal(1m, cards.Find(Cards("QQ")).Rake);
            Assert.Equal(0, cards.Find(Cards("98s")).WSDWon);
            Assert.Equal(-7m, cards.Find(Cards("98s")).BBProfit);

            HoleCardsStats group1 = HoleCardsStatsCollection.CreateBySklansky(hero, From, To, -1, -1, -1, -1).Cast<HoleCardsStats>().Single(s => s.SklanskyID == 1);
            // Group 1 holds both AKs hands and QQ: 3 hands, with 3 + 15 + 2 = 20.
            Assert.Equal(3, group1.NumHands);
            Assert.Equal(20m, group1.CashProfit);

            PositionStatsCollection positions = PositionStatsCollection.Create(hero, From, To, -1, -1, -1, -1);
            Assert.Equal(new[] { 1, 2, 2 }, positions.Select(p => p.NumHands));
            // Position 2 holds the two big-blind hands, 3 and 4: 15 - 3.5 = 11.5.
            Assert.Equal(11.5m, positions.Find(2).CashProfit);
            PositionStatsCollection types = PositionStatsCollection.CreateByType(hero, From, To, -1, -1, -1, -1);
            // The three blind hands count as EP, and the two button hands as LP, with 3 + 2 = 5.
            Assert.Equal(3, types.Find((int)Positions.PosType.EP).NumHands);
            Assert.Equal(5m, types.Find((int)Positions.PosType.LP).CashProfit);

            OpponentStatsCollection opponents = OpponentStatsCollection.Create(hero, From, To, -1, -1, -1, -1);
            Assert.Equal(3, opponents.Count);
            Assert.Equal(5, opponents.Find(Id("Alice")).NumHands);
            // Bob only played session 1: 3 - 1 + 15 = 17.
            Assert.Equal(17m, opponents.Find(Id("Bob")).CashProfit);
            Assert.Equal(-1.5m, opponents.Find(Id("Carol")).CashProfit);

            // The luck gauge gets all nine groups, those never dealt with no hands.
            SklanskyStatsCollection dealt = SklanskyStatsCollection.Create(hero, From, To, -1, -1, -1, -1);
            // AKs twice plus QQ give 3 in group 1; 98s and 72o land in groups four and nine.
            Assert.Equal(new[] { 3, 0, 0, 1, 0, 0, 0, 0, 1 }, dealt.Select(s => s.NumHands));
        }

        /// <summary>
        /// A sit and go (data/stats/ps_tourney.txt: one hand, Hero folds his big blind of 20
        /// chips), then its summary: Hero second of three for $10 + $1, winning $9.
        /// </summary>
        [Fact]
        public void TournamentStatisticsCoverTheEnteredTournaments()
        {
            // Only the cash file is imported so far, so no tournament is counted.
            Assert.Equal(0, TournamentStats.Create(hero, From, To, -1, -1, -1, -1).NumEntered);
            Import("ps_tourney.txt");
            TournamentStats beforeSummary = TournamentStats.Create(hero, From, To, -1, -1, -1, -1);
            Assert.Equal(1, beforeSummary.NumEntered);
            // Stays false until the summary file is imported.
            Assert.False(beforeSummary.CompleteStats);
            // The one tournament hand is Hero's folded 20-chip big blind.
            Assert.Equal(-20m, SiteStatsCollection.Create(hero, From, To, -1, -1, -1, -1)[0].ChipProfit);
            // With ring type 2 the cash profit is both sessions' total: 17 - 1.5 = 15.5.
            Assert.Equal(15.5m, SiteStatsCollection.Create(hero, From, To, -1, -1, 2, -1)[0].CashProfit);

            Import("ps_summary.txt");
            TournamentStats stats = TournamentStats.Create(hero, From, To, -1, -1, -1, -1);
            Assert.True(stats.CompleteStats);
            Assert.Equal(0, stats.NumWon);
            Assert.Equal(2, stats.BestFinish);
            Assert.Equal(10m, stats.StakePaid);
            Assert.Equal(1m, stats.RakePaid);
            Assert.Equal(9m, stats.Winnings);
            // Carol sat in the sit and go, so filtering by her keeps its one entry; Assert.Single
            // returns object, hence the cast.
            TournamentPlayer entry = (TournamentPlayer)Assert.Single(TournamentPlayerCollection.CreateByPlayer(hero, From, To, -1, -1, -1, Id("Carol")));
            Assert.Equal(1, entry.NumHands);
            Assert.Equal(3, entry.Entrants);
            Assert.Equal(9m, entry.Winnings);
            Assert.Empty(TournamentPlayerCollection.CreateByPlayer(hero, From, To, -1, -1, -1, Id("Bob")));
            // A value of 1 in the fifth argument leaves no entered tournament.
            Assert.Equal(0, TournamentStats.Create(hero, From, To, -1, 1, -1, -1).NumEntered);
        }

        /// <summary>
        /// With no ring type or opponent filter the BLL reads the sessions' counters
        /// (SessionPlayer); with one, the hands. Both give the same rows for the same hands.
        /// </summary>
        [Fact]
        public void SessionCountersAndHandsGiveTheSameSessionStakeAndSiteStatistics()
        {
            // Passing a ring type sends the BLL to the hands instead of the session counters, so
            // each pair below compares the two paths.
            const int shortHanded = 2;
            List<SessionStats> sessions = SessionStatsCollection.Create(hero, From, To, -1, -1, -1, -1).ToList();
            AssertSameRows(sessions, SessionStatsCollection.Create(hero, From, To, -1, -1, shortHanded, -1));
            AssertSameRows(StakeStatsCollection.Create(hero, From, To, -1, -1, -1, -1), StakeStatsCollection.Create(hero, From, To, -1, -1, shortHanded, -1));
            AssertSameRows(SiteStatsCollection.Create(hero, From, To, -1, -1, -1, -1), SiteStatsCollection.Create(hero, From, To, -1, -1, shortHanded, -1));

            // Newest session first, as the stats history graph reads them.
            Assert.Equal(new[] { 2, 3 }, sessions.Select(s => s.NumHands));
            Assert.Equal(new[] { -1.5m, 17m }, sessions.Select(s => s.CashProfit));
            Assert.Equal(new[] { -3m, 8.5m }, sessions.Select(s => s.BBProfit));
            // sessions[1] is session 1: hands 1 and 3 put money in, hand 2 did not, so 2 of 3
            // gives 200/3.
            Assert.Equal(200.0 / 3, sessions[1].VPIP, 9);
            // In session 2, hand 5 raised and hand 4 only called: 1 of 2.
            Assert.Equal(50, sessions[0].RPF);
            Assert.Equal(new[] { 0m, 1m }, sessions.Select(s => s.Rake));
            Assert.Equal(new[] { 0.25m, 1m }, sessions.Select(s => s.SmallBlind));

            SiteStats site = Assert.Single(SiteStatsCollection.Create(hero, From, To, -1, -1, -1, -1));
            Assert.Equal("PokerStars", site.SiteName);
            Assert.Equal(5, site.NumHands);
            Assert.Equal(15.5m, site.CashProfit);
            // Only the folded 72o did not put money in: 4 of 5 is 80; raising hands 1, 3 and 5
            // give 3 of 5, which is 60.
            Assert.Equal(80, site.VPIP);
            Assert.Equal(60, site.RPF);
            // Hands 3 and 4 reached showdown, 2 of 5, and one of them won.
            Assert.Equal(40, site.WSD);
            Assert.Equal(50, site.WSDWon);
            // Of the three hands without showdown (1, 2 and 5), hands 1 and 5 won: 2 of 3.
            Assert.Equal(200.0 / 3, site.WOSDWon, 9);
            Assert.Equal(100, site.StealAttempt);
            Assert.Equal(50, site.StealSuccess);
            Assert.Equal(new[] { 0.5m, 2m }, StakeStatsCollection.Create(hero, From, To, -1, -1, -1, -1).Select(s => s.BigBlind));
        }

        private static void AssertSameRows<T>(IEnumerable<T> fromCounters, IEnumerable<T> fromHands)
        {
            // DeclaredOnly skips inherited properties, and only value-type and string properties
            // are compared.
            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string)).ToList();
            // Each row becomes a string of Name=value pairs joined by "|", formatted with the
            // invariant culture, so rows compare as plain strings.
            Func<T, string> row = r => string.Join("|", properties.Select(p => p.Name + "=" + Convert.ToString(p.GetGetMethod().Invoke(r, null), CultureInfo.InvariantCulture)));
            // Without this check, two empty sequences would pass.
            Assert.NotEmpty(fromCounters);
            // Compares in order, so both paths must also return rows in the same order.
            Assert.Equal(fromCounters.Select(row), fromHands.Select(row));
        }

        [Fact]
        public void FiltersNarrowTheStatistics()
        {
            // A date range that ends before the second day keeps the first session alone.
            DateTime dayTwo = new DateTime(2009, 6, 2);
            // Both the counters path and the hands path must honour the end date.
            Assert.Equal(new[] { 3 }, SessionStatsCollection.Create(hero, From, dayTwo, -1, -1, -1, -1).Select(s => s.NumHands));
            Assert.Equal(new[] { 3 }, SessionStatsCollection.Create(hero, From, dayTwo, -1, -1, 2, -1).Select(s => s.NumHands));
            Assert.Equal(3, HoleCardsStatsCollection.Create(hero, From, dayTwo, -1, -1, -1, -1).Cast<HoleCardsStats>().Sum(s => s.NumHands));

            // Site masks: Full Tilt alone keeps nothing, Full Tilt or PokerStars everything.
            Assert.Empty(SiteStatsCollection.Create(hero, From, To, 1, -1, -1, -1));
            Assert.Empty(PositionStatsCollection.Create(hero, From, To, 1, -1, -1, -1));
            // Mask 3 combines bit 1 with bit 2, and site 2 holds all five hands (see CreateBySite
            // below).
            Assert.Equal(5, PositionStatsCollection.Create(hero, From, To, 3, -1, -1, -1).Sum(s => s.NumHands));
            // Heads-up hands only: none.
            Assert.Empty(StakeStatsCollection.Create(hero, From, To, -1, -1, 1, -1));

            // Against Carol: the second session's two hands.
            int carol = Id("Carol");
            SessionStats withCarol = Assert.Single(SessionStatsCollection.Create(hero, From, To, -1, -1, -1, carol));
            Assert.Equal(2, withCarol.NumHands);
            Assert.Equal(-1.5m, withCarol.CashProfit);
            // Against Carol only hands 4 and 5 count: AKs in group 1 and 98s in group four.
            Assert.Equal(new[] { 1, 0, 0, 1, 0, 0, 0, 0, 0 },
                SklanskyStatsCollection.CreateByOpponent(hero, From, To, -1, -1, -1, carol).Select(s => s.NumHands));
            Assert.Equal(2, Assert.Single(OpponentStatsCollection.Create(hero, From, To, -1, -1, -1, carol)).NumHands);
        }

        [Fact]
        public void HandListsHoldTheHandsOfTheRowAndTheFilters()
        {
            // Projects a hand list to its profits in list order, so the expected arrays also check
            // the ordering.
            Func<HandPlayerCollection, decimal[]> profits = c => c.Cast<HandPlayer>().Select(h => h.Profit).ToArray();
            List<HandPlayer> all = HandPlayerCollection.CreateByPlayer(hero, From, To, -1, -1, -1, -1).Cast<HandPlayer>().ToList();
            // Hands come back in import order, matching the table in the summary.
            Assert.Equal(new[] { 3m, -1m, 15m, -3.5m, 2m }, all.Select(h => h.Profit));
            Assert.All(all, h => Assert.Equal("Hero", h.PlayerName));
            Assert.Equal(new[] { true, false, true, true, true }, all.Select(h => h.VPIP));
            Assert.Equal(new[] { true, false, true, false, true }, all.Select(h => h.RPF));

            Assert.Equal(new[] { 3m, 2m }, profits(HandPlayerCollection.CreateByHoleCards(hero, Cards("AKs"), From, To, -1, -1, -1, -1)));
            Assert.Equal(new[] { 3m, 15m, 2m }, profits(HandPlayerCollection.CreateBySklansky(hero, 1, From, To, -1, -1, -1, -1)));
            // The big-blind hands, 3 and 4.
            Assert.Equal(new[] { 15m, -3.5m }, profits(HandPlayerCollection.CreateByPosition(hero, 2, From, To, -1, -1, -1, -1)));
            Assert.Equal(new[] { 3m, 2m }, profits(HandPlayerCollection.CreateByPositionType(hero, (int)Positions.PosType.LP, From, To, -1, -1, -1, -1)));
            Assert.Equal(new[] { -3.5m, 2m }, profits(HandPlayerCollection.CreateByOpponent(hero, Id("Carol"), From, To, -1, -1, -1)));
            // Only session 2 was played at $0.25/$0.50.
            Assert.Equal(new[] { -3.5m, 2m }, profits(HandPlayerCollection.CreateByStakes(hero, 0.25m, 0.5m, From, To, -1, -1, -1, -1)));
            Assert.Equal(5, HandPlayerCollection.CreateBySite(hero, 2, From, To, -1, -1, -1).Count);
            Assert.Empty(HandPlayerCollection.CreateBySite(hero, 1, From, To, -1, -1, -1));
            // all[0] is hand 1, which belongs to session 1.
            int firstSession = all[0].SessionID;
            Assert.Equal(new[] { 3m, -1m, 15m }, profits(HandPlayerCollection.CreateBySession(hero, firstSession, From, To, -1, -1, -1, -1)));

            // One hand's list holds every player of it; -1 lists every player's hands.
            Assert.Equal(new[] { "Alice", "Bob", "Hero" }, HandPlayerCollection.Create(all[2].HandID).Cast<HandPlayer>().Select(h => h.PlayerName).OrderBy(n => n));
            // Five hands with three players each give 15 rows.
            Assert.Equal(15, HandPlayerCollection.CreateByPlayer(-1, From, To, -1, -1, -1, -1).Count);
        }
    }
}
