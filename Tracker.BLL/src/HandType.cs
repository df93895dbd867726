/*
 * Reads one hand-type record, an ID and a description, into a change-notifying entity, either by
 * ID through the data layer or from a row the caller supplies.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	public class HandType : TrackerEntityBase
	{
		private int _handTypeID;
		private string _description = string.Empty;

		
		public HandType()
		{
		}


		public int HandTypeID
		{
			get { return _handTypeID; }
			set
			{
				if(_handTypeID != value)
				{
					_handTypeID = value;
					this.NotifyChanged("HandTypeID");
				}
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				if(_description != value)
				{
					_description = value;
					this.NotifyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Yields null instead of an empty object when no row exists for the ID.
		/// </summary>
		public static HandType Create(int handTypeID)
		{
			HandType handType = new HandType();
			DataRow handTypeRow = handType.Retrieve(handTypeID);

			if(handTypeRow != null)
				handType.Populate(handTypeRow);
			else
				handType = null;

			return handType;
		}

		/// <summary>
		/// Skips the lookup entirely, so the given row must carry the HandTypeID and Description
		/// columns.
		/// </summary>
		public static HandType Create(DataRow handTypeRow)
		{
			HandType handType = new HandType();
			handType.Populate(handTypeRow);
			return handType;
		}

		public bool Save()
		{
			bool success = true;

			return success;
		}

		private DataRow Retrieve(int handTypeID)
		{
			DAL.HandType handType = new DAL.HandType();
			DataRow handTypeRow = handType.GetByID(handTypeID);

			return handTypeRow;
		}

		/// <summary>
		/// Description is trimmed, and a DBNull there becomes an empty string. A DBNull HandTypeID
		/// makes Convert throw InvalidCastException.
		/// </summary>
		private void Populate(DataRow handTypeRow)
		{
			this.HandTypeID = Convert.ToInt32(handTypeRow["HandTypeID"]);
			this.Description = handTypeRow["Description"].ToString().Trim();
		}
	}
}
