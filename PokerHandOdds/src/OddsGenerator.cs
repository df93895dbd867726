using System;

namespace PokerHandOdds
{
    /// <summary>
    /// Card conversions and hand evaluation. A card is suit * 13 + rank, with the suits in the
    /// order h, c, d, s and the ranks A, K, Q, J, T, 9 ... 2 (0..12), so "Ah" is 0 and "2s" is 51;
    /// -1 means no card or an unknown card.
    /// </summary>
    public static class OddsGenerator
    {
        public enum Suits { Hearts, Clubs, Diamonds, Spades };

        // Ascending strength. HighCard starts at 1 so that 0 stays "no hand" (a hand that ended
        // before the flop); the largest value must fit in 4 bits.
        public enum HandType { HighCard = 1, Pair, TwoPair, ThreeOfKind, Straight, Flush, FullHouse, FourOfKind, StraightFlush };

        internal const string RankChars = "AKQJT98765432";
        internal const string SuitChars = "hcds";
        internal const int NumCardsPerSuit = 13;

        // Straight-draw bits (the SSSSS bits 3..7 of a stage's draw flags); only the best applies.
        private const int ThreeToStraight = 1 << 3;
        private const int InsideStraightDraw = 1 << 4;
        private const int OpenStraightDraw = 1 << 5;

        public static int GetFaceValue(int card)
        {
            return card % NumCardsPerSuit;
        }

        public static int GetSuit(int card)
        {
            return card / NumCardsPerSuit;
        }

        public static string ConvertCardToString(int card)
        {
            return RankChars[GetFaceValue(card)].ToString() + SuitChars[GetSuit(card)].ToString();
        }

        /// <summary>
        /// Cards whose value is -1 are left out, e.g. { 0, -1, 14 } gives "AhKc".
        /// </summary>
        public static string ConvertHandToString(int[] cards)
        {
            string hand = string.Empty;

            foreach (int card in cards)
            {
                if (card != -1)
                {
                    hand += ConvertCardToString(card);
                }
            }

            return hand;
        }

        /// <summary>
        /// Reads "Ah Kd", "2c7dJs" or "Qh" into one card per two characters; spaces are ignored.
        /// A card that can't be read, such as "Xx", gives -1.
        /// </summary>
        public static int[] ConvertStringToHand(string text)
        {
            string cardsText = text.Replace(" ", string.Empty);
            int[] cards = new int[cardsText.Length / 2];

            for (int i = 0; i < cards.Length; i++)
            {
                int rank = RankChars.IndexOf(char.ToUpper(cardsText[i * 2]));
                int suit = SuitChars.IndexOf(char.ToLower(cardsText[i * 2 + 1]));

                cards[i] = (rank == -1 || suit == -1) ? -1 : suit * NumCardsPerSuit + rank;
            }

            return cards;
        }

        /// <summary>
        /// Fills the seven slots of allCards with the two pocket cards, then the five board cards;
        /// missing cards stay -1.
        /// </summary>
        public static void CombineTableAndPocketCards(int[] allCards, int[] pocketCards, int[] tableCards)
        {
            for (int i = 0; i < allCards.Length; i++)
            {
                allCards[i] = -1;
            }

            for (int i = 0; i < 2 && i < pocketCards.Length; i++)
            {
                allCards[i] = pocketCards[i];
            }

            for (int i = 0; i < 5 && i < tableCards.Length; i++)
            {
                allCards[i + 2] = tableCards[i];
            }
        }

        /// <summary>
        /// The best hand that can be made from the cards (-1 entries are ignored). flags gets the
        /// number of cards of each rank, A..2 in slots 0..12, and the aces again in slot 13 (the low
        /// end of a wheel).
        /// </summary>
        public static HandType DetermineHandType(int[] cards, ref int[] flags)
        {
            for (int i = 0; i < flags.Length; i++)
            {
                flags[i] = 0;
            }

            foreach (int card in cards)
            {
                if (card != -1)
                {
                    flags[GetFaceValue(card)]++;
                }
            }
            flags[NumCardsPerSuit] = flags[0];

            return (HandType)(Evaluate(GetSuitMasks(cards)) >> 20);
        }

        /// <summary>
        /// The largest number of cards of one suit.
        /// </summary>
        public static int GetNumSuited(int[] cards)
        {
            int[] suitCounts = new int[4];
            int numSuited = 0;

            foreach (int card in cards)
            {
                if (card != -1)
                {
                    suitCounts[GetSuit(card)]++;
                    numSuited = Math.Max(numSuited, suitCounts[GetSuit(card)]);
                }
            }

            return numSuited;
        }

        /// <summary>
        /// Straight-draw bits, already in place at bits 3..7: three cards of one straight, four of
        /// a straight that one rank completes (inside or one-ended), or four that two ranks
        /// complete (open-ended or double inside). A made straight gives none, as a made flush
        /// gives no flush-draw bit.
        /// </summary>
        public static int GetStraightPossibilities(int[] cards)
        {
            int[] suitMasks = GetSuitMasks(cards);
            int rankBits = WithLowAce(suitMasks[0] | suitMasks[1] | suitMasks[2] | suitMasks[3]);
            int mostInStraight = 0;
            int completingRanks = 0;

            // Each window of five ranks, from A-K-Q-J-T down to 5-4-3-2-A.
            for (int low = 9; low >= 0; low--)
            {
                int window = (rankBits >> low) & 0x1f;
                int numInWindow = BitCount(window);

                mostInStraight = Math.Max(mostInStraight, numInWindow);
                if (numInWindow == 4)
                {
                    // The missing rank, with a low ace counted as the ace.
                    int missing = ((~window & 0x1f) << low) & 0x3fff;
                    completingRanks |= (missing == 1) ? (1 << 13) : missing;
                }
            }

            int result = 0;

            if (mostInStraight == 4)
            {
                result = BitCount(completingRanks) >= 2 ? OpenStraightDraw : InsideStraightDraw;
            }
            else if (mostInStraight == 3)
            {
                result = ThreeToStraight;
            }

            return result;
        }

        /// <summary>
        /// One 13-bit rank mask per suit: bit 12 is the ace, bit 0 the two.
        /// </summary>
        internal static int[] GetSuitMasks(int[] cards)
        {
            int[] suitMasks = new int[4];

            foreach (int card in cards)
            {
                AddToSuitMasks(suitMasks, card);
            }

            return suitMasks;
        }

        internal static void AddToSuitMasks(int[] suitMasks, int card)
        {
            if (card != -1)
            {
                suitMasks[GetSuit(card)] |= 1 << (NumCardsPerSuit - 1 - GetFaceValue(card));
            }
        }

        /// <summary>
        /// Scores the best five-card hand in the suit masks: the HandType from bit 20 up, then
        /// the ranks that decide between hands of that type, four bits each, most important first.
        /// A higher score is a better hand.
        /// </summary>
        internal static int Evaluate(int[] suitMasks)
        {
            int h = suitMasks[0], c = suitMasks[1], d = suitMasks[2], s = suitMasks[3];
            int any = h | c | d | s;
            int two = (h & c) | (h & d) | (h & s) | (c & d) | (c & s) | (d & s);
            int three = (h & c & d) | (h & c & s) | (h & d & s) | (c & d & s);
            int four = h & c & d & s;
            int flush = 0;

            foreach (int suitMask in suitMasks)
            {
                if (BitCount(suitMask) >= 5)
                {
                    flush = suitMask;
                }
            }

            if (flush != 0 && StraightHigh(flush) != -1)
            {
                return Score(HandType.StraightFlush, StraightHigh(flush), 1);
            }

            if (four != 0)
            {
                int quads = HighRank(four);
                return Score(HandType.FourOfKind, TopRanks(any & ~(1 << quads), 1, quads), 2);
            }

            int trips = HighRank(three);

            if (trips != -1 && (two & ~(1 << trips)) != 0)
            {
                return Score(HandType.FullHouse, (trips << 4) | HighRank(two & ~(1 << trips)), 2);
            }

            if (flush != 0)
            {
                return Score(HandType.Flush, TopRanks(flush, 5, 0), 5);
            }

            if (StraightHigh(any) != -1)
            {
                return Score(HandType.Straight, StraightHigh(any), 1);
            }

            if (trips != -1)
            {
                return Score(HandType.ThreeOfKind, TopRanks(any & ~(1 << trips), 2, trips), 3);
            }

            int pair = HighRank(two);

            if (pair != -1)
            {
                int secondPair = HighRank(two & ~(1 << pair));

                if (secondPair != -1)
                {
                    int pairBits = (1 << pair) | (1 << secondPair);
                    return Score(HandType.TwoPair, TopRanks(any & ~pairBits, 1, (pair << 4) | secondPair), 3);
                }

                return Score(HandType.Pair, TopRanks(any & ~(1 << pair), 3, pair), 4);
            }

            return Score(HandType.HighCard, TopRanks(any, 5, 0), 5);
        }

        private static int Score(HandType handType, int ranks, int numRanks)
        {
            return ((int)handType << 20) | (ranks << (4 * (5 - numRanks)));
        }

        /// <summary>
        /// Appends the count highest ranks of the mask to ranks, four bits each (0 if too few).
        /// </summary>
        private static int TopRanks(int mask, int count, int ranks)
        {
            for (int i = 0; i < count; i++)
            {
                int rank = HighRank(mask);

                ranks = (ranks << 4) | Math.Max(rank, 0);
                if (rank != -1)
                {
                    mask &= ~(1 << rank);
                }
            }

            return ranks;
        }

        private static int HighRank(int mask)
        {
            for (int rank = NumCardsPerSuit - 1; rank >= 0; rank--)
            {
                if ((mask & (1 << rank)) != 0)
                {
                    return rank;
                }
            }

            return -1;
        }

        /// <summary>
        /// The top rank of the best straight in the mask (3 for a wheel), or -1.
        /// </summary>
        private static int StraightHigh(int mask)
        {
            int rankBits = WithLowAce(mask);

            for (int low = 9; low >= 0; low--)
            {
                if (((rankBits >> low) & 0x1f) == 0x1f)
                {
                    return low + 3;
                }
            }

            return -1;
        }

        /// <summary>
        /// Shifts the mask up one bit and puts the ace in bit 0 too, so bit 0 is a low ace.
        /// </summary>
        private static int WithLowAce(int mask)
        {
            return (mask << 1) | ((mask >> (NumCardsPerSuit - 1)) & 1);
        }

        private static int BitCount(int mask)
        {
            int count = 0;

            for (; mask != 0; mask &= mask - 1)
            {
                count++;
            }

            return count;
        }
    }
}
