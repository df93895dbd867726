/*
 * Holds the outcome of importing one file (its name, hand count, status and detail text). Each
 * setter raises a change notification naming its property whenever it receives a different value,
 * so bound views can refresh that field.
 */
using System;

namespace Controllers
{
    public class ImportSummaryObject : Tracker.BLL.TrackerEntityBase
    {
        public ImportSummaryObject()
            : base()
        {
        }

        public enum ImportStatusType
        {
            Success = 0,
            UnknownSite = 1,
            InvalidFileFormat = 2,
            AlreadyImported = 3,
            NumTrialHandsExceeded = 4
        }

        #region Fields
        private int _numHands = 0;
        /// <summary>
        /// Left unset, this starts at Success, because that member has the value 0.
        /// </summary>
        private ImportStatusType _status;
        #endregion

        #region Properties
        public string Filename {
            get { return _filename; }
            set
            {
                if (_filename != value)
                {
                    // The stored name is trimmed, so setting " hands.txt " keeps "hands.txt".
                    _filename = value.Trim();
                    this.NotifyChanged(new string[] { "Filename" });
                }
            }
        } private string _filename = String.Empty;

        public int NumHands {
            get { return _numHands; }
            set
            {
                // Assigning the same count again raises no notification; only a real change is
                // reported.
                if (_numHands != value)
                {
                    _numHands = value;
                    this.NotifyChanged(new string[] { "NumHands" });
                }
            }
        }

        public ImportStatusType Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    this.NotifyChanged(new string[] { "Status" });
                }
            }
        }

        public string Details {
            get { return _details; }
            set
            {
                if (_details != value)
                {
                    _details = value;
                    this.NotifyChanged(new string[] { "Details" });
                }
            }
        } private string _details = String.Empty;
        #endregion

    }
}
