using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
    /// <summary>
    /// Notes kept for a site.
    /// </summary>
    public class SiteNotes : TrackerEntityBase {
        #region Private Fields
        private int _SiteID;
        /// <summary>
        /// Starts as an empty string, not null, so a new object's Notes can be used and compared
        /// without a null check.
        /// </summary>
        private string _notes = String.Empty;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SiteNotes() { }

        /// <summary>
        /// Get/Set the site id.
        /// </summary>
        public int SiteID {
            get { return _SiteID; }
            set {
                if (_SiteID != value) {
                    _SiteID = value;
                    NotifyChanged("SiteID");
                }
            }
        }

        /// <summary>
        /// Get/Set the notes for the site.
        /// </summary>
        public string Notes {
            get { return _notes; }
            set {
                if (_notes != value) {
                    _notes = value;
                    NotifyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// Create a SiteNotes business object.
        /// </summary>
        /// <param name="SiteID"></param>
        /// <returns></returns>
        public static SiteNotes Create(int SiteID) {
            SiteNotes Notes = new SiteNotes();
            // GetByID returns null when the site has no notes row. Create then returns null
            // instead of an empty object, so callers must check for null before use.
            DataRow row = Notes.Retrieve(SiteID);
            if (row != null) {
                Notes.Populate(row);
            } else {
                Notes = null;
            }
            return Notes;
        }

        /// <summary>
        /// Save the Bo.
        /// </summary>
        /// <returns></returns>
        public bool Save() {
            bool isSaved = false;
            // EndEdit runs first so any pending edit is committed before IsEditing, IsValid and
            // IsDirty are read. Without it an open edit would make Save do nothing and return
            // false.
            EndEdit();
            if (!IsEditing && IsValid) {
                Tracker.DAL.SiteNotes siteNotes = new Tracker.DAL.SiteNotes();
                // Deleting an object never inserted has nothing to remove, so a deleted new object
                // falls through every branch and Save returns false.
                if (IsDeleted && !IsNew) {
                    // delete
                    if (siteNotes.Delete(SiteID)) {
                        isSaved = true;
                    }
                } else if (IsNew) {
                    if (siteNotes.Insert(SiteID, Notes)) {
                        isSaved = true;
                        // After a successful insert IsNew is cleared, so the next Save updates the
                        // row instead of inserting it again.
                        IsNew = false;
                    }
                } else if (IsDirty) {
                    if (siteNotes.Update(SiteID, Notes)) {
                        isSaved = true;
                    }
                }
            }
            return isSaved;
        }

        /// <summary>
        /// Retrieve the site notes.
        /// </summary>
        /// <param name="SiteID"></param>
        /// <returns></returns>
        private DataRow Retrieve(int SiteID) {
            Tracker.DAL.SiteNotes Notes = new Tracker.DAL.SiteNotes();
            DataRow siteRow = Notes.GetByID(SiteID);
            return siteRow;
        }

        /// <summary>
        /// Populate the Bo.
        /// </summary>
        /// <param name="SiteNotesRow"></param>
        private void Populate(DataRow SiteNotesRow) {
            SiteID = Convert.ToInt32(SiteNotesRow["SiteID"]);
            // A DBNull Notes value becomes "" here, and Trim drops surrounding whitespace the user
            // may have saved.
            Notes = SiteNotesRow["Notes"].ToString().Trim();
            // A loaded object matches a stored row, so IsNew is cleared and a later Save updates
            // instead of inserting.
            IsNew = false;
        }
    }
}
