/*
 * Holds one row of a read-only lookup of groups: ID, number, name, luck score and hand count, each
 * with a setter that notifies only on change. Create fills an instance from a data row, and Save
 * is a no-op that reports success.
 */
using System;

namespace Tracker.BLL
{
    public class SklanskyGroup : TrackerEntityBase
    {
        #region Fields
        private int _sklanskyID;
        private int _number;
        private int _luckScore;
        private int _numHands;
        private string _name = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// The parameterless constructor leaves Name empty and the numbers at 0 until the setters
        /// or Populate fill them.
        /// </summary>
        public SklanskyGroup() { }
        #endregion

        #region Properties
        public int SklanskyID
        {
            get { return _sklanskyID; }
            set
            {
                if(_sklanskyID != value)
                {
                    _sklanskyID = value;
                    this.NotifyChanged("SklanskyID");
                }
            }
        }
        public int Number
        {
            get { return _number; }
            set
            {
                if(_number != value)
                {
                    _number = value;
                    this.NotifyChanged("Number");
                }
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                if(_name != value)
                {
                    _name = value;
                    this.NotifyChanged("Name");
                }
            }
        }
        public int LuckScore
        {
            get { return _luckScore; }
            set
            {
                if(_luckScore != value)
                {
                    _luckScore = value;
                    this.NotifyChanged("LuckScore");
                }
            }
        }
        public int NumHands
        {
            get { return _numHands; }
            set
            {
                if(_numHands != value)
                {
                    _numHands = value;
                    this.NotifyChanged("NumHands");
                }
            }
        }
        #endregion

        #region Factory methods
        /// <summary>
        /// Creates group from data row
        /// </summary>
        /// <param name="sklanskyGroupRow"></param>
        /// <returns></returns>
        public static SklanskyGroup Create(System.Data.DataRow sklanskyGroupRow)
        {
            SklanskyGroup st = new SklanskyGroup();
            st.Populate(sklanskyGroupRow);
            return st;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Always returns true without calling the data layer or EndEdit, so callers that save a
        /// mix of entities get success for these groups even after edits.
        /// </summary>
        public bool Save()
        {
            bool success = true;
            // Cannot edit lookup table in this manner
            return success;
        }
        #endregion

        #region Private
        /// <summary>
        /// Populates class from data row
        /// </summary>
        /// <param name="sklanskyGroupRow"></param>
        private void Populate(System.Data.DataRow sklanskyGroupRow)
        {
            // Read properties from row
            this.SklanskyID = Convert.ToInt32(sklanskyGroupRow["SklanskyID"]);
            // Every column goes through Convert.ToInt32 except Name, so a DBNull in any numeric
            // column throws InvalidCastException.
            this.Number = Convert.ToInt32(sklanskyGroupRow["Number"]);
            // Name is trimmed, and a DBNull name becomes an empty string through ToString.
            this.Name = sklanskyGroupRow["Name"].ToString().Trim();
            this.LuckScore = Convert.ToInt32(sklanskyGroupRow["LuckScore"]);
            // Unlike the other entities' Populate methods, this one leaves IsNew as it was, which
            // has no effect here because Save ignores the flags.
            this.NumHands = Convert.ToInt32(sklanskyGroupRow["NumHands"]);
        }
        #endregion
    }
}
