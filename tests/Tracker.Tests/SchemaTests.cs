/*
 * Checks on a freshly copied database that each BLL object reaches its stored procedure and table
 * and comes back unchanged. Lookup collections must hold the rows the importer and filters rely
 * on. Saved sites, players, sessions, hands, tournaments, notes, options and list states must
 * reload with the values written. Save assigns each new row's ID, and child objects are given
 * their parent's ID, so saves follow the parent-child chain: player, session, hand, then pots,
 * events and history. Every test starts with TestDatabase.Fresh, so no test sees rows another left
 * behind; NewPlayer and NewSession create the parent rows most tests hang their data from.
 */
using System;
using System.Linq;
using Tracker.BLL;
using Xunit;

namespace Tracker.Tests
{
    /// <summary>
    /// The schema script (Tracker.DAL/Tracker.sql) as the program reaches it: BLL object, DAL
    /// class, stored procedure, table, on a fresh copy of the template database.
    /// </summary>
    public class SchemaTests
    {
        /// <summary>
        /// Only reads lookup tables, so it shows the rows a fresh template database must ship with.
        /// </summary>
        [Fact]
        public void LookupRowsServeTheImporterAndTheFilters()
        {
            TestDatabase.Fresh();

            SiteCollection sites = SiteCollection.Create();
            // The site IDs 1, 2 and 4 are single bits, which lets a filter hold several sites at
            // once; options later store 1 | 4 = 5.
            Assert.Equal(new[] { 1, 2, 4 }, sites.Cast<Site>().Select(s => s.SiteID).ToArray());
            Assert.Equal(new[] { 1, 2 }, GameTypeCollection.Create().Select(g => g.GameTypeID).ToArray());
            Assert.Equal("Tournament", GameType.Create(2).Description);

            // The filter panel drops the first ring type and ORs the others' IDs together.
            RingTypeCollection ringTypes = RingTypeCollection.Create();
            int mask = 0;
            foreach (RingType rt in ringTypes.Skip(1))
            {
                // x & (x - 1) is zero only when x is zero or a power of two. For example, 4 & 3 =
                // 0 but 6 & 5 = 4, so each ring type after the first must have a single-bit ID.
                Assert.Equal(0, rt.RingTypeID & (rt.RingTypeID - 1));
                // No two types may share a bit, so the ORed mask can be split back into exactly
                // the types that were chosen.
                Assert.Equal(0, mask & rt.RingTypeID);
                mask |= rt.RingTypeID;
            }
            // Every table size from 2 to 10 maps to one of the maskable types, never to the first
            // type the filter panel drops.
            for (int n = 2; n <= 10; n++)
            {
                Assert.NotEqual(ringTypes[0].RingTypeID, ringTypes.FindByNumPlayers(n).RingTypeID);
            }
            Assert.Equal("Short Handed", RingType.Create(ringTypes.FindByNumPlayers(6).RingTypeID).Description);

            // The importer takes the first limit type whose description is in the hand's header.
            LimitTypeCollection limitTypes = LimitTypeCollection.Create();
            // First returns the first match in collection order, so the order matters. "Limit" is
            // contained in both "No Limit" and "Pot Limit", so those two rows must come before
            // plain Limit, as the three asserts show. First throws InvalidOperationException when
            // no description is found in the header.
            Func<string, string> limitOf = header => limitTypes.First(lt => header.Contains(lt.Description)).Description;
            Assert.Equal("No Limit", limitOf("PokerStars Game #1: Hold'em No Limit ($0.05/$0.10 USD)"));
            Assert.Equal("Pot Limit", limitOf("PokerStars Game #2: Hold'em Pot Limit ($0.05/$0.10 USD)"));
            Assert.Equal("Limit", limitOf("Full Tilt Poker Game #3: Table X - $0.10/$0.20 - Limit Hold'em"));

            CurrencyTypeCollection currencies = CurrencyTypeCollection.Create();
            // One call finds the currency by its acronym in a tournament header and the next by
            // its euro-sign symbol in a cash header.
            Assert.Equal("USD", currencies.ParseStringForCurrency("Tournament #9, $10+$1 USD Hold'em No Limit").Acronym);
            Assert.Equal("\u20ac", currencies.ParseStringForCurrency("Hold'em No Limit (\u20ac0.05/\u20ac0.10)").Symbol);
            Assert.Equal("GBP", CurrencyType.Create(currencies.Find(3).CurrencyTypeID).Acronym);

            // The 169 starting hands in the importer's form, each in a Sklansky group whose
            // expected count is its number of combinations.
            HoleCardsTypeCollection holeCards = HoleCardsTypeCollection.Create();
            SklanskyGroupCollection groups = SklanskyGroupCollection.Create();
            // 169 is 13 pairs plus 78 suited and 78 offsuit combinations of two different ranks.
            Assert.Equal(169, holeCards.Count);
            Assert.True(holeCards.Find("AA").IsPair);
            Assert.True(holeCards.Find("AKs").IsSuited && holeCards.Find("AKs").IsConnected);
            // An offsuit hand has 4 × 3 = 12 suit combinations, a suited hand 4 and a pair 6.
            Assert.Equal(12, holeCards.Find("72o").NumCombos);
            Assert.Equal(1, holeCards.Find("AKs").SklanskyGroupID);
            foreach (SklanskyGroup g in groups)
            {
                // Each group's ID equals its number.
                Assert.Equal(g.SklanskyID, g.Number);
                // Each group's expected count is the total number of combinations of the hole-card
                // types assigned to it.
                Assert.Equal(g.NumHands, holeCards.Where(h => h.SklanskyGroupID == g.SklanskyID).Sum(h => h.NumCombos));
            }
            // The groups cover every two-card hand exactly once: 52 × 51 / 2 = 1326, which is also
            // 13 × 6 + 78 × 4 + 78 × 12.
            Assert.Equal(1326, groups.Sum(g => g.NumHands));

            PositionsCollection positions = PositionsCollection.Create();
            for (int n = 2; n <= 10; n++)
            {
                // With n players, position n is always the button and counts as late position.
                Assert.True(positions.Find(n, n).Button);
                Assert.Equal(Positions.PosType.LP, positions.Find(n, n).PositionType);
            }
            // At nine players, Find(9, 8) is the cutoff, Find(9, 3) is UTG, and Find(9, 6) is
            // middle position.
            Assert.True(positions.Find(9, 8).Cutoff);
            Assert.True(positions.Find(9, 3).UTG);
            Assert.Equal(Positions.PosType.MP, positions.Find(9, 6).PositionType);

            EventTypeCollection eventTypes = EventTypeCollection.Create();
            // The event, stage and hand-type tables hold fixed rows that hand events and stages
            // point into by ID.
            Assert.Equal(26, eventTypes.Count);
            Assert.Equal("PlayerRaise", eventTypes.Find(6).Name);
            Assert.True(EventType.Create(13).RefAmount);
            Assert.Equal(7, StageTypeCollection.Create().Count);
            Assert.Equal("Flop", StageType.Create(3).Name);
            Assert.Equal("Flush", HandType.Create(HandTypeCollection.Create().Find(5).HandTypeID).Description);
            // NotNull only proves a rake row exists for this combination of arguments.
            Assert.NotNull(RakeStructureCollection.Create().Find(2, 1, 6, 0.10m));
            Assert.NotEmpty(TipsCollection.Create());
        }

        /// <summary>
        /// Covers updating an existing lookup site and inserting new sites, players and the rows
        /// that link them.
        /// </summary>
        [Fact]
        public void SitesAndPlayersAreSavedAndFound()
        {
            TestDatabase.Fresh();

            // Create(2) loads the existing site row, and Save then updates it rather than
            // inserting a second one.
            Site stars = Site.Create(2);
            stars.ImportFolder = "/hh/stars";
            stars.AutoImport = true;
            Assert.True(stars.Save());
            Site loaded = Site.Create(2);
            Assert.Equal("/hh/stars", loaded.ImportFolder);
            Assert.True(loaded.AutoImport);
            // Only AutoImport was set, so the separate TAutoImport flag keeps its stored false.
            Assert.False(loaded.TAutoImport);

            // A new site takes the next free filter bit.
            Site other = new Site();
            other.Name = "Other";
            Assert.True(other.Save());
            // Sites 1, 2 and 4 already exist, so the new site gets 8.
            Assert.Equal(8, other.SiteID);

            Player player = new Player();
            player.Name = "Hero";
            Assert.True(player.Save());
            Assert.Equal(player.PlayerID, Player.Create("Hero").PlayerID);
            Assert.Equal("Hero", Player.Create(player.PlayerID).Name);
            // Create by name returns null, not an empty player, when no player has that name.
            Assert.Null(Player.Create("Nobody"));

            PlayerSite playerSite = new PlayerSite();
            playerSite.PlayerID = player.PlayerID;
            playerSite.SiteID = 2;
            Assert.True(playerSite.Save());
            // SiteName is not set on the link; it loads as the name of site 2.
            Assert.Equal("PokerStars", PlayerSiteCollection.Create(player.PlayerID).FindSite(2).SiteName);

            Alias alias = new Alias();
            alias.PlayerID = player.PlayerID;
            alias.SiteID = 2;
            // AliasID is another player's ID, so an alias is a second player row tied to the first
            // for one site.
            alias.AliasID = NewPlayer("HeroToo");
            Assert.True(alias.Save());
            Assert.Equal(alias.AliasID, AliasCollection.CreateByPlayer(player.PlayerID).Find(player.PlayerID).AliasID);
        }

        /// <summary>
        /// Saving twice must update the same row, not add another: Single throws if a second
        /// SessionPlayer row appeared.
        /// </summary>
        [Fact]
        public void SessionIsSavedWithItsPlayers()
        {
            TestDatabase.Fresh();
            int heroID = NewPlayer("Hero");
            Session session = NewSession(heroID);

            SessionPlayer sp = new SessionPlayer();
            sp.SessionID = session.SessionID;
            sp.PlayerID = heroID;
            sp.Started = session.Started;
            sp.Ended = session.Ended;
            sp.HandsPlayed = 1;
            sp.Profit = 1.25m;
            Assert.True(sp.Save());
            sp.ColdCallCount = 3;
            // The second Save carries the ColdCallCount change in the same row, which the reload
            // confirms as 3.
            Assert.True(sp.Save());

            session.HandsPlayed = 1;
            Assert.True(session.Save());

            Session loaded = Session.Create(session.SessionID);
            Assert.Equal(1, loaded.HandsPlayed);
            Assert.Equal(0.10m, loaded.BigBlind);
            // Players stays unfilled until PopulatePlayers is called, and PlayerName comes from
            // the player row rather than from anything set here.
            loaded.PopulatePlayers();
            SessionPlayer loadedPlayer = loaded.Players.Cast<SessionPlayer>().Single();
            Assert.Equal("Hero", loadedPlayer.PlayerName);
            Assert.Equal(1.25m, loadedPlayer.Profit);
            Assert.Equal(3, loadedPlayer.ColdCallCount);
        }

        /// <summary>
        /// Builds a two-player hand with history, pot, pot player, events and an event-pot link,
        /// then reloads each part by its own lookup.
        /// </summary>
        [Fact]
        public void HandIsSavedWithPlayersPotsEventsAndHistory()
        {
            TestDatabase.Fresh();
            int heroID = NewPlayer("Hero");
            int villainID = NewPlayer("Villain");
            Session session = NewSession(heroID);

            Hand hand = new Hand();
            hand.SessionID = session.SessionID;
            hand.StartTime = session.Started;
            hand.Identifier = "27738502010";
            hand.TotalPot = 0.30m;
            hand.SmallBlind = 0.05m;
            hand.BigBlind = 0.10m;
            // Unused board slots hold -1 and must round-trip unchanged next to the dealt card
            // numbers.
            hand.Cards = new int[] { 0, 13, 26, -1, -1 };
            hand.NumPlayers = 2;
            hand.RingTypeID = 1;
            hand.LimitTypeID = 1;
            // The hand is saved first because the history, players, pot and events all need the
            // HandID that Save assigns.
            Assert.True(hand.Save());
            hand.HandHistory.HandID = hand.HandID;
            hand.HandHistory.HistoryText = "PokerStars Game #27738502010";
            Assert.True(hand.HandHistory.Save());

            foreach (int playerID in new[] { heroID, villainID })
            {
                HandPlayer hp = new HandPlayer();
                hp.HandID = hand.HandID;
                hp.PlayerID = playerID;
                hp.VPIP = true;
                hp.Button = playerID == heroID;
                // Each player row is saved, changed and saved again. This checks the update path,
                // and a duplicate row would surface in later counts.
                Assert.True(hp.Save());
                hp.Profit = 0.15m;
                Assert.True(hp.Save());
            }

            HandPot pot = new HandPot();
            pot.HandID = hand.HandID;
            pot.Amount = 0.30m;
            Assert.True(pot.Save());
            HandPotPlayer potPlayer = new HandPotPlayer();
            potPlayer.PotID = pot.PotID;
            potPlayer.PlayerID = villainID;
            Assert.True(potPlayer.Save());

            HandEvent deal = new HandEvent();
            deal.HandID = hand.HandID;
            // An event without PlayerID or Amount must reload with both still null, not as zero.
            deal.EventTypeID = 4;
            deal.StageTypeID = 3;
            Assert.True(deal.Save());
            HandEvent bet = new HandEvent();
            bet.HandID = hand.HandID;
            // Event type 8 loads with the name PlayerBet and the joined player name Villain.
            bet.EventTypeID = 8;
            bet.PlayerID = villainID;
            bet.Amount = 0.10m;
            bet.StageTypeID = 3;
            Assert.True(bet.Save());
            HandEventPot eventPot = new HandEventPot();
            eventPot.HandEventID = bet.HandEventID;
            eventPot.PotID = pot.PotID;
            eventPot.PlayerID = villainID;
            eventPot.Amount = 0.10m;
            // The link row ties the bet to the pot, the player and its share, and keeps the
            // main-pot flag.
            eventPot.RefersToMainPot = true;
            Assert.True(eventPot.Save());

            Hand loaded = Hand.CreateByIdentifier("27738502010");
            Assert.Equal(hand.HandID, loaded.HandID);
            // TStageID was never set, so it stays null after the round trip.
            Assert.Null(loaded.TStageID);
            Assert.Equal(new int[] { 0, 13, 26, -1, -1 }, loaded.Cards);
            Assert.Equal("PokerStars Game #27738502010", HandHistory.Create(hand.HandID).HistoryText);
            // Counts exactly the one hand saved in this test; 500 is passed as given.
            Assert.Equal(1, DBUtils.GetNumHandsImported(500));

            loaded.PopulatePots();
            Assert.Equal(villainID, loaded.Pots.Cast<HandPot>().Single().Players.Cast<HandPotPlayer>().Single().PlayerID);
            loaded.PopulateEvents();
            HandEvent[] events = loaded.Events.Cast<HandEvent>().ToArray();
            Assert.Equal(2, events.Length);
            Assert.Null(events[0].PlayerID);
            Assert.Null(events[0].Amount);
            Assert.Equal("PlayerBet", events[1].EventName);
            Assert.Equal("Villain", events[1].PlayerName);
            Assert.Equal(0.10m, events[1].Amount);
            Assert.True(events[1].EventPots.Cast<HandEventPot>().Single().RefersToMainPot);
        }

        /// <summary>
        /// DateTime.MinValue start and end times must survive the round trip unchanged.
        /// </summary>
        [Fact]
        public void TournamentIsSavedWithStagesAndPlayers()
        {
            TestDatabase.Fresh();
            int heroID = NewPlayer("Hero");

            Tournament tournament = new Tournament();
            tournament.Identifier = "T123";
            tournament.Name = "Sit and Go";
            tournament.EntryFee = 10m;
            tournament.Rake = 1m;
            tournament.Started = DateTime.MinValue;
            tournament.Ended = DateTime.MinValue;
            Assert.True(tournament.Save());

            TournamentStage stage = new TournamentStage();
            stage.TournamentID = tournament.TournamentID;
            stage.StageNo = 1;
            stage.LevelNo = 2;
            stage.SmallBlind = 10m;
            stage.BigBlind = 20m;
            Assert.True(stage.Save());
            stage.NumHands = 5;
            // Saving the stage a second time updates it in place, which Single and the reloaded
            // NumHands of 5 confirm.
            Assert.True(stage.Save());

            TournamentPlayer tp = new TournamentPlayer();
            tp.TournamentID = tournament.TournamentID;
            tp.PlayerID = heroID;
            Assert.True(tp.Save());
            tp.Placed = 1;
            tp.PrizePoolWon = 50.0;
            // The player's placing and prize are written by an update after the first insert.
            Assert.True(tp.Save());

            tournament.NumPlayers = 9;
            tournament.SummaryLoaded = true;
            Assert.True(tournament.Save());

            Tournament loaded = Tournament.Create("T123");
            Assert.Equal(9, loaded.NumPlayers);
            // Prize pool and bounty were never set, so they reload as null rather than zero.
            Assert.Null(loaded.TotalPrizePool);
            Assert.Null(loaded.Bounty);
            Assert.True(loaded.SummaryLoaded);
            Assert.Equal(DateTime.MinValue, loaded.Started);
            TournamentStage loadedStage = TournamentStageCollection.Create(tournament.TournamentID).Cast<TournamentStage>().Single();
            Assert.Equal(stage.StageID, loadedStage.StageID);
            Assert.Equal(5, loadedStage.NumHands);

            Session session = NewSession(heroID);
            // Game type 2 is Tournament. The session is tied to the tournament and found again
            // through CreateByTournament.
            session.GameTypeID = 2;
            session.TournamentID = tournament.TournamentID;
            Assert.True(session.Save());
            Assert.Equal(session.SessionID, Session.CreateByTournament(tournament.TournamentID).SessionID);
        }

        /// <summary>
        /// All four note kinds follow one cycle: Save on a new object inserts, Save again updates,
        /// and Save with IsDeleted removes the row so Create returns null.
        /// </summary>
        [Fact]
        public void NotesAreInsertedUpdatedAndDeleted()
        {
            TestDatabase.Fresh();
            int playerID = NewPlayer("Hero");
            Session session = NewSession(playerID);
            Hand hand = new Hand();
            hand.SessionID = session.SessionID;
            hand.StartTime = session.Started;
            Assert.True(hand.Save());

            HandNotes handNotes = new HandNotes();
            handNotes.HandID = hand.HandID;
            handNotes.Notes = "first";
            Assert.True(handNotes.Save());
            // Hand notes are reloaded before the update, while the other kinds update through the
            // same object. Both ways must reach the same row.
            handNotes = HandNotes.Create(hand.HandID);
            handNotes.Notes = "second";
            Assert.True(handNotes.Save());
            Assert.Equal("second", HandNotes.Create(hand.HandID).Notes);
            handNotes.IsDeleted = true;
            Assert.True(handNotes.Save());
            Assert.Null(HandNotes.Create(hand.HandID));

            PlayerNotes playerNotes = new PlayerNotes();
            playerNotes.PlayerID = playerID;
            playerNotes.Notes = "first";
            Assert.True(playerNotes.Save());
            playerNotes.Notes = "second";
            Assert.True(playerNotes.Save());
            Assert.Equal("second", PlayerNotes.Create(playerID).Notes);
            playerNotes.IsDeleted = true;
            Assert.True(playerNotes.Save());
            Assert.Null(PlayerNotes.Create(playerID));

            SessionNotes sessionNotes = new SessionNotes();
            sessionNotes.SessionID = session.SessionID;
            sessionNotes.Notes = "first";
            Assert.True(sessionNotes.Save());
            sessionNotes.Notes = "second";
            Assert.True(sessionNotes.Save());
            Assert.Equal("second", SessionNotes.Create(session.SessionID).Notes);
            sessionNotes.IsDeleted = true;
            Assert.True(sessionNotes.Save());
            Assert.Null(SessionNotes.Create(session.SessionID));

            SiteNotes siteNotes = new SiteNotes();
            // Site notes hang from lookup site 1, so the test needs no parent row of its own.
            siteNotes.SiteID = 1;
            siteNotes.Notes = "first";
            Assert.True(siteNotes.Save());
            siteNotes.Notes = "second";
            Assert.True(siteNotes.Save());
            Assert.Equal("second", SiteNotes.Create(1).Notes);
            siteNotes.IsDeleted = true;
            Assert.True(siteNotes.Save());
            Assert.Null(SiteNotes.Create(1));
        }

        /// <summary>
        /// Checks the option defaults and round trips, and that processed files and list states are
        /// found by name.
        /// </summary>
        [Fact]
        public void OptionsProcessedFilesAndListStatesAreKept()
        {
            TestDatabase.Fresh();

            Options options = Options.Create(RennoRex.Constants.DefaultOptionsID);
            // -1 is the stored default for both filters before anything is saved.
            Assert.Equal(-1, options.FltPlayerID);
            Assert.Equal(-1, options.FltSiteID);
            options.FltSiteID = 1 | 4;
            options.FltEndDate = new DateTime(2010, 1, 23, 16, 35, 0);
            options.GenBackupImpFiles = true;
            options.LayOppTabSplit = 0.25;
            Assert.True(options.Save());
            Options loaded = Options.Create(RennoRex.Constants.DefaultOptionsID);
            // The ORed site mask 1 | 4 reloads as 5, and the end date keeps its minutes.
            Assert.Equal(5, loaded.FltSiteID);
            Assert.Equal(new DateTime(2010, 1, 23, 16, 35, 0), loaded.FltEndDate);
            Assert.True(loaded.GenBackupImpFiles);
            Assert.Equal(0.25, loaded.LayOppTabSplit);

            ProcessedFiles file = new ProcessedFiles();
            file.Filename = "/hh/HH20090505.txt";
            file.ProcessDate = new DateTime(2009, 5, 5);
            Assert.True(file.Save());
            // ProcessedFilesCollection finds a file by its full path.
            Assert.Equal(file.ProcessedID, ProcessedFilesCollection.Create().Find("/hh/HH20090505.txt").ProcessedID);

            OLVState state = new OLVState();
            state.OLVName = "olvHands";
            state.OLVTableState = new byte[] { 1, 2, 3 };
            Assert.True(state.Save());
            // The list's saved state is an opaque byte array that must reload byte for byte.
            Assert.Equal(new byte[] { 1, 2, 3 }, OLVState.Create("olvHands").OLVTableState);
        }

        /// <summary>
        /// User rows go and lookups stay. The filter's player is also reset to the -1 default, so
        /// it no longer names a deleted player.
        /// </summary>
        [Fact]
        public void DeletingAllUserDataKeepsTheLookups()
        {
            TestDatabase.Fresh();
            int heroID = NewPlayer("Hero");
            Session session = NewSession(heroID);
            Hand hand = new Hand();
            hand.SessionID = session.SessionID;
            hand.StartTime = session.Started;
            Assert.True(hand.Save());
            HandPlayer hp = new HandPlayer();
            hp.HandID = hand.HandID;
            hp.PlayerID = heroID;
            Assert.True(hp.Save());
            PlayerNotes notes = new PlayerNotes();
            notes.PlayerID = heroID;
            notes.Notes = "tight";
            Assert.True(notes.Save());
            Options options = Options.Create(RennoRex.Constants.DefaultOptionsID);
            options.FltPlayerID = heroID;
            Assert.True(options.Save());

            Assert.True(DBUtils.DeleteAllUserData());

            Assert.Empty(PlayerCollection.Create());
            Assert.Null(Session.Create(session.SessionID));
            Assert.Equal(0, DBUtils.GetNumHandsImported(500));
            Assert.Equal(-1, Options.Create(RennoRex.Constants.DefaultOptionsID).FltPlayerID);
            // The counts match a fresh database: 3 sites, 169 hole-card types and 26 event types.
            Assert.Equal(3, SiteCollection.Create().Count);
            Assert.Equal(169, HoleCardsTypeCollection.Create().Count);
            Assert.Equal(26, EventTypeCollection.Create().Count);
        }

        /// <summary>
        /// Returns the ID Save assigns. The assert here stops a failed save before its ID is used.
        /// </summary>
        private static int NewPlayer(string name)
        {
            Player player = new Player();
            player.Name = name;
            Assert.True(player.Save());
            return player.PlayerID;
        }

        /// <summary>
        /// A one-instant session on site 2 and game type 1, the type that isn't Tournament, with
        /// 0.05/0.10 blinds. Callers change GameTypeID or TournamentID and save again when they
        /// need more.
        /// </summary>
        private static Session NewSession(int heroID)
        {
            Session session = new Session();
            session.SiteID = 2;
            session.GameTypeID = 1;
            session.Started = new DateTime(2009, 5, 5, 9, 22, 48);
            session.Ended = session.Started;
            session.HeroID = heroID;
            session.SmallBlind = 0.05m;
            session.BigBlind = 0.10m;
            session.CurrencyTypeID = 1;
            Assert.True(session.Save());
            return session;
        }
    }
}
