/*
 * Holds one limit type as an ID and a text description. It is built either by fetching a row by ID
 * through the data layer or from a row the caller supplies, and both routes fill the fields
 * through the property setters in Populate.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class LimitType : TrackerEntityBase
    {
        private int _limitTypeID;

        private string _description = string.Empty;

        public LimitType()
        {
        }

        public int LimitTypeID
        {
            get
            {
                return this._limitTypeID;
            }
            set
            {
                if (this._limitTypeID != value)
                {
                    this._limitTypeID = value;
                    this.NotifyChanged(new string[]
                    {
                        "LimitTypeID"
                    });
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                // String inequality compares by value, so reassigning equal text raises no
                // notification, while setting null over the initial empty string does.
                if (this._description != value)
                {
                    this._description = value;
                    this.NotifyChanged(new string[]
                    {
                        "Description"
                    });
                }
            }
        }

        public static LimitType Create(int limitTypeID)
        {
            LimitType limitType = new LimitType();
            DataRow limitTypeRow = limitType.Retrieve(limitTypeID);
            if (limitTypeRow != null)
            {
                limitType.Populate(limitTypeRow);
            }
            else
            {
                // A missing ID gives null, not an empty object.
                limitType = null;
            }
            return limitType;
        }

        /// <summary>
        /// The row must have LimitTypeID and Description columns, or the DataRow indexer throws.
        /// </summary>
        public static LimitType Create(DataRow limitTypeRow)
        {
            LimitType limitType = new LimitType();
            limitType.Populate(limitTypeRow);
            return limitType;
        }

        public bool Save()
        {
            bool retVal = true;
            return retVal;
        }

        private DataRow Retrieve(int limitTypeID)
        {
            Tracker.DAL.LimitType dataAccessLayerObject = new Tracker.DAL.LimitType();
            DataRow retVal = dataAccessLayerObject.GetByID(limitTypeID);
            return retVal;
        }

        private void Populate(DataRow limitTypeRow)
        {
            this.LimitTypeID = Convert.ToInt32(limitTypeRow["LimitTypeID"]);
            // A DBNull description becomes an empty string through ToString, and surrounding
            // whitespace is trimmed. LimitTypeID has no such fallback, because Convert.ToInt32
            // throws on DBNull.
            this.Description = limitTypeRow["Description"].ToString().Trim();
        }
    }
}
