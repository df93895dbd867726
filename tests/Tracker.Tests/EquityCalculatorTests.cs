using System.Windows.Forms;
using EquityCalculator;
using Xunit;

namespace Tracker.Tests
{
    public class EquityCalculatorTests
    {
        // Calculate as the window's button runs it, on the players' picks as the range selector
        // writes them into the list (column 1; Win, Tie, Lose and Equity are columns 2 to 5).
        [Fact]
        public void CalculateFillsThePlayersResultsAndReportsAPlayerWithNothingPicked()
        {
            using (MainForm window = new MainForm())
            {
                ListView players = (ListView)window.Controls.Find("lvPlayers", true)[0];
                players.Items[0].SubItems[1].Text = "AhAs";
                Assert.Equal("Player 2 has no cards or range picked.", window.Calculate());
                Assert.Equal("", players.Items[0].SubItems[5].Text);

                players.Items[1].SubItems[1].Text = "KdKc";
                Assert.Null(window.Calculate());
                // Counted over every board: 81.26 % for the aces, 18.74 % for the kings.
                double aces = double.Parse(players.Items[0].SubItems[5].Text.TrimEnd('%'));
                double kings = double.Parse(players.Items[1].SubItems[5].Text.TrimEnd('%'));
                Assert.InRange(aces, 80.5, 82.0);
                Assert.InRange(aces + kings, 99.9, 100.1);
                Assert.Equal(players.Items[0].SubItems[2].Text, players.Items[1].SubItems[4].Text);
            }
        }
    }
}
