using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// A Control that shows one player's details:
    /// - Their hole cards
    /// - Their name
    /// - Their stack size
    /// - Current poker equity (as a percentage)
    /// 
    /// There are several components within this control:
    /// - A main control that holds all the other controls within it, with the purpose of painting and sizing the control 
    ///   appropriately
    /// - Two cards (represented by its own control, CardsDisplay)
    /// - The name, chips, and equity, all of which are tracked in a single TransparentPanel
    ///   - Most operations are performed on the TransparentPanel, as changes to one object cause a change to the other object
    /// 
    /// Within the main control, there are several attributes to track:
    /// - Whether the player is folded or not
    /// - The player's name, ID, and stack size
    /// - The equity of the player, and whether it should be shown
    /// - An integer array holding the card values for the player
    /// - A control that contains all the player's poker statistics, breakdown by betting round and preflop action
    ///   - This control appears when the user moves their mouse over the shield (the "TransparentPanel") 
    /// - Orientation, which affects the way the shield and cards are displayed
    /// - Finally a variable that tracks whether the player's decision is what is being considered
    /// </summary>
    public class PlayerDetails : UserControl
    {
        #region Variables  
        // stores changes in values for use only within the class
        private string _name;
        private int _playerID;
        private decimal _stack;
        private double _equity;
        private bool _showEquity;
        private bool _folded;
        private bool _isCurrentSelection;
        private CardsDisplay.CardOrientation _orientation;

        // The image list, for use during startup only
        private System.Windows.Forms.ImageList cardImages;
        private CardsDisplay cards;
        private TransparentPanel pblShield;
        private int[] _cards;
        private PopupStats _statsDisplay;
        private System.Windows.Forms.ImageList shieldImageList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtEquity;
        #endregion  
        #region Constructors  
        public PlayerDetails()
        {
            InitializeComponent();
            _folded = false;
            _isCurrentSelection = false;
            // The equity box starts in line with _showEquity, which the setter's guard relies on.
            txtEquity.Visible = !_folded && _showEquity;

            // add the cards to the control
            cards.AddCard(0);
            cards.AddCard(0);
            // set the normal shield to start with
            pblShield.Image = shieldImageList.Images["Normal"];
            // One popup is created per control and reused by being shown and hidden on hover.
            _statsDisplay = new PopupStats();
        }

        #endregion
        #region Properties
        /// <summary>
        /// Returns the ID of the player, for when multiple players have the same name
        /// </summary>
        public int PlayerID 
        {
            get
            {
                return _playerID;
            }
            set
            {
                _playerID = value;
            }
        }
        /// <summary>
        /// Accesses the name property and finds the player name, and provides access to it 
        /// </summary> 
        public string PlayerName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                // Name and stack are mirrored into the shield, which draws them, so assigning the
                // field alone would not update the display.
                pblShield.PlayerName = _name;
            }
        }
        /// <summary>
        /// Accesses the stack of the player. 
        /// A stack is the amount of poker chips the player has on the table at any moment   
        /// </summary>
        public decimal Stack
        {
            get
            {
                return _stack;
            }
            set
            {
                _stack = value;
                pblShield.Stack = _stack;
            }
        }
        /// <summary>
        /// Accesses the player equity.
        /// When the value is negative, then no text will be displayed. Otherwise
        /// the value of the equity is displayed as a percentage.   
        /// </summary>
        public double Equity
        {
            get
            {
                return _equity;
            }
            set
            {
                _equity = value;
                // Zero still shows as "0.00%"; only a negative value blanks the text.
                if (_equity >= 0)
                {
                    // "n2" gives two decimals with group separators in the current culture, and no
                    // scaling is applied, so callers pass a percentage: 45.678 shows as "45.68%",
                    // 0.45678 as "0.46%".
                    txtEquity.Text = _equity.ToString("n2") + "%";
                }
                else
                {
                    txtEquity.Text = "";
                }
            }
        }
        /// <summary>
        /// Accesses the whether the equity of the player should be shown or not 
        /// </summary>
        public bool ShowEquity
        {
            get
            {
                return _showEquity;
            }
            set
            {
                // Change guards on these setters skip a needless repaint when the same value is
                // assigned again.
                if (_showEquity != value)
                {
                    _showEquity = value;
                    // Equity is visible only while the player is not folded and showing is
                    // enabled. Folded recomputes the same rule, so the two setters can be called
                    // in either order.
                    txtEquity.Visible = !_folded && _showEquity;
                    Invalidate();
                }
            }
        }
        public bool Folded
        {
            get
            {
                return _folded;
            }
            set
            {
                if (_folded != value)
                {
                    _folded = value;
                    txtEquity.Visible = !_folded && _showEquity;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Accesses the orientaion of the cards (the way the cards are displayed), its stats,
        /// and the shield.
        /// </summary>
        public CardsDisplay.CardOrientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                if (_orientation != value)
                {
                    _orientation = value;
                    cards.SetCardOrientation(0, _orientation);
                    cards.SetCardOrientation(1, _orientation);

                    // txtEquity sits inside pblShield, so it is invalidated separately from this
                    // control.
                    Invalidate();
                    txtEquity.Invalidate();
                }
            }
        }
        /// <summary>
        /// Accesses whether the control is the current selection or not. 
        /// The control displays current selection by changing shield colour. This is for usability purposes
        /// </summary>
        public bool IsCurrentSelection
        {
            get
            {
                return _isCurrentSelection;
            }
            set
            {
                if (_isCurrentSelection != value)
                {
                    _isCurrentSelection = value;
                    if (_isCurrentSelection)
                    {
                        pblShield.Image = shieldImageList.Images["Highlighted"];
                    }
                    else
                    {
                        pblShield.Image = shieldImageList.Images["Normal"];
                    }
                }
            }
        }
        /// <summary>
        /// Gets and sets the card value of a player. This is an integer
        ///An array consisting of 2 integer values.
        //The card value represents the unique value of the card.
        //The value is between 0-51.   
        /// </summary>
        public int[] Cards
        {
            get
            {
                // Returns null until Cards has been assigned.
                return _cards;
            }
            set
            {
                _cards = value;
                // Only the first two elements are read. A null array or one with fewer than two
                // elements throws here. The array itself is kept by reference, so later edits to
                // it change the getter's result but not the display until Cards is set again.
                cards.SetCardValue(0, _cards[0]);
                cards.SetCardValue(1, _cards[1]);
            }
        }   
        #endregion
        #region Event Handlers
        /// <summary>
        /// Event handler for the mouse movement.
        /// Sets the location of the stats popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pblShield_MouseMove(object sender, MouseEventArgs e)
        {
            _statsDisplay.Location = PointToScreen(e.Location);
        }
        /// <summary>
        /// Event handler for the mouse hover.
        /// Shows the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pblShield_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires once per entry after the system hover delay, and the popup stays up
            // until MouseLeave.
            _statsDisplay.Show();
        }
        /// <summary>
        /// Event handler for when the mouse leaves the box.
        /// Hides the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pblShield_MouseLeave(object sender, EventArgs e)
        {
            _statsDisplay.Hide();
        }
        /// <summary>
        /// Event handler for painting the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayerDetails_Paint(object sender, PaintEventArgs e)
        {
            // When the user paints, redraw any needed parts of the player's shield
            pblShield.Redraw();
        }
        /// <summary>
        /// Event handler to refresh the Player Detail control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayerDetails_Resize(object sender, EventArgs e)
        {
            // Forces Paint after a resize so the shield is redrawn at the new size.
            Invalidate();
        }

        /// <summary>
        /// Get the size to use for an image. The desired size is returned as it is.
        /// </summary>
        /// <param name="currentImageWidth">The current width of the image</param>
        /// <param name="currentImageHeight">The current height of the image</param>
        /// <param name="desiredImageWidth">The desired width of the image</param>
        /// <param name="desiredImageHeight">The desired height of the image</param>
        /// <returns>The desired image size for the given image</returns>
        private Size GetScaledImageDimensions(int currentImageWidth, int currentImageHeight, int desiredImageWidth, int desiredImageHeight)
        {
            return new Size (desiredImageWidth, desiredImageHeight);
        }
        #endregion
        #region Fields
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components owns both image lists, so they are released with this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerDetails));
            this.cardImages = new System.Windows.Forms.ImageList(this.components);
            this.shieldImageList = new System.Windows.Forms.ImageList(this.components);
            this.pblShield = new GUIComponents.TransparentPanel();
            this.txtEquity = new System.Windows.Forms.TextBox();
            this.cards = new GUIComponents.CardsDisplay();
            this.pblShield.SuspendLayout();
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
            // shieldImageList
            // 
            this.shieldImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("shieldImageList.ImageStream")));
            this.shieldImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.shieldImageList.Images.SetKeyName(0, "Normal");
            this.shieldImageList.Images.SetKeyName(1, "Highlighted");
            // 
            // pblShield
            // 
            this.pblShield.BackColor = System.Drawing.Color.Transparent;
            this.pblShield.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pblShield.Controls.Add(this.txtEquity);
            this.pblShield.Image = null;
            this.pblShield.Location = new System.Drawing.Point(-2, 24);
            this.pblShield.Name = "pblShield";
            this.pblShield.PlayerName = null;
            this.pblShield.Size = new System.Drawing.Size(113, 83);
            this.pblShield.Stack = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.pblShield.TabIndex = 5;
            this.pblShield.MouseLeave += new System.EventHandler(this.pblShield_MouseLeave);
            this.pblShield.MouseHover += new System.EventHandler(this.pblShield_MouseHover);
            this.pblShield.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pblShield_MouseMove);
            // 
            // txtEquity
            // 
            this.txtEquity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEquity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEquity.ForeColor = System.Drawing.Color.Red;
            this.txtEquity.Location = new System.Drawing.Point(23, 64);
            this.txtEquity.Name = "txtEquity";
            this.txtEquity.Size = new System.Drawing.Size(67, 20);
            this.txtEquity.TabIndex = 0;
            this.txtEquity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cards
            // 
            this.cards.DisplayType = GUIComponents.CardsDisplay.CardDisplayType.Default;
            this.cards.GapBetweenCards = new System.Drawing.Size(2, 0);
            this.cards.Location = new System.Drawing.Point(9, 3);
            this.cards.Name = "cards";
            this.cards.NumCards = 2;
            this.cards.Size = new System.Drawing.Size(93, 59);
            this.cards.TabIndex = 4;
            // 
            // PlayerDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pblShield);
            this.Controls.Add(this.cards);
            this.Name = "PlayerDetails";
            this.Size = new System.Drawing.Size(113, 108);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayerDetails_Paint);
            this.Resize += new System.EventHandler(this.PlayerDetails_Resize);
            this.pblShield.ResumeLayout(false);
            this.pblShield.PerformLayout();
            this.ResumeLayout(false);

        } 

        #endregion
    }
}
