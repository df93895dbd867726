/*
 * Records a processed file by name and processing date as an entity that raises change
 * notifications. Create fills an instance from a data row, and Save writes a new record through
 * Tracker.DAL.ProcessedFiles. Save has no update path: once a record is not new, it returns false
 * and writes nothing.
 */
using System;

namespace Tracker.BLL
{
    public class ProcessedFiles : TrackerEntityBase
    {
        #region Fields
        private int _processedID;
        /// <summary>
        /// Stays DateTime.MinValue until set, and that is the value a new record's Save passes to
        /// Insert if the caller never sets it.
        /// </summary>
        private DateTime _processDate;
        private string _filename = string.Empty;
        #endregion

        #region Constructors
        public ProcessedFiles() { }
        #endregion

        #region Properties
        public int ProcessedID
        {
            get { return _processedID; }
            set
            {
                if (_processedID != value)
                {
                    _processedID = value;
                    this.NotifyChanged("ProcessedID");
                }
            }
        }
        public string Filename
        {
            get { return _filename; }
            set
            {
                if (_filename != value)
                {
                    _filename = value;
                    this.NotifyChanged("Filename");
                }
            }
        }
        public DateTime ProcessDate
        {
            get { return _processDate; }
            set
            {
                // Compared by DateTime value, so setting the same date and time again raises no
                // notification.
                if (_processDate != value)
                {
                    _processDate = value;
                    this.NotifyChanged("ProcessDate");
                }
            }
        }        
        #endregion

        #region Factory methods
        /// <summary>
        /// Creates processed file record from data row
        /// </summary>
        /// <param name="processedFilesRow"></param>
        /// <returns></returns>
        public static ProcessedFiles Create(System.Data.DataRow processedFilesRow)
        {
            ProcessedFiles pf = new ProcessedFiles();
            pf.Populate(processedFilesRow);
            return pf;
        }
        #endregion

        #region Methods
        /// <summary>
        /// EndEdit runs first; the insert happens only when editing has ended, the entity is valid
        /// and IsNew is true. Success means Insert returned an ID above zero, which also clears
        /// IsNew.
        /// </summary>
        public bool Save()
        {
            bool success = false;
            this.EndEdit();
            if (!this.IsEditing)
            {
                if (this.IsValid)
                {
                    Tracker.DAL.ProcessedFiles item = new Tracker.DAL.ProcessedFiles();

                    if (!this.IsDeleted || this.IsNew)
                    {
                        if (this.IsNew)
                        {
                            this.ProcessedID = item.Insert(this.Filename, this.ProcessDate);
                            if (this.ProcessedID > 0)
                            {
                                this.IsNew = false;
                                success = true;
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
        /// <param name="processedFilesRow"></param>
        private void Populate(System.Data.DataRow processedFilesRow)
        {
            // Read properties from row
            this.ProcessedID = Convert.ToInt32(processedFilesRow["ProcessedID"]);
            this.Filename = processedFilesRow["Filename"].ToString().Trim();
            // Convert.ToDateTime and Convert.ToInt32 throw on DBNull, so these columns must hold
            // values.
            this.ProcessDate = Convert.ToDateTime(processedFilesRow["ProcessDate"]);
            // Clearing IsNew makes Save return false for loaded records, since only new records
            // are written.
            this.IsNew = false;
        }
        #endregion
    }
}
