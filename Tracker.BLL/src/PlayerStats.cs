/*
 * Holds one row of aggregate player statistics. The object can only be built from a DataRow the
 * caller supplies, and each value is converted into a typed, change-notifying property.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	public class PlayerStats : TrackerEntityBase
	{
		private decimal _profit;
		private int _numHands;
		private decimal _bbProfit;
		private double _vpip;
		private double _rpf;

		public PlayerStats()
		{
		}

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

		public int NumHands
		{
			get { return _numHands; }
			set
			{
				if(_numHands != value)
				{
					_numHands = value;
					this.NotifyChanged("NumHands");
				}
			}
		}

		public decimal BBProfit
		{
			get { return _bbProfit; }
			set
			{
				if(_bbProfit != value)
				{
					_bbProfit = value;
					this.NotifyChanged("BBProfit");
				}
			}
		}

		public double VPIP
		{
			get { return _vpip; }
			set
			{
				if(_vpip != value)
				{
					_vpip = value;
					this.NotifyChanged("VPIP");
				}
			}
		}

		public double RPF
		{
			get { return _rpf; }
			set
			{
				if(_rpf != value)
				{
					_rpf = value;
					this.NotifyChanged("RPF");
				}
			}
		}

		/// <summary>
		/// Does no lookup, so the row must carry the Profit, NumHands, BBProfit, VPIP and RPF
		/// columns.
		/// </summary>
		public static PlayerStats Create(DataRow playerStatsRow)
		{
			PlayerStats playerStats = new PlayerStats();
			playerStats.Populate(playerStatsRow);
			return playerStats;
		}

		public bool Save()
		{
			bool success = true;
			return success;
		}

		/// <summary>
		/// The money columns go to decimal and the rates go to double. Any DBNull value makes
		/// Convert throw InvalidCastException, so the query must supply non-null values for all
		/// five columns.
		/// </summary>
		private void Populate(DataRow playerStatsRow)
		{
			this.Profit = Convert.ToDecimal(playerStatsRow["Profit"]);
			this.NumHands = Convert.ToInt32(playerStatsRow["NumHands"]);
			this.BBProfit = Convert.ToDecimal(playerStatsRow["BBProfit"]);
			this.VPIP = Convert.ToDouble(playerStatsRow["VPIP"]);
			this.RPF = Convert.ToDouble(playerStatsRow["RPF"]);
		}
	}
}
