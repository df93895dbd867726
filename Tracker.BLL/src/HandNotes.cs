/*
 * Stores free-text notes for a single hand, keyed by HandID. Create loads the row through Retrieve
 * and Populate. Save sends a delete, insert or update to Tracker.DAL.HandNotes according to the
 * IsDeleted, IsNew and IsDirty flags, checked in that order.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    /// <summary>
    /// Extended Business Entity
    /// </summary>
    public class HandNotes : TrackerEntityBase
    {
        #region Fields

        private int _handID;
		private string _notes = string.Empty;

        #endregion	// Fields

	    #region Constructors
	
	    /// <summary>
	    /// Default constructor
	    /// </summary>
	    public HandNotes() : base() 
	    {
	    }
	
	    #endregion	// Constructors

	    #region Properties

		public int HandID
		{
			get { return _handID; }
			set 
			{
				if(_handID != value) 
				{
					_handID = value;
					NotifyChanged("HandID");
				}
			}
		}

		public string Notes
		{
			get { return _notes; }
			set 
			{
				if(_notes != value) 
				{
					_notes = value;
					NotifyChanged("Notes");
				}
			}
		}
	    #endregion // Properties
        #region Factory Methods
        /// <summary>
        /// Create an Instance of the Entity
        /// </summary>
		public static HandNotes Create(int handID)
		{
			HandNotes item = new HandNotes();
			DataRow row = item.Retrieve(handID);
			if(row != null)
				item.Populate(row);
			else
				item = null;
			// Returns null, not an empty object, when the data layer has no row for handID.
			return item;
		}

		#endregion // Factory Methods

        #region Entity Methods

		public bool Save()
		{
			bool success = false;

			// Pending edits are ended first; if the entity is still editing or invalid, no
			// data-layer call is made and false is returned.
			this.EndEdit();
			if (!this.IsEditing && this.IsValid)
			{
				Tracker.DAL.HandNotes dalHandNotesManager = new Tracker.DAL.HandNotes();
				if (this.IsDeleted && !this.IsNew)
				{
					// Delete
					if (dalHandNotesManager.Delete(this.HandID))
						success = true;
				}
				else if(this.IsNew)
				{
					// Insert
					if (dalHandNotesManager.Insert(this.HandID, this.Notes))
					{
						// Clearing IsNew after a successful insert makes the next Save go to the
						// update branch instead of inserting the same HandID again.
						this.IsNew = false;
						success = true;
					}
				}
				else if(this.IsDirty)
				{
					// Update
					if (dalHandNotesManager.Update(this.HandID, this.Notes))
						success = true;
				}
			}
			return success;
		}

		private DataRow Retrieve(int handID)
		{			
			Tracker.DAL.HandNotes dalHandNotesManager = new Tracker.DAL.HandNotes();
			DataRow row = dalHandNotesManager.GetByID(handID);
		
			return row;
		}

		private void Populate(DataRow handNotesRow)
		{
			this.HandID = Convert.ToInt32(handNotesRow["HandID"]);
			// Notes are trimmed on load, and IsNew is cleared so that a later Save of this loaded
			// entity updates or deletes rather than inserts.
			this.Notes = handNotesRow["Notes"].ToString().Trim();			
			this.IsNew = false;
		}

		#endregion // Entity Methods
    }
}
