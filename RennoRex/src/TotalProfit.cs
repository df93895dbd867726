/*
 * Holds one profit entry as a set of properties on TrackerEntityBase. Each setter compares the new
 * value with the stored one and calls NotifyChanged with the property's name only when they
 * differ, so assigning an equal value raises no notification.
 */
using System;
using Tracker.BLL;

namespace RennoRex
{
    public class TotalProfit : TrackerEntityBase
    {
        #region Private Variables

        private DateTime _date;
        /// <summary>
        /// Decimal equality ignores scale: if Profit holds 1.0m, setting 1.00m counts as unchanged,
        /// so the stored 1.0m and its scale stay.
        /// </summary>
        private decimal _profit, _bbProfit;
        private int _numHands;
        private string _playerName;
        private bool _isEndOfSession;
        private string _details;

        #endregion

        #region Constructors

        public TotalProfit()
        {
            // Bool fields already default to false, so this assignment only makes the starting
            // state explicit.
            _isEndOfSession = false;
        }

        #endregion

        #region Public Properties

        public DateTime Date
        {
            get { return _date; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a Local and a Utc value
                // with the same ticks count as unchanged.
                if (_date != value)
                {
                    _date = value;
                    // The field is assigned before notifying, so listeners that read Date get the
                    // new value.
                    NotifyChanged("Date");
                }
            }
        }

        public decimal Profit
        {
            get { return _profit; }
            set
            {
                if (_profit != value)
                {
                    _profit = value;
                    NotifyChanged("Profit");
                }
            }
        }

        public decimal BBProfit
        {
            get { return _bbProfit; }
            set
            {
                if (_bbProfit != value)
                {
                    _bbProfit = value;
                    NotifyChanged("BBProfit");
                }
            }
        }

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

        public string PlayerName
        {
            get { return _playerName; }
            set
            {
                // String inequality compares ordinally, so a change in case alone raises a
                // notification, and null to empty counts as a change.
                if (_playerName != value)
                {
                    _playerName = value;
                    NotifyChanged("PlayerName");
                }
            }
        }

        public bool IsEndOfSession
        {
            get { return _isEndOfSession; }
            set
            {
                if (_isEndOfSession != value)
                {
                    _isEndOfSession = value;
                    NotifyChanged("IsEndOfSession");
                }
            }
        }

        public string Details
        {
            get { return _details; }
            set
            {
                if (_details != value)
                {
                    _details = value;
                    NotifyChanged("Details");
                }
            }
        }

        #endregion
    }
}
