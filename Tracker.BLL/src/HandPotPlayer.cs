/*
 * Represents one player's share in a hand pot as an entity that raises change notifications,
 * filled from a data row and written back through the data-layer HandPotPlayer class. Create
 * builds an empty object, and Populate copies the PotID and PlayerID columns through the property
 * setters and then clears IsNew. After that, Save can only insert a new record.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class HandPotPlayer : TrackerEntityBase
    {
        #region Private Members

        private int _potID;
        private int _playerID;
        /// <summary>
        /// Populate never reads this value and Insert never receives it, so it holds only what is
        /// assigned in memory, starting at zero.
        /// </summary>
        private decimal _betInThisRound;

        #endregion

        #region Constructor

        public HandPotPlayer()
        {

        }

        #endregion

        #region Public Properties

        public int PotID
        {
            get { return this._potID; }
            set
            {
                // A setter raises NotifyChanged only when the value actually differs, so assigning
                // the current value again raises nothing.
                if (this._potID != value)
                {
                    this._potID = value;
                    NotifyChanged("PotID");
                }
            }
        }

        public int PlayerID
        {
            get { return this._playerID; }
            set
            {
                if (this._playerID != value)
                {
                    this._playerID = value;
                    NotifyChanged("PlayerID");
                }
            }
        }

        public decimal BetInThisRound
        {
            get { return this._betInThisRound; }
            set
            {
                if (this._betInThisRound != value)
                {
                    this._betInThisRound = value;
                    NotifyChanged("BetInThisRound");
                }
            }
        }

        #endregion

        #region Public Methods

        public static HandPotPlayer Create(DataRow handPotPlayerRow)
        {
            HandPotPlayer handPotPlayer = new HandPotPlayer();
            handPotPlayer.Populate(handPotPlayerRow);
            return handPotPlayer;
        }

        /// <summary>
        /// Returns true only when a new object is inserted. An existing object, an invalid one, or
        /// one still editing after EndEdit returns false without calling the data layer. Only PotID
        /// and PlayerID are passed to Insert.
        /// </summary>
        public bool Save()
        {
            bool success = false;
            this.EndEdit();
            if (!IsEditing && IsValid)
            {
                Tracker.DAL.HandPotPlayer handPotPlayer = new Tracker.DAL.HandPotPlayer();
                if (!IsDeleted || IsNew)
                {
                    if (IsNew)
                    {
                        if (handPotPlayer.Insert(PotID, PlayerID))
                        {
                            IsNew = false;
                            success = true;
                        }
                    }
                }
            }
            return success;
        }

        #endregion

        #region Private Methods

        private void Populate(DataRow handPotPlayerRow)
        {
            this.PotID = Convert.ToInt32(handPotPlayerRow["PotID"]);
            this.PlayerID = Convert.ToInt32(handPotPlayerRow["PlayerID"]);
            // Marks the loaded object as existing, so a later Save on it takes no insert path and
            // returns false.
            this.IsNew = false;
        }

        #endregion
    }
}
