/*
 * Records one player's contribution to a pot within a hand event, loading from and saving to the
 * data layer with the same insert-or-update pattern as the other entities. Only the IDs, amount,
 * player and RefersToMainPot flag are stored; the Pot and ReferencePot objects are in-memory links
 * that Save ignores and Populate leaves null.
 */
using System;
using System.Data;
using Tracker.DAL;
namespace Tracker.BLL
{
	public class HandEventPot : TrackerEntityBase
	{
		#region ' --- constructors etc --- '
		/// <summary>
		/// IsValid starts true because nothing else in this class sets it; without that, Save would
		/// never write anything, since it requires IsValid.
		/// </summary>
		public HandEventPot()
		{
            _pot = null;
            _referencePot = null;

            IsValid = true;
		}
		#endregion
		#region ' --- properties --- '
		private int _handEventPotID;
		public int HandEventPotID
		{
			get { return _handEventPotID; }
			set
			{
				if (_handEventPotID != value)
				{
					_handEventPotID = value;
					NotifyChanged("HandEventPotID");
				}
			}
		}
		private int _handEventID;
		public int HandEventID
		{
			get { return _handEventID; }
			set
			{
				if (_handEventID != value)
				{
					_handEventID = value;
					NotifyChanged("HandEventID");
				}
			}
		}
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
		private int _playerID;
		public int PlayerID
		{
			get { return _playerID; }
			set
			{
				if (_playerID != value)
				{
					_playerID = value;
					NotifyChanged("PlayerID");
				}
			}
		}
        private bool _refersToMainPot;
        public bool RefersToMainPot
		{
            get { return _refersToMainPot; }
			set
			{
                if (_refersToMainPot != value)
				{
                    _refersToMainPot = value;
                    NotifyChanged("RefersToMainPot");
				}
			}
		}
        private HandPot _pot;
        public HandPot Pot
        {
            get { return _pot; }
            set
            {
                if (_pot != value)
                {
                    _pot = value;
                    NotifyChanged("Pot");
                }
            }
        }
        private HandPot _referencePot;
        public HandPot ReferencePot
        {
            get { return _referencePot; }
            set
            {
                if (_referencePot != value)
                {
                    _referencePot = value;
                    NotifyChanged("ReferencePot");
                }
            }
        }

        /// <summary>
        /// Save reads this property, so setting it false stops Save from writing and makes it
        /// return false.
        /// </summary>
        private bool _isValid;
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    NotifyChanged("IsValid");
                }
            }
        }

        #endregion
		#region ' --- public methods --- '
		public static HandEventPot Create(DataRow handEventPotRow)
		{
			HandEventPot handEventPot = new HandEventPot();
			handEventPot.Populate(handEventPotRow);

			return handEventPot;
		}
		/// <summary>
		/// Commits any pending edit, then either inserts when new, keeping the returned key and
		/// clearing IsNew only if that key is above zero, or updates when dirty. Returns false when
		/// nothing was written, including for an object that is deleted and not new.
		/// </summary>
		public bool Save()
		{
			bool result = false;
            
			EndEdit();

			if (!this.IsEditing && this.IsValid)
			{
                Tracker.DAL.HandEventPot dalHandEventPot = new Tracker.DAL.HandEventPot();
				if (!this.IsDeleted || this.IsNew)
				{
					if (this.IsNew)
					{
						this.HandEventPotID = dalHandEventPot.Insert(this.HandEventID, this.PotID, this.Amount, this.PlayerID, this.RefersToMainPot);
						if (this.HandEventPotID > 0)
						{
							this.IsNew = false;
							result = true;
						}
					}
					else if (this.IsDirty)
					{
						if (dalHandEventPot.Update(this.HandEventPotID, this.HandEventID, this.PotID, this.Amount, this.PlayerID, this.RefersToMainPot))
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
		/// <summary>
		/// Reads the row's columns into the properties and clears IsNew so a later Save updates;
		/// every column goes through a Convert call, so a DBNull in any of them throws.
		/// </summary>
		private void Populate(DataRow handPotRow)
		{
			this.HandEventPotID = Convert.ToInt32(handPotRow["HandEventPotID"]);
			this.HandEventID = Convert.ToInt32(handPotRow["HandEventID"]);
			this.PotID = Convert.ToInt32(handPotRow["PotID"]);
			this.Amount = Convert.ToDecimal(handPotRow["Amount"]);
			this.PlayerID = Convert.ToInt32(handPotRow["PlayerID"]);
            this.RefersToMainPot = Convert.ToBoolean(handPotRow["RefersToMainPot"]);

			this.IsNew = false;
		}
		#endregion
	}
}
