using System;
using System.Collections.Generic;

namespace PokerHandOdds
{
    /// <summary>
    /// One player's results over all the deals, in percent. Equity counts a tie shared by n
    /// players as 1/n of a win.
    /// </summary>
    public class PlayerEquity
    {
        public double Win { get; internal set; }
        public double Tie { get; internal set; }
        public double Lose { get; internal set; }
        public double Equity { get; internal set; }
    }

    /// <summary>
    /// Hold'em equity of several hands against each other. When every hand is exact and at most
    /// two board cards are missing, all the boards are counted; otherwise hands and boards are
    /// dealt at random the given number of times.
    /// </summary>
    public static class RangeEquity
    {
        private const int NumCards = 52;
        private const int MaxEnumeratedCards = 2;
        // Range hands that keep clashing with each other or with the known cards can't be dealt.
        private const int MaxDealAttempts = 10000;

        /// <summary>
        /// playerHands holds the hands separated by '|', each exact cards ("AhKd") or "XxXx" for
        /// an unknown hand; boardCards holds 0 to 5 cards ("2c7dJs"). Gives each hand's equity in
        /// percent, in the order given.
        /// </summary>
        public static double[] CalculatePlayerEquity(string playerHands, string boardCards, int trials)
        {
            PlayerEquity[] results = CalculateEquity(playerHands.Split('|'), boardCards, string.Empty, trials);
            double[] equities = new double[results.Length];

            for (int i = 0; i < results.Length; i++)
            {
                equities[i] = results[i].Equity;
            }

            return equities;
        }

        /// <summary>
        /// Each player's hand is anything ExpandHand reads. The board (0 to 5 cards) and the dead
        /// cards are strings of cards such as "2c7dJs".
        /// </summary>
        public static PlayerEquity[] CalculateEquity(string[] playerHands, string boardCards, string deadCards, int trials)
        {
            List<int[]>[] handCombos = new List<int[]>[playerHands.Length];
            Showdown showdown = new Showdown(playerHands.Length);
            bool allExact = true;

            for (int i = 0; i < playerHands.Length; i++)
            {
                // A random hand is drawn from the deck after the others, so it needs no list.
                if (IsRandom(playerHands[i]))
                {
                    showdown.Hands[i] = new int[2];
                }
                else
                {
                    handCombos[i] = ExpandHand(playerHands[i]);
                }
                allExact &= handCombos[i] != null && handCombos[i].Count == 1;
            }

            int[] board = { -1, -1, -1, -1, -1 };
            int numBoardCards = 0;

            foreach (int card in OddsGenerator.ConvertStringToHand(boardCards))
            {
                if (card != -1)
                {
                    board[numBoardCards++] = card;
                }
            }

            ulong usedCards = CardBits(board) | CardBits(OddsGenerator.ConvertStringToHand(deadCards));

            if (allExact && board.Length - numBoardCards <= MaxEnumeratedCards)
            {
                for (int i = 0; i < playerHands.Length; i++)
                {
                    showdown.Hands[i] = handCombos[i][0];
                    if ((usedCards & CardBits(showdown.Hands[i])) != 0)
                    {
                        throw new ArgumentException("The hands can't be dealt together.");
                    }
                    usedCards |= CardBits(showdown.Hands[i]);
                }

                List<int> deck = new List<int>();

                for (int card = 0; card < NumCards; card++)
                {
                    if ((usedCards & (1UL << card)) == 0)
                    {
                        deck.Add(card);
                    }
                }

                EnumerateBoards(showdown, board, numBoardCards, deck, 0);
            }
            else
            {
                Random random = new Random();

                for (int trial = 0; trial < trials; trial++)
                {
                    ulong dealtCards = DealHands(handCombos, showdown.Hands, usedCards, random);

                    for (int i = numBoardCards; i < board.Length; i++)
                    {
                        board[i] = DrawCard(random, ref dealtCards);
                    }

                    showdown.Add(board);
                }
            }

            return showdown.GetResults();
        }

        /// <summary>
        /// The two-card combinations of a hand: exact cards ("AhKd"; a single card such as "Ah"
        /// goes with every other card), a range as the range selector writes it
        /// ("AA-QQ,AKs-AQs,AKo", runs from either end), or "random", "XxXx" or "" for any hand.
        /// </summary>
        public static List<int[]> ExpandHand(string hand)
        {
            List<int[]> combos = new List<int[]>();
            string handText = hand.Trim();

            if (IsRandom(handText) || OddsGenerator.SuitChars.IndexOf(handText[1]) != -1)
            {
                int[] knownCards = IsRandom(handText) ? new int[0] : OddsGenerator.ConvertStringToHand(handText);

                for (int card1 = 0; card1 < NumCards; card1++)
                {
                    for (int card2 = card1 + 1; card2 < NumCards; card2++)
                    {
                        if (Array.TrueForAll(knownCards, card => card == -1 || card == card1 || card == card2))
                        {
                            combos.Add(new int[] { card1, card2 });
                        }
                    }
                }
            }
            else
            {
                foreach (string item in handText.Split(','))
                {
                    string[] ends = item.Trim().Split('-');
                    string first = ends[0].Trim();
                    string last = ends[ends.Length - 1].Trim();

                    if (first[0] == first[1])
                    {
                        // A run of pairs, e.g. "AA-QQ".
                        for (int rank = Math.Min(Rank(first[0]), Rank(last[0])); rank <= Math.Max(Rank(first[0]), Rank(last[0])); rank++)
                        {
                            AddCombos(combos, rank, rank, ' ');
                        }
                    }
                    else
                    {
                        // The first card stays, the second runs, e.g. "AKs-AQs" or "AKo-A2o"; without an
                        // "s" or "o" both kinds count.
                        char kind = first.Length > 2 ? first[2] : ' ';

                        for (int rank = Math.Min(Rank(first[1]), Rank(last[1])); rank <= Math.Max(Rank(first[1]), Rank(last[1])); rank++)
                        {
                            AddCombos(combos, Rank(first[0]), rank, kind);
                        }
                    }
                }
            }

            return combos;
        }

        private static bool IsRandom(string hand)
        {
            string handText = hand.Trim();

            return handText.Length == 0 ||
                string.Equals(handText, "random", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(handText, "XxXx", StringComparison.OrdinalIgnoreCase);
        }

        private static int Rank(char rankChar)
        {
            return OddsGenerator.RankChars.IndexOf(char.ToUpper(rankChar));
        }

        /// <summary>
        /// Adds the 6 combinations of a pair, or the 4 suited ('s'), 12 offsuit ('o') or all 16
        /// (' ') of two ranks.
        /// </summary>
        private static void AddCombos(List<int[]> combos, int rank1, int rank2, char kind)
        {
            for (int suit1 = 0; suit1 < 4; suit1++)
            {
                for (int suit2 = 0; suit2 < 4; suit2++)
                {
                    bool wanted;

                    if (rank1 == rank2)
                    {
                        wanted = suit1 < suit2;
                    }
                    else
                    {
                        wanted = (kind != 'o' && suit1 == suit2) || (kind != 's' && suit1 != suit2);
                    }

                    if (wanted)
                    {
                        combos.Add(new int[] { suit1 * OddsGenerator.NumCardsPerSuit + rank1, suit2 * OddsGenerator.NumCardsPerSuit + rank2 });
                    }
                }
            }
        }

        private static ulong CardBits(int[] cards)
        {
            ulong bits = 0;

            foreach (int card in cards)
            {
                if (card != -1)
                {
                    bits |= 1UL << card;
                }
            }

            return bits;
        }

        /// <summary>
        /// Picks one combination for each range hand, starting again until none clash, then
        /// draws the random hands from what is left. Gives the cards now in use.
        /// </summary>
        private static ulong DealHands(List<int[]>[] handCombos, int[][] hands, ulong usedCards, Random random)
        {
            ulong dealtCards = usedCards;
            bool clash = true;

            for (int attempt = 0; clash; attempt++)
            {
                if (attempt == MaxDealAttempts)
                {
                    throw new ArgumentException("The hands can't be dealt together.");
                }

                dealtCards = usedCards;
                clash = false;
                for (int i = 0; i < handCombos.Length && !clash; i++)
                {
                    if (handCombos[i] != null)
                    {
                        hands[i] = handCombos[i][random.Next(handCombos[i].Count)];
                        clash = (dealtCards & CardBits(hands[i])) != 0;
                        dealtCards |= CardBits(hands[i]);
                    }
                }
            }

            for (int i = 0; i < handCombos.Length; i++)
            {
                if (handCombos[i] == null)
                {
                    hands[i][0] = DrawCard(random, ref dealtCards);
                    hands[i][1] = DrawCard(random, ref dealtCards);
                }
            }

            return dealtCards;
        }

        private static int DrawCard(Random random, ref ulong dealtCards)
        {
            int card;

            do
            {
                card = random.Next(NumCards);
            }
            while ((dealtCards & (1UL << card)) != 0);

            dealtCards |= 1UL << card;
            return card;
        }

        private static void EnumerateBoards(Showdown showdown, int[] board, int numBoardCards, List<int> deck, int start)
        {
            if (numBoardCards == board.Length)
            {
                showdown.Add(board);
                return;
            }

            for (int i = start; i < deck.Count; i++)
            {
                board[numBoardCards] = deck[i];
                EnumerateBoards(showdown, board, numBoardCards + 1, deck, i + 1);
            }
        }

        /// <summary>
        /// Counts the wins, ties and shares of the hands over the boards added.
        /// </summary>
        private class Showdown
        {
            public int[][] Hands;

            private double[] wins;
            private double[] ties;
            private double[] shares;
            private int[] scores;
            private int[] boardMasks = new int[4];
            private int[] handMasks = new int[4];
            private int numDeals;

            public Showdown(int numPlayers)
            {
                Hands = new int[numPlayers][];
                wins = new double[numPlayers];
                ties = new double[numPlayers];
                shares = new double[numPlayers];
                scores = new int[numPlayers];
            }

            public void Add(int[] board)
            {
                Array.Clear(boardMasks, 0, boardMasks.Length);
                foreach (int card in board)
                {
                    OddsGenerator.AddToSuitMasks(boardMasks, card);
                }

                int bestScore = -1;
                int numBest = 0;

                for (int i = 0; i < Hands.Length; i++)
                {
                    Array.Copy(boardMasks, handMasks, boardMasks.Length);
                    OddsGenerator.AddToSuitMasks(handMasks, Hands[i][0]);
                    OddsGenerator.AddToSuitMasks(handMasks, Hands[i][1]);
                    scores[i] = OddsGenerator.Evaluate(handMasks);

                    if (scores[i] > bestScore)
                    {
                        bestScore = scores[i];
                        numBest = 0;
                    }
                    if (scores[i] == bestScore)
                    {
                        numBest++;
                    }
                }

                for (int i = 0; i < Hands.Length; i++)
                {
                    if (scores[i] == bestScore)
                    {
                        if (numBest == 1)
                        {
                            wins[i]++;
                        }
                        else
                        {
                            ties[i]++;
                        }
                        shares[i] += 1.0 / numBest;
                    }
                }

                numDeals++;
            }

            public PlayerEquity[] GetResults()
            {
                PlayerEquity[] results = new PlayerEquity[Hands.Length];

                for (int i = 0; i < Hands.Length; i++)
                {
                    results[i] = new PlayerEquity();
                    results[i].Win = wins[i] * 100 / numDeals;
                    results[i].Tie = ties[i] * 100 / numDeals;
                    results[i].Lose = 100 - results[i].Win - results[i].Tie;
                    results[i].Equity = shares[i] * 100 / numDeals;
                }

                return results;
            }
        }
    }
}
