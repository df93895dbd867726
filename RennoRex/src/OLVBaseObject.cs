/*
 * Extends an ObjectListView with a right-click menu whose items depend on the kind of statistics
 * rows the list shows, and adds printing and a saved column layout. Setting DataType chooses which
 * menu items are visible and relabels the notes items. Right-clicking a row then enables the
 * delete item from that row's HasNotes flag. The notes items open an editor for the first selected
 * row, or mark its stored notes deleted, and then redraw that row. The luckometer item builds a
 * hand distribution from the selected row plus the filter values in PlayerID, StartDate, EndDate,
 * SiteID, GameTypeID, RingTypeID and OpponentID, so callers must set these first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Xsl;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using System.ComponentModel;

using BrightIdeasSoftware;
using Tracker;
using Tracker.BLL;

using PokerHandOdds;

namespace RennoRex
{
    //! UserControl to customize the appearance and behaviour of an OLV.
    /*! This control allows to define the specific appearance and the
     *  specific behaviour of an OLV. Every OLV nested in this control 
     *  will have the same appearance and aspect.
     */
    public class OLVBaseObject : ObjectListView
    {
        //! Enumeration of possible sources for data.
        public enum OLVDataType
        {
            Unknown,
            HoleCards,
            Opponents,
            Positions,
            Sessions,
            Stakes,
            Sites,
            Tournaments,
            HandPlayers,
            TournamentRankings
        };

        #region Variables
        
        /// <summary>
        /// Prints this same list. It is bound to the control in the constructor and reconfigured by
        /// UpdatePrintPreview before each print, preview or page setup.
        /// </summary>
        private ListViewPrinter lvPrinter;
        private PrintPreviewControl printPreviewControl;
        
        /// <summary>
        /// Printed as the page header. It is read every time UpdatePrintPreview runs, so a change
        /// takes effect at the next print, preview or page setup.
        /// </summary>
        private string          _title;
        /// <summary>
        /// Stays Unknown until DataType is assigned. The right-click and menu handlers switch on it
        /// to know which model type the rows hold.
        /// </summary>
        private OLVDataType     _dataType;
        private ImageList       _iconsList;
        
        /// <summary>
        /// These seven values are filters passed to the SklanskyStatsCollection queries in
        /// tsLuckometer_Click. In the Opponents case, the selected row's opponent takes the place
        /// of OpponentID. Nothing else in this class reads them, and changing them does not reload
        /// the list.
        /// </summary>
        private int             _playerID;
        private DateTime        _startDate;
        private DateTime        _endDate;
        private int             _siteID;
        private int             _gameTypeID;
        private int             _ringTypeID;
        private int             _opponentID;
        
        /// <summary>
        /// Built in the constructor rather than by InitializeComponent, and handed to
        /// ObjectListView through CellRightClick. Its default order is Edit notes, Delete notes,
        /// separator, Luckometer, separator, Print, Page Setup, Print Preview, and AddMenuItem
        /// indexes into that order.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip rightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem tsPrint;
        private System.Windows.Forms.ToolStripMenuItem tsPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem tsPageSetup;
        private System.Windows.Forms.ToolStripMenuItem tsLuckometer;
        private System.Windows.Forms.ToolStripMenuItem tsEditHandNotes;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteHandNotes;
        
        /// <summary>
        /// UpdateRightClickMenu shows tsSep1 exactly when the notes pair is shown and tsSep2
        /// exactly when the luckometer is shown, so hidden groups leave no stray divider.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator tsSep1;
        private System.Windows.Forms.ToolStripSeparator tsSep2;
        
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run first, because it creates components and hooks
        /// CellRightClick. The menu built afterwards keeps every item visible, with the hand-notes
        /// labels, until DataType is assigned.
        /// </summary>
        public OLVBaseObject()
        {
            InitializeComponent();

            this.SelectColumnsOnRightClickBehaviour = ColumnSelectBehaviour.ModelDialog;

            tsSep1 = new ToolStripSeparator();
            tsSep2 = new ToolStripSeparator();
            
            tsPrint = new ToolStripMenuItem("&Print...");
            tsPrint.Click += new EventHandler(tsPrint_Click);
            
            tsPageSetup = new ToolStripMenuItem("Page &Setup...");
            tsPageSetup.Click += new EventHandler(tsPageSetup_Click);
            
            tsLuckometer = new ToolStripMenuItem("&Luckometer...");
            tsLuckometer.Click += new EventHandler(tsLuckometer_Click);
            
            tsPrintPreview = new ToolStripMenuItem("Print Pre&view...");
            tsPrintPreview.Click += new EventHandler(tsPrintPreview_Click);

            tsEditHandNotes = new ToolStripMenuItem("&Edit Hand Notes...");
            tsEditHandNotes.Click += new EventHandler(tsEditHandNotes_Click);
            
            tsDeleteHandNotes = new ToolStripMenuItem("&Delete Hand Notes");
            tsDeleteHandNotes.Click += new EventHandler(tsDeleteHandNotes_Click);

            rightClickMenu = new ContextMenuStrip();
            rightClickMenu.Items.Add(tsEditHandNotes);
            rightClickMenu.Items.Add(tsDeleteHandNotes);
            rightClickMenu.Items.Add(tsSep1);
            rightClickMenu.Items.Add(tsLuckometer);
            rightClickMenu.Items.Add(tsSep2);
            rightClickMenu.Items.Add(tsPrint);
            rightClickMenu.Items.Add(tsPageSetup);
            rightClickMenu.Items.Add(tsPrintPreview);

            // The printer reads this control directly, follows the user's column display order and
            // repeats the column header on every page. Landscape is the default page orientation.
            this.lvPrinter = new ListViewPrinter();
            this.lvPrinter.ListView = this;
            this.lvPrinter.UseColumnDisplayOrder = true;
            this.lvPrinter.IsListHeaderOnEachPage = true;
            this.lvPrinter.DefaultPageSettings.Landscape = true;

            printPreviewControl = new PrintPreviewControl();
            // Runs once during construction while _title is still null, so the header stays empty
            // until Title is set and a later print action refreshes it.
            this.UpdatePrintPreview(null, null);
            
            this.BackColor = Constants.OLVBackColor;
        }
        #endregion

        #region Properties
        public int PlayerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        public DateTime StartDate
        {
            get { return _startDate; } 
            set { _startDate = value; }
        }
        public DateTime EndDate
        {
            get { return _endDate; } 
            set { _endDate = value; }
        }
        public int SiteID
        {
            get { return _siteID; }
            set { _siteID = value; }
        }
        public int GameTypeID
        {
            get { return _gameTypeID; }
            set { _gameTypeID = value; }
        }
        public int RingTypeID
        {
            get { return _ringTypeID; }
            set { _ringTypeID = value; }
        }
        public int OpponentID
        {
            get { return _opponentID; }
            set { _opponentID = value; }
        }
        /// <summary>
        /// Setting it copies images into the menu items once. Null leaves the current images in
        /// place, and images added to the list later are picked up only when the list is assigned
        /// again.
        /// </summary>
        public ImageList IconsList
        {
            get { return _iconsList; }
            set 
            { 
                _iconsList = value;
                this.UpdateIcons(_iconsList);
            }
        }
        /// <summary>
        /// Setting it reapplies menu visibility and labels at once. Unknown matches no case in
        /// UpdateRightClickMenu, so assigning it leaves the menu as it was.
        /// </summary>
        public OLVDataType DataType
        {
            get { return _dataType; }
            set 
            { 
                _dataType = value;
                this.UpdateRightClickMenu(_dataType);
            }
        }
        /// <summary>
        /// Used only as the printed page header.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Reads the product attribute of the assembly that contains this class. When that
        /// attribute is absent it returns an empty string, and the footer then reads just
        /// "Generated by : ".
        /// </summary>
        public string AssemblyProduct
        {
            get
            {
                object[] _attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (_attributes.Length == 0) return "";
                return ((AssemblyProductAttribute)_attributes[0]).Product;
            }
        }
        #endregion

        #region Click Event Handlers (Menus)
        /// <summary>
        /// Only a click on a row, where Model is not null, gets the menu. A click with no model
        /// clears MenuStrip and marks the event handled, so no menu appears. For the five
        /// notes-capable types, the delete item is enabled only when the row already has notes. For
        /// other types its enabled state is left from an earlier click, but UpdateRightClickMenu
        /// hides it for them. The casts assume the rows match DataType, and a mismatch throws
        /// InvalidCastException.
        /// </summary>
        private void OLVBaseObject_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model != null)
            {
                switch (this._dataType)
                {
                    case OLVDataType.Opponents :
                        OpponentStats _opponent = (OpponentStats)e.Model;
                        tsDeleteHandNotes.Enabled = _opponent.HasNotes;
                        break;
                    case OLVDataType.Sessions :
                        SessionStats _session = (SessionStats)e.Model;
                        tsDeleteHandNotes.Enabled = _session.HasNotes;
                        break;
                    case OLVDataType.Sites :
                        SiteStats _site = (SiteStats)e.Model;
                        tsDeleteHandNotes.Enabled = _site.HasNotes;
                        break;
                    case OLVDataType.Tournaments :
                        TournamentPlayer _tournament = (TournamentPlayer)e.Model;
                        tsDeleteHandNotes.Enabled = _tournament.HasNotes;
                        break;
                    case OLVDataType.HandPlayers :
                        HandPlayer _handPlayer = (HandPlayer)e.Model;
                        tsDeleteHandNotes.Enabled = _handPlayer.HasNotes;
                        break;
                }
                // Assigned for every non-null model, so types with no case above still get the
                // menu, showing whatever UpdateRightClickMenu left visible.
                e.MenuStrip = this.rightClickMenu;
            }
            else
            {
                e.MenuStrip = null;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts on the first selected object; MultiSelect is false, so there is at most one. For
        /// each notes-capable type it loads the stored notes by the row's key, flags them deleted,
        /// saves, clears HasNotes and redraws the row so its notes display updates. When Create
        /// returns null, nothing changes. Other data types do nothing.
        /// </summary>
        private void tsDeleteHandNotes_Click(object sender, System.EventArgs e)
        {
            if (this._dataType == OLVDataType.Sessions)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    SessionStats _session = (SessionStats)this.SelectedObjects[0];
                    SessionNotes _notes = SessionNotes.Create(_session.SessionID);
                    {
                        if (_notes != null)
                        {
                            _notes.IsDeleted = true;
                            _notes.Save();
                            _session.HasNotes = false;
                            RefreshObject(_session);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.HandPlayers)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    HandPlayer _hand = (HandPlayer)this.SelectedObjects[0];
                    HandNotes _notes = HandNotes.Create(_hand.HandID);
                    {
                        if (_notes != null)
                        {
                            _notes.IsDeleted = true;
                            _notes.Save();
                            _hand.HasNotes = false;
                            RefreshObject(_hand);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Opponents)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    OpponentStats _opponent = (OpponentStats)this.SelectedObjects[0];
                    PlayerNotes _notes = PlayerNotes.Create(_opponent.OpponentID);
                    {
                        if (_notes != null)
                        {
                            _notes.IsDeleted = true;
                            _notes.Save();
                            _opponent.HasNotes = false;
                            RefreshObject(_opponent);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Sites)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    SiteStats _site = (SiteStats)this.SelectedObjects[0];
                    SiteNotes _notes = SiteNotes.Create(_site.SiteID);
                    {
                        if (_notes != null)
                        {
                            _notes.IsDeleted = true;
                            _notes.Save();
                            _site.HasNotes = false;
                            RefreshObject(_site);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Tournaments)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    TournamentPlayer _tournament = (TournamentPlayer)this.SelectedObjects[0];
                    // Tournament rows keep their notes under their session, so this removes the
                    // same SessionNotes record that the Sessions list would for that SessionID.
                    SessionNotes _notes = SessionNotes.Create(_tournament.SessionID);
                    {
                        if (_notes != null)
                        {
                            _notes.IsDeleted = true;
                            _notes.Save();
                            _tournament.HasNotes = false;
                            RefreshObject(_tournament);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a modal NotesEditor for the first selected row, choosing the notes kind and key
        /// from DataType. Tournaments use the Session kind with the row's SessionID. Only an OK
        /// result copies NotesExist into HasNotes and redraws the row, so saving empty notes can
        /// turn the flag off. Cancel leaves the row untouched.
        /// </summary>
        private void tsEditHandNotes_Click(object sender, System.EventArgs e)
        {
            if (this._dataType == OLVDataType.Sessions)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    SessionStats _session = (SessionStats)this.SelectedObjects[0];
                    NotesEditor _notesDlg = new NotesEditor(NotesEditor.NotesType.Session, _session.SessionID);
                    {
                        if (_notesDlg.ShowDialog() == DialogResult.OK)
                        {
                            _session.HasNotes = _notesDlg.NotesExist;
                            RefreshObject(_session);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Opponents)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    OpponentStats _opponent = (OpponentStats)this.SelectedObjects[0];
                    NotesEditor _notesDlg = new NotesEditor(NotesEditor.NotesType.Player, _opponent.OpponentID);
                    {
                        if (_notesDlg.ShowDialog() == DialogResult.OK)
                        {
                            _opponent.HasNotes = _notesDlg.NotesExist;
                            RefreshObject(_opponent);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.HandPlayers)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    HandPlayer _hand = (HandPlayer)this.SelectedObjects[0];
                    NotesEditor _notesDlg = new NotesEditor(NotesEditor.NotesType.Hand, _hand.HandID);
                    {
                        if (_notesDlg.ShowDialog() == DialogResult.OK)
                        {
                            _hand.HasNotes = _notesDlg.NotesExist;
                            RefreshObject(_hand);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Sites)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    SiteStats _site = (SiteStats)this.SelectedObjects[0];
                    NotesEditor _notesDlg = new NotesEditor(NotesEditor.NotesType.Site, _site.SiteID);
                    {
                        if (_notesDlg.ShowDialog() == DialogResult.OK)
                        {
                            _site.HasNotes = _notesDlg.NotesExist;
                            RefreshObject(_site);
                        }
                    }
                }
            }
            else if (this._dataType == OLVDataType.Tournaments)
            {
                if (this.SelectedObjects.Count > 0)
                {
                    TournamentPlayer _tournament = (TournamentPlayer)this.SelectedObjects[0];
                    NotesEditor _notesDlg = new NotesEditor(NotesEditor.NotesType.Session, _tournament.SessionID);
                    {
                        if (_notesDlg.ShowDialog() == DialogResult.OK)
                        {
                            _tournament.HasNotes = _notesDlg.NotesExist;
                            RefreshObject(_tournament);
                        }
                    }
                }
            }
        }

        private void tsPrintPreview_Click(object sender, System.EventArgs e)
        {
            this.PrintPreview();
        }

        /// <summary>
        /// Maps the selected row to a SklanskyStatsCollection query and shows the result
        /// modelessly. Each handled type narrows the query by the row's own key while still passing
        /// the general filters. For example, a Stakes row with blinds 0.5 and 1 runs
        /// CreateByStakes(player, 0.5, 1, dates, site, game, ring, opponent). If a handled type has
        /// no selection, _distribution stays null and no form opens. Types without a case, such as
        /// HoleCards, fall to the default query with null StatDetails.
        /// </summary>
        private void tsLuckometer_Click(object sender, System.EventArgs e)
        {
            HandsDistributionForm _luckometer = new HandsDistributionForm();
            SklanskyStatsCollection _distribution = null;
            int _position, _selectedSiteID, _sessionID;
            switch (this._dataType)
            {
                case OLVDataType.Positions :
                    if (this.SelectedObject != null)
                    {
                        _position = ((PositionStats)SelectedObject).Position;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (PositionStats)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateByPosition(_playerID, _position, _startDate, _endDate,
                                                                                 _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    }
                    break;
                // The selected row's SiteID and the SiteID filter are both passed, and the two can
                // differ.
                case OLVDataType.Sites :
                    if (this.SelectedObject != null)
                    {
                        _selectedSiteID = ((SiteStats)SelectedObject).SiteID;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (SiteStats)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateBySite(_playerID, _selectedSiteID, _startDate, _endDate,
                                                                             _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    }
                    break;
                case OLVDataType.Sessions :
                    if (this.SelectedObject != null)
                    {
                        _sessionID = ((SessionStats)SelectedObject).SessionID;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (SessionStats)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateBySession(_playerID, _sessionID, _startDate, _endDate,
                                                                                _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    }
                    break;
                case OLVDataType.Stakes :
                    if (this.SelectedObject != null)
                    {
                        decimal _smallBlind = ((StakeStats)SelectedObject).SmallBlind;
                        decimal _bigBlind = ((StakeStats)SelectedObject).BigBlind;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (StakeStats)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateByStakes(_playerID, _smallBlind, _bigBlind, _startDate, _endDate,
                                                                               _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    }
                    break;
                // The selected opponent replaces the OpponentID filter instead of being combined
                // with it.
                case OLVDataType.Opponents :
                    if (this.SelectedObject != null)
                    {
                        int _selectedOpponentID = ((OpponentStats)this.SelectedObject).OpponentID;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (OpponentStats)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateByOpponent(_playerID, _startDate, _endDate,
                                                                                 _siteID, _gameTypeID, _ringTypeID, _selectedOpponentID);
                    }
                    break;
                // Tournament rows reuse the session query through their SessionID, so their
                // figures follow the same path as a Sessions row.
                case OLVDataType.Tournaments :
                    if (this.SelectedObject != null)
                    {
                        _sessionID = ((TournamentPlayer)SelectedObject).SessionID;
                        _luckometer.StatType = _dataType;
                        _luckometer.StatDetails = (TournamentPlayer)SelectedObject;
                        _distribution = SklanskyStatsCollection.CreateBySession(_playerID, _sessionID, _startDate, _endDate,
                                                                                _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    }
                    break;
                // Runs even when nothing is selected, since it needs no row key, and uses only the
                // general filters.
                default :
                    _luckometer.StatType = _dataType;
                    _luckometer.StatDetails = null;
                    _distribution = SklanskyStatsCollection.Create(_playerID, _startDate, _endDate,
                                                                   _siteID, _gameTypeID, _ringTypeID, _opponentID);
                    break;
            }
            // Create can return null, and then no form is shown. Show is modeless, so the form
            // outlives this handler and the list stays usable.
            if (_distribution != null)
            {
                _luckometer.MySklanskyStats = _distribution;
                _luckometer.Show();
            }
        }

        private void tsPageSetup_Click(object sender, System.EventArgs e)
        {
            this.PageSetup();
        }

        private void tsPrint_Click(object sender, System.EventArgs e)
        {
            Print();
        }
        #endregion

        #region User Methods

        /// <summary>
        /// Stores ObjectListView's SaveState bytes under this control's Name, updating the existing
        /// record or creating a new one. Two lists with the same Name share one record, and the
        /// later save overwrites the earlier one.
        /// </summary>
        public void SaveOLVState()
        {
            OLVState _state = OLVState.Create(this.Name);
            if (_state != null)
            {
                _state.OLVTableState = this.SaveState();
            }
            else
            {
                _state = new OLVState();
                _state.OLVName = this.Name;
                _state.OLVTableState = this.SaveState();
            }
            _state.Save();
        }

        /// <summary>
        /// When no record exists for this Name, the current layout is left as it is. The stored
        /// value is cast to a byte array, matching what SaveOLVState wrote.
        /// </summary>
        public void RestoreOLVState()
        {
            OLVState _state = OLVState.Create(this.Name);
            if (_state != null)
            {
                this.RestoreState((Byte[])_state.OLVTableState);
            }
        }

        /// <summary>
        /// The position counts every item, separators included. With the default eight items,
        /// position 3 places the new item just before Luckometer, and the valid range is 0 to the
        /// current item count. UpdateRightClickMenu never changes the visibility of items added
        /// here.
        /// </summary>
        public void AddMenuItem(ToolStripMenuItem newMenuItem, int position)
        {
            this.rightClickMenu.Items.Insert(position, newMenuItem);
        }

        /// <summary>
        /// Refreshes the header, footer and minimal formatting before the print dialog opens. Any
        /// look set earlier through ApplyModernFormatting or ApplyOverTheTopFormatting is replaced
        /// on this path.
        /// </summary>
        public void Print()
        {
            this.UpdatePrintPreview(null, null);
            lvPrinter.PrintWithDialog();
        }

        /// <summary>
        /// Takes the same refresh step as Print, so the preview matches what would print.
        /// </summary>
        public void PrintPreview()
        {
            UpdatePrintPreview(null, null);

            this.lvPrinter.PrintPreview();
        }

        /// <summary>
        /// The second refresh re-applies the header, footer and formatting after the user has
        /// changed the page settings in the dialog.
        /// </summary>
        public void PageSetup()
        {
            this.UpdatePrintPreview(null, null);
            lvPrinter.PageSetup();
            this.UpdatePrintPreview(null, null);
        }

        /// <summary>
        /// Images are looked up by key. A key missing from the list gives that item no image, and
        /// the other items are still set.
        /// </summary>
        private void UpdateIcons(ImageList _iconsList)
        {
            if (_iconsList != null)
            {
                this.tsPrint.Image = _iconsList.Images["Print"];
                this.tsPrintPreview.Image = _iconsList.Images["PrintPreview"];
                this.tsPageSetup.Image = _iconsList.Images["PageSetup"];
                this.tsEditHandNotes.Image = _iconsList.Images["Notes"];
                this.tsDeleteHandNotes.Image = _iconsList.Images["DeleteNotes"];                
                this.tsLuckometer.Image = _iconsList.Images["Luckometer"];
            }
        }
        
        /// <summary>
        /// The notes pair shows for HandPlayers, Opponents, Sessions, Sites and Tournaments, and
        /// the luckometer shows for Opponents, Positions, Sessions, Sites, Stakes and Tournaments.
        /// Stakes gets notes labels even though those items stay hidden. The print items are never
        /// changed here, so they show for every type.
        /// </summary>
        private void UpdateRightClickMenu(OLVDataType _newType)
        {
            switch (_newType)
            {
                case OLVDataType.HandPlayers :
                    tsDeleteHandNotes.Visible = true;
                    tsEditHandNotes.Visible = true;
                    tsEditHandNotes.Text = "&Edit Hand Notes...";
                    tsDeleteHandNotes.Text = "&Delete Hand Notes";
                    tsLuckometer.Visible = false;
                    tsSep1.Visible = true;
                    tsSep2.Visible = false;
                    break;
                case OLVDataType.HoleCards :
                    tsDeleteHandNotes.Visible = false;
                    tsEditHandNotes.Visible = false;
                    tsLuckometer.Visible = false;
                    tsSep1.Visible = false;
                    tsSep2.Visible = false;
                    break;
                case OLVDataType.Opponents :
                    tsDeleteHandNotes.Visible = true;
                    tsEditHandNotes.Visible = true;
                    tsEditHandNotes.Text = "&Edit Opponent Notes...";
                    tsDeleteHandNotes.Text = "&Delete Opponent Notes";
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = true;
                    tsSep2.Visible = true;
                    break;
                case OLVDataType.Positions :
                    tsDeleteHandNotes.Visible = false;
                    tsEditHandNotes.Visible = false;
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = false;
                    tsSep2.Visible = true;
                    break;
                case OLVDataType.Sessions :
                    tsDeleteHandNotes.Visible = true;
                    tsEditHandNotes.Visible = true;
                    tsEditHandNotes.Text = "&Edit Session Notes...";
                    tsDeleteHandNotes.Text = "&Delete Session Notes";
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = true;
                    tsSep2.Visible = true;
                    break;
                case OLVDataType.Sites :
                    tsDeleteHandNotes.Visible = true;
                    tsEditHandNotes.Visible = true;
                    tsEditHandNotes.Text = "&Edit Site Notes...";
                    tsDeleteHandNotes.Text = "&Delete Site Notes";
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = true;
                    tsSep2.Visible = true;
                    break;                    
                case OLVDataType.Stakes :
                    tsDeleteHandNotes.Visible = false;
                    tsEditHandNotes.Visible = false;
                    tsEditHandNotes.Text = "&Edit Stakes Notes...";
                    tsDeleteHandNotes.Text = "&Delete Stakes Notes";
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = false;
                    tsSep2.Visible = true;
                    break;
                case OLVDataType.Tournaments :
                    tsDeleteHandNotes.Visible = true;
                    tsEditHandNotes.Visible = true;
                    tsEditHandNotes.Text = "&Edit Tournament Notes...";
                    tsDeleteHandNotes.Text = "&Delete Tournament Notes";
                    tsLuckometer.Visible = true;
                    tsSep1.Visible = true;
                    tsSep2.Visible = true;
                    break;
                case OLVDataType.TournamentRankings :
                    tsDeleteHandNotes.Visible = false;
                    tsEditHandNotes.Visible = false;
                    tsLuckometer.Visible = false;
                    tsSep1.Visible = false;
                    tsSep2.Visible = false;
                    break;
            }
        }
        
        /// <summary>
        /// Sets the header from Title, the footer from the product name, a fixed watermark text,
        /// and fixed options: the whole list is printed, it is not shrunk, and the column header
        /// repeats on every page. It then applies minimal formatting, so every print path uses the
        /// same look. It has an event-handler signature but is always called with nulls here.
        /// </summary>
        private void UpdatePrintPreview(object sender, System.EventArgs e)
        {
            lvPrinter.Header = _title;
            lvPrinter.Footer = "Generated by : " + this.AssemblyProduct;
            lvPrinter.Watermark = "Evaluation version";

            lvPrinter.IsShrinkToFit = false;
            lvPrinter.IsListHeaderOnEachPage = true;
            lvPrinter.IsPrintSelectionOnly = false;

            ApplyMinimalFormatting();
            printPreviewControl.InvalidatePreview();
        }


        /// <summary>
        /// Replaces every block format with a fresh one. The header gets black text, no background
        /// and a thin bottom rule, the footer keeps its defaults, group headers get a gray-to-white
        /// gradient border underneath, and the list header has no background. Because
        /// UpdatePrintPreview calls it, this is the look that Print, PrintPreview and PageSetup
        /// use.
        /// </summary>
        public void ApplyMinimalFormatting()
        {
            this.lvPrinter.CellFormat = null;
            this.lvPrinter.ListFont = new Font("Tahoma", 9);

            this.lvPrinter.HeaderFormat = BlockFormat.Header();
            this.lvPrinter.HeaderFormat.TextBrush = System.Drawing.Brushes.Black;
            this.lvPrinter.HeaderFormat.BackgroundBrush = null;
            this.lvPrinter.HeaderFormat.SetBorderPen(Sides.Bottom, new Pen(Color.Black, 0.5F));

            this.lvPrinter.FooterFormat = BlockFormat.Footer();

            this.lvPrinter.GroupHeaderFormat = BlockFormat.GroupHeader();
            this.lvPrinter.GroupHeaderFormat.SetBorder(Sides.Bottom, 2,
                    new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.Gray, Color.White, LinearGradientMode.Horizontal));

            this.lvPrinter.ListHeaderFormat = BlockFormat.ListHeader();
            this.lvPrinter.ListHeaderFormat.BackgroundBrush = null;

            this.lvPrinter.WatermarkFont = new Font("Comic Sans MS", 50);
            this.lvPrinter.WatermarkColor = Color.Empty;
        }

        /// <summary>
        /// Sets a gradient header and footer, a grid pen and no watermark font. These settings last
        /// only until the next Print, PrintPreview or PageSetup, because each of them reapplies
        /// minimal formatting through UpdatePrintPreview.
        /// </summary>
        public void ApplyModernFormatting()
        {
            this.lvPrinter.CellFormat = null;
            this.lvPrinter.ListFont = new Font("Ms Sans Serif", 9);
            this.lvPrinter.ListGridPen = new Pen(Brushes.DarkGray, 0.5F);

            this.lvPrinter.HeaderFormat = BlockFormat.Header(new Font("Verdana", 24, FontStyle.Bold));
            this.lvPrinter.HeaderFormat.BackgroundBrush =
                    new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.DarkBlue, Color.White, LinearGradientMode.Horizontal);

            this.lvPrinter.FooterFormat = BlockFormat.Footer();
            this.lvPrinter.FooterFormat.BackgroundBrush =
                    new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.White, Color.DarkBlue, LinearGradientMode.Horizontal);

            this.lvPrinter.GroupHeaderFormat = BlockFormat.GroupHeader();

            this.lvPrinter.ListHeaderFormat = BlockFormat.ListHeader(new Font("Verdana", 12));
            
            this.lvPrinter.WatermarkFont = null;
            this.lvPrinter.WatermarkColor = Color.Empty;
        }
        
        /// <summary>
        /// Sets large header and footer fonts, gradient and hatched borders and a red watermark.
        /// Like ApplyModernFormatting, it is overwritten by UpdatePrintPreview on each print path.
        /// </summary>
        public void ApplyOverTheTopFormatting()
        {
            this.lvPrinter.CellFormat = null;
            this.lvPrinter.ListFont = new Font("Ms Sans Serif", 9);
            this.lvPrinter.ListGridPen = new Pen(Brushes.Blue, 0.5F);

            this.lvPrinter.HeaderFormat = BlockFormat.Header(new Font("Comic Sans MS", 36));
            this.lvPrinter.HeaderFormat.TextBrush = 
                    new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.Black, Color.Blue, LinearGradientMode.Horizontal);
            this.lvPrinter.HeaderFormat.SetBorder(Sides.All, 10,
            		new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.Purple, Color.Pink, LinearGradientMode.Horizontal));

            this.lvPrinter.FooterFormat = BlockFormat.Footer(new Font("Comic Sans MS", 12));
            this.lvPrinter.FooterFormat.TextBrush = Brushes.Blue;
            this.lvPrinter.FooterFormat.BackgroundBrush =                                                         
                    new LinearGradientBrush(new Rectangle(0, 0, 1, 1), Color.Gold, Color.Green, LinearGradientMode.Horizontal);
            // An alpha of 128 out of 255 makes this footer border roughly half transparent.
            this.lvPrinter.FooterFormat.SetBorder(Sides.All, 5, new SolidBrush(Color.FromArgb(128, Color.Green)));

            this.lvPrinter.GroupHeaderFormat = BlockFormat.GroupHeader();
            this.lvPrinter.GroupHeaderFormat.SetBorder(Sides.Bottom, 5, new HatchBrush(HatchStyle.LargeConfetti, Color.Blue, Color.Empty));

            this.lvPrinter.ListHeaderFormat = BlockFormat.ListHeader(new Font("Comic Sans MS", 12));
            this.lvPrinter.ListHeaderFormat.BackgroundBrush = Brushes.PowderBlue;
            this.lvPrinter.ListHeaderFormat.TextBrush = Brushes.Black;

            this.lvPrinter.WatermarkFont = new Font("Comic Sans MS", 72);
            this.lvPrinter.WatermarkColor = Color.Red;
        }
        #endregion

        #region Disposer
        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then always lets ObjectListView release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Single selection is what lets the notes and luckometer handlers read only the first
        /// selected row. Hooking CellRightClick here is what makes the row menu appear, and the
        /// empty-list message shows whenever no rows are loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Activation = ItemActivation.OneClick;
            this.EmptyListMsg = "Error : No data found!";
            this.FullRowSelect = true;
            this.HasCollapsibleGroups = false;
            this.HeaderWordWrap = true;
            this.HotTracking = true;
            this.HoverSelection = true;
            this.MultiSelect = false;
            this.ShowGroups = false;
            this.ShowImagesOnSubItems = true;
            this.OwnerDraw = true;
            this.TintSortColumn = true;
            this.UseCellFormatEvents = true;
            this.UseCompatibleStateImageBehavior = false;
            this.ShowCommandMenuOnRightClick = true;
            this.View = System.Windows.Forms.View.Details;
            this.CellRightClick += new EventHandler<CellRightClickEventArgs>(this.OLVBaseObject_CellRightClick);
        }
        #endregion
    }
}
