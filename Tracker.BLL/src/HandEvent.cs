/*
 * Holds one event of a hand as an entity that raises change notifications: the IDs of the hand,
 * event type and stage, an optional player and amount, two display names, and the pots tied to the
 * event. Create builds an instance from a data row through Populate, which also loads the event's
 * pots by its ID. Save writes the entity back through Tracker.DAL.HandEvent, inserting or updating
 * depending on the inherited flags. Each property setter calls NotifyChanged only when the new
 * value differs from the old one.
 */
using System;

namespace Tracker.BLL
{
    public class HandEvent : TrackerEntityBase
    {
        #region Fields
        private int _handEventID;
        private int _handID;
        private int _eventTypeID;
        /// <summary>
        /// PlayerID and Amount are null when the row's column holds DBNull; the != test in their
        /// setters compares nullable values, so setting null over null raises no notification.
        /// </summary>
        private int? _playerID;
        private decimal? _amount;
        private int _stageTypeID;
        /// <summary>
        /// Starts as an empty collection from the constructor; Populate replaces it with the
        /// collection built for this event's ID, and Save never writes it.
        /// </summary>
        private HandEventPotCollection _eventPots;
        /// <summary>
        /// EventName and PlayerName start empty and are only filled from a row; Save sends neither
        /// to the data layer.
        /// </summary>
        private string _eventName = string.Empty;
        private string _playerName = string.Empty;
        #endregion

        #region Constructors
        public HandEvent()
        {
            _eventPots = new HandEventPotCollection();
        }
        #endregion

        #region Properties
        public int HandEventID
        {
            get { return _handEventID; }
            set
            {
                if (_handEventID != value)
                {
                    _handEventID = value;
                    this.NotifyChanged("HandEventID");
                }
            }
        }
        public int HandID
        {
            get { return _handID; }
            set
            {
                if (_handID != value)
                {
                    _handID = value;
                    this.NotifyChanged("HandID");
                }
            }
        }
        public int EventTypeID
        {
            get { return _eventTypeID; }
            set
            {
                if (_eventTypeID != value)
                {
                    _eventTypeID = value;
                    this.NotifyChanged("EventTypeID");
                }
            }
        }
        public string EventName
        {
            get { return _eventName; }
            set
            {
                if (_eventName != value)
                {
                    _eventName = value;
                    this.NotifyChanged("EventName");
                }
            }
        }
        public int? PlayerID
        {
            get { return _playerID; }
            set
            {
                if (_playerID != value)
                {
                    _playerID = value;
                    this.NotifyChanged("PlayerID");
                }
            }
        }
        public string PlayerName
        {
            get { return _playerName; }
            set
            {
                if (_playerName != value)
                {
                    _playerName = value;
                    this.NotifyChanged("PlayerName");
                }
            }
        }
        public decimal? Amount
        {
            get { return _amount; }
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                    this.NotifyChanged("Amount");
                }
            }
        }
        public int StageTypeID
        {
            get { return _stageTypeID; }
            set
            {
                if (_stageTypeID != value)
                {
                    _stageTypeID = value;
                    this.NotifyChanged("StageTypeID");
                }
            }
        }
        public HandEventPotCollection EventPots
        {
            get { return _eventPots; }
            set
            {
                if (_eventPots != value)
                {
                    _eventPots = value;
                    this.NotifyChanged("EventPots");
                }
            }
        }
        #endregion

        #region Factory methods
        public static HandEvent Create(System.Data.DataRow handEventRow)
        {
            HandEvent item = new HandEvent();
            item.Populate(handEventRow);
            return item;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns true only when a new event gets an ID above zero from Insert, or when Update
        /// reports success for an existing, changed event. EndEdit runs first so pending edits are
        /// committed before the IsEditing and IsValid checks; a non-new event marked deleted, an
        /// unchanged existing event or an invalid one all return false without writing.
        /// </summary>
        public bool Save()
        {
            bool success = false;
            this.EndEdit();
            if (!this.IsEditing)
            {
                if (this.IsValid)
                {
                    Tracker.DAL.HandEvent item = new Tracker.DAL.HandEvent();

                    if (!this.IsDeleted || this.IsNew)
                    {
                        if (this.IsNew)
                        {
                            // The ID returned by Insert replaces the local one; a result of zero
                            // or less leaves IsNew set, so a later Save tries the insert again.
                            this.HandEventID = item.Insert(this.HandID, this.EventTypeID, this.PlayerID, this.Amount, this.StageTypeID);
                            if (this.HandEventID > 0)
                            {
                                this.IsNew = false;
                                success = true;
                            }
                        }
                        else
                        {
                            if (this.IsDirty)
                            {
                                success = item.Update(this.HandEventID, this.HandID, this.EventTypeID, this.PlayerID, this.Amount, this.StageTypeID);
                            }
                        }
                    }
                }
            }
            return success;
        }
        #endregion

        #region Private
        /// <summary>
        /// Populates class from data row
        /// </summary>
        /// <param name="handEventRow"></param>
        private void Populate(System.Data.DataRow handEventRow)
        {
            // Read properties from row
            this.HandEventID = Convert.ToInt32(handEventRow["HandEventID"]);
            this.HandID = Convert.ToInt32(handEventRow["HandID"]);
            this.EventTypeID = Convert.ToInt32(handEventRow["EventTypeID"]);
            // The column read is EventTypeName, not EventName, and Trim drops padding from the
            // stored text.
            this.EventName = handEventRow["EventTypeName"].ToString().Trim();
            // Convert.ToInt32 throws on DBNull, so the nullable columns are checked first and
            // mapped to null.
            if (handEventRow["PlayerID"] != DBNull.Value)
            {
                this.PlayerID = Convert.ToInt32(handEventRow["PlayerID"]);
            }
            else
            {
                this.PlayerID = null;
            }
            // PlayerName has no DBNull check: DBNull.ToString() yields an empty string, so events
            // without a player get an empty name.
            this.PlayerName = handEventRow["PlayerName"].ToString().Trim();
            if (handEventRow["Amount"] != DBNull.Value)
            {
                this.Amount = Convert.ToDecimal(handEventRow["Amount"]);
            }
            else
            {
                this.Amount = null;
            }
            this.StageTypeID = Convert.ToInt32(handEventRow["StageTypeID"]);
            // Must follow the HandEventID assignment, because the pots are loaded by that ID.
            this.EventPots = Tracker.BLL.HandEventPotCollection.Create(this.HandEventID);

            // Set flag
            this.IsNew = false;
        }
        #endregion
    }
}
