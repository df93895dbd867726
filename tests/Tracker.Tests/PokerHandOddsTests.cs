/*
 * Tests the PokerHandOdds card encoding and names, hand types and draw flags on cards joined as
 * the importer joins them, and equity from fixed showdowns, sampled deals, dead cards and expanded
 * range strings. Complete boards expect exact percentages, while sampled preflop cases allow a
 * band.
 */
using System.Collections.Generic;
using System.Linq;
using PokerHandOdds;
using Xunit;

namespace Tracker.Tests
{
    public class PokerHandOddsTests
    {
        // The importer's way of joining a player's pocket cards and a part of the board.
        private static int[] Combine(string pocket, string board)
        {
            int[] allCards = new int[7];
            // Board slots the string does not fill stay -1, the value Xx parses to, so a
            // three-card flop leaves two empty slots.
            int[] tableCards = { -1, -1, -1, -1, -1 };
            OddsGenerator.ConvertStringToHand(board).CopyTo(tableCards, 0);
            OddsGenerator.CombineTableAndPocketCards(allCards, OddsGenerator.ConvertStringToHand(pocket), tableCards);
            return allCards;
        }

        // ---- cards ----

        [Fact]
        public void CardStringsRoundTripInTheCallersEncoding()
        {
            for (int card = 0; card < 52; card++)
            {
                Assert.Equal(new[] { card }, OddsGenerator.ConvertStringToHand(OddsGenerator.ConvertCardToString(card)));
            }
            // The expected numbers give 13 cards per suit in the order hearts, clubs, diamonds,
            // spades, ace first: Kd is 26 + 1 = 27 and 2s is 51. The -1 slots are skipped when a
            // hand is written back.
            Assert.Equal(new[] { 0, 27, 51, -1 }, OddsGenerator.ConvertStringToHand("Ah Kd 2s Xx"));
            Assert.Equal("AhKc", OddsGenerator.ConvertHandToString(new[] { 0, -1, 14, -1 }));
            Assert.Equal(1, OddsGenerator.GetFaceValue(27));
            Assert.Equal(OddsGenerator.Suits.Diamonds, (OddsGenerator.Suits)OddsGenerator.GetSuit(27));

            // StartingHand's hole-card names, as the importer looks them up.
            Assert.Equal("AKo", StartingHand.ConvertHandToAgnosticForm(OddsGenerator.ConvertStringToHand("Kd Ah")));
            // The name puts the higher rank first, whatever the card order, and adds s or o for
            // suited or offsuit but nothing for a pair.
            Assert.Equal("JTs", StartingHand.ConvertHandToAgnosticForm(OddsGenerator.ConvertStringToHand("Ts Js")));
            Assert.Equal("22", StartingHand.ConvertHandToAgnosticForm(OddsGenerator.ConvertStringToHand("2c 2d")));
        }

        // ---- hand types and draws ----

        [Theory]
        [InlineData("Ah 2c", "3d 4s 5h Kd 9c", OddsGenerator.HandType.Straight)]
        [InlineData("9h Th", "Jc Qd Kh 2h 5h", OddsGenerator.HandType.Flush)]
        [InlineData("Ah Kh", "Qh Jh Th 9h 8h", OddsGenerator.HandType.StraightFlush)]
        [InlineData("Kh Kd", "Kc 7s 7d 7h 2c", OddsGenerator.HandType.FullHouse)]
        [InlineData("2c 2d", "2h 2s Ah Ad Ac", OddsGenerator.HandType.FourOfKind)]
        [InlineData("Ah Kd", "Qc Qs Jd Jh 2c", OddsGenerator.HandType.TwoPair)]
        [InlineData("Ah Kd", "Ac 7s 2d", OddsGenerator.HandType.Pair)]
        [InlineData("Ah Kd", "9c 7s 2d", OddsGenerator.HandType.HighCard)]
        public void BestHandTypeOfUpToSevenCards(string pocket, string board, OddsGenerator.HandType expected)
        {
            // The rows include the ace-low straight A-2-3-4-5 and a three-card flop, whose -1
            // slots must not count. Only the returned type is checked, not flags.
            int[] flags = new int[14];
            Assert.Equal(expected, OddsGenerator.DetermineHandType(Combine(pocket, board), ref flags));
        }

        /// <summary>
        /// numSuited is the count of the most common suit among the known cards, such as three
        /// hearts in Ah Kh Qh.
        /// </summary>
        [Theory]
        [InlineData("5h 6c", "7d 8s Kh", 32, 2)]     // open-ended
        [InlineData("3h 5c", "6d 7s 9h", 32, 2)]     // two inside draws
        [InlineData("Ah 2c", "3d 4s Kh Qh", 16, 3)]  // wheel draw: only a five completes it
        [InlineData("5h 6c", "8d Kh 2h", 8, 3)]
        [InlineData("5h 6h", "7h 8h 9s", 0, 4)]      // a made straight is no draw
        public void DrawFlagsForTheImporter(string pocket, string board, int straightBits, int numSuited)
        {
            int[] cards = Combine(pocket, board);
            Assert.Equal(straightBits, OddsGenerator.GetStraightPossibilities(cards));
            Assert.Equal(numSuited, OddsGenerator.GetNumSuited(cards));
        }

        // ---- equity ----

        [Theory]
        [InlineData("AhKh|QsJs", "2h5h9hTd8c", 100, 0)]  // flush beats straight
        [InlineData("Ah2c|Kh3d", "QhQdJcJs4h", 100, 0)]  // same two pair, the kicker decides
        [InlineData("AhKd|AcKs", "2c3d7h8sJc", 50, 50)]  // split pot
        public void RiverShowdownsOnThePokerTable(string hands, string board, double first, double second)
        {
            // Hands are split by | and the board is five cards run together. With nothing left to
            // deal, exact shares are expected despite the trial count, such as an ace kicker
            // beating a king on QQJJ4.
            Assert.Equal(new[] { first, second }, RangeEquity.CalculatePlayerEquity(hands, board, 400000));
        }

        [Fact]
        public void AcesAgainstKingsPreflopNear82Percent()
        {
            double[] equities = RangeEquity.CalculatePlayerEquity("AhAd|KsKc", "", 20000);
            Assert.InRange(equities[0], 80.5, 83.5);
            Assert.Equal(100, equities[0] + equities[1], 6);
        }

        [Fact]
        public void RangeAgainstRandomHandPreflop()
        {
            // AA stands for six combinations and XxXx for any two cards. Win, Tie and Lose sum to
            // 100, and with two players one side's wins are the other's losses.
            PlayerEquity[] results = RangeEquity.CalculateEquity(new[] { "AA", "XxXx" }, "", "", 20000);
            Assert.InRange(results[0].Equity, 83.7, 86.7);
            Assert.Equal(100, results[0].Win + results[0].Tie + results[0].Lose, 6);
            Assert.Equal(results[0].Win, results[1].Lose, 6);
        }

        [Fact]
        public void DeadCardsAreNotDealtOnTheRiver()
        {
            // Kings catch up only with the two kings left: 2 of 44 rivers.
            PlayerEquity[] results = RangeEquity.CalculateEquity(new[] { "AhAd", "KhKd" }, "2c7s9hTc", "", 1000);
            // Four board cards and four pocket cards leave 44 rivers, and the aces win 42 of them:
            // 4200 / 44 = 95.45 %, expected to 6 places even with 1000 trials.
            Assert.Equal(4200.0 / 44, results[0].Equity, 6);

            // Marking Kc and Ks dead removes the kings' only outs.
            results = RangeEquity.CalculateEquity(new[] { "AhAd", "KhKd" }, "2c7s9hTc", "KcKs", 1000);
            Assert.Equal(100, results[0].Win);
            Assert.Equal(100, results[1].Lose);
        }

        [Fact]
        public void RangeStringsExpandToTheirCombinations()
        {
            List<int[]> combos = RangeEquity.ExpandHand("AA-QQ,AKs-AQs,AKo");
            List<string> names = combos.Select(c => StartingHand.ConvertHandToAgnosticForm(c)).ToList();

            // AA, KK and QQ give 6 each, AKs and AQs give 4 each, and AKo gives 12, for a total of
            // 38 distinct combinations and no hand beyond the listed ends.
            Assert.Equal(38, combos.Count);
            Assert.Equal(38, combos.Select(c => OddsGenerator.ConvertHandToString(c)).Distinct().Count());
            Assert.Equal(6, names.Count(n => n == "QQ"));
            Assert.Equal(4, names.Count(n => n == "AQs"));
            Assert.Equal(12, names.Count(n => n == "AKo"));
            Assert.Equal(0, names.Count(n => n == "JJ" || n == "AJs" || n == "AQo"));

            // A single card pairs with each of the other 51. Random gives every two-card hand: 52
            // × 51 / 2 = 1326.
            Assert.Equal(51, RangeEquity.ExpandHand("Ah").Count);
            Assert.Equal(1326, RangeEquity.ExpandHand("random").Count);
        }
    }
}
