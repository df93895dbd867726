/*
 * Keeps a row-by-row grid of Card child controls and changes what a card click does according to
 * the chosen display type. Each Card is held both in myCards, in layout order, and in this
 * control's Controls collection. Every card shares this control's image list and reports clicks
 * through newCard_CardSelected. A card value of -1 marks an empty slot. Setting DisplayType to
 * SelectionControl fills the control with 52 face-up cards and sizes it to a 13 by 4 grid; the
 * other types only affect clicks and the orientation of cards added later.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GUIComponents
{
	/// <summary>
	/// Summary description for CardsDisplay.
	/// </summary>
	public class CardsDisplay : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// DisplayType decides how newCard_CardSelected reacts to a click; Default does nothing on
        /// a click.
        /// </summary>
        public enum CardDisplayType { Default, SelectionControl, ChangeableCards, RemovableCards }
        public enum CardOrientation { FaceDown, Showing, NotPresent }

        /// <summary>
        /// The bool result matters only in SelectionControl mode, where true hides the clicked card
        /// by making it NotPresent; in RemovableCards mode it is ignored.
        /// </summary>
        public delegate bool CardSelectedHandler(int cardValue);
        [Description("Occurs when the user clicks on the card.")]
        [Category("Action")]
        public event CardSelectedHandler CardSelected;

        /// <summary>
        /// Card controls in the order PositionCards lays them out, left to right and then top to
        /// bottom.
        /// </summary>
        ArrayList myCards;
        int numCards;
        System.Drawing.Size gapBetweenCards;
        /// <summary>
        /// Value of the last card clicked in SelectionControl or RemovableCards mode; it stays 0
        /// until a click happens.
        /// </summary>
        int selectedCard;
        CardDisplayType displayType;
		
        private System.Windows.Forms.ImageList cardImages;
		private System.ComponentModel.IContainer components;

		public CardsDisplay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
            this.myCards = new ArrayList();
            this.numCards = 0;
            this.gapBetweenCards = new Size(0, 0);
        }

        
        public CardDisplayType DisplayType
        {
            get
            {
                return this.displayType;
            }
            set
            {
                // Any value other than SelectionControl only changes how clicks are handled and
                // the starting orientation of cards added later.
                this.displayType = value;
                if (this.displayType == CardDisplayType.SelectionControl)
                {
                    this.MakeSelectionControl();
                }
            }
        }

        public int SelectedCard
        {
            get
            {
                return this.selectedCard;
            }
        }

        public int NumCards
        {
            get
            {
                return this.numCards;
            }
            set
            {
                this.numCards = value;
            }
        }

        /// <summary>
        /// Counts the cards whose value is not -1, the empty marker that RemovableCards clicks
        /// shift toward the end.
        /// </summary>
        public int NumUsedCards
        {
            get
            {
                int count = 0;

                foreach (Card card in myCards)
                {
                    if (card.CardValue != -1)
                    {
                        count++;
                    }
                }

                return count;
            }
        }
       
        public Size GapBetweenCards
        {
            get
            {
                return this.gapBetweenCards;
            }
            set
            {
                this.gapBetweenCards = value;
                // Existing cards are laid out again right away, so a new gap shows without another
                // call.
                this.PositionCards();
            }
        }
        
        /// <summary>
        /// Handles a click on any child card; sender is the Card that was clicked, and what happens
        /// depends on displayType.
        /// </summary>
        private void newCard_CardSelected(object sender, int cardValue)
        {
            if (displayType == CardDisplayType.SelectionControl)
            {
                selectedCard = cardValue;
                if(this.CardSelected != null)
                {
                    bool isChanged = this.CardSelected(cardValue);
                    if (isChanged == true)
                    {
                        ((Card)sender).Orientation = CardsDisplay.CardOrientation.NotPresent;
                    }
                }
            }
            else if (displayType == CardDisplayType.ChangeableCards)
            {
                // Offsets the card's position by this control's Location and adds the card's
                // height, so the popup's top lines up with the card's bottom edge, in this
                // control's parent's coordinates.
                int clickX =  this.Location.X + ((Card)sender).Location.X;
                int clickY = this.Location.Y + ((Card)sender).Location.Y + ((Card)sender).Size.Height;

                PopupCardSelection myPop = new PopupCardSelection();
                myPop.Location = new Point(clickX, clickY);
                // ShowDialog blocks until the popup closes, and only then is its SelectedCard
                // written into the clicked card.
                myPop.ShowDialog();
                ((Card)sender).CardValue = myPop.SelectedCard;
            }
            else if (displayType == CardDisplayType.RemovableCards)
            {
                if (cardValue != -1) // make sure it is not a NULL card
                {
                    selectedCard = cardValue;

                    // Move up all cards below, so that the selected is no 
                    // longer present and all the others are moved up
                    int clickedIndex = this.myCards.IndexOf(sender);

                    // Card controls stay where they are; only values and orientations move up. For
                    // example, values 5,9,12,-1 with index 1 clicked become 5,12,-1,-1, and the
                    // last card is set to NotPresent.
                    for (int i = clickedIndex; i < this.myCards.Count - 1; i++)
                    {
                        ((Card)myCards[i]).CardValue = ((Card)myCards[i + 1]).CardValue;
                        ((Card)myCards[i]).Orientation = ((Card)myCards[i + 1]).Orientation;
                    }           
                    ((Card)myCards[myCards.Count - 1]).Orientation = CardsDisplay.CardOrientation.NotPresent;
                    ((Card)myCards[myCards.Count - 1]).CardValue = -1;

                    if (this.CardSelected != null)
                    {
                        // The handler's result is not used in this mode; the card has already been
                        // removed by the shift above.
                        bool isChanged = this.CardSelected(cardValue);
                    }
                }   
            }
        }

		/// <summary>
        /// Add a card with the desired value.  If the user has selected a control as the display type
        /// then this sould not be called.
		/// </summary>
		/// <param name="cardValue"></param>
		public void AddCard(int cardValue)
		{
            // The new card is drawn from this control's shared image list rather than one of its
            // own.
            Card newCard = new Card();
            newCard.CardImagesList = cardImages;
            // In SelectionControl mode cards are added face up so the user can pick one; in every
            // other mode they start face down.
            if (this.displayType == CardDisplayType.SelectionControl)
            {
                newCard.Orientation = CardOrientation.Showing;
            }
            else
            {
                newCard.Orientation = CardOrientation.FaceDown;
            }
            newCard.CardValue = cardValue;
            this.myCards.Add(newCard);
            
            this.Controls.Add(newCard);
                        
            // newCard_CardSelected finds the clicked card through sender, so one handler serves
            // all cards.
            newCard.CardSelected += new Card.CardSelectedHandler(this.newCard_CardSelected);
            
            // The whole grid is laid out again so the new card takes the next slot after the
            // existing ones.
            this.PositionCards();

            // Sending each new card to the back puts later cards underneath earlier ones wherever
            // cards overlap.
            newCard.SendToBack();
        }

        public void RemoveCard(int position)
        {
        }

        /// <summary>
        /// Acts only in RemovableCards mode and removes only the first card that matches; the loop
        /// stops once found is set.
        /// </summary>
        public void RemoveCardByValue(int cardValue)
        {
            if(displayType == CardDisplayType.RemovableCards)
            {
                bool found = false;
                for(int i = 0; !found && i < this.myCards.Count; i++)
                {
                    if(((Card)myCards[i]).CardValue == cardValue)
                    {
                        Card removedCard = (Card)myCards[i];
                        // A fresh delegate can unsubscribe because delegates compare equal when
                        // their target and method match.
                        removedCard.CardSelected -= new Card.CardSelectedHandler(this.newCard_CardSelected);
                        this.Controls.Remove(removedCard);
                        removedCard.Dispose();
                        this.myCards.RemoveAt(i);
                        found = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the orientation of every card.
        /// </summary>
        public void SetAllCardsOrientation(CardOrientation orientation)
        {
            foreach (Card card in myCards)
            {
                card.Orientation = orientation;
            }
        }
        
        public bool SetCardOrientation(int position, CardOrientation orientation)
        {
            bool setCard = false;
            // A position outside the list is ignored.
            if (position >= 0 && position < this.myCards.Count)
            {
                Card card = (Card)myCards[position];
                card.Orientation = orientation;
            }
            return setCard;
        }

        public bool SetCardOrientationByValue(int cardValue, CardOrientation orientation)
        {
            bool setCard = false;
            // Every card with a matching value is changed, not just the first one.
            for(int i = 0; i < this.myCards.Count; i++)
            {
                Card card = (Card)myCards[i];
                if(card.CardValue == cardValue)
                {
                    card.Orientation = orientation;
                }
            }  
            return setCard;
        }


        /// <summary>
        /// An out-of-range position returns -1, the same value an empty card holds.
        /// </summary>
        public int GetCardValue(int position)
        {
            int cardValue = -1;
            if (position >= 0 && position < this.myCards.Count)
            {
                Card card = (Card)myCards[position];
                cardValue = card.CardValue;
            }
            return cardValue;
        }

        /// <summary>
        /// Returns true if the card is set
        /// and false if the card position is out of scope
        /// </summary>
        /// <param name="position"></param>
        /// <param name="cardValue"></param>
        /// <returns></returns>
        public bool SetCardValue(int position, int cardValue)
        {
            bool setCard = false;
            if (position >= 0 && position < this.myCards.Count)
            {
                Card card = (Card)myCards[position];
                card.CardValue = cardValue;
                setCard = true;
            }
            return setCard;
        }


        /// <summary>
        /// Values come back in layout order, and empty slots are included as -1.
        /// </summary>
        public int[] GetCardsArray()
        {
            int[] retArray = new int[this.myCards.Count];
            int count = 0;
            foreach(Card curr in this.myCards)
            {
                retArray[count] = curr.CardValue;
                count++;
            }
            return retArray;
        }
        private void MakeSelectionControl()
        {
            // Adds values 0 to 51. Each AddCard lays out the grid using the control's current
            // size, and the call at the end lays it out again with the new size.
            for (int i = 0; i < 52; i++)
            {
                this.AddCard(i);
            }
            Size mySize = new Size();
            // The first card sets the size for all of them. For example, a 71x96 card with a 2x2
            // gap gives 71*13+2*12 = 947 wide and 96*4+2*3 = 390 high.
            mySize.Width = ((Card)myCards[0]).Width * 13 + this.gapBetweenCards.Width * 12;
            mySize.Height = ((Card)myCards[0]).Height * 4 + this.gapBetweenCards.Height * 3;
            this.Size = mySize;
            this.PositionCards();
        }

        /// <summary>
        /// Places each card by its index in myCards, using the first card's size for all of them.
        /// </summary>
        private void PositionCards()
        {
            // calculate sizes
            int currCard = 0;

            if (myCards.Count > 0)
            {
                Size cardSize = ((Card)myCards[0]).Size;
                // Only whole card widths count here, and the gap is left out. The control must be
                // at least one card wide, because a result of 0 makes the % below divide by zero.
                int cardsPerRow = this.Size.Width / cardSize.Width;
                foreach (Card curr in myCards)
                {
                    // Column is index % cardsPerRow and row is index / cardsPerRow. For example,
                    // with 13 per row, 71x96 cards and a 2x2 gap, card 14 lands at column 1, row
                    // 1: x = 71+2 = 73, y = 96+2 = 98.
                    int x = currCard % cardsPerRow * cardSize.Width 
                        + currCard % cardsPerRow * this.gapBetweenCards.Width; 
                    int y = currCard / cardsPerRow * cardSize.Height 
                        + currCard / cardsPerRow * this.gapBetweenCards.Height; 

                    curr.Location = new Point(x,y);
                    currCard++;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container, and with it the card image list, only when
			// disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardsDisplay));
			this.cardImages = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// cardImages
			// 
			this.cardImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cardImages.ImageStream")));
			this.cardImages.TransparentColor = System.Drawing.Color.Transparent;
			this.cardImages.Images.SetKeyName(0, "Ah.gif");
			this.cardImages.Images.SetKeyName(1, "Kh.gif");
			this.cardImages.Images.SetKeyName(2, "Qh.gif");
			this.cardImages.Images.SetKeyName(3, "Jh.gif");
			this.cardImages.Images.SetKeyName(4, "Th.gif");
			this.cardImages.Images.SetKeyName(5, "9h.gif");
			this.cardImages.Images.SetKeyName(6, "8h.gif");
			this.cardImages.Images.SetKeyName(7, "7h.gif");
			this.cardImages.Images.SetKeyName(8, "6h.gif");
			this.cardImages.Images.SetKeyName(9, "5h.gif");
			this.cardImages.Images.SetKeyName(10, "4h.gif");
			this.cardImages.Images.SetKeyName(11, "3h.gif");
			this.cardImages.Images.SetKeyName(12, "2h.gif");
			this.cardImages.Images.SetKeyName(13, "Ac.gif");
			this.cardImages.Images.SetKeyName(14, "Kc.gif");
			this.cardImages.Images.SetKeyName(15, "Qc.gif");
			this.cardImages.Images.SetKeyName(16, "Jc.gif");
			this.cardImages.Images.SetKeyName(17, "Tc.gif");
			this.cardImages.Images.SetKeyName(18, "9c.gif");
			this.cardImages.Images.SetKeyName(19, "8c.gif");
			this.cardImages.Images.SetKeyName(20, "7c.gif");
			this.cardImages.Images.SetKeyName(21, "6c.gif");
			this.cardImages.Images.SetKeyName(22, "5c.gif");
			this.cardImages.Images.SetKeyName(23, "4c.gif");
			this.cardImages.Images.SetKeyName(24, "3c.gif");
			this.cardImages.Images.SetKeyName(25, "2c.gif");
			this.cardImages.Images.SetKeyName(26, "Ad.gif");
			this.cardImages.Images.SetKeyName(27, "Kd.gif");
			this.cardImages.Images.SetKeyName(28, "Qd.gif");
			this.cardImages.Images.SetKeyName(29, "Jd.gif");
			this.cardImages.Images.SetKeyName(30, "Td.gif");
			this.cardImages.Images.SetKeyName(31, "9d.gif");
			this.cardImages.Images.SetKeyName(32, "8d.gif");
			this.cardImages.Images.SetKeyName(33, "7d.gif");
			this.cardImages.Images.SetKeyName(34, "6d.gif");
			this.cardImages.Images.SetKeyName(35, "5d.gif");
			this.cardImages.Images.SetKeyName(36, "4d.gif");
			this.cardImages.Images.SetKeyName(37, "3d.gif");
			this.cardImages.Images.SetKeyName(38, "2d.gif");
			this.cardImages.Images.SetKeyName(39, "As.gif");
			this.cardImages.Images.SetKeyName(40, "Ks.gif");
			this.cardImages.Images.SetKeyName(41, "Qs.gif");
			this.cardImages.Images.SetKeyName(42, "Js.gif");
			this.cardImages.Images.SetKeyName(43, "Ts.gif");
			this.cardImages.Images.SetKeyName(44, "9s.gif");
			this.cardImages.Images.SetKeyName(45, "8s.gif");
			this.cardImages.Images.SetKeyName(46, "7s.gif");
			this.cardImages.Images.SetKeyName(47, "6s.gif");
			this.cardImages.Images.SetKeyName(48, "5s.gif");
			this.cardImages.Images.SetKeyName(49, "4s.gif");
			this.cardImages.Images.SetKeyName(50, "3s.gif");
			this.cardImages.Images.SetKeyName(51, "2s.gif");
			this.cardImages.Images.SetKeyName(52, "back.GIF");
			// 
			// CardsDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CardsDisplay";
			this.Size = new System.Drawing.Size(332, 148);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
