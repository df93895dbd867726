/*
 * Represents the single application record that holds a database version number. Create() asks the
 * data layer for that record and fills a new object from it, or returns null when no row comes
 * back; Create(DataRow) fills one from a row the caller already holds. Save() passes the version
 * back to the data layer's Update once the base class reports the object valid and no longer in
 * edit.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class Application : TrackerEntityBase
    {
        private int _dbVersion;

        public Application()
        {
        }

        public int DBVersion
        {
            get
            {
                return this._dbVersion;
            }
            set
            {
                // Assigning the value already held raises no change notification.
                if (this._dbVersion != value)
                {
                    this._dbVersion = value;
                    this.NotifyChanged(new string[]
                    {
                        "DBVersion"
                    });
                }
            }
        }

        public static Application Create()
        {
            Application application = new Application();
            DataRow applicationRow = application.Retrieve();
            if (applicationRow != null)
            {
                application.Populate(applicationRow);
            }
            else
            {
                application = null;
            }
            return application;
        }

        public static Application Create(DataRow applicationRow)
        {
            Application application = new Application();
            application.Populate(applicationRow);
            return application;
        }

        public bool Save()
        {
            bool retVal = false;
            // EndEdit runs first so that the IsEditing and IsValid checks see any pending edit
            // before anything is written.
            base.EndEdit();
            if (!base.IsEditing && base.IsValid)
            {
                Tracker.DAL.Application obj = new Tracker.DAL.Application();
                // Update is the only write here. A new object also goes through Update when dirty,
                // while a deleted object that was loaded returns false without any call.
                if (!base.IsDeleted || base.IsNew)
                {
                    if (base.IsDirty && obj.Update(this.DBVersion))
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        private DataRow Retrieve()
        {
            Tracker.DAL.Application dataAccessLayerObject = new Tracker.DAL.Application();
            DataRow retVal = dataAccessLayerObject.Get();
            return retVal;
        }

        private void Populate(DataRow applicationRow)
        {
            this.DBVersion = Convert.ToInt32(applicationRow["DBVersion"]);
            // Loaded objects are marked not new.
            base.IsNew = false;
        }
    }
}
