/*
 * Persists one named table state as a byte array. Create loads it by name from the data layer, and
 * Save writes it back, inserting a new entity or updating a loaded one that has changed. Populate
 * clears IsNew after a load, which is what routes a later Save to Update instead of Insert.
 */
using System;
using System.Text;
using System.Data;

namespace Tracker.BLL
{
    /// <summary>
    /// Summary description for OLVState.
    /// </summary>
    public class OLVState : TrackerEntityBase
    {
        #region Fields
        private string _olvName;
        private byte[] _olvTableState;           
        #endregion


        #region Properties
        public string OLVName
        {
            get { return _olvName; }
            set
            {
                if (_olvName != value)
                {
                    _olvName = value;
                    NotifyChanged("OLVName");
                }
            }
        }

        public byte[] OLVTableState
        {
            get { return _olvTableState; }
            set
            {
                // Arrays compare by reference here. Assigning a new array with the same bytes
                // still notifies, while changing bytes inside the current array does not.
                if (_olvTableState != value)
                {
                    _olvTableState = value;
                    NotifyChanged("OLVTableState");
                }
            }
        }
        #endregion


        #region Construction
        public OLVState() : base() { }
        #endregion


        #region Shared Methods
        public static OLVState Create(string olvName)
        {
            OLVState olvState = new OLVState();
            DataRow row = olvState.Retrieve(olvName);

            if (row != null)
            {
                olvState.Populate(row);
            }
            else
            {
                // A missing row yields null, not an empty entity, so callers must check before
                // using the result.
                olvState = null;
            }
            return olvState;
        }
        #endregion
        


        #region Instance Methods
        public bool Save()
        {
            bool result = false;
            // EndEdit runs first so pending edits are committed before IsEditing and IsValid are
            // checked.
            EndEdit();
            // Proceeds only when the entity is not editing and is valid. Otherwise Save returns
            // false without touching the database.
            if (!(IsEditing || !IsValid))
            {
                Tracker.DAL.OLVState olvStateDB = new Tracker.DAL.OLVState();
                // A new entity is written even if it is marked deleted. An existing deleted one is
                // skipped, and Save returns false.
                if (!IsDeleted || IsNew)
                {
                    if (IsNew)
                    {
                        if (olvStateDB.Insert(this.OLVName, this.OLVTableState))
                        {
                            //Set the New Flag back to false
                            IsNew = false;
                            result = true;
                        }
                    }
                    else
                    {
                        // An unchanged existing entity is not written and Save returns false, so
                        // false does not always mean a database failure.
                        if (IsDirty)
                        {
                            if (olvStateDB.Update(this.OLVName, this.OLVTableState))
                            {
                                result = true;
                            }
                        }
                    }
                }                
            }
            return result;
        }

        private DataRow Retrieve(string OLVStateName)
        {
            Tracker.DAL.OLVState olvStateDB = new Tracker.DAL.OLVState();
            // The @ prefix is only a verbatim identifier; the name is passed unchanged.
            DataRow row = olvStateDB.GetByID(@OLVStateName);

            return row;
        }

        public static byte[] StrToByteArray(string str)
        {
            // UnicodeEncoding defaults to UTF-16 little-endian, and GetBytes adds no byte order
            // mark. Each char therefore gives two bytes, so "ab" becomes four bytes.
            UnicodeEncoding encoding = new UnicodeEncoding();
            return encoding.GetBytes(str);
        }

        private void Populate(DataRow OLVStateRow)
        {
            this.OLVName = OLVStateRow["OLVName"].ToString().Trim();
            // The cast throws if the column holds DBNull or anything other than a byte array.
            this.OLVTableState = (byte[])OLVStateRow["OLVTableState"];
            // Marks the loaded entity as existing so that a later Save updates rather than
            // inserts.
            this.IsNew = false;
        }
        #endregion
    }
}
