/*
 * Docking panel that gathers report filters (player, opponent, date range, site, game type, ring
 * type), writes them into the shared Options object and then raises ProcessUpdateFilters.
 * Assigning Options fills the controls from the stored values, on the UI thread, and Update does
 * the reverse. The three multi-select combos encode their choice as one int: -1 when the "[All
 * ...]" entry at index 0 is checked, otherwise the bitwise OR of the checked IDs. Options has to
 * be set before Update is clicked, because the click handler writes into it without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PresentationControls;
using WeifenLuo.WinFormsUI.Docking;
using Tracker.BLL;

namespace RennoRex
{
    public partial class FiltersPanel : ToolWindow
    {
        /// <summary>
        /// Captured in the constructor from the designer layout and reapplied to the float window
        /// when the panel is shown floating.
        /// </summary>
        private Point initialLocation;
        private Size initialSize;
        public delegate void FiltersUpdatedHandler();
        /// <summary>
        /// Raised after Update has copied every control value into myOptions; it carries no
        /// arguments, so handlers read the new filters from that object.
        /// </summary>
        public event FiltersUpdatedHandler ProcessUpdateFilters;

        private PlayerCollection myPlayers;
        private PlayerCollection myOpponents;
        private GameTypeCollection myGameTypes;
        private RingTypeCollection myRingTypes;
        private SiteCollection mySites;
        private Options myOptions;

        #region Public Properties

        /// <summary>
        /// Setting this repopulates every filter control from the new options, so the panel shows
        /// the stored filters right after assignment.
        /// </summary>
        public Options Options
        {
            get { return myOptions; }
            set 
            {
                myOptions = value;
                InitialiseDataFilters();
            }
        }

        #endregion

        #region Form Stuff

        public FiltersPanel()
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.Manual;
            initialLocation = new Point(this.Location.X, this.Location.Y);
            initialSize = new Size(this.Size.Width, this.Size.Height);
            this.TabPageContextMenu = null;

            AutoHidePortion = Size.Width;

            // Each lookup list gets a sentinel with ID -1 at index 0; the checkbox-combo helpers
            // rely on index 0 being this "all" entry.
            myGameTypes = GameTypeCollection.Create();
            GameType gt = new GameType();
            gt.GameTypeID = -1;
            gt.Description = "[All Game Types]";
            myGameTypes.Insert(0, gt);

            myRingTypes = RingTypeCollection.Create();
            // The first entry loaded from the collection is dropped before the sentinel takes its
            // place at index 0.
            myRingTypes.RemoveAt(0);
            RingType rt = new RingType();
            rt.RingTypeID = -1;
            rt.Description = "[All Ring Types]";
            myRingTypes.Insert(0, rt);

            mySites = SiteCollection.Create();
            Site s = new Site();
            s.SiteID = -1;
            s.Name = "[All Sites]";
            mySites.Insert(0, s);
            // myOptions is still null here, so this only binds the lists; the stored player
            // selection is applied later when Options is set.
            PopulatePlayersList();

        }

        private void FiltersPanel_Shown(object sender, EventArgs e)
        {
             // Acts only when the panel opens floating, moving and sizing the float window back to
             // the bounds captured in the constructor; any other state returns early.
             if (this.DockHandler == null || this.DockHandler.FloatPane == null) return;

                  if (this.DockState == DockState.Float )
                  {
                      FloatWindow fw = this.DockHandler.FloatPane.FloatWindow;

                      if (fw == null) return;

                      fw.SetBounds(initialLocation.X, initialLocation.Y, initialSize.Width, initialSize.Height);
                  }
        }

        private void btnUpdateFilters_Click(object sender, EventArgs e)
        {
            int siteID = GetCheckboxComboCtrlValue<SiteCollection>(mySites, cbCboSite);
            int gameTypeID = GetCheckboxComboCtrlValue<GameTypeCollection>(myGameTypes, cbCboGameType);
            int ringTypeID = GetCheckboxComboCtrlValue<RingTypeCollection>(myRingTypes, cbCboRingType);
            // With nothing selected the opponent filter falls back to -1, the same value the "[All
            // Opponents]" entry carries.
            int opponentID = cboOpponent.SelectedValue != null ? (int)cboOpponent.SelectedValue : -1;
            DateTime dtStart = dtStartDate.Value;
            DateTime dtEnd = dtEndDate.Value;

            // The player ID is only overwritten when the list has entries, so an empty player list
            // keeps the previous player filter.
            if (cboPlayers.Items.Count > 0) myOptions.FltPlayerID = (int)cboPlayers.SelectedValue;
            myOptions.FltSiteID = siteID;
            myOptions.FltStartDate = dtStart;
            myOptions.FltEndDate = dtEnd;
            myOptions.FltGameTypeID = gameTypeID;
            myOptions.FltRingTypeID = ringTypeID;
            myOptions.FltOpponentID = opponentID;

            if (ProcessUpdateFilters != null)
            {
                ProcessUpdateFilters.Invoke();
            }
        }

        #endregion
        #region Data Init

        private void InitialiseDataFilters()
        {
            MethodInvoker del = null;
            // Both populate calls touch controls, so off the UI thread they run through Invoke,
            // which waits for them. Players go first because PopulateOtherFilters selects a player
            // in the list bound there.
            if (this.InvokeRequired)
            {
                if (del == null)
                    del = delegate
                    {
                        PopulatePlayersList();
                        PopulateOtherFilters();
                    };

                this.Invoke(del);
            }
            else
            {
                PopulatePlayersList();
                PopulateOtherFilters();
            }
        }

        private void PopulateOtherFilters()
        {
            // dates
            dtEndDate.Value = myOptions.FltEndDate;
            dtStartDate.Value = myOptions.FltStartDate;

            // sites
            ListSelectionWrapper<Site> siteWrapper = new ListSelectionWrapper<Site>(mySites, "Name");
            cbCboSite.DataSource = siteWrapper;
            cbCboSite.DisplayMemberSingleItem = "Name";
            cbCboSite.DisplayMember = "NameConcatenated";
            cbCboSite.ValueMember = "Selected";

            // gametypes
            ListSelectionWrapper<GameType> gameTypeWrapper = new ListSelectionWrapper<GameType>(myGameTypes, "Description");
            cbCboGameType.DataSource = gameTypeWrapper;
            cbCboGameType.DisplayMemberSingleItem = "Name";
            cbCboGameType.DisplayMember = "NameConcatenated";
            cbCboGameType.ValueMember = "Selected";

            // ringtypes
            ListSelectionWrapper<RingType> ringTypeWrapper = new ListSelectionWrapper<RingType>(myRingTypes, "Description");
            cbCboRingType.DataSource = ringTypeWrapper;
            cbCboRingType.DisplayMemberSingleItem = "Name";
            cbCboRingType.DisplayMember = "NameConcatenated";
            cbCboRingType.ValueMember = "Selected";

            InitCheckboxComboCtrlValues<SiteCollection>(mySites, cbCboSite, myOptions.FltSiteID);
            InitCheckboxComboCtrlValues<GameTypeCollection>(myGameTypes, cbCboGameType, myOptions.FltGameTypeID);
            InitCheckboxComboCtrlValues<RingTypeCollection>(myRingTypes, cbCboRingType, myOptions.FltRingTypeID);

            if (myOptions.FltPlayerID != -1)
                cboPlayers.SelectedValue = myOptions.FltPlayerID;
            else if (cboPlayers.Items.Count > 0) cboPlayers.SelectedIndex = 0;
            // The stored -1 selects the "[All Opponents]" entry that PopulatePlayersList put in
            // this list.
            cboOpponent.SelectedValue = myOptions.FltOpponentID;
        }

        /// <summary>
        /// Checks boxes to match a stored filter value; t only tells which item type the combo
        /// wraps. -1 checks the "all" entry; any other value unchecks it and checks each item whose
        /// positive ID shares a bit with value, so 5 checks IDs 1 and 4 but not 2. This only
        /// round-trips when every ID is a distinct single bit: ID 3 would also be checked for 5,
        /// since 3 &amp; 5 = 1.
        /// </summary>
        private void InitCheckboxComboCtrlValues<T>(T t, CheckBoxComboBox cbCbo, int value)
        {
            if (value == -1)
            {
                cbCbo.CheckBoxItems[0].Checked = true;
            }
            else
            {
                cbCbo.CheckBoxItems[0].Checked = false;
                foreach (CheckBoxComboBoxItem item in cbCbo.CheckBoxItems)
                {
                    if (t is SiteCollection)
                    {
                        // The ID > 0 test keeps the -1 sentinel unchecked, since -1 & value is
                        // nonzero for any positive value.
                        item.Checked = ((ObjectSelectionWrapper<Site>)item.ComboBoxItem).Item.SiteID > 0 && (value & ((ObjectSelectionWrapper<Site>)item.ComboBoxItem).Item.SiteID) > 0;
                    }
                    else if (t is GameTypeCollection)
                    {
                        item.Checked = ((ObjectSelectionWrapper<GameType>)item.ComboBoxItem).Item.GameTypeID > 0 && (value & ((ObjectSelectionWrapper<GameType>)item.ComboBoxItem).Item.GameTypeID) > 0;
                    }
                    else if (t is RingTypeCollection)
                    {
                        item.Checked = ((ObjectSelectionWrapper<RingType>)item.ComboBoxItem).Item.RingTypeID > 0 && (value & ((ObjectSelectionWrapper<RingType>)item.ComboBoxItem).Item.RingTypeID) > 0;
                    }
                }
            }
            
        }

        /// <summary>
        /// Returns -1 when the "all" entry is checked, whatever else is checked; otherwise ORs the
        /// IDs of checked items, so IDs 1 and 4 give 5. With no box checked the result is 0, not
        /// -1.
        /// </summary>
        private int GetCheckboxComboCtrlValue<T>(T t, CheckBoxComboBox cbCbo)
        {
            int result = -1;
            if (!cbCbo.CheckBoxItems[0].Checked)
            {
                result = 0;
                foreach (CheckBoxComboBoxItem item in cbCbo.CheckBoxItems)
                {
                    if (item.Checked)
                    {
                        if (t is SiteCollection)
                            result |= ((ObjectSelectionWrapper<Site>)item.ComboBoxItem).Item.SiteID;
                        else if (t is GameTypeCollection)
                            result |= ((ObjectSelectionWrapper<GameType>)item.ComboBoxItem).Item.GameTypeID;
                        else if (t is RingTypeCollection)
                            result |= ((ObjectSelectionWrapper<RingType>)item.ComboBoxItem).Item.RingTypeID;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds both player lists from fresh collections; DataSource is cleared first so
        /// DisplayMember and ValueMember are set before the new binding.
        /// </summary>
        private void PopulatePlayersList()
        {
            myPlayers = PlayerCollection.Create();
            myPlayers.Sort();
            cboPlayers.DataSource = null;
            cboPlayers.DisplayMember = "Name";
            cboPlayers.ValueMember = "PlayerID";
            cboPlayers.DataSource = myPlayers;
            
            // select the player in accordance with our options
            if (myOptions != null && myOptions.FltPlayerID > 0)
            {
                cboPlayers.SelectedValue = myOptions.FltPlayerID;
            }
            // Opponents load from the same player collection but get a -1 "[All Opponents]" entry
            // at index 0, matching the -1 fallback in Update.
            myOpponents = PlayerCollection.Create();
            Player opp = new Player();
            opp.PlayerID = -1;
            opp.Name = "[All Opponents]";
            myOpponents.Insert(0, opp);
            cboOpponent.DataSource = null;
            cboOpponent.DisplayMember = "Name";
            cboOpponent.ValueMember = "PlayerID";
            cboOpponent.DataSource = myOpponents;
        }

        #endregion

        /// <summary>
        /// Collapses the text selection in each combo's edit box to its start after a resize.
        /// </summary>
        private void FiltersPanel_Resize(object sender, EventArgs e)
        {
            cbCboGameType.Select(0, 0);
            cbCboRingType.Select(0, 0);
            cbCboSite.Select(0, 0);
            cboPlayers.Select(0, 0);
            cboOpponent.Select(0, 0);
        }
    }
}
