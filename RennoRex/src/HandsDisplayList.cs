/*
 * A WinForms user control that shows one row per HandPlayer in an ObjectListView-based grid, with
 * card images, hand type, profit, rake and yes/no columns. InitializeComponent builds the columns
 * and image lists; the constructor then adds text converters, a card renderer, the replay menu
 * item and event handlers on top of them. Callers fill the grid through HandObjects and empty it
 * with ClearData. Double-clicking a row opens either a notes editor or a hand replayer. Sorting by
 * profit is taken over in BeforeSorting, which sorts the collection itself and uses the
 * cancelSorting flag to block any sort raised while the list is rebuilt.
 */
using BrightIdeasSoftware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tracker.BLL;
using PokerHandOdds;

namespace RennoRex
{
    public class HandsDisplayList : UserControl
    {
        public HandsDisplayList()
        {
            // Must run first: every line below uses columns and image lists created here.
            InitializeComponent();
            olvHoleCards.Hideable = false;
            olvTableCards.Hideable = false;
            
            

            tsHandReplayer = new ToolStripMenuItem("");
            tsHandReplayer.Image = (Image)miniIcons.Images["Replay"];
            tsHandReplayer.Text = "&Replay Hand";
            tsHandReplayer.Click += new System.EventHandler(this.tsMenuReplayHand_Click);
            
            olvHandsHands.AddMenuItem(tsHandReplayer, 0);
            // Replaces the HoleCards data type that InitializeComponent assigns.
            olvHandsHands.DataType = OLVBaseObject.OLVDataType.HandPlayers;

            // At this point Name is already "HandsDisplayList", so the list becomes
            // "olvHandsHands_HandsDisplayList". Setting OLVName later replaces the whole name.
            olvHandsHands.Name = olvHandsHands.Name + "_" + this.Name;

            cancelSorting = false;
            
            FlagRenderer fr2 = new FlagRenderer();
            // Maps flag bit i to image index i. For example, i = 13 gives 1UL << 13 = 0x2000,
            // which shows image 13, keyed "mini_Ac.png".
            for (int i = 0; i < 52; ++i)
            {

                // Declared as ulong so shifts up to 51 are valid; with an int the shift count
                // would wrap at 32.
                ulong bitMap = 1;
                fr2.Add(bitMap << i, i);
            }
            // Supplies the card images, by index, that the flag renderer draws for each set bit.
            olvHandsHands.SmallImageList = miniCardImages;
            
            
            // Only fires because the designer sets UseCellFormatEvents = true.
            olvHandsHands.FormatCell += new EventHandler<FormatCellEventArgs>(olvHandsProfit_FormatCell);
            olvHoleCards.Renderer = fr2;
            olvTableCards.Renderer = fr2;

            olvHandsHands.BeforeSorting += new EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(olvHandsHands_BeforeSorting);

            // Reads the whole ProfitObject. GameTypeID 1 gets a dollar sign; every other game type
            // shows the bare number. For example, 12.5 becomes "$12.50" or "12.50", with group
            // separators taken from the current culture.
            olvProfit.AspectToStringConverter = delegate(Object x)
            {
                ProfitObject po = (ProfitObject)x;
                if (po.GameTypeID == 1)
                    return "$" + po.Profit.ToString("n2");
                else
                    return po.Profit.ToString("n2");
            };

            // Any rake of zero or below shows as "-". For example, 0.75 shows as "$0.75".
            olvRake.AspectToStringConverter = delegate(Object x)
            {
                decimal dRake = (decimal)x;
                if (dRake > 0)
                    return "$" + dRake.ToString("n2");
                else
                    return "-";
            };
            
            // Enum values with no case here, and a HandType with no matching case, fall to "n/a".
            olvHandType.AspectToStringConverter = delegate(Object x)
            {
                string sHand = string.Empty;

                switch((OddsGenerator.HandType)x)
                {
                    case OddsGenerator.HandType.Flush:
                        sHand = "Flush";
                        break;
                    case OddsGenerator.HandType.FourOfKind:
                        sHand = "4 of a Kind";
                        break;
                    case OddsGenerator.HandType.FullHouse:
                        sHand = "Full House";
                        break;
                    case OddsGenerator.HandType.HighCard:
                        sHand = "High Card";
                        break;
                    case OddsGenerator.HandType.Pair:
                        sHand = "Pair";
                        break;
                    case OddsGenerator.HandType.Straight:
                        sHand = "Straight";
                        break;
                    case OddsGenerator.HandType.StraightFlush:
                        sHand = "Straight Flush";
                        break;
                    case OddsGenerator.HandType.ThreeOfKind:
                        sHand = "3 of a Kind";
                        break;
                    case OddsGenerator.HandType.TwoPair:
                        sHand = "2 Pairs";
                        break;
                    default:
                        sHand = "n/a";
                        break;
                }
                
                return sHand;
            };

            // This putter ignores the new value, so toggling the checkbox in this column never
            // writes back to the HandPlayer. The same holds for the next three columns.
            olvVPIP.AspectPutter = delegate(Object x, object newValue)
            {
            };

            olvWentToShowdown.AspectPutter = delegate(Object x, object newValue)
            {
            };

            olvBigBlind.AspectPutter = delegate(Object x, object newValue)
            {
            };

            olvSmallBlind.AspectPutter = delegate(Object x, object newValue)
            {
            };

            olvNotes.AspectGetter = delegate(Object x)
            {
                return ((HandPlayer)x).HasNotes;
            };

            // Hides the text of the boolean aspect so that only the icon is visible.
            olvNotes.AspectToStringConverter = delegate(Object x)
            {
                return String.Empty;
            };

            olvNotes.ImageGetter = delegate(Object x)
            {
                // Returns the "Notes" icon from miniIcons when the hand has notes.
                if (((HandPlayer)x).HasNotes)
                    return (Image)miniIcons.Images["Notes"];
                else
                    return String.Empty;
            };
        }
        #region Code for Sorting Profits: Temporary? 
        /// <summary>
        /// Runs before the list sorts. For the profit column it replaces the built-in sort with the
        /// collection's own SortByProfit.
        /// </summary>
        void olvHandsHands_BeforeSorting(object sender,
        BrightIdeasSoftware.BeforeSortingEventArgs e)
        {
            // if cancelSorting is true, prevent the attempted sort
            if (this.cancelSorting)
            {
                // Cancels the sort that BuildList raises below while cancelSorting is true.
                e.Canceled = true;
            }
            // if sorting is to take place, and the sorted column is the profit column
            else if (e.ColumnToSort != null &&
            e.ColumnToSort.Index == olvProfit.Index)
            {
                // Any order other than Ascending, including None, is treated as Descending.
                ListSortDirection lsd;

                if (e.SortOrder == SortOrder.Ascending)
                    lsd = ListSortDirection.Ascending;
                else
                    lsd = ListSortDirection.Descending;

                ((HandPlayerCollection)olvHandsHands.Objects).SortByProfit(lsd);
                
                // perform the sort
                this.cancelSorting = true;
                // Shows the collection in its new order while keeping the list's state. Handled
                // stops the library from applying its own sort afterwards, and cancelSorting is
                // cleared so the next user sort works normally.
                olvHandsHands.BuildList(true);
                e.Handled = true;
                this.cancelSorting = false;
                
            }
        }
        #endregion
        #region Variables
        private ToolStripMenuItem tsHandReplayer;
        /// <summary>
        /// Last collection given to HandObjects. ClearData does not reset it.
        /// </summary>
        private HandPlayerCollection _handObjects;
        /// <summary>
        /// Guard flag that is true only while the profit sort is rebuilding the list.
        /// </summary>
        private bool cancelSorting;
        #endregion

        #region Properties
        /// <summary>
        /// Overwrites the list's Name completely, discarding the suffix the constructor added.
        /// </summary>
        public string OLVName
        {
            get { return _olvName; }
            set 
            {
                _olvName = value;
                olvHandsHands.Name = _olvName;
            }
        }
        private string _olvName;

        /// <summary>
        /// Every assignment pushes the collection into the list, so reassigning the same collection
        /// shows it again.
        /// </summary>
        public HandPlayerCollection HandObjects
        {
            get { return _handObjects; }
            set 
            { 
                _handObjects = value;
                olvHandsHands.SetObjects((IEnumerable)_handObjects);
            }
        }
        #endregion

        #region Event Handlers
        private void olvHandsHands_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OLVColumn column;
            // Returns null for both the item and the column when the click lands outside any row.
            OLVListItem clickedItem = olvHandsHands.GetItemAt(e.X,e.Y, out column);
            
            if (clickedItem != null && clickedItem.RowObject != null) 
            {
                HandPlayer hp = (HandPlayer)clickedItem.RowObject;

                // A double-click on the notes column edits notes; a double-click on any other
                // column opens the replayer.
                if (column == olvNotes)
                {
                    NotesEditor editor = new NotesEditor(NotesEditor.NotesType.Hand,hp.HandID);
                    // Only an OK result updates HasNotes. RefreshObject then redraws that single
                    // row, so its notes icon appears or disappears.
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        hp.HasNotes = editor.NotesExist;
                        olvHandsHands.RefreshObject(hp);
                    }
                }
                else 
                {
                    HandReplayer replayer = new HandReplayer();
                    replayer.HandIndex = hp.HandID;
                    replayer.Show();
                }
            }
        }

        /// <summary>
        /// Colors the profit cell by the sign of hp.Profit: green above zero, red below, black at
        /// zero.
        /// </summary>
        private void olvHandsProfit_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == olvProfit.Index)
            {
                HandPlayer hp = (HandPlayer)e.Model;

                if (hp.Profit > 0)
                    e.SubItem.ForeColor = Color.Green;
                else if (hp.Profit < 0)
                    e.SubItem.ForeColor = Color.Red;
                else
                    e.SubItem.ForeColor = Color.Black;
            }
        }
        #endregion
        private void tsMenuReplayHand_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected and only that row is replayed.
            if (olvHandsHands.SelectedObjects.Count > 0)
            {
                HandPlayer hp = (HandPlayer)olvHandsHands.SelectedObjects[0];

                HandReplayer replayer = new HandReplayer();
                replayer.HandIndex = hp.HandID;
                replayer.Show();
            }
        }

        private void tsMenuDeleteNotes_Click(object sender, EventArgs e)
        {

        }

        private void tsMenuEditNotes_Click(object sender, EventArgs e)
        {

        }


        public void SaveOLVState()
        {
            olvHandsHands.SaveOLVState();
        }

        public void RestoreOLVState()
        {
            olvHandsHands.RestoreOLVState();
        }

        public void SetIconList(ImageList _icons)
        {
            olvHandsHands.IconsList = _icons;
        }

        /// <summary>
        /// Empties the grid, but the HandObjects getter still returns the old collection.
        /// </summary>
        public void ClearData()
        {
            olvHandsHands.SetObjects(null);
        }

        #region Component Designer generated code
        private OLVBaseObject olvHandsHands;
        private OLVColumn olvHoleCards;
        private OLVColumn olvTableCards;
        private OLVColumn olvProfit;
        private OLVColumn olvVPIP;
        private ImageList miniCardImages;
        private OLVColumn olvNumPlayers;
        private OLVColumn olvPosition;
        private OLVColumn olvNotes;
        private OLVColumn olvSmallBlind;
        private OLVColumn olvBigBlind;
        private OLVColumn olvWentToShowdown;
        private OLVColumn olvHandType;
        private ImageList miniIcons;
        private OLVColumn olvAllIn;
        private OLVColumn olvRPF;
        private OLVColumn olvRake;
        private OLVColumn olvSawFlop;
        private OLVColumn olvThreeBet;
        private OLVColumn olvFourBet;
        private OLVColumn olvStealAttempt;
        private OLVColumn olvCheckRaise;
        private OLVColumn olvLimp;
        private OLVColumn olvColdCall;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column is added to AllColumns and to Columns, so all columns start visible. The
        /// miniCardImages keys run ace to two through hearts, clubs, diamonds and spades (13 per
        /// suit). This order lines up with the bit numbers the constructor's flag renderer uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandsDisplayList));
            this.olvHandsHands = new OLVBaseObject();
            this.olvNotes = new OLVColumn();
            this.olvHoleCards = new OLVColumn();
            this.olvTableCards = new OLVColumn();
            this.olvHandType = new OLVColumn();
            this.olvProfit = new OLVColumn();
            this.olvRake = new OLVColumn();
            this.olvNumPlayers = new OLVColumn();
            this.olvPosition = new OLVColumn();
            this.olvVPIP = new OLVColumn();
            this.olvRPF = new OLVColumn();
            this.olvSmallBlind = new OLVColumn();
            this.olvBigBlind = new OLVColumn();
            this.olvWentToShowdown = new OLVColumn();
            this.olvAllIn = new OLVColumn();
            this.olvSawFlop = new OLVColumn();
            this.olvThreeBet = new OLVColumn();
            this.olvFourBet = new OLVColumn();
            this.olvStealAttempt = new OLVColumn();
            this.olvCheckRaise = new OLVColumn();
            this.olvLimp = new OLVColumn();
            this.olvColdCall = new OLVColumn();
            this.miniCardImages = new System.Windows.Forms.ImageList(this.components);
            this.miniIcons = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.olvHandsHands)).BeginInit();
            this.SuspendLayout();
            // 
            // olvHandsHands
            // 
            this.olvHandsHands.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvHandsHands.AllColumns.Add(this.olvNotes);
            this.olvHandsHands.AllColumns.Add(this.olvHoleCards);
            this.olvHandsHands.AllColumns.Add(this.olvTableCards);
            this.olvHandsHands.AllColumns.Add(this.olvHandType);
            this.olvHandsHands.AllColumns.Add(this.olvProfit);
            this.olvHandsHands.AllColumns.Add(this.olvRake);
            this.olvHandsHands.AllColumns.Add(this.olvNumPlayers);
            this.olvHandsHands.AllColumns.Add(this.olvPosition);
            this.olvHandsHands.AllColumns.Add(this.olvVPIP);
            this.olvHandsHands.AllColumns.Add(this.olvRPF);
            this.olvHandsHands.AllColumns.Add(this.olvSmallBlind);
            this.olvHandsHands.AllColumns.Add(this.olvBigBlind);
            this.olvHandsHands.AllColumns.Add(this.olvWentToShowdown);
            this.olvHandsHands.AllColumns.Add(this.olvAllIn);
            this.olvHandsHands.AllColumns.Add(this.olvSawFlop);
            this.olvHandsHands.AllColumns.Add(this.olvThreeBet);
            this.olvHandsHands.AllColumns.Add(this.olvFourBet);
            this.olvHandsHands.AllColumns.Add(this.olvStealAttempt);
            this.olvHandsHands.AllColumns.Add(this.olvCheckRaise);
            this.olvHandsHands.AllColumns.Add(this.olvLimp);
            this.olvHandsHands.AllColumns.Add(this.olvColdCall);
            this.olvHandsHands.AllowColumnReorder = true;
            this.olvHandsHands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvHandsHands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvNotes,
            this.olvHoleCards,
            this.olvTableCards,
            this.olvHandType,
            this.olvProfit,
            this.olvRake,
            this.olvNumPlayers,
            this.olvPosition,
            this.olvVPIP,
            this.olvRPF,
            this.olvSmallBlind,
            this.olvBigBlind,
            this.olvWentToShowdown,
            this.olvAllIn,
            this.olvSawFlop,
            this.olvThreeBet,
            this.olvFourBet,
            this.olvStealAttempt,
            this.olvCheckRaise,
            this.olvLimp,
            this.olvColdCall});
            this.olvHandsHands.DataType = OLVBaseObject.OLVDataType.HoleCards;
            this.olvHandsHands.EmptyListMsg = "Error : No data found!";
            this.olvHandsHands.EndDate = new System.DateTime(((long)(0)));
            this.olvHandsHands.FullRowSelect = true;
            this.olvHandsHands.GameTypeID = 0;
            this.olvHandsHands.HasCollapsibleGroups = false;
            this.olvHandsHands.HeaderWordWrap = true;
            this.olvHandsHands.HotTracking = true;
            this.olvHandsHands.HoverSelection = true;
            this.olvHandsHands.IconsList = null;
            this.olvHandsHands.Location = new System.Drawing.Point(0, 0);
            this.olvHandsHands.MultiSelect = false;
            this.olvHandsHands.Name = "olvHandsHands";
            this.olvHandsHands.OpponentID = 0;
            this.olvHandsHands.OwnerDraw = true;
            this.olvHandsHands.PlayerID = 0;
            this.olvHandsHands.RingTypeID = 0;
            this.olvHandsHands.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvHandsHands.ShowCommandMenuOnRightClick = true;
            this.olvHandsHands.ShowGroups = false;
            this.olvHandsHands.ShowImagesOnSubItems = true;
            this.olvHandsHands.SiteID = 0;
            this.olvHandsHands.Size = new System.Drawing.Size(706, 207);
            this.olvHandsHands.StartDate = new System.DateTime(((long)(0)));
            this.olvHandsHands.TabIndex = 2;
            this.olvHandsHands.TintSortColumn = true;
            this.olvHandsHands.Title = null;
            this.olvHandsHands.UseCellFormatEvents = true;
            this.olvHandsHands.UseCompatibleStateImageBehavior = false;
            this.olvHandsHands.UseSubItemCheckBoxes = true;
            this.olvHandsHands.View = System.Windows.Forms.View.Details;
            this.olvHandsHands.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.olvHandsHands_MouseDoubleClick);
            // 
            // olvNotes
            // 
            this.olvNotes.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNotes.Text = "";
            this.olvNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNotes.ToolTipText = "Hand Notes";
            this.olvNotes.Width = 25;
            // 
            // olvHoleCards
            // 
            this.olvHoleCards.AspectName = "CardsFlags";
            this.olvHoleCards.AutoCompleteEditor = false;
            this.olvHoleCards.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvHoleCards.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvHoleCards.ImageAspectName = "CardsFlags";
            this.olvHoleCards.IsEditable = false;
            this.olvHoleCards.Text = "Hole Cards";
            this.olvHoleCards.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvHoleCards.ToolTipText = "HoldEm Starting Hands";
            this.olvHoleCards.Width = 74;
            // 
            // olvTableCards
            // 
            this.olvTableCards.AspectName = "TableCardsFlags";
            this.olvTableCards.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTableCards.IsEditable = false;
            this.olvTableCards.Text = "Table Cards";
            this.olvTableCards.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTableCards.ToolTipText = "Table Cards";
            this.olvTableCards.Width = 108;
            // 
            // olvHandType
            // 
            this.olvHandType.AspectName = "FinalHand";
            this.olvHandType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvHandType.IsEditable = false;
            this.olvHandType.Text = "Hand";
            this.olvHandType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvHandType.Width = 80;
            // 
            // olvProfit
            // 
            this.olvProfit.AspectName = "ProfitObject";
            this.olvProfit.AspectToStringFormat = "{0:0.##}";
            this.olvProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvProfit.IsEditable = false;
            this.olvProfit.Text = "Profit";
            this.olvProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvProfit.ToolTipText = "Total Profit";
            // 
            // olvRake
            // 
            this.olvRake.AspectName = "Rake";
            this.olvRake.AspectToStringFormat = "{0:0.##}";
            this.olvRake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRake.IsEditable = false;
            this.olvRake.Text = "Rake";
            this.olvRake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRake.ToolTipText = "Rake Paid";
            // 
            // olvNumPlayers
            // 
            this.olvNumPlayers.AspectName = "NumPlayers";
            this.olvNumPlayers.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNumPlayers.IsEditable = false;
            this.olvNumPlayers.Text = "Num Players";
            this.olvNumPlayers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNumPlayers.Width = 72;
            // 
            // olvPosition
            // 
            this.olvPosition.AspectName = "Position";
            this.olvPosition.AspectToStringFormat = "";
            this.olvPosition.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPosition.IsEditable = false;
            this.olvPosition.Text = "Position";
            this.olvPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvVPIP
            // 
            this.olvVPIP.AspectName = "VPIP";
            this.olvVPIP.AspectToStringFormat = "";
            this.olvVPIP.CheckBoxes = true;
            this.olvVPIP.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvVPIP.IsEditable = false;
            this.olvVPIP.Text = "VPIP";
            this.olvVPIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvVPIP.Width = 37;
            // 
            // olvRPF
            // 
            this.olvRPF.AspectName = "RPF";
            this.olvRPF.CheckBoxes = true;
            this.olvRPF.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRPF.IsEditable = false;
            this.olvRPF.Text = "RPF";
            this.olvRPF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRPF.ToolTipText = "Raised Pre-Flop";
            this.olvRPF.Width = 37;
            // 
            // olvSmallBlind
            // 
            this.olvSmallBlind.AspectName = "SmallBlind";
            this.olvSmallBlind.CheckBoxes = true;
            this.olvSmallBlind.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSmallBlind.IsEditable = false;
            this.olvSmallBlind.Text = "SB";
            this.olvSmallBlind.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSmallBlind.Width = 32;
            // 
            // olvBigBlind
            // 
            this.olvBigBlind.AspectName = "BigBlind";
            this.olvBigBlind.CheckBoxes = true;
            this.olvBigBlind.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBigBlind.IsEditable = false;
            this.olvBigBlind.Text = "BB";
            this.olvBigBlind.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBigBlind.Width = 32;
            // 
            // olvWentToShowdown
            // 
            this.olvWentToShowdown.AspectName = "WentToShowdown";
            this.olvWentToShowdown.CheckBoxes = true;
            this.olvWentToShowdown.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWentToShowdown.IsEditable = false;
            this.olvWentToShowdown.Text = "WSD";
            this.olvWentToShowdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWentToShowdown.ToolTipText = "Went to Showdown";
            this.olvWentToShowdown.Width = 45;
            // 
            // olvAllIn
            // 
            this.olvAllIn.AspectName = "AllIn";
            this.olvAllIn.CheckBoxes = true;
            this.olvAllIn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAllIn.IsEditable = false;
            this.olvAllIn.Text = "All-In";
            this.olvAllIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAllIn.ToolTipText = "Went All-In";
            this.olvAllIn.Width = 37;
            // 
            // olvSawFlop
            // 
            this.olvSawFlop.AspectName = "SawFlop";
            this.olvSawFlop.CheckBoxes = true;
            this.olvSawFlop.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSawFlop.IsEditable = false;
            this.olvSawFlop.Text = "Saw Flop";
            this.olvSawFlop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSawFlop.ToolTipText = "Saw Flop?";
            this.olvSawFlop.Width = 37;
            // 
            // olvThreeBet
            // 
            this.olvThreeBet.AspectName = "ThreeBet";
            this.olvThreeBet.CheckBoxes = true;
            this.olvThreeBet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvThreeBet.IsEditable = false;
            this.olvThreeBet.Text = "3Bet";
            this.olvThreeBet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvThreeBet.ToolTipText = "Three Bet?";
            this.olvThreeBet.Width = 37;
            // 
            // olvFourBet
            // 
            this.olvFourBet.AspectName = "FourBet";
            this.olvFourBet.CheckBoxes = true;
            this.olvFourBet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvFourBet.IsEditable = false;
            this.olvFourBet.Text = "4Bet";
            this.olvFourBet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvFourBet.ToolTipText = "Four Bet?";
            this.olvFourBet.Width = 37;
            // 
            // olvStealAttempt
            // 
            this.olvStealAttempt.AspectName = "StealAttempt";
            this.olvStealAttempt.CheckBoxes = true;
            this.olvStealAttempt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvStealAttempt.IsEditable = false;
            this.olvStealAttempt.Text = "BSA";
            this.olvStealAttempt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvStealAttempt.ToolTipText = "Steal Attempt?";
            this.olvStealAttempt.Width = 37;
            // 
            // olvCheckRaise
            // 
            this.olvCheckRaise.AspectName = "CheckRaise";
            this.olvCheckRaise.CheckBoxes = true;
            this.olvCheckRaise.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCheckRaise.IsEditable = false;
            this.olvCheckRaise.Text = "CR";
            this.olvCheckRaise.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCheckRaise.ToolTipText = "Check Raise?";
            this.olvCheckRaise.Width = 37;
            // 
            // olvLimp
            // 
            this.olvLimp.AspectName = "Limp";
            this.olvLimp.CheckBoxes = true;
            this.olvLimp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvLimp.IsEditable = false;
            this.olvLimp.Text = "Limp";
            this.olvLimp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvLimp.ToolTipText = "Limped?";
            this.olvLimp.Width = 37;
            // 
            // olvColdCall
            // 
            this.olvColdCall.AspectName = "ColdCall";
            this.olvColdCall.CheckBoxes = true;
            this.olvColdCall.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColdCall.IsEditable = false;
            this.olvColdCall.Text = "CC";
            this.olvColdCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColdCall.ToolTipText = "Cold Called?";
            this.olvColdCall.Width = 37;
            // 
            // miniCardImages
            // 
            this.miniCardImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("miniCardImages.ImageStream")));
            this.miniCardImages.TransparentColor = System.Drawing.Color.Transparent;
            this.miniCardImages.Images.SetKeyName(0, "mini_Ah.png");
            this.miniCardImages.Images.SetKeyName(1, "mini_Kh.png");
            this.miniCardImages.Images.SetKeyName(2, "mini_Qh.png");
            this.miniCardImages.Images.SetKeyName(3, "mini_Jh.png");
            this.miniCardImages.Images.SetKeyName(4, "mini_Th.png");
            this.miniCardImages.Images.SetKeyName(5, "mini_9h.png");
            this.miniCardImages.Images.SetKeyName(6, "mini_8h.png");
            this.miniCardImages.Images.SetKeyName(7, "mini_7h.png");
            this.miniCardImages.Images.SetKeyName(8, "mini_6h.png");
            this.miniCardImages.Images.SetKeyName(9, "mini_5h.png");
            this.miniCardImages.Images.SetKeyName(10, "mini_4h.png");
            this.miniCardImages.Images.SetKeyName(11, "mini_3h.png");
            this.miniCardImages.Images.SetKeyName(12, "mini_2h.png");
            this.miniCardImages.Images.SetKeyName(13, "mini_Ac.png");
            this.miniCardImages.Images.SetKeyName(14, "mini_Kc.png");
            this.miniCardImages.Images.SetKeyName(15, "mini_Qc.png");
            this.miniCardImages.Images.SetKeyName(16, "mini_Jc.png");
            this.miniCardImages.Images.SetKeyName(17, "mini_Tc.png");
            this.miniCardImages.Images.SetKeyName(18, "mini_9c.png");
            this.miniCardImages.Images.SetKeyName(19, "mini_8c.png");
            this.miniCardImages.Images.SetKeyName(20, "mini_7c.png");
            this.miniCardImages.Images.SetKeyName(21, "mini_6c.png");
            this.miniCardImages.Images.SetKeyName(22, "mini_5c.png");
            this.miniCardImages.Images.SetKeyName(23, "mini_4c.png");
            this.miniCardImages.Images.SetKeyName(24, "mini_3c.png");
            this.miniCardImages.Images.SetKeyName(25, "mini_2c.png");
            this.miniCardImages.Images.SetKeyName(26, "mini_Ad.png");
            this.miniCardImages.Images.SetKeyName(27, "mini_Kd.png");
            this.miniCardImages.Images.SetKeyName(28, "mini_Qd.png");
            this.miniCardImages.Images.SetKeyName(29, "mini_Jd.png");
            this.miniCardImages.Images.SetKeyName(30, "mini_Td.png");
            this.miniCardImages.Images.SetKeyName(31, "mini_9d.png");
            this.miniCardImages.Images.SetKeyName(32, "mini_8d.png");
            this.miniCardImages.Images.SetKeyName(33, "mini_7d.png");
            this.miniCardImages.Images.SetKeyName(34, "mini_6d.png");
            this.miniCardImages.Images.SetKeyName(35, "mini_5d.png");
            this.miniCardImages.Images.SetKeyName(36, "mini_4d.png");
            this.miniCardImages.Images.SetKeyName(37, "mini_3d.png");
            this.miniCardImages.Images.SetKeyName(38, "mini_2d.png");
            this.miniCardImages.Images.SetKeyName(39, "mini_As.png");
            this.miniCardImages.Images.SetKeyName(40, "mini_Ks.png");
            this.miniCardImages.Images.SetKeyName(41, "mini_Qs.png");
            this.miniCardImages.Images.SetKeyName(42, "mini_Js.png");
            this.miniCardImages.Images.SetKeyName(43, "mini_Ts.png");
            this.miniCardImages.Images.SetKeyName(44, "mini_9s.png");
            this.miniCardImages.Images.SetKeyName(45, "mini_8s.png");
            this.miniCardImages.Images.SetKeyName(46, "mini_7s.png");
            this.miniCardImages.Images.SetKeyName(47, "mini_6s.png");
            this.miniCardImages.Images.SetKeyName(48, "mini_5s.png");
            this.miniCardImages.Images.SetKeyName(49, "mini_4s.png");
            this.miniCardImages.Images.SetKeyName(50, "mini_3s.png");
            this.miniCardImages.Images.SetKeyName(51, "mini_2s.png");
            this.miniCardImages.Images.SetKeyName(52, "Note");
            this.miniCardImages.Images.SetKeyName(53, "Replay");
            // 
            // miniIcons
            // 
            this.miniIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("miniIcons.ImageStream")));
            this.miniIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.miniIcons.Images.SetKeyName(0, "Replay");
            this.miniIcons.Images.SetKeyName(1, "Notes");
            // 
            // HandsDisplayList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.olvHandsHands);
            this.Name = "HandsDisplayList";
            this.Size = new System.Drawing.Size(707, 208);
            ((System.ComponentModel.ISupportInitialize)(this.olvHandsHands)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
