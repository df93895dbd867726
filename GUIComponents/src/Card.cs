using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PokerHandOdds;

namespace GUIComponents
{
	public class Card : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Tag holds the unscaled image taken from CardImagesList, and Image holds the scaled
		/// bitmap that is drawn from it.
		/// </summary>
		private System.Windows.Forms.PictureBox cardDisplayBox;
		private int cardValue;
		private CardsDisplay.CardOrientation orientation;
		private System.Windows.Forms.ImageList cardImagesList;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// After a fit this is the same bitmap as cardDisplayBox.Image, and this control disposes
		/// it before the next rescale.
		/// </summary>
		private Bitmap imgOutput;

		// Index of the turned over card image
		public int TurnedOverCardIndex = 52;

		// Delegate and event for getter/setter for picture box selection changed
		public delegate void CardSelectedHandler(object sender, int cardValue);
		private CardSelectedHandler cardSelected;

		public Card()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Setup the default orientation and values
			Orientation = CardsDisplay.CardOrientation.NotPresent;

			// Create the tool tip and set its default properties
			toolTip = new ToolTip();
			// The delays are in milliseconds.
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 250;
			toolTip.ReshowDelay = 50;
			toolTip.ShowAlways = true;

		} // end Card

		/// <summary>
		/// Getter/setter for card images to use
		/// </summary>
		public ImageList CardImagesList
		{
			get 
			{
				return cardImagesList;
			} // end get

			set
			{
				cardImagesList = value;
			} // end set
		} // end CardImagesList

		/// <summary>
		/// Getter/setter for card value
		/// </summary>
		public int CardValue
		{
			get
			{
				return cardValue;
			} // end get

			set
			{
				// Only perform the updating of the card value IF the 
				// value differs.  This is done to eliminate unnecessary
				// redrawing of the card
				if(cardValue != value) 
				{
					cardValue = value;
					UpdateCardValue();
				} // end if
			} // end set
		} // end CardValue

		/// <summary>
		/// Getter/setter for the card orientation
		/// </summary>
		public CardsDisplay.CardOrientation Orientation
		{
			get
			{
				return orientation;
			} // end get

			set
			{
				// Only perform the updating of the card orientation IF the 
				// orientation differs.  This is done to eliminate unnecessary
				// redrawing of the card
				if(orientation != value)
				{
					orientation = value;
					UpdateOrientation();
				} // end if
			} // end set
		} // end Orientation

		// Public event to subscribe card selection changing
		[Category("Action"), Description("Occurs when the user clicks on the card.")]
		public event CardSelectedHandler CardSelected
		{
			add
			{
				cardSelected += value;
			} //end add

			remove
			{
				cardSelected -= value;
			} //end remove
		} // end cardSelected

		/// <summary>
		/// Handle the event of clicking on the card display image box
		/// by raising our own CardSelected
		/// </summary>
		/// <param name="sender">Who sent the event</param>
		/// <param name="e">Arguments to the event</param>
		private void cardDisplayBox_Click(object sender, System.EventArgs e)
		{
			// The stored value is raised whatever the orientation, so face-down and absent cards
			// also report it when clicked.
			if(cardSelected != null)
			{
				// Raise the event 
				cardSelected(this, cardValue);
			} // end if
		} // end cardDisplayBox_Click

		/// <summary>
		/// Handle the event of hover over the card by displaying a tool tip
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cardDisplayBox_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip appears only for a face-up card, so hovering a face-down card does not
			// reveal its value.
			if(orientation == CardsDisplay.CardOrientation.Showing)
			{
				string toolTipMsg = "?";
				// A value of -1 means no card is known yet, and it is shown as "?".
				if(cardValue != -1)
				{
					// This is a valid value, convert the value to a 
					// readable string 
					toolTipMsg = OddsGenerator.ConvertCardToString(cardValue);
				} // end if

				// Display tool tip to indicate the hovering over the card
				toolTip.Show(toolTipMsg, this, 5, 5, 1000);
			} // end if
		} // end cardDisplayBox_MouseHover
		
		/// <summary>
		/// Update the image of the card to be shown based on its value
		/// </summary>
		private void UpdateCardValue()
		{
			// We are currently displaying the card
			if(orientation == CardsDisplay.CardOrientation.Showing)
			{
				// Make sure the card value is valid before we draw it
				if(cardValue >= 0)
				{
					// Retrieve the cards image for this card
					cardDisplayBox.Tag = cardImagesList.Images[cardValue];
					// Redrawing happens only when the card is face up. Otherwise the value is
					// stored and drawn later, when Orientation becomes Showing.
					HandleFitToWindow(true);
				} // end if
			} // end if
		} // end UpdateCardValue
		
		/// <summary>
		/// Handle updating of the card orientation 
		/// </summary>
		private void UpdateOrientation()
		{
			// If the orientation is now set to facing down.
			// This is the only case when we need to redraw the 
			// card immediately 
			if(orientation == CardsDisplay.CardOrientation.FaceDown)
			{ 
				// Retrieve the index of the turned over card image
 				cardDisplayBox.Tag = cardImagesList.Images[TurnedOverCardIndex];	
				HandleFitToWindow(true);
			} // end if
			else if(orientation == CardsDisplay.CardOrientation.Showing)
			{
				// A negative value leaves the previous image in place.
				if(cardValue >= 0)
				{
					// Retrieve the cards image for this card
					cardDisplayBox.Tag = cardImagesList.Images[cardValue];
					HandleFitToWindow(true);
				} // end if
			} // end if
			else
			{
				// Dispose old image before we load the default image 
				if(cardDisplayBox.Image != null)
				{
					// HandleFitToWindow below then finds Image null, so this bitmap is not
					// disposed a second time.
					cardDisplayBox.Image.Dispose();
					cardDisplayBox.Image = null;
				} // end if
		
				// Reset the tag and image to indicate this is a card not present
				cardDisplayBox.Image = null;
				// With Tag cleared, HandleFitToWindow has nothing to draw and the box stays empty.
				cardDisplayBox.Tag = null;
				HandleFitToWindow(true); 
			} // end if
		} // end UpdateOrientation


		/// <summary>
		/// Shrink the image to fit the current size of the picture box 
		/// and proportionally scale the image to fit the card 
		/// </summary>
		private void HandleFitToWindow(bool doFit)
		{
			// Any exception while scaling is written to the console and swallowed, so the card may
			// just keep a blank box rather than fail the caller.
			try
			{
				// Dispose old image before we load the default image 
				if(cardDisplayBox.Image != null)
				{	
					// Dispose the saved output bitmap
					imgOutput.Dispose();
					imgOutput = null;

					// Dispose the image of the picture box
					cardDisplayBox.Image.Dispose();
					cardDisplayBox.Image = null;
				} // end if

				// Nasty flash when we dont do this check AND the card display's tag
				// gets set to null....or when pic box homed...whatever
				if(cardDisplayBox.Tag != null)
				{
					// Every call shown passes true, so the unscaled branch is not reached.
					if(doFit) // User wants to fit to the box
					{
						// Note: The original (undisposed image) is retrieved through the TAG
						// Retrieve the original image from the picture box tag
						Image tmpImage = (Image)cardDisplayBox.Tag;
				
						// Scale the current image to a usable size
						Size scaledSize = 
							GetScaledImageDimensions(tmpImage.Width,tmpImage.Height,
							cardDisplayBox.Width,cardDisplayBox.Height);

						// Scale these to the actual aspect ratio of the control
						// Draws the image as a new bitmap, with the size given 
						imgOutput = new Bitmap(tmpImage, scaledSize.Width, scaledSize.Height);
				
						// Set the image to scaled bitmap (must set it to NULL first, so
						// if the size changes it will redraw correctly
						cardDisplayBox.Image = null;
						// CenterImage replaces the designer's AutoSize, so the scaled bitmap is
						// centred in the docked box and the box is not resized to fit it.
						cardDisplayBox.SizeMode = PictureBoxSizeMode.CenterImage;
						cardDisplayBox.Image = imgOutput;
					} // end if
					else // User wants to draw in the top down normal scale
					{	
						cardDisplayBox.Image = null;
						cardDisplayBox.SizeMode = PictureBoxSizeMode.Normal;
						cardDisplayBox.Image = (Image)cardDisplayBox.Tag;
					} // end else
				} // end if
			} // end try
			catch(Exception e)
			{
				System.Console.WriteLine(e);
			} //end catch
			
		} // end HandleFitToWindow

		/// <summary>
		/// Determines the size to properly scale the picture to ensure 
		/// aspect ratio.  Accounts for all cases of scaling widths, and 
		/// high scale.
		/// </summary>
		/// <param name="currentImageWidth">Pixel width of the current image to scale</param>
		/// <param name="currentImageHeight">Pixel height of the current image to scale</param>
		/// <param name="desiredImageWidth">Pixel width of the desired image dimensions</param>
		/// <param name="desiredImageHeight">Pixel height of the desired image dimensions</param>
		/// <returns>(Size) of the aspect ratio of this new bitmap for the given view type</returns>
		private Size GetScaledImageDimensions(int currentImageWidth, int currentImageHeight,int desiredImageWidth, int desiredImageHeight)
		{
			// The scale factor of the current image to the windows "fit"
			// Combination used for Default, YourHand, OpponentHand,... etc
			double widthScale = 0.0;

			// Scale scenario: Wide image/Tall window
			if(currentImageHeight <= currentImageWidth)
			{
				// Only the window's shorter side sets the scale. For example, a 73x97 image in a
				// 45x63 box is taller than wide, so the scale is 45/73 = 0.616 and the result is
				// 45x59, with the height truncated from 59.8.
				if(desiredImageHeight <= desiredImageWidth)
				{
					widthScale = (double)desiredImageHeight/currentImageHeight;
				} // end if
				else
				{
					widthScale = (double)desiredImageWidth/currentImageWidth;
				} // end else
			} // end if
			else
			{
				if(desiredImageHeight <= desiredImageWidth)
				{
					widthScale = (double)desiredImageHeight/currentImageHeight;
				} // end if
				else
				{
					widthScale = (double)desiredImageWidth/currentImageWidth;
				} // end else
			} // end else

			// Multiply the width and height by widthScale to get the new 
			// equal-proportioned sizes 
			return new Size((int)(currentImageWidth * widthScale), 
				(int)(currentImageHeight * widthScale));
		} // end GetScaledImageDimensions

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				} // end if
			} // end if
			base.Dispose( disposing );
		} // end Dispose

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cardDisplayBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.cardDisplayBox)).BeginInit();
			this.SuspendLayout();
			// 
			// cardDisplayBox
			// 
			this.cardDisplayBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cardDisplayBox.Location = new System.Drawing.Point(0, 0);
			this.cardDisplayBox.Name = "cardDisplayBox";
			this.cardDisplayBox.Size = new System.Drawing.Size(45, 63);
			this.cardDisplayBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.cardDisplayBox.TabIndex = 0;
			this.cardDisplayBox.TabStop = false;
			this.cardDisplayBox.Click += new System.EventHandler(this.cardDisplayBox_Click);
			this.cardDisplayBox.MouseHover += new System.EventHandler(this.cardDisplayBox_MouseHover);
			// 
			// Card
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cardDisplayBox);
			this.Name = "Card";
			this.Size = new System.Drawing.Size(45, 63);
			((System.ComponentModel.ISupportInitialize)(this.cardDisplayBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		} // end InitializeComponent
		#endregion		
	} // end class Card
} // end namespace GUIComponents
