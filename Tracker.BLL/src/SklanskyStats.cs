/*
 * Carries one row of per-group statistics: the group key, its number and name, a luck score and a
 * hand count. Create builds it from a row through Populate, and each property raises a change
 * notification only when its value changes.
 */
using System;
using System.Data;
using Tracker.DAL;
namespace Tracker.BLL
{
    public class SklanskyStats : TrackerEntityBase
    {
        #region ' --- constructors etc --- '
        public SklanskyStats()
        {
        }
        #endregion
        #region ' --- properties --- '
        private int _sklanskyID;
        public int SklanskyID
        {
            get { return _sklanskyID; }
            set
            {
                if (_sklanskyID != value)
                {
                    _sklanskyID = value;
                    NotifyChanged("SklanskyID");
                }
            }
        }
        private int _number;
        public int Number
        {
            get { return _number; }
            set
            {
                if (_number != value)
                {
                    _number = value;
                    NotifyChanged("Number");
                }
            }
        }
        /// <summary>
        /// Starts as an empty string so it is not null before Populate runs.
        /// </summary>
        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyChanged("Name");
                }
            }
        }
        private int _luckScore;
        public int LuckScore
        {
            get { return _luckScore; }
            set
            {
                if (_luckScore != value)
                {
                    _luckScore = value;
                    NotifyChanged("LuckScore");
                }
            }
        }
        private int _numHands;
        public int NumHands
        {
            get { return _numHands; }
            set
            {
                if (_numHands != value)
                {
                    _numHands = value;
                    NotifyChanged("NumHands");
                }
            }
        }
        #endregion
        #region ' --- public methods --- '
        /// <summary>
        /// Expects a row holding the SklanskyID, Number, Name, LuckScore and NumHands columns; a
        /// missing one makes the row indexer throw ArgumentException.
        /// </summary>
        public static SklanskyStats Create(DataRow sklanskyGroupRow)
        {
            SklanskyStats sklanskyStats = new SklanskyStats();
            sklanskyStats.Populate(sklanskyGroupRow);

            return sklanskyStats;
        }
        public bool Save()
        {
            bool result = true;

            return result;
        }
        #endregion
        #region ' --- private methods ---'
        /// <summary>
        /// Integer columns go through Convert.ToInt32, so a DBNull in any of them throws
        /// InvalidCastException and leaves the earlier properties already set; Name is trimmed of
        /// surrounding spaces. Each assignment runs the property setter, so a change notification
        /// fires for every value that differs from the default.
        /// </summary>
        private void Populate(DataRow sklanskyGroupRow)
        {
            this.SklanskyID = Convert.ToInt32(sklanskyGroupRow["SklanskyID"]);        
            this.Number = Convert.ToInt32(sklanskyGroupRow["Number"]);
            this.Name = sklanskyGroupRow["Name"].ToString().Trim();
            this.LuckScore = Convert.ToInt32(sklanskyGroupRow["LuckScore"]);
            this.NumHands = Convert.ToInt32(sklanskyGroupRow["NumHands"]);
        }
        #endregion
    }
}
