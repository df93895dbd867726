/*
 * Holds one stored settings record keyed by OptionsID: hand replay display toggles, filter IDs and
 * dates, graph axes and flag sets, grouping modes, tip settings and layout splitter positions.
 * Create(int) asks the data-layer Options class for the row through Retrieve and fills the object
 * with Populate, or Create(DataRow) fills it from a row the caller already has. Every property
 * setter raises NotifyChanged only when the new value differs, so the assignments in Populate go
 * through the same notification path as later edits. Save writes every field back in one
 * positional Update call and has no insert or delete path.
 */
using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL
{
    public class Options : TrackerEntityBase
    {
        #region enums
        /// <summary>
        /// Bit flags whose values are powers of two, so several graphs can be combined. For
        /// example, TotalProfit | WOSDProfit = 1 | 4 = 5, which Save stores as the int 5 and
        /// Populate casts back. Test a single graph with HasFlag or a bitwise AND.
        /// </summary>
        [FlagsAttribute]
        public enum GraphTypes { TotalProfit = 1, WSDProfit = 2, WOSDProfit = 4, TournyProfit = 8 }
        /// <summary>
        /// ExcludeRake = 1 is the only declared flag, so a stored value of 0 means no option is
        /// set.
        /// </summary>
        [FlagsAttribute]
        public enum GraphOptions { ExcludeRake = 1 };
        /// <summary>
        /// These plain enums have explicit values because Save stores them as ints and Populate
        /// casts the int back. Renumbering a member would change the meaning of stored rows.
        /// </summary>
        public enum XAxisType { NumHands = 0, DateTime = 1 };
        public enum YAxisType { Profit = 0, BBProfit = 1 };

        public enum CardDisplayGroupingType { Standard = 0, Sklansky = 1 };
        public enum PosDisplayGroupingType { Position = 0, PositionType = 1 };

        public enum HandDistributionGraphTypes { BarChart = 0, PieChart = 1 };

        #endregion

        #region Member Variables

        /// <summary>
        /// The key passed to Update. Save identifies the row to change only by this value.
        /// </summary>
        private int _optionsID;
        /// <summary>
        /// Hand replay toggles, read with Convert.ToBoolean, which also accepts numeric column
        /// values and treats any nonzero value as true.
        /// </summary>
        private bool _hrShowHeroCards;
        private bool _hrShowOppCards;
        private bool _hrShowEquity;
        private int _hrReplayTime;
        /// <summary>
        /// Filter IDs are plain ints with no null form. Populate reads them with Convert.ToInt32,
        /// which throws InvalidCastException on DBNull.
        /// </summary>
        private int _fltPlayerID;
        /// <summary>
        /// Filter dates are plain DateTime values converted without null handling, so a null date
        /// column makes Convert.ToDateTime throw.
        /// </summary>
        private DateTime _fltStartDate;
        private DateTime _fltEndDate;
        private int _fltSiteID;
        private int _fltGameTypeID;
        private int _fltRingTypeID;
        private int _fltOpponentID;
        /// <summary>
        /// Enum-typed fields hold whatever int the row contained. A cast from int to an enum is not
        /// range-checked, so a value outside the declared members is kept as is.
        /// </summary>
        private XAxisType _gphXAxis;
        private YAxisType _gphYAxis;
        private GraphTypes _gphGraphTypes;
        private GraphOptions _gphOptions;
        private CardDisplayGroupingType _cdsGroupingType;
        private PosDisplayGroupingType _posGroupingType;
        private bool _genShowTips;
        private bool _genBackupImpFiles;
        private int _genNextTip;
        private HandDistributionGraphTypes _hdgGraphType;
        /// <summary>
        /// Index of the last selected tab, stored as an int in LAY_LastTabPage.
        /// </summary>
        private int _layLastTabPage;
        /// <summary>
        /// Splitter positions are stored as doubles, and each maps to a column named differently
        /// from its field, e.g. LAY_HoleCardsTabSplit for this one.
        /// </summary>
        private double _layHCTabSplit;
        private double _layPosTabSplit;
        private double _laySesTabSplit;
        private double _layStakeTabSplit;
        private double _laySiteTabSplit;
        private double _layTournTabSplit;
        private double _layOppTabSplit;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its default: zero IDs, false toggles, DateTime.MinValue dates and
        /// enum value 0. For GraphTypes and GraphOptions, 0 is not a declared member and means no
        /// flags are set.
        /// </summary>
        public Options()
        {
        }
        #endregion

        #region Public Properties

        public int OptionsID
        {
            get { return _optionsID; }
            set
            {
                // Every setter in this class follows this pattern: assign and raise NotifyChanged
                // with the property name only when the value differs, so assigning the same value
                // twice notifies once.
                if (_optionsID != value)
                {
                    _optionsID = value;
                    NotifyChanged("OptionsID");
                }
            }
        }

        public bool HRShowHeroCards
        {
            get { return this._hrShowHeroCards; }
            set
            {
                if (this._hrShowHeroCards != value)
                {
                    this._hrShowHeroCards = value;
                    NotifyChanged("HRShowHeroCards");
                }
            }
        }
        
        public bool HRShowOppCards
        {
            get { return this._hrShowOppCards; }
            set
            {
                if (this._hrShowOppCards != value)
                {
                    this._hrShowOppCards = value;
                    NotifyChanged("HRShowOppCards");
                }
            }
        }
        
        public bool HRShowEquity
        {
            get { return this._hrShowEquity; }
            set
            {
                if (this._hrShowEquity != value)
                {
                    this._hrShowEquity = value;
                    NotifyChanged("HRShowEquity");
                }
            }
        }
        
        public int HRReplayTime
        {
            get { return this._hrReplayTime; }
            set
            {
                if (this._hrReplayTime != value)
                {
                    this._hrReplayTime = value;
                    NotifyChanged("HRReplayTime");
                }
            }
        }
        
        public int FltPlayerID
        {
            get { return this._fltPlayerID; }
            set
            {
                if (this._fltPlayerID != value)
                {
                    this._fltPlayerID = value;
                    NotifyChanged("FltPlayerID");
                }
            }
        }
        
        public DateTime FltStartDate
        {
            get { return this._fltStartDate; }
            set
            {
                if (this._fltStartDate != value)
                {
                    this._fltStartDate = value;
                    NotifyChanged("FltStartDate");
                }
            }
        }
       
        public DateTime FltEndDate
        {
            get { return this._fltEndDate; }
            set
            {
                if (this._fltEndDate != value)
                {
                    this._fltEndDate = value;
                    NotifyChanged("FltEndDate");
                }
            }
        }
        
        public int FltSiteID
        {
            get { return this._fltSiteID; }
            set
            {
                if (this._fltSiteID != value)
                {
                    this._fltSiteID = value;
                    NotifyChanged("FltSiteID");
                }
            }
        }
        
        public int FltGameTypeID
        {
            get { return this._fltGameTypeID; }
            set
            {
                if (this._fltGameTypeID != value)
                {
                    this._fltGameTypeID = value;
                    NotifyChanged("FltGameTypeID");
                }
            }
        }
        
        public int FltRingTypeID
        {
            get { return this._fltRingTypeID; }
            set
            {
                if (this._fltRingTypeID != value)
                {
                    this._fltRingTypeID = value;
                    NotifyChanged("FltRingTypeID");
                }
            }
        }

        public int FltOpponentID
        {
            get { return this._fltOpponentID; }
            set
            {
                if (this._fltOpponentID != value)
                {
                    this._fltOpponentID = value;
                    NotifyChanged("FltOpponentID");
                }
            }
        }

        public XAxisType GphXAxis
        {
            get { return this._gphXAxis; }
            set
            {
                if (this._gphXAxis != value)
                {
                    this._gphXAxis = value;
                    NotifyChanged("GphXAxis");
                }
            }
        }

        public YAxisType GphYAxis
        {
            get { return this._gphYAxis; }
            set
            {
                if (this._gphYAxis != value)
                {
                    this._gphYAxis = value;
                    NotifyChanged("GphYAxis");
                }
            }
        }
        
        /// <summary>
        /// Holds a combination of GraphTypes flags. != compares the whole combined value, so adding
        /// or removing any single flag raises a notification.
        /// </summary>
        public GraphTypes GphGraphTypes
        {
            get { return this._gphGraphTypes; }
            set
            {
                if (this._gphGraphTypes != value)
                {
                    this._gphGraphTypes = value;
                    NotifyChanged("GphGraphTypes");
                }
            }
        }
        
        public GraphOptions GphOptions
        {
            get { return this._gphOptions; }
            set
            {
                if (this._gphOptions != value)
                {
                    this._gphOptions = value;
                    NotifyChanged("GphOptions");
                }
            }
        }
        
        /// <summary>
        /// Each grouping mode chooses between two declared values, and Populate casts the stored
        /// int without checking it against them.
        /// </summary>
        public CardDisplayGroupingType CdsGroupingType
        {
            get { return this._cdsGroupingType; }
            set
            {
                if (this._cdsGroupingType != value)
                {
                    this._cdsGroupingType = value;
                    NotifyChanged("CdsGroupingType");
                }
            }
        }
        
        public PosDisplayGroupingType PosGroupingType
        {
            get { return this._posGroupingType; }
            set
            {
                if (this._posGroupingType != value)
                {
                    this._posGroupingType = value;
                    NotifyChanged("PosGroupingType");
                }
            }
        }
        
        public bool GenShowTips
        {
            get { return this._genShowTips; }
            set
            {
                if (this._genShowTips != value)
                {
                    this._genShowTips = value;
                    NotifyChanged("GenShowTips");
                }
            }
        }
        
        public bool GenBackupImpFiles
        {
            get { return this._genBackupImpFiles; }
            set
            {
                if (this._genBackupImpFiles != value)
                {
                    this._genBackupImpFiles = value;
                    NotifyChanged("GenBackupImpFiles");
                }
            }
        }
        
        public int GenNextTip
        {
            get { return this._genNextTip; }
            set
            {
                if (this._genNextTip != value)
                {
                    this._genNextTip = value;
                    NotifyChanged("GenNextTip");
                }
            }
        }
        
        public HandDistributionGraphTypes HdgGraphType
        {
            get { return this._hdgGraphType; }
            set
            {
                if (this._hdgGraphType != value)
                {
                    this._hdgGraphType = value;
                    NotifyChanged("HdgGraphType");
                }
            }
        }

        public int LayLastTabPage
        {
            get { return this._layLastTabPage; }
            set
            {
                if (this._layLastTabPage != value)
                {
                    this._layLastTabPage = value;
                    NotifyChanged("LayLastTabPage");
                }
            }
        }
        
        public double LayHCTabSplit
        {
            get { return this._layHCTabSplit; }
            set
            {
                // For double properties != is an exact comparison. Any rounding difference counts
                // as a change, and assigning NaN notifies every time because NaN never equals
                // itself.
                if (this._layHCTabSplit != value)
                {
                    this._layHCTabSplit = value;
                    NotifyChanged("LayHCTabSplit");
                }
            }
        }
        
        public double LayPosTabSplit
        {
            get { return this._layPosTabSplit; }
            set
            {
                if (this._layPosTabSplit != value)
                {
                    this._layPosTabSplit = value;
                    NotifyChanged("LayPosTabSplit");
                }
            }
        }
        
        public double LaySesTabSplit
        {
            get { return this._laySesTabSplit; }
            set
            {
                if (this._laySesTabSplit != value)
                {
                    this._laySesTabSplit = value;
                    NotifyChanged("LaySesTabSplit");
                }
            }
        }
        
        public double LayStakeTabSplit
        {
            get { return this._layStakeTabSplit; }
            set
            {
                if (this._layStakeTabSplit != value)
                {
                    this._layStakeTabSplit = value;
                    NotifyChanged("LayStakeTabSplit");
                }
            }
        }
        
        public double LaySiteTabSplit
        {
            get { return this._laySiteTabSplit; }
            set
            {
                if (this._laySiteTabSplit != value)
                {
                    this._laySiteTabSplit = value;
                    NotifyChanged("LaySiteTabSplit");
                }
            }
        }
        
        public double LayTournTabSplit
        {
            get { return this._layTournTabSplit; }
            set
            {
                if (this._layTournTabSplit != value)
                {
                    this._layTournTabSplit = value;
                    NotifyChanged("LayTournTabSplit");
                }
            }
        }

        public double LayOppTabSplit
        {
            get { return this._layOppTabSplit; }
            set
            {
                if (this._layOppTabSplit != value)
                {
                    this._layOppTabSplit = value;
                    NotifyChanged("LayOppTabSplit");
                }
            }
        }
 
        #endregion

        #region Public Methods

        /// <summary>
        /// takes the load information and creates a valid Options object
        /// </summary>
        public static Options Create(int optionsID)
        {
            // Retrieve is an instance method, so an empty object is built first just to fetch the
            // row.
            Options options = new Options();
            DataRow optionsRow = options.Retrieve(optionsID);

            // A missing row yields null rather than an empty Options, so callers must check the
            // result before using it.
            if (optionsRow != null)
                options.Populate(optionsRow);
            else
                options = null;
            return options;
        }

        /// <summary>
        /// Does no lookup and never returns null. It expects a non-null row containing every column
        /// that Populate reads.
        /// </summary>
        public static Options Create(DataRow optionsRow)
        {
            Options options = new Options();
            options.Populate(optionsRow);
            return options;
        }
        #endregion

        #region Options Methods
        /// <returns>true on succesful save</returns>
        public bool Save()
        {
            // Returns true only when, after EndEdit, the object is not editing, is valid, is not
            // deleted or is new, is dirty, and Update reports success. An unchanged object returns
            // false without any data-layer call.
            bool success = false;
            this.EndEdit();

            if (!IsEditing && IsValid)
            {
                Tracker.DAL.Options options = new Tracker.DAL.Options();
                // Passes for any object that is not deleted and for any new one. Only the IsDirty
                // branch below writes, so IsNew alone never leads to an insert here.
                if (!IsDeleted || IsNew)
                {
                    if (IsDirty)
                    {
                        // Arguments are positional and must stay in the order Update expects. Enum
                        // values are cast to int to match what Populate reads, and the flag enums
                        // pass their combined bit value, e.g. 5 for TotalProfit plus WOSDProfit.
                        if (options.Update(OptionsID, HRShowHeroCards, HRShowOppCards, HRShowEquity, HRReplayTime,
                            FltPlayerID, FltStartDate, FltEndDate, FltSiteID, FltGameTypeID, FltRingTypeID, FltOpponentID,
                            (int)GphXAxis, (int)GphYAxis, (int)GphGraphTypes, (int)GphOptions,
                            (int)CdsGroupingType, (int)PosGroupingType,
                            GenShowTips, GenBackupImpFiles, GenNextTip, (int)HdgGraphType,
                            LayLastTabPage, LayHCTabSplit, LayPosTabSplit, LaySesTabSplit, LayStakeTabSplit, LaySiteTabSplit,
                            LayTournTabSplit, LayOppTabSplit))
                            success = true;
                    }
                }
            }
            return success;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns whatever GetByID returns, and Create(int) treats a null result as not found.
        /// </summary>
        private DataRow Retrieve(int optionsID)
        {
            DAL.Options options = new DAL.Options();
            DataRow optionsRow = options.GetByID(optionsID);
            return optionsRow;
        }

        /// <summary>
        /// Copies each column into its property through the setters, so each differing value raises
        /// NotifyChanged during loading. The Convert calls throw on DBNull, so every column read
        /// here must be non-null, and a column name not in the row makes the DataRow indexer throw.
        /// </summary>
        private void Populate(DataRow optionsRow)
        {
            this.OptionsID = Convert.ToInt32(optionsRow["OptionsID"]);
            this.HRShowHeroCards = Convert.ToBoolean(optionsRow["HR_ShowHeroCards"]);
            this.HRShowOppCards = Convert.ToBoolean(optionsRow["HR_ShowOppCards"]);
            this.HRShowEquity = Convert.ToBoolean(optionsRow["HR_ShowEquity"]);
            this.HRReplayTime = Convert.ToInt32(optionsRow["HR_ReplayTime"]);
            this.FltPlayerID = Convert.ToInt32(optionsRow["FLT_PlayerID"]);
            this.FltStartDate = Convert.ToDateTime(optionsRow["FLT_StartDate"]);
            this.FltEndDate = Convert.ToDateTime(optionsRow["FLT_EndDate"]);
            this.FltSiteID = Convert.ToInt32(optionsRow["FLT_SiteID"]);
            this.FltGameTypeID = Convert.ToInt32(optionsRow["FLT_GameTypeID"]);
            this.FltRingTypeID = Convert.ToInt32(optionsRow["FLT_RingTypeID"]);
            this.FltOpponentID = Convert.ToInt32(optionsRow["FLT_OpponentID"]);
            // Enum columns are read as int and cast. For example, a GPH_GraphTypes value of 3
            // yields TotalProfit | WSDProfit.
            this.GphXAxis = (XAxisType)Convert.ToInt32(optionsRow["GPH_XAxis"]);
            this.GphYAxis = (YAxisType)Convert.ToInt32(optionsRow["GPH_YAxis"]);
            this.GphGraphTypes = (GraphTypes)Convert.ToInt32(optionsRow["GPH_GraphTypes"]);
            this.GphOptions = (GraphOptions)Convert.ToInt32(optionsRow["GPH_Options"]);
            this.CdsGroupingType = (CardDisplayGroupingType)Convert.ToInt32(optionsRow["CDS_GroupingType"]);
            this.PosGroupingType = (PosDisplayGroupingType)Convert.ToInt32(optionsRow["POS_GroupingType"]);
            this.GenShowTips = Convert.ToBoolean(optionsRow["GEN_ShowTips"]);
            this.GenBackupImpFiles = Convert.ToBoolean(optionsRow["GEN_BackupImpFiles"]);
            this.GenNextTip = Convert.ToInt32(optionsRow["GEN_NextTip"]);
            this.HdgGraphType = (HandDistributionGraphTypes)Convert.ToInt32(optionsRow["HDG_GraphType"]);
            this.LayLastTabPage = Convert.ToInt32(optionsRow["LAY_LastTabPage"]);
            // Column names here are longer than the property names (HoleCards to HC, Positions to
            // Pos, and so on), so keep both sides in step when renaming.
            this.LayHCTabSplit = Convert.ToDouble(optionsRow["LAY_HoleCardsTabSplit"]);
            this.LayPosTabSplit = Convert.ToDouble(optionsRow["LAY_PositionsTabSplit"]);
            this.LaySesTabSplit = Convert.ToDouble(optionsRow["LAY_SessionsTabSplit"]);
            this.LayStakeTabSplit = Convert.ToDouble(optionsRow["LAY_StakesTabSplit"]);
            this.LaySiteTabSplit = Convert.ToDouble(optionsRow["LAY_SitesTabSplit"]);
            this.LayTournTabSplit = Convert.ToDouble(optionsRow["LAY_TournamentsTabSplit"]);
            this.LayOppTabSplit = Convert.ToDouble(optionsRow["LAY_OpponentsTabSplit"]);
            // Set last, once every field is loaded, marking the object as read from storage.
            this.IsNew = false;
        }
        #endregion
    }
}
