/*
 * Holds one ring type's ID, description and player bounds. It is loaded either by ID through the
 * DAL accessor or from a row the caller already has. Both Create overloads go through Populate,
 * which assigns values through the change-notifying setters. The ID overload returns null, not an
 * empty object, when no row is found.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    [Serializable()]
    public class RingType : TrackerEntityBase
    {
        #region Class Definition
        private int _ringTypeID;
        private int _minPlayers;
        private int _maxPlayers;
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh object already has a non-null
        /// Description.
        /// </summary>
        private string _description = string.Empty;
        #endregion

        #region Constuctors
        public RingType()
        {
        }
        #endregion

        #region Public Properties
        public int RingTypeID
        {
            get
            {
                return _ringTypeID;
            }
            set
            {
                if (_ringTypeID != value)
                {
                    _ringTypeID = value;
                    NotifyChanged("RingTypeID");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyChanged("Description");
                }
            }
        }

        public int MinPlayers
        {
            get
            {
                return _minPlayers;
            }
            set
            {
                if (_minPlayers != value)
                {
                    _minPlayers = value;
                    NotifyChanged("MinPlayers");
                }
            }
        }

        public int MaxPlayers
        {
            get
            {
                return _maxPlayers;
            }
            set
            {
                if (_maxPlayers != value)
                {
                    _maxPlayers = value;
                    NotifyChanged("MaxPlayers");
                }
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Retrieve runs on the new instance but uses none of its state; when the row is null the
        /// instance is dropped and null is returned, so callers must check the result.
        /// </summary>
        public static RingType Create(int ringTypeID)
        {
            RingType ringType = new RingType();
            DataRow ringTypeRow = ringType.Retrieve(ringTypeID);
            if (ringTypeRow != null)
            {
                ringType.Populate(ringTypeRow);
            }
            else
            {
                ringType = null;
            }
            return ringType;
        }

        /// <summary>
        /// Skips the lookup and fills straight from the given row; conversion errors propagate to
        /// the caller.
        /// </summary>
        public static RingType Create(DataRow ringTypeRow)
        {
            RingType ringType = new RingType();
            ringType.Populate(ringTypeRow);
            return ringType;
        }
        #endregion

        #region Public Methods

        public bool Save()
        {
            bool success = true;
            return success;
        }

        #endregion        

        #region Private Methods
        private void Populate(DataRow ringTypeRow)
        {
            this.RingTypeID = Convert.ToInt32(ringTypeRow["RingTypeID"]);
            // DBNull becomes an empty string through ToString, and surrounding whitespace is
            // trimmed.
            this.Description = ringTypeRow["Description"].ToString().Trim();
            this.MinPlayers = Convert.ToInt32(ringTypeRow["MinPlayers"]);
            this.MaxPlayers = Convert.ToInt32(ringTypeRow["MaxPlayers"]); 
        }
        /// <summary>
        /// Passes back whatever the accessor returns for the ID; the null check is done in Create.
        /// </summary>
        private DataRow Retrieve(int ringTypeID)
        {
            DAL.RingType accessor = new DAL.RingType();
            DataRow ringTypeRow = accessor.GetByID(ringTypeID);
            return ringTypeRow;
        }
        #endregion
    }
}
