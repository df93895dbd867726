using System;
using System.Windows.Forms;
using Tracker.BLL;

namespace GUIComponents
{
	/// <summary>
	/// Shows the amount in one side pot of the hand being replayed. An empty pot shows nothing.
	/// </summary>
	public class PotDisplay : System.Windows.Forms.Label
	{
		private HandPot _pot;
		private int _potID;
		private decimal _amount;
		private decimal _maxAmount;
		private decimal _rakePaid;

		public PotDisplay()
		{
			AutoSize = true;
			Text = "";
		}

		/// <summary>
		/// The hand's pot shown here, or null when the display is not in use. Binding a pot
		/// starts its MaxAmount again.
		/// </summary>
		public HandPot Pot
		{
			get{return _pot;}
			set{_pot = value; _maxAmount = 0;}
		}
		public int PotID
		{
			get{return _potID;}
			set{_potID = value;}
		}
		/// <summary>
		/// What the pot holds now; MaxAmount keeps the most it has held.
		/// </summary>
		public decimal Amount
		{
			get{return _amount;}
			set
			{
				_amount = value;
				_maxAmount = Math.Max(_maxAmount, _amount);
				Text = (_amount > 0) ? "$" + _amount.ToString("n2") : "";
			}
		}
		public decimal MaxAmount
		{
			get{return _maxAmount;}
		}
		/// <summary>
		/// The rake taken from this pot so far.
		/// </summary>
		public decimal RakePaid
		{
			get{return _rakePaid;}
			set{_rakePaid = value;}
		}
	}
}
