/*
 * A dialog for picking either specific cards or a range of starting hands, and returning the
 * choice as a string through SelectedCards. On the Cards tab, clicks on the 52-card selector fill
 * two or five slots in order, tracked by nextSelIndex; clicking a filled slot gives the card back
 * to the selector. On the Range tab, a 13x13 grid of toggle-style checkboxes is built in code and
 * stored in rangeCtrls. Cells can be set by drag-selecting, by the group buttons or by the
 * Sklansky group checkboxes. Pressing Close converts whichever tab is showing into text and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tracker.BLL;
using PokerHandOdds;
using GUIComponents;

namespace EquityCalculator
{
    public partial class EquityRangeSelector : Form
    {
        #region constants

        // Location and size of the sklansky groups display box
        public const int SkChkLocX = 6;
        /// <summary>
        /// Sklansky checkboxes stack downwards inside the group box, each step being SkChkSizeY
        /// plus SkChkGap (18 pixels), so group N sits at 19 + 18*(N-1).
        /// </summary>
        public const int SkChkLocY = 19;
        public const int SkChkSizeX = 80;
        public const int SkChkSizeY = 17;
        public const int SkChkGap = 1;
        public const float SkChkFontSize = 7.5f;

        // Location, etc of the rank selector grid
        public const int BtnLocX = 14;
        /// <summary>
        /// Each grid cell steps BtnSizeX + BtnGap = 33 pixels across and BtnSizeY + BtnGap = 21
        /// down, so column 12 starts at x = 410 and ends at 442, left of the buttons anchored at x
        /// = 479.
        /// </summary>
        public const int BtnLocY = 14;
        public const int BtnSizeX = 32;
        public const int BtnSizeY = 20;
        public const int BtnGap = 1;
        public const float BtnFontSize = 6.5f;

        // For iterating over ctrl array
        public const int NumCardsPerSuit = 13;

        // Used to create text associated with buttons
        public const string CardsArray = "AKQJT98765432";

        /// <summary>
        /// HoleCards gives two card slots and keeps the Range tab. TableCards gives five slots and
        /// removes the Range tab.
        /// </summary>
        public enum RangeSelectType
        {
            HoleCards,
            TableCards
        } 

        #endregion

        /// <summary>
        /// Fixed in the constructor. Several handlers derive the slot count from it (2 or 5)
        /// instead of storing that count.
        /// </summary>
        private RangeSelectType selectType;
        /// <summary>
        /// Loaded from the database before the group checkboxes are built, since
        /// CreateSklanskyGroupButtons creates one checkbox per entry.
        /// </summary>
        private SklanskyGroupCollection sklanskyGroups;
        /// <summary>
        /// Used only by skCtrl_CheckedChanged to map a group number to grid cells.
        /// </summary>
        private HoleCardsTypeCollection holeCards;

        /// <summary>
        /// Both drag corners are in tpRange client coordinates, whether the mouse went down on the
        /// tab page or on a grid checkbox.
        /// </summary>
        private System.Drawing.Point StartLocation = new System.Drawing.Point(0, 0);
        private System.Drawing.Point EndLocation = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Indexed [row, column] in CardsArray order (A first). Cells with row &lt; column are
        /// suited, row &gt; column are offsuit and the diagonal holds pairs; e.g. [0,1] is "AKs",
        /// [1,0] is "AKo", [0,0] is "AA".
        /// </summary>
        private CheckBox[,] rangeCtrls = new CheckBox[13, 13];
        
        public EquityRangeSelector(RangeSelectType selType)
        {
            // Must run first: CreateRangeButtons and CreateSklanskyGroupButtons add controls to
            // tpRange and gbSklanskyGroups, which exist only after this call.
            InitializeComponent();

            sklanskyGroups = SklanskyGroupCollection.Create(DatabaseInitialisation.GetDatabaseFilename());
            holeCards = HoleCardsTypeCollection.Create(DatabaseInitialisation.GetDatabaseFilename());

            CreateRangeButtons();
            CreateSklanskyGroupButtons();

            selectType = selType;
            if (selType == RangeSelectType.TableCards)
            {
                // Each extra slot is 45 pixels plus the gap. With the designer gap of 5 that is 50
                // per slot: width 105 becomes 255, X 205 becomes 155, and Clear moves from 316 to
                // 416, keeping it right of the wider strip.
                selectedCards.Size = new Size(selectedCards.Size.Width + 3 * (45 + selectedCards.GapBetweenCards.Width), selectedCards.Size.Height);
                selectedCards.Location = new Point(selectedCards.Location.X - (45 + selectedCards.GapBetweenCards.Width), selectedCards.Location.Y);
                btnClear.Location = new Point(btnClear.Location.X + 2*(45 + selectedCards.GapBetweenCards.Width), btnClear.Location.Y);
                // Can't set preferences to choose the flop at the moment ...
                tcMain.TabPages.Remove(tpRange);
            }

            // Every slot starts empty with value -1. IsCardAlreadySelected, btnClose_Click and
            // btnClear_Click all treat -1 as the empty marker.
            int numCards = selType == RangeSelectType.HoleCards ? 2 : 5;
            for (int i = 0; i < numCards; i++)
            {
                selectedCards.AddCard(i);
                selectedCards.SetCardValue(i, -1);
                selectedCards.SetCardOrientation(i, CardsDisplay.CardOrientation.NotPresent);
            }
            // NumCards is set after the slots are added and given their starting state.
            selectedCards.NumCards = numCards;

            PopulateLanguageStrings();
        }

        /// <summary>
        /// Replaces the designer texts with resource strings so the dialog follows the
        /// application's resources. Called last in the constructor, after the Range tab may already
        /// have been removed.
        /// </summary>
        private void PopulateLanguageStrings()
        {
            btnClear.Text = EquityCalculator.Properties.Resources.Clear;
            btnClose.Text = EquityCalculator.Properties.Resources.Close;
            tpCards.Text = EquityCalculator.Properties.Resources.Cards;
            tpRange.Text = EquityCalculator.Properties.Resources.Range;
            this.Text = EquityCalculator.Properties.Resources.SelectCardsRange;
            btnAll.Text = EquityCalculator.Properties.Resources.All;
            btnAllBroadway.Text = EquityCalculator.Properties.Resources.AllBroadway;
            btnAllNonSuited.Text = EquityCalculator.Properties.Resources.AllNonSuited;
            btnAllSuited.Text = EquityCalculator.Properties.Resources.AllSuited;
            btnAllPairs.Text = EquityCalculator.Properties.Resources.AllPairs;
            gbSklanskyGroups.Text = EquityCalculator.Properties.Resources.SklanskyGroups;
        }

        #region interface

        private string _selectedCards;
        /// <summary>
        /// The result read after the dialog closes: a list of card strings, a range string, or
        /// "random" when nothing was chosen. Within this class it is assigned only by
        /// btnClose_Click or through this setter, so closing the form any other way leaves its
        /// previous value, which is null unless the caller set it.
        /// </summary>
        public string SelectedCards
        {
            get
            {
                return _selectedCards;
            }
            set
            {
                _selectedCards = value;
            }
        }

        #endregion

        #region event handlers

        #region Mouse Events

        /// <summary>
        /// Because the checkbox that got MouseDown holds mouse capture, the matching MouseUp
        /// arrives here even when the drag ends over another cell.
        /// </summary>
        private void newCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDragging && e.Button == MouseButtons.Left)
            {
                SelectAllButtonsWithinDragRange(StartLocation, EndLocation);
                IsDragging = false;
            }
        }

        private void newCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                // e.Location is relative to the checkbox. Adding its Location converts it to
                // tpRange coordinates, matching what the tab page handlers store.
                EndLocation.X = e.Location.X + ((CheckBox)sender).Location.X;
                EndLocation.Y = e.Location.Y + ((CheckBox)sender).Location.Y;
            }
        }

        private void newCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignores a second press while a drag is active and ignores non-left buttons. Both
            // corners start at the press point, so a click without movement selects just the cell
            // under the pointer.
            if (!IsDragging && e.Button == MouseButtons.Left)
            {
                IsDragging = true;
                EndLocation.X = e.Location.X + ((CheckBox)sender).Location.X;
                EndLocation.Y = e.Location.Y + ((CheckBox)sender).Location.Y;
                StartLocation.X = e.Location.X + ((CheckBox)sender).Location.X;
                StartLocation.Y = e.Location.Y + ((CheckBox)sender).Location.Y;
            }
        }

        /// <summary>
        /// Checks every grid cell whose bounds overlap the drag rectangle; it never unchecks. Edges
        /// count as overlap. For example, a drag from x = 20 to x = 50 touches column 0 (14 to 46)
        /// and column 1 (47 to 79), but not column 2 (starts at 80).
        /// </summary>
        private void SelectAllButtonsWithinDragRange(System.Drawing.Point startLocation, System.Drawing.Point endLocation)
        {
            // Min/Max normalise the rectangle, so dragging up or to the left works the same as
            // down and right.
            int displayAreaLeft = System.Math.Min(startLocation.X, endLocation.X);
            int displayAreaRight = System.Math.Max(startLocation.X, endLocation.X);
            int displayAreaTop = System.Math.Min(startLocation.Y, endLocation.Y);
            int displayAreaBottom = System.Math.Max(startLocation.Y, endLocation.Y);
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                for (int j = 0; j < NumCardsPerSuit; j++)
                {
                    System.Drawing.Point cardLoc = rangeCtrls[i, j].Location;
                    System.Drawing.Size cardSize = rangeCtrls[i, j].Size;
                    int left = cardLoc.X;
                    int right = left + cardSize.Width;
                    int top = cardLoc.Y;
                    int bottom = top + cardSize.Height;
                    if ((right >= displayAreaLeft) && (bottom >= displayAreaTop) && (left <= displayAreaRight) && (top <= displayAreaBottom))
                    {
                        rangeCtrls[i, j].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles drags that start on empty tab page space. e.Location is already in tpRange
        /// coordinates here, so no offset is needed.
        /// </summary>
        private void tpRange_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsDragging && e.Button == MouseButtons.Left)
            {
                IsDragging = true;
                EndLocation = e.Location;
                StartLocation = e.Location;
            }
        }

        private void tpRange_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                EndLocation = e.Location;
            }
        }

        private void tpRange_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDragging && e.Button == MouseButtons.Left)
            {
                SelectAllButtonsWithinDragRange(StartLocation, EndLocation);
                IsDragging = false;
            }
        }
            
        #endregion

        #region Decks/cards events

        /// <summary>
        /// A linear scan over the two or five slots. Empty slots hold -1, so any real card value
        /// can match only a filled slot.
        /// </summary>
        private bool IsCardAlreadySelected(int cardValue)
        {
            bool ret = false;

            int numCards = selectType == RangeSelectType.HoleCards ? 2 : 5;

            for (int i = 0; !ret && (i < numCards); i++)
            {
                if (selectedCards.GetCardValue(i) == cardValue)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Places the clicked card in slot nextSelIndex and returns true only when it was placed.
        /// It returns false when all slots are used or the card is already shown.
        /// </summary>
        private bool cardsSel_CardSelected(int cardValue)
        {
            bool ret = false;
            int numCards = selectType == RangeSelectType.HoleCards  ? 2 : 5;            
            if (selectedCards.NumUsedCards < numCards)
            {
                if (!IsCardAlreadySelected(cardValue))
                {
                    selectedCards.SetCardValue(nextSelIndex, cardValue);
                    selectedCards.SetCardOrientation(nextSelIndex, CardsDisplay.CardOrientation.Showing);
                    // The index stops at the last slot instead of running past it. When every slot
                    // is full, the NumUsedCards check above blocks further picks.
                    if (nextSelIndex < numCards - 1)
                    {
                        nextSelIndex++;
                    }
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// The slot the next picked card goes into. It moves up in cardsSel_CardSelected, steps
        /// back in selectedCards_CardSelected, and returns to 0 in btnClear_Click.
        /// </summary>
        private int nextSelIndex = 0;

        /// <summary>
        /// Runs when a card is clicked in the selected strip. It turns that card face up again in
        /// the 52-card selector so it can be picked again. Always returns true.
        /// </summary>
        private bool selectedCards_CardSelected(int cardValue)
        {
            cardsSelector.SetCardOrientationByValue(cardValue, CardsDisplay.CardOrientation.Showing);
            int numCards = selectType == RangeSelectType.HoleCards ? 2 : 5; 
            // The index steps back by one, never below 0, only when NumUsedCards is below numCards
            // - 1.
            if (selectedCards.NumUsedCards < numCards - 1)
            {
                nextSelIndex = nextSelIndex > 0 ? nextSelIndex - 1 : 0;
            }

            return true;
        }


        /// <summary>
        /// Empties every slot and turns all 52 selector cards face up, then resets the fill
        /// position to the first slot.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            int numCards = selectType == RangeSelectType.HoleCards ? 2 : 5;
            for (int i = 0; i < numCards; i++)
            {
                selectedCards.SetCardOrientation(i, CardsDisplay.CardOrientation.NotPresent);
                selectedCards.SetCardValue(i, -1);
            }
            // Restore in the cards selectors, too
            cardsSelector.SetAllCardsOrientation(CardsDisplay.CardOrientation.Showing);
            nextSelIndex = 0;
        }

        #endregion
        
        #region Clicks

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only the visible tab decides the result. Cards chosen on the other tab are ignored.
            if (tcMain.SelectedTab == tpRange)
            {
                _selectedCards = GenerateSelectedRangeString();
            }
            else
            {
                int[] selCards = selectedCards.GetCardsArray();
                _selectedCards = string.Empty;

                // Skips empty slots (-1) and concatenates the rest in slot order with no
                // separator.
                foreach (int cardValue in selCards)
                {
                    if (cardValue != -1)
                    {
                        _selectedCards += OddsGenerator.ConvertCardToString(cardValue);
                    }
                }
            }

            // An empty result from either tab becomes "random".
            if (_selectedCards.Length == 0)
            {
                _selectedCards = "random";
            }

            this.Close();
        }


        /// <summary>
        /// Toggles every grid cell in this group's hand types. Which way it toggles comes from the
        /// Tag ("On" means check next), not from the checkbox's own Checked state.
        /// </summary>
        private void skCtrl_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctrl = (CheckBox)sender;
            // The group number is the last character of the text "Group &N". This reads one digit
            // only, so it works only for groups numbered 0 to 9.
            int skChkIdx = Convert.ToInt32(ctrl.Text.Substring(ctrl.Text.Length - 1));
            bool chked = (string)ctrl.Tag == "On" ? true : false;

            foreach (HoleCardsType hct in holeCards)
            {
                if (hct.SklanskyGroupID == skChkIdx)
                {
                    // The first two characters of the hand type are ranks, found through
                    // CardsArray. Pairs and suited hands go to [r, c] and offsuit hands to the
                    // mirrored cell [c, r]. The third character is read only when r != c, so a
                    // two-character pair entry is never indexed past its end.
                    int r = CardsArray.IndexOf(hct.Cards[0]);
                    int c = CardsArray.IndexOf(hct.Cards[1]);
                    // 2 == "s" for "suited"
                    if (r == c || hct.Cards[2] == 's')
                    {
                        rangeCtrls[r, c].Checked = chked;
                    }
                    else
                    {
                        rangeCtrls[c, r].Checked = chked;
                    }
                }
            }
            // Flips the Tag so the next change does the opposite.
            ctrl.Tag = chked ? "Off" : "On";
        }

        /// <summary>
        /// The group buttons share one pattern: Tag "On" checks the cells and flips the Tag to
        /// "Off", and the next click unchecks them. This one covers the diagonal (AA to 22).
        /// </summary>
        private void btnAllPairs_Click(object sender, EventArgs e)
        {
            bool chked = (string)((Button)sender).Tag == "On" ? true : false;
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                CheckBox rangeCtrl = rangeCtrls[i, i];
                rangeCtrl.Checked = chked;
            }
            ((Button)sender).Tag = chked ? "Off" : "On";
        }

        /// <summary>
        /// Covers the upper triangle, row &lt; column: the 78 suited cells.
        /// </summary>
        private void btnAllSuited_Click(object sender, EventArgs e)
        {
            bool chked = (string)((Button)sender).Tag == "On" ? true : false;
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                for (int j = i + 1; j < NumCardsPerSuit; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[i, j];
                    rangeCtrl.Checked = chked;
                }
            }
            ((Button)sender).Tag = chked ? "Off" : "On";
        }

        /// <summary>
        /// Covers the lower triangle, [j, i] with j &gt; i: the 78 offsuit cells.
        /// </summary>
        private void btnAllNonSuited_Click(object sender, EventArgs e)
        {
            bool chked = (string)((Button)sender).Tag == "On" ? true : false;
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                for (int j = i + 1; j < NumCardsPerSuit; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[j, i];
                    rangeCtrl.Checked = chked;
                }
            }
            ((Button)sender).Tag = chked ? "Off" : "On";
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            bool chked = (string)((Button)sender).Tag == "On" ? true : false;
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                for (int j = 0; j < NumCardsPerSuit; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[i, j];
                    rangeCtrl.Checked = chked;
                }
            }
            ((Button)sender).Tag = chked ? "Off" : "On";
        }

        /// <summary>
        /// Covers the top-left 5x5 block, ranks A, K, Q, J and T: their pairs plus the suited and
        /// offsuit combinations among them.
        /// </summary>
        private void btnAllBroadway_Click(object sender, EventArgs e)
        {
            bool chked = (string)((Button)sender).Tag == "On" ? true : false;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[i, j];
                    rangeCtrl.Checked = chked;
                }
            }
            ((Button)sender).Tag = chked ? "Off" : "On";
        }
        #endregion

        /// <summary>
        /// Gives checked cells a blue background and unchecked cells a yellow one. It fires for
        /// every change, including those made by drags and group buttons.
        /// </summary>
        private void newCtrl_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctrl = (CheckBox)sender;
            if (ctrl.Checked)
            {
                ctrl.BackColor = Color.LightSkyBlue;
            }
            else
            {
                ctrl.BackColor = Color.LightYellow;
            }
        }

        /// <summary>
        /// Unchecks all 169 cells. It resets the Tags of the five group buttons to "On" so their
        /// next click checks again.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                for (int j = 0; j < NumCardsPerSuit; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[j, i];
                    rangeCtrl.Checked = false;
                }
            }

            btnAll.Tag = "On";
            btnAllBroadway.Tag = "On";
            btnAllNonSuited.Tag = "On";
            btnAllPairs.Tag = "On";
            btnAllSuited.Tag = "On";
        }

        #endregion

        #region helpers
        /// <summary>
        /// PokerStove-style range string.
        /// </summary>
        private string GenerateSelectedRangeString()
        {
            // Builds the range in three passes: pairs along the diagonal, suited runs along each
            // row, then offsuit runs down each column. Each pass joins consecutive checked cells
            // into "first-last". For example, AA, KK, QQ and 99 checked gives "AA-QQ,99". AKs, AQs
            // and AJs checked in row 0 gives "AKs-AJs".
            string ret = string.Empty;
            int firstMatch = -1;
            int lastMatch = -1;

            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                CheckBox rangeCtrl = rangeCtrls[i, i];
                if (rangeCtrl.Checked)
                {
                    if (firstMatch == -1)
                    {
                        firstMatch = i;
                    }
                    lastMatch = i;
                }
                else
                {
                    // An unchecked cell ends the current run. AppendRange ignores firstMatch ==
                    // -1, so consecutive unchecked cells add nothing.
                    ret = AppendRange(ret, firstMatch, lastMatch);
                    firstMatch = -1;
                    lastMatch = -1;
                }
            }
            // Flushes a run that reaches the last cell, e.g. 22 checked.
            ret = AppendRange(ret, firstMatch, lastMatch);

            // Along the rows
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                firstMatch = -1;
                lastMatch = -1;
                // Starting at i + 1 skips the diagonal, which the pairs pass already covered.
                for (int j = i + 1; j < NumCardsPerSuit; j++)
                {
                    CheckBox rangeCtrl = rangeCtrls[i, j];
                    if (rangeCtrl.Checked)
                    {
                        if (firstMatch == -1)
                        {
                            firstMatch = j;
                        }
                        lastMatch = j;
                    }
                    else
                    {
                        ret = AppendRange(ret, true, i, firstMatch, lastMatch);
                        firstMatch = -1;
                        lastMatch = -1;
                    }
                }
                // Writes out a suited run that reaches the end of the row.
                ret = AppendRange(ret, true, i, firstMatch, lastMatch);
            }

            // Down the columns
            for (int i = 0; i < NumCardsPerSuit; i++)
            {
                firstMatch = -1;
                lastMatch = -1;
                for (int j = i + 1; j < NumCardsPerSuit; j++)
                {
                    // Reading [j, i] with j > i walks down column i below the diagonal. In column
                    // 0 that gives AKo, AQo, … A2o.
                    CheckBox rangeCtrl = rangeCtrls[j, i];
                    if (rangeCtrl.Checked)
                    {
                        if (firstMatch == -1)
                        {
                            firstMatch = j;
                        }
                        lastMatch = j;
                    }
                    else
                    {
                        ret = AppendRange(ret, false, i, firstMatch, lastMatch);
                        firstMatch = -1;
                        lastMatch = -1;
                    }
                }
                ret = AppendRange(ret, false, i, firstMatch, lastMatch);
            }

            return ret;
        }

        /// <summary>
        /// Adds one run to the text, with a comma only when the text is not empty. constantRow
        /// chooses whether rowCol is the row index (suited pass) or the column index (offsuit
        /// pass). A run of one cell writes just that cell's label.
        /// </summary>
        private string AppendRange(string orig, bool constantRow, int rowCol, int firstMatch, int lastMatch)
        {
            string ret = orig;

            if (firstMatch != -1)
            {
                if (ret.Length > 0)
                {
                    ret += ",";
                }

                if (constantRow)
                {
                    ret += rangeCtrls[rowCol, firstMatch].Text;
                }
                else
                {
                    ret += rangeCtrls[firstMatch, rowCol].Text;
                }

                if (firstMatch != lastMatch)
                {
                    ret += "-";
                    if (constantRow)
                    {
                        ret += rangeCtrls[rowCol, lastMatch].Text;
                    }
                    else
                    {
                        ret += rangeCtrls[lastMatch, rowCol].Text;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The same as the other overload, but for diagonal cells, whose row and column are equal.
        /// </summary>
        private string AppendRange(string orig, int firstMatch, int lastMatch)
        {
            string ret = orig;

            if (firstMatch != -1)
            {
                if (ret.Length > 0)
                {
                    ret += ",";
                }

                ret += rangeCtrls[firstMatch, firstMatch].Text;

                if (firstMatch != lastMatch)
                {
                    ret += "-";
                    ret += rangeCtrls[lastMatch, lastMatch].Text;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the 169 cells row by row: j is the row (y position) and i the column (x
        /// position). The label always puts the higher rank first, because a smaller CardsArray
        /// index means a higher rank.
        /// </summary>
        private void CreateRangeButtons()
        {
            for (int j = 0; j < NumCardsPerSuit; j++)
            {
                for (int i = 0; i < NumCardsPerSuit; i++)
                {
                    CheckBox newCtrl = new CheckBox();
                    newCtrl.Appearance = Appearance.Button;
                    newCtrl.BackColor = Color.LightYellow;
                    newCtrl.TextAlign = ContentAlignment.MiddleCenter;
                    newCtrl.CheckedChanged += newCtrl_CheckedChanged;
                    newCtrl.Size = new Size(BtnSizeX, BtnSizeY);
                    newCtrl.Location = new Point(BtnLocX + i * (BtnSizeX + BtnGap), BtnLocY + j * (BtnSizeY + BtnGap));
                    newCtrl.Font = new Font(FontFamily.GenericSansSerif, BtnFontSize);

                    // Each cell forwards mouse events so that drags starting on a cell work like
                    // drags starting on the tab page, which cells otherwise cover.
                    newCtrl.MouseDown += newCtrl_MouseDown;
                    newCtrl.MouseUp += newCtrl_MouseUp;
                    newCtrl.MouseMove += newCtrl_MouseMove;

                    // Above the diagonal the row rank comes first and "s" is added. Below it the
                    // column rank comes first and "o" is added. For example, row 1, column 0
                    // becomes "AK" + "o".
                    if (j < i)
                    {
                        newCtrl.Text = CardsArray[j].ToString() + CardsArray[i].ToString();
                    }
                    else
                    {
                        newCtrl.Text = CardsArray[i].ToString() + CardsArray[j].ToString();
                    }
                    if (j < i)
                    {
                        newCtrl.Text += "s";
                    }
                    else if (j > i)
                    {
                        newCtrl.Text += "o";
                    }

                    rangeCtrls[j, i] = newCtrl;
                    tpRange.Controls.Add(newCtrl);
                }
            }
        }

        /// <summary>
        /// Creates one checkbox per Sklansky group, in collection order, with Tag "On" so the first
        /// change checks its hands.
        /// </summary>
        private void CreateSklanskyGroupButtons()
        {
            int i = 0;
            foreach (SklanskyGroup sk in sklanskyGroups)
            {
                CheckBox skChk = new CheckBox();
                skChk.CheckedChanged += new EventHandler(skCtrl_CheckedChanged);
                skChk.Font = new Font(FontFamily.GenericSansSerif, SkChkFontSize);
                skChk.Size = new Size(SkChkSizeX, SkChkSizeY);
                skChk.Location = new Point(SkChkLocX, SkChkLocY + i * (SkChkSizeY + SkChkGap));
                // The '&' makes the group digit the checkbox's access key. The group number must
                // stay the final character, because skCtrl_CheckedChanged parses it from there.
                skChk.Text = "Group &" + sk.Number.ToString();
                skChk.Tag = "On";
                gbSklanskyGroups.Controls.Add(skChk);
                i++;
            }
        }

        #endregion

        /// <summary>
        /// Drag state shared by the tab page and grid checkbox handlers. It is set on a left press
        /// and cleared on the matching left release.
        /// </summary>
        private bool IsDragging = false;

    }
}
