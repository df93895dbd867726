/*
 * Holds one rake row: site and limit type keys, a player-count range, a big-blind range and the
 * rake amount, frequency and cap values. Create builds a blank object, and Populate copies each
 * column from the DataRow through the public setters. Each setter stores the value and raises
 * NotifyChanged only when it differs from the current one. Nothing here checks that the Min values
 * are not above the Max values, or picks which row applies to a given table; callers do that with
 * these properties.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class RakeStructure : TrackerEntityBase
    {
        #region Class Definition
        /// <summary>
        /// Key fields for the row; Populate fills them first, before the ranges.
        /// </summary>
        private int _siteID;
        private int _limitTypeID;
        /// <summary>
        /// Bounds of a player-count range, stored exactly as read; whether a bound is inclusive is
        /// not decided here.
        /// </summary>
        private int _numPlayersMin;
        private int _numPlayersMax;
        /// <summary>
        /// Decimal bounds of a big-blind range; the field names spell bigblind in lowercase while
        /// the properties use BigBlind.
        /// </summary>
        private decimal _bigblindMin;
        private decimal _bigblindMax;
        /// <summary>
        /// Decimal values copied from the row as they are; no relation between RakeAmt, Frequency
        /// and MaxRake is enforced or computed here.
        /// </summary>
        private decimal _rakeAmt;
        private decimal _frequency;
        private decimal _maxRake;
        #endregion

        #region Constuctors
        public RakeStructure()
        {

        }
        #endregion

        #region Public Properties
        public int SiteID
        {
            get
            {
                return _siteID;
            }
            set
            {
                if (_siteID != value)
                {
                    _siteID = value;
                    NotifyChanged("SiteID");
                }
            }
        }

        public int LimitTypeID
        {
            get
            {
                return _limitTypeID;
            }
            set
            {
                if (_limitTypeID != value)
                {
                    _limitTypeID = value;
                    NotifyChanged("LimitTypeID");
                }
            }
        }
        /// <summary>
        /// Same compare-then-notify setter; a value equal to the current one, such as 0 on a fresh
        /// object, raises nothing.
        /// </summary>
        public int NumPlayersMin
        {
            get
            {
                return _numPlayersMin;
            }
            set
            {
                if (_numPlayersMin != value)
                {
                    _numPlayersMin = value;
                    NotifyChanged("NumPlayersMin");
                }
            }
        }
        public int NumPlayersMax
        {
            get
            {
                return _numPlayersMax;
            }
            set
            {
                if (_numPlayersMax != value)
                {
                    _numPlayersMax = value;
                    NotifyChanged("NumPlayersMax");
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so 0.50 replacing 0.5 counts as unchanged and the stored
        /// value keeps its old scale.
        /// </summary>
        public decimal BigBlindMin
        {
            get
            {
                return _bigblindMin;
            }
            set
            {
                if (_bigblindMin != value)
                {
                    _bigblindMin = value;
                    NotifyChanged("BigBlindMin");
                }
            }
        }

        public decimal BigBlindMax
        {
            get
            {
                return _bigblindMax;
            }
            set
            {
                if (_bigblindMax != value)
                {
                    _bigblindMax = value;
                    NotifyChanged("BigBlindMax");
                }
            }
        }

        public decimal RakeAmt
        {
            get
            {
                return _rakeAmt;
            }
            set
            {
                if (_rakeAmt != value)
                {
                    _rakeAmt = value;
                    NotifyChanged("RakeAmt");
                }
            }
        }

        public decimal Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                if (_frequency != value)
                {
                    _frequency = value;
                    NotifyChanged("Frequency");
                }
            }
        }
        public decimal MaxRake
        {
            get
            {
                return _maxRake;
            }
            set
            {
                if (_maxRake != value)
                {
                    _maxRake = value;
                    NotifyChanged("MaxRake");
                }
            }
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Builds and fills the object from a row the caller has already fetched; this class offers
        /// no lookup by key.
        /// </summary>
        public static RakeStructure Create(DataRow rakeStructureRow)
        {
            RakeStructure rake = new RakeStructure();
            rake.Populate(rakeStructureRow);
            return rake;
        }

        #endregion

        #region Public Methods
        public bool Save()
        {
            bool success = true;

            return success;
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// All nine columns must be present and non-null, because Convert.ToInt32 and
        /// Convert.ToDecimal throw InvalidCastException on DBNull. An int column given 2.5 rounds
        /// to 2 under Convert's round-half-to-even rule.
        /// </summary>
        private void Populate(DataRow rakeStructureRow)
        {
            this.SiteID = Convert.ToInt32(rakeStructureRow["SiteID"]);
            this.LimitTypeID = Convert.ToInt32(rakeStructureRow["LimitTypeID"]);
            this.NumPlayersMin = Convert.ToInt32(rakeStructureRow["NumPlayersMin"]);
            this.NumPlayersMax = Convert.ToInt32(rakeStructureRow["NumPlayersMax"]);
            this.BigBlindMin = Convert.ToDecimal(rakeStructureRow["BigBlindMin"]);
            this.BigBlindMax = Convert.ToDecimal(rakeStructureRow["BigBlindMax"]);
            this.RakeAmt = Convert.ToDecimal(rakeStructureRow["RakeAmt"]);
            this.Frequency = Convert.ToDecimal(rakeStructureRow["Frequency"]);
            this.MaxRake = Convert.ToDecimal(rakeStructureRow["MaxRake"]);            
        }
        #endregion
    }
}
