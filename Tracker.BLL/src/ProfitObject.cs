/*
 * Pairs a profit figure with a game type and defines a sort order in which game type 1 is treated
 * specially and everything else is ordered by profit from high to low.
 */
using System;

namespace Tracker.BLL
{
	public class ProfitObject : TrackerEntityBase, IComparable
	{
		public ProfitObject()
		{
		}

		private decimal _profit;
		public decimal Profit
		{
			get { return _profit; }
			set
			{
				if(_profit != value)
				{
					_profit = value;
					this.NotifyChanged("Profit");
				}
			}
		}

		private int _gameTypeID;
		public int GameTypeID
		{
			get { return _gameTypeID; }
			set
			{
				if(_gameTypeID != value)
				{
					_gameTypeID = value;
					this.NotifyChanged("GameTypeID");
				}
			}
		}

		/// <summary>
		/// A positive result places this after y. When only y has game type 1, a profitable y sorts
		/// before this and a losing y sorts after it, so {type 2, 50} versus y {type 1, 10} returns
		/// 1 and this goes after y. When only this has game type 1, the rule is mirrored. A
		/// non-ProfitObject argument makes the cast throw InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			ProfitObject y = (ProfitObject) obj;

			if(y._gameTypeID == 1 && y._gameTypeID != this._gameTypeID)
			{
				if(y._profit > 0) return 1;
				else if(y._profit < 0) return -1;
				else
				{
					if(y._profit > this._profit) return 1;
					else if(y._profit < this._profit) return -1;
					else return 0;
				}
			}
			else if(this._gameTypeID == 1 && y._gameTypeID != this._gameTypeID)
			{
				if(this._profit < 0) return 1;
				else if(this._profit > 0) return -1;
				else
				{
					if(y._profit > this._profit) return 1;
					else if(y._profit < this._profit) return -1;
					else return 0;
				}
			}
			else
			{
				if(y._profit > this._profit) return 1;
				else if(y._profit < this._profit) return -1;
				else return 0;
			}
		}
	}
}
