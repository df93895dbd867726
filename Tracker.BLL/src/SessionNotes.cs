/*
 * Holds the free-text notes of one session, keyed by session ID. Create(int) loads them through
 * the data layer and returns null when no row exists. Save() then picks delete, insert or update
 * from the base-class flags, calling EndEdit first so that pending edits are counted.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class SessionNotes : TrackerEntityBase
    {
        /// <summary>
        /// This is the only key passed to the data layer, for GetByID, Insert, Update and Delete
        /// alike.
        /// </summary>
        private int _sessionID;

        private string _notes = string.Empty;

        public SessionNotes()
        {
        }

        public int SessionID
        {
            get
            {
                return this._sessionID;
            }
            set
            {
                if (this._sessionID != value)
                {
                    this._sessionID = value;
                    this.NotifyChanged(new string[]
                    {
                        "SessionID"
                    });
                }
            }
        }

        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                if (this._notes != value)
                {
                    this._notes = value;
                    this.NotifyChanged(new string[]
                    {
                        "Notes"
                    });
                }
            }
        }

        public static SessionNotes Create(int sessionID)
        {
            SessionNotes sessionNotes = new SessionNotes();
            DataRow sessionNotesRow = sessionNotes.Retrieve(sessionID);
            if (sessionNotesRow != null)
            {
                sessionNotes.Populate(sessionNotesRow);
            }
            else
            {
                // Null tells the caller that this session has no notes row.
                sessionNotes = null;
            }
            return sessionNotes;
        }

        public bool Save()
        {
            bool retVal = false;
            base.EndEdit();
            if (!base.IsEditing && base.IsValid)
            {
                Tracker.DAL.SessionNotes obj = new Tracker.DAL.SessionNotes();
                // Delete runs only for an object that came from storage. An object that is still
                // new and also marked deleted fails this test and falls into the insert branch
                // below.
                if (base.IsDeleted && !base.IsNew)
                {
                    if (obj.Delete(this.SessionID))
                    {
                        retVal = true;
                    }
                }
                else if (base.IsNew)
                {
                    if (obj.Insert(this.SessionID, this.Notes))
                    {
                        // Clearing IsNew after a successful insert sends the next Save down the
                        // update path.
                        base.IsNew = false;
                        retVal = true;
                    }
                }
                else if (base.IsDirty && obj.Update(this.SessionID, this.Notes))
                {
                    // Reached for a loaded, undeleted, dirty object whose Update succeeded. An
                    // unchanged loaded object returns false without touching the data layer.
                    retVal = true;
                }
            }
            return retVal;
        }

        private DataRow Retrieve(int sessionID)
        {
            Tracker.DAL.SessionNotes dataAccessLayerObject = new Tracker.DAL.SessionNotes();
            DataRow retVal = dataAccessLayerObject.GetByID(sessionID);
            return retVal;
        }

        private void Populate(DataRow sessionNotesRow)
        {
            this.SessionID = Convert.ToInt32(sessionNotesRow["SessionID"]);
            // DBNull notes become an empty string, and surrounding whitespace is trimmed.
            this.Notes = sessionNotesRow["Notes"].ToString().Trim();
            base.IsNew = false;
        }
    }
}
