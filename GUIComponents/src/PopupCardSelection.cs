using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// A form that pops-up with card selection
    /// </summary>
    public class PopupCardSelection : Form
    {
        private int selectedCard;
        private System.ComponentModel.IContainer components;
        private CardsDisplay cardsDisplay;

        /// <summary>
        /// Constructor
        /// </summary>
        public PopupCardSelection()
        {
            InitializeComponent();
            // Sizing the borderless form to the card grid makes the popup show only the cards.
            Size = cardsDisplay.Size;
            // Subscribing after InitializeComponent is required because cardsDisplay is created
            // there.
            cardsDisplay.CardSelected += new CardsDisplay.CardSelectedHandler(cardsDisplay_CardSelected);
        }
        /// <summary>
        ///  Returns the selected card
        /// </summary>
        public int SelectedCard
        {
            get
            {
                return selectedCard;
            }
        }

        /// <summary>
        /// Function to call when card is selected.
        /// </summary>
        /// <param name="cardValue">Card number of selected card</param>
        /// <returns>Whether to close or not close the form</returns>
        bool cardsDisplay_CardSelected(int cardValue)
        {
            // The value is stored before closing so callers can read SelectedCard afterwards. If
            // the form closes without a pick, it keeps its previous value, which is 0 on a fresh
            // form.
            selectedCard = cardValue;
            Close();

            // Do not let the cards display close the form
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cardsDisplay = new GUIComponents.CardsDisplay();
            this.SuspendLayout();
            // 
            // cardsDisplay
            // 
            this.cardsDisplay.AutoSize = true;
            this.cardsDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardsDisplay.GapBetweenCards = new System.Drawing.Size(0, 0);
            this.cardsDisplay.DisplayType =
                GUIComponents.CardsDisplay.CardDisplayType.SelectionControl;
            this.cardsDisplay.Location = new System.Drawing.Point(0, 0);
            this.cardsDisplay.Name = "cardsDisplay";
            this.cardsDisplay.NumCards = 0;
            this.cardsDisplay.Size = new System.Drawing.Size(586, 254);
            this.cardsDisplay.TabIndex = 0;
            // 
            // PopupCardSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(586, 254);
            this.Controls.Add(this.cardsDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupCardSelection";
            this.Text = "PopupCardSelection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
