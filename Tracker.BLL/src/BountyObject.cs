/*
 * Holds a running total of bounty money and a bounty count for one player, raising change
 * notifications only when a value actually changes, and orders itself so that sorting a list of
 * these puts the largest bounty total first.
 */
using System;

namespace Tracker.BLL
{
    // class to keep count of number of bounties collected by any one player
    public class BountyObject : TrackerEntityBase, IComparable
    {
        #region ' --- constructors etc --- '
        public BountyObject()
        {
        }
        #endregion
        #region ' --- properties --- '
        private decimal _bountyCollected;
        public decimal BountyCollected
        {
            get { return _bountyCollected; }
            set
            {
                if (_bountyCollected != value)
                {
                    _bountyCollected = value;
                    NotifyChanged("BountyCollected");
                }
            }
        }
        private int _numBounties;
        public int NumBounties
        {
            get { return _numBounties; }
            set
            {
                if (_numBounties != value)
                {
                    _numBounties = value;
                    NotifyChanged("NumBounties");
                }
            }
        }
        #endregion
        /// <summary>
        /// Compares by BountyCollected in descending order: if this holds 50 and obj holds 80, it
        /// returns 1, so this sorts after obj. NumBounties plays no part. A null obj throws
        /// NullReferenceException and an object of another type throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            BountyObject bo = (BountyObject)obj;
            if (bo._bountyCollected > this._bountyCollected)
            {
                return 1;
            }
            else if (bo._bountyCollected < this._bountyCollected)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

    }
}
