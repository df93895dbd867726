/*
 * Represents one currency record with an ID, description, acronym and symbol. It is loaded either
 * by ID through the data layer or straight from a DataRow that a caller such as a collection
 * supplies. Both factories end in Populate, which copies the columns through the property setters.
 * As a result, each assignment that changes a value raises NotifyChanged from the base entity.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    /// <summary>
    /// Summary description for CurrencyType.
    /// </summary>
    public class CurrencyType : TrackerEntityBase
    {
        #region Fields
        private int _currencyTypeID;
        private string _description = string.Empty;
        private string _acronym = string.Empty;
        private string _symbol = string.Empty;
        #endregion


        #region Properties
        public int CurrencyTypeID
        {
            get { return _currencyTypeID; }
            set
            {
                // A value is stored and announced only when it differs. Assigning the current
                // value again raises no notification; the same pattern holds for every setter
                // below.
                if (_currencyTypeID != value)
                {
                    _currencyTypeID = value;
                    NotifyChanged("CurrencyTypeID");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyChanged("Description");
                }
            }
        }

        public string Acronym
        {
            get { return _acronym; }
            set
            {
                if (_acronym != value)
                {
                    _acronym = value;
                    NotifyChanged("Acronym");
                }
            }
        }

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (_symbol != value)
                {
                    _symbol = value;
                    NotifyChanged("Symbol");
                }
            }
        }
        #endregion


        #region Construction
        public CurrencyType() : base() { }
        #endregion


        #region Shared Methods
        //public
        public static CurrencyType Create(int currencyTypeID)
        {
            CurrencyType currencyType = new CurrencyType();
            // Retrieve asks the data layer for the row. A null row makes Create return null rather
            // than a blank object, so callers must check the result.
            DataRow row = currencyType.Retrieve(currencyTypeID);

            if (row != null)
            {
                currencyType.Populate(row);
            }
            else
            {
                currencyType = null;
            }
            return currencyType;
        }

        /// <summary>
        /// No lookup happens here. The row must contain the four columns Populate reads, or
        /// indexing a missing column throws.
        /// </summary>
        public static CurrencyType Create(DataRow currencyTypeRow)
        {
            CurrencyType currencyType = new CurrencyType();
            currencyType.Populate(currencyTypeRow);

            return currencyType;
        }
        #endregion


        #region Instance Methods
        //public
        public bool Save()
        {
            bool result = true;
            return result;
        }

        //private
        private DataRow Retrieve(int currencyTypeID)
        {
            Tracker.DAL.CurrencyType currencyTypeDB = new Tracker.DAL.CurrencyType();
            DataRow row = currencyTypeDB.GetByID(currencyTypeID);

            return row;
        }

        private void Populate(DataRow currencyTypeRow)
        {
            // Convert.ToInt32 throws on a DBNull ID, while the string columns below turn DBNull
            // into an empty string through ToString. Every string is trimmed, so a padded value
            // such as "USD  " is stored as "USD".
            this.CurrencyTypeID = Convert.ToInt32(currencyTypeRow["CurrencyTypeID"]);
            this.Description = currencyTypeRow["Description"].ToString().Trim();
            this.Acronym = currencyTypeRow["Acronym"].ToString().Trim();
            this.Symbol = currencyTypeRow["Symbol"].ToString().Trim();
        }
        #endregion
    }
}
