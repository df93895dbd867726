using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controllers;
using GUIComponents;
using RennoRex;
using Tracker.BLL;
using Xunit;

namespace Tracker.Tests
{
    /// <summary>
    /// The hand replayer's table (GUIComponents) over hands imported from data/import/ps_cash.txt.
    /// Its first hand: $1/$2 blinds; Alice raises to $6 and Hero calls; on the flop Alice bets $10,
    /// Hero folds, the bet comes back and Alice collects the $13 pot. The controls need a display
    /// (the tests run under xvfb-run).
    /// </summary>
    public class PokerTableTests : System.IDisposable
    {
        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;

        public PokerTableTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            TestDatabase.Fresh();
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = savedCulture;
        }

        private static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(PokerTableTests).Assembly.Location), "data", "import", name);
        }

        private static decimal StackOf(PokerTable table, string playerName)
        {
            return table.Controls.OfType<PlayerDetails>().Single(p => p.PlayerName == playerName).Stack;
        }

        [Fact]
        public void ImportedHandIsReplayedEventByEvent()
        {
            int numHandsImported = 0;
            Assert.True(new HandImporter(null).PerformImport(Data("ps_cash.txt"), true, 500, ref numHandsImported));

            // As the replayer loads a hand: the hero first, then the hand.
            PokerTable table = new PokerTable();
            table.HeroID = Player.Create("Hero").PlayerID;
            table.PokerHand = Hand.Create(Hand.CreateByIdentifier("100000001").HandID);
            int numEvents = table.PokerHand.Events.Count;

            // Blinds, raise, fold, call, flop, check, then Alice's bet.
            Assert.Equal(7, table.NavigateHandEvents(true, 8));
            Assert.Equal(23m, table.Stack);
            Assert.Equal(184m, StackOf(table, "Alice"));

            Assert.Equal(numEvents - 1, table.NavigateHandEvents(true, numEvents));
            Assert.Equal(0m, table.Stack);
            Assert.Equal(207m, StackOf(table, "Alice"));
            Assert.Equal(194m, StackOf(table, "Hero"));

            // Stepping back over the win, the returned bet and Hero's fold puts the bet back.
            Assert.Equal(7, table.NavigateHandEvents(false, 3));
            Assert.Equal(23m, table.Stack);
            Assert.Equal(184m, StackOf(table, "Alice"));
        }

        [Fact]
        public void HandTextIsReplayedWithoutASession()
        {
            PokerTable table = new PokerTable();
            table.HeroID = -1;
            string text = string.Join("\n", File.ReadAllLines(Data("ps_cash.txt")).Take(25));
            table.HandHistoryText = text;

            table.NavigateHandEvents(true, table.PokerHand.Events.Count);
            Assert.Equal(0m, table.Stack);
            Assert.Equal(207m, StackOf(table, "Alice"));

            // The hand again, on the same table, is replayed from its start.
            table.HandHistoryText = text;
            Assert.Equal(0, table.NavigateHandEvents(true, 1));

            // Its last event (Alice's win) added while replaying is applied at once.
            HandEvent win = (HandEvent)table.PokerHand.Events[table.PokerHand.Events.Count - 1];
            table.PokerHand.Events.Remove(win);
            table.NavigateHandEvents(true, table.PokerHand.Events.Count);
            Assert.Equal(13m, table.Stack);
            table.AddEvent(win);
            Assert.Equal(0m, table.Stack);
            Assert.Equal(207m, StackOf(table, "Alice"));
        }

        [Fact]
        public void ReplayerShowsNoEquityWhileTheOptionIsOff()
        {
            int numHandsImported = 0;
            Assert.True(new HandImporter(null).PerformImport(Data("ps_cash.txt"), true, 500, ref numHandsImported));
            Options options = Options.Create(Constants.DefaultOptionsID);
            options.HRShowEquity = false;
            options.Save();

            using (HandReplayer replayer = new HandReplayer())
            {
                replayer.HandIndex = Hand.CreateByIdentifier("100000001").HandID;
                replayer.Show();
                PokerTable table = RennoRexTests.Field<PokerTable>(replayer, "pokerTable");
                PlayerDetails[] players = table.Controls.OfType<PlayerDetails>().Where(p => p.Visible).ToArray();
                Assert.NotEmpty(players);
                Assert.DoesNotContain(players, p => RennoRexTests.Field<TextBox>(p, "txtEquity").Visible);
                table.NavigateHandEvents(true, 1);
                Assert.DoesNotContain(players, p => RennoRexTests.Field<TextBox>(p, "txtEquity").Visible);
            }
        }

        [Fact]
        public void CardImagesAreLoadedFromTheResources()
        {
            CardsDisplay cards = new CardsDisplay();
            cards.AddCard(0);
            Assert.Equal(53, cards.Controls.OfType<Card>().Single().CardImagesList.Images.Count);
        }
    }
}
