/*
 * Holds one two-card starting hand with its win, split and loss ratios, read from a
 * comma-separated text record by CreateFromFileEntry, which also classifies the hand.
 * Classification in DetermineType relies on face values and suits from OddsGenerator and on the
 * connector and outside-draw helpers. CompareTo orders hands by win ratio from highest to lowest,
 * so sorting puts the strongest first. ConvertHandToAgnosticForm separately turns a card pair into
 * a short label that keeps only whether the suits match.
 */
using System;

namespace PokerHandOdds
{
    public class StartingHand : IComparable
    {
        /// <summary>
        /// DetermineType picks one of these by testing pair, then suit, then connection, then draw
        /// range, in that order.
        /// </summary>
        public enum StartingHandType { Pair, SuitedConnectors, SuitedOutsideDraw, Suited, Connectors, OutsideDraw, Nothing };
        // Flush-draw bits (the low FFF bits of a stage's draw flags): three or four cards of one suit.
        public enum HandFlags { TF = 1, FF = 2 };
        /// <summary>
        /// Field separator within a file record; the ratio fields must not contain it.
        /// </summary>
        public const char SepChar = ',';

        private int card1;
        private int card2;
        private string card1Name;
        private string card2Name;
        private double winRatio;
        private double splitRatio;
        private double lossRatio;
        private StartingHandType handType;

        public StartingHand()
        {
        }

        public int Card1
        {
            get { return card1; }
            set { card1 = value; }
        }

        public int Card2
        {
            get { return card2; }
            set { card2 = value; }
        }

        public string Card1Name
        {
            get { return card1Name; }
            set { card1Name = value; }
        }

        public string Card2Name
        {
            get { return card2Name; }
            set { card2Name = value; }
        }

        public double WinRatio
        {
            get { return winRatio; }
            set { winRatio = value; }
        }

        public double SplitRatio
        {
            get { return splitRatio; }
            set { splitRatio = value; }
        }

        public double LossRatio
        {
            get { return lossRatio; }
            set { lossRatio = value; }
        }

        public StartingHandType HandType
        {
            get { return handType; }
            set { handType = value; }
        }

        /// <summary>
        /// Expects seven fields in this order: card1, card2, card1 name, card2 name, win, split,
        /// loss, with loss taking the rest of the line. A missing separator makes IndexOf return
        /// -1, so Substring throws. Unparsable numbers make Convert throw. HandType is never read
        /// from the record; it is recomputed from the two card numbers.
        /// </summary>
        public static StartingHand CreateFromFileEntry(string text)
        {
            StartingHand startingHand = new StartingHand();

            int start = 0;
            int index = text.IndexOf(SepChar, start);

            startingHand.Card1 = Convert.ToInt32(text.Substring(start, index - start));
            start = index + 1;

            index = text.IndexOf(SepChar, start);

            startingHand.Card2 = Convert.ToInt32(text.Substring(start, index - start));
            start = index + 1;

            index = text.IndexOf(SepChar, start);

            startingHand.Card1Name = text.Substring(start, index - start);
            start = index + 1;

            index = text.IndexOf(SepChar, start);

            startingHand.Card2Name = text.Substring(start, index - start);
            start = index + 1;

            index = text.IndexOf(SepChar, start);

            startingHand.WinRatio = Convert.ToDouble(text.Substring(start, index - start));
            start = index + 1;

            index = text.IndexOf(SepChar, start);

            startingHand.SplitRatio = Convert.ToDouble(text.Substring(start, index - start));
            start = index + 1;

            startingHand.LossRatio = Convert.ToDouble(text.Substring(start));
            startingHand.HandType = DetermineType(startingHand.Card1, startingHand.Card2);

            return startingHand;
        }

        /// <summary>
        /// Inverted comparison gives descending order. For example, win ratios 0.6 and 0.4 put the
        /// 0.6 hand first. Exactly equal win ratios fall back to split ratio, also descending. Any
        /// argument that is not a StartingHand fails the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            StartingHand otherHand = (StartingHand)obj;

            if (this.WinRatio == otherHand.WinRatio)
            {
                return otherHand.SplitRatio.CompareTo(this.SplitRatio);
            }

            return otherHand.WinRatio.CompareTo(this.WinRatio);
        }

        public static string ConvertHandToAgnosticForm(int[] cards)
        {
            string agnosticHand = string.Empty;

            int card1Value = OddsGenerator.GetFaceValue(cards[0]);
            int card2Value = OddsGenerator.GetFaceValue(cards[1]);
            OddsGenerator.Suits card1Suit = (OddsGenerator.Suits)OddsGenerator.GetSuit(cards[0]);
            OddsGenerator.Suits card2Suit = (OddsGenerator.Suits)OddsGenerator.GetSuit(cards[1]);

            // Pairs get two characters in input order and no suit suffix.
            if (card1Value == card2Value)
            {
                agnosticHand += OddsGenerator.ConvertCardToString(cards[0])[0];
                agnosticHand += OddsGenerator.ConvertCardToString(cards[1])[0];
            }
            else
            {
                bool suit = (card1Suit == card2Suit ? true : false);

                // The lower face value goes first, except that a value-0 card always leads. If
                // card2 is 0 and card1 is 5, the condition is false, so cards[1] is written first.
                // If card1 is 0, it is written first directly.
                if (card1Value < card2Value || card1Value == 0)
                {
                    agnosticHand += OddsGenerator.ConvertCardToString(cards[0])[0];
                    agnosticHand += OddsGenerator.ConvertCardToString(cards[1])[0];
                }
                else
                {
                    agnosticHand += OddsGenerator.ConvertCardToString(cards[1])[0];
                    agnosticHand += OddsGenerator.ConvertCardToString(cards[0])[0];
                }

                // A non-pair label ends in "s" when both suits match and "o" otherwise.
                if (suit)
                {
                    agnosticHand += "s";
                }
                else
                {
                    agnosticHand += "o";
                }
            }

            return agnosticHand;
        }

        private static bool AreCardsConnected(int cardValue1, int cardValue2)
        {
            bool connected = false;
            int difference = Math.Abs(cardValue1 - cardValue2);

            // A difference of 12 also counts, so face values 0 and 12 connect just as 3 and 4 do.
            if (difference == 1 || difference == 12)
            {
                connected = true;
            }

            return connected;
        }

        private static bool AreCardsOutsideDraw(int cardValue1, int cardValue2)
        {
            bool outsideDraw = false;
            int difference = Math.Abs(cardValue1 - cardValue2);

            // Accepts gaps up to 4, or a value-0 card paired with one at least 9 away. For
            // example, 0 and 10 give 10 and qualify, while 2 and 8 give 6 and do not.
            // DetermineType tests connection first, so a gap of 1 never reaches this branch.
            if (difference <= 4 || ((cardValue1 == 0 || cardValue2 == 0) && difference >= 9))
            {
                outsideDraw = true;
            }

            return outsideDraw;
        }

        private static StartingHandType DetermineType(int[] cards)
        {
            return DetermineType(cards[0], cards[1]);
        }

        private static StartingHandType DetermineType(int card1, int card2)
        {
            StartingHandType handType = StartingHandType.Nothing;

            int card1Value = OddsGenerator.GetFaceValue(card1);
            int card2Value = OddsGenerator.GetFaceValue(card2);
            OddsGenerator.Suits card1Suit = (OddsGenerator.Suits)OddsGenerator.GetSuit(card1);
            OddsGenerator.Suits card2Suit = (OddsGenerator.Suits)OddsGenerator.GetSuit(card2);

            // Equal face values are a pair whatever the suits.
            if (card1Value == card2Value)
            {
                handType = StartingHandType.Pair;
            }
            else if (card1Suit == card2Suit)
            {
                if (AreCardsConnected(card1Value, card2Value))
                {
                    handType = StartingHandType.SuitedConnectors;
                }
                else if (AreCardsOutsideDraw(card1Value, card2Value))
                {
                    handType = StartingHandType.SuitedOutsideDraw;
                }
                else
                {
                    handType = StartingHandType.Suited;
                }
            }
            else
            {
                // Off-suit cards that neither connect nor fall in draw range keep the initial
                // Nothing; there is no off-suit counterpart to Suited.
                if (AreCardsConnected(card1Value, card2Value))
                {
                    handType = StartingHandType.Connectors;
                }
                else if (AreCardsOutsideDraw(card1Value, card2Value))
                {
                    handType = StartingHandType.OutsideDraw;
                }
            }

            return handType;
        }
    }
}
