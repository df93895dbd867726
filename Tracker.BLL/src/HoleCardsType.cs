/*
 * Describes one kind of starting hand: its card text, flags for pair, connected, suited and one-
 * or two-gap shapes, a Sklansky group ID and a combination count. Objects come from a data row
 * through Create and Populate, and each property raises a change notification only when its value
 * actually changes.
 */
using System;
using System.Data;
using Tracker.DAL;
namespace Tracker.BLL
{
    public class HoleCardsType : TrackerEntityBase
    {
        #region ' --- constructors etc --- '
        public HoleCardsType()
        {
        }
        #endregion
        #region ' --- properties --- '
        private int _holeCardsTypeID;
        public int HoleCardsTypeID
        {
            get { return _holeCardsTypeID; }
            set
            {
                if (_holeCardsTypeID != value)
                {
                    _holeCardsTypeID = value;
                    NotifyChanged("HoleCardsTypeID");
                }
            }
        }
        /// <summary>
        /// Initialised to an empty string so it is not null before Populate runs.
        /// </summary>
        private string _cards = string.Empty;
        public string Cards
        {
            get { return _cards; }
            set
            {
                if (_cards != value)
                {
                    _cards = value;
                    NotifyChanged("Cards");
                }
            }
        }
        /// <summary>
        /// This and the following flags are set only from the row; the class computes none of them
        /// and does not check them against Cards or against each other.
        /// </summary>
        private bool _isPair;
        public bool IsPair
        {
            get { return _isPair; }
            set
            {
                if (_isPair != value)
                {
                    _isPair = value;
                    NotifyChanged("IsPair");
                }
            }
        }
        private bool _isConnected;
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                if (_isConnected != value)
                {
                    _isConnected = value;
                    NotifyChanged("IsConnected");
                }
            }
        }
        private bool _isSuited;
        public bool IsSuited
        {
            get { return _isSuited; }
            set
            {
                if (_isSuited != value)
                {
                    _isSuited = value;
                    NotifyChanged("IsSuited");
                }
            }
        }
        private bool _is1Gap;
        public bool Is1Gap
        {
            get { return _is1Gap; }
            set
            {
                if (_is1Gap != value)
                {
                    _is1Gap = value;
                    NotifyChanged("Is1Gap");
                }
            }
        }
        private bool _is2Gap;
        public bool Is2Gap
        {
            get { return _is2Gap; }
            set
            {
                if (_is2Gap != value)
                {
                    _is2Gap = value;
                    NotifyChanged("Is2Gap");
                }
            }
        }
        /// <summary>
        /// Holds the group ID as read from the row; it is not linked to a SklanskyStats object
        /// here.
        /// </summary>
        private int _sklanskyGroupID;
        public int SklanskyGroupID
        {
            get { return _sklanskyGroupID; }
            set
            {
                if (_sklanskyGroupID != value)
                {
                    _sklanskyGroupID = value;
                    NotifyChanged("SklanskyGroupID");
                }
            }
        }
        /// <summary>
        /// Taken as-is from the row; nothing here checks it against the flags.
        /// </summary>
        private int _numCombos;
        public int NumCombos
        {
            get { return _numCombos; }
            set
            {
                if (_numCombos != value)
                {
                    _numCombos = value;
                    NotifyChanged("NumCombos");
                }
            }

        }
        #endregion
        #region ' --- public methods --- '
        /// <summary>
        /// Builds an object from a row that must already hold every column Populate reads; a
        /// missing column makes the row indexer throw ArgumentException.
        /// </summary>
        public static HoleCardsType Create(DataRow HoleCardsTypeRow)
        {
            HoleCardsType holeCardsType = new HoleCardsType();
            holeCardsType.Populate(HoleCardsTypeRow);

            return holeCardsType;
        }
        public bool Save()
        {
            bool result = true;

            return result;
        }
        #endregion
        #region ' --- private methods ---'
        /// <summary>
        /// Reads the key from the column named HoleCardTypeID, which differs from the property
        /// name, and trims surrounding spaces from Cards. Every other field goes through
        /// Convert.ToBoolean or Convert.ToInt32, so a DBNull in any of them throws
        /// InvalidCastException and leaves the object partly filled.
        /// </summary>
        private void Populate(DataRow HoleCardsTypeRow)
        {
            this.HoleCardsTypeID = Convert.ToInt32(HoleCardsTypeRow["HoleCardTypeID"]);        
            this.Cards = HoleCardsTypeRow["Cards"].ToString().Trim();
            this.IsPair = Convert.ToBoolean(HoleCardsTypeRow["IsPair"]);
            this.IsConnected = Convert.ToBoolean(HoleCardsTypeRow["IsConnected"]);
            this.IsSuited = Convert.ToBoolean(HoleCardsTypeRow["IsSuited"]);
            this.Is1Gap = Convert.ToBoolean(HoleCardsTypeRow["Is1Gap"]);
            this.Is2Gap = Convert.ToBoolean(HoleCardsTypeRow["Is2Gap"]);
            this.SklanskyGroupID = Convert.ToInt32(HoleCardsTypeRow["SklanskyGroupID"]);
            this.NumCombos = Convert.ToInt32(HoleCardsTypeRow["NumCombos"]);
        }
        #endregion
    }
}
