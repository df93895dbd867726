/*
 * A pot within a hand, together with the players who have a share in it. Creating from a row loads
 * the pot's columns and then its player list through HandPotPlayerCollection, which needs PotID to
 * be set first. Save writes only HandID and Amount; AmtToCall, IsCurrent and the players are held
 * in memory only.
 */
using System;
using System.Data;
using Tracker.DAL;
namespace Tracker.BLL
{
	public class HandPot : TrackerEntityBase
	{
		#region ' --- constructors etc --- '
		/// <summary>
		/// Starts with an empty player list, so Players is not null on a new pot.
		/// </summary>
		public HandPot()
		{
            this._players = new HandPotPlayerCollection();
		}
		#endregion
		#region ' --- properties --- '
		private int _potID;
		public int PotID
		{
			get { return _potID; }
			set
			{
				if (_potID != value)
				{
					_potID = value;
					NotifyChanged("PotID");
				}
			}
		}
		private int _handID;
		public int HandID
		{
			get { return _handID; }
			set
			{
				if (_handID != value)
				{
					_handID = value;
					NotifyChanged("HandID");
				}
			}
		}
		private decimal _amtToCall;
		public decimal AmtToCall
		{
			get { return _amtToCall; }
			set
			{
				if (_amtToCall != value)
				{
					_amtToCall = value;
					NotifyChanged("AmtToCall");
				}
			}
		}
		private decimal _amount;
		public decimal Amount
		{
			get { return _amount; }
			set
			{
				if (_amount != value)
				{
					_amount = value;
					NotifyChanged("Amount");
				}
			}
		}
		private HandPotPlayerCollection _players;
		public HandPotPlayerCollection Players
		{
			get { return _players; }
			set
			{
				if (_players != value)
				{
					_players = value;
					NotifyChanged("Players");
				}
			}
		}
        /// <summary>
        /// Defaults to true, and Populate does not change it, so loaded pots start as current too.
        /// </summary>
        private bool _isCurrent = true;
        public bool IsCurrent
        {
            get { return _isCurrent; }
            set
            {
                if (_isCurrent != value)
                {
                    _isCurrent = value;
                    NotifyChanged("IsCurrent");
                }
            }
        }
        #endregion
		#region ' --- public methods --- '
		public static HandPot Create(DataRow handPotRow)
		{
			HandPot handPot = new HandPot();
			handPot.Populate(handPotRow);

			return handPot;
		}
		/// <summary>
		/// Same insert-or-update pattern as the other entities: a new pot takes its PotID from the
		/// insert and counts as saved only if that ID is above zero, and its players are not saved
		/// here.
		/// </summary>
		public bool Save()
		{
			bool result = false;

			EndEdit();

			if (!this.IsEditing && this.IsValid)
			{
                Tracker.DAL.HandPot dalHandPot = new Tracker.DAL.HandPot();
				if (!this.IsDeleted || this.IsNew)
				{
					if (this.IsNew)
					{
                        this.PotID = dalHandPot.Insert(this.HandID, this.Amount);
						if (this.PotID > 0)
						{
							this.IsNew = false;
							result = true;
						}
					}
					else if (this.IsDirty)
					{
                        if (dalHandPot.Update(this.PotID, this.HandID, this.Amount))
						{
							result = true;
						}
					}
				}
			}

			return result;
		}
		#endregion
		#region ' --- private methods ---'
		private void Populate(DataRow handPotRow)
		{
			this.PotID = Convert.ToInt32(handPotRow["PotID"]);
			this.HandID = Convert.ToInt32(handPotRow["HandID"]);
            this.Amount = Convert.ToDecimal(handPotRow["Amount"]);

            // get all players
            this.Players = HandPotPlayerCollection.Create(this.PotID);

            // Cleared after the players are loaded, so a following Save updates rather than
            // inserts.
            this.IsNew = false;
		}
		#endregion
	}
}
