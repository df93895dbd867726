/*
 * Holds the stored history text for one hand and writes it through the data layer. A new object is
 * inserted, and an existing one is updated only when it has changed.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	public class HandHistory : TrackerEntityBase
	{
		private int _handID;
		private string _historyText;

		public HandHistory()
		{
			this._historyText = "";
		}

		public int HandID
		{
			get { return _handID; }
			set
			{
				if(_handID != value)
				{
					_handID = value;
					this.NotifyChanged("HandID");
				}
			}
		}

		public string HistoryText
		{
			get { return _historyText; }
			set
			{
				if(_historyText != value)
				{
					_historyText = value;
					this.NotifyChanged("HistoryText");
				}
			}
		}

		public static HandHistory Create(int handID)
		{
			HandHistory handHistory = new HandHistory();
			DataRow handHistoryRow = handHistory.Retrieve(handID);

			if(handHistoryRow != null)
				handHistory.Populate(handHistoryRow);
			else
				handHistory = null;

			return handHistory;
		}

		/// <summary>
		/// EndEdit commits any pending edit first, and nothing is written while the object is still
		/// editing or is invalid. A new record is inserted even if it is flagged deleted, an
		/// existing dirty record is updated, and an existing record that is clean or deleted
		/// returns false.
		/// </summary>
		public bool Save()
		{
			bool success = false;
			this.EndEdit();

			if(!this.IsEditing && this.IsValid)
			{
				DAL.HandHistory handHistory = new DAL.HandHistory();

				if(!this.IsDeleted || this.IsNew)
				{
					if(this.IsNew)
					{
						if(handHistory.Insert(this.HandID, this.HistoryText))
						{
							this.IsNew = false;
							success = true;
						}
					}
					else
					{
						if(this.IsDirty)
						{
							if(handHistory.Update(this.HandID, this.HistoryText))
								success = true;
						}
					}
				}
			}

			return success;
		}

		private DataRow Retrieve(int handID)
		{
			DAL.HandHistory handHistory = new DAL.HandHistory();

			DataRow handHistoryRow = handHistory.GetByID(handID);

			return handHistoryRow;
		}

		/// <summary>
		/// Encodes as UTF-16 little-endian, two bytes per character and with no byte-order mark, so
		/// "ab" gives 4 bytes. A null string makes GetBytes throw ArgumentNullException.
		/// </summary>
		public static byte[] StrToByteArray(string str)
		{
			System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
			return encoding.GetBytes(str);
		}
		
		/// <summary>
		/// The text is kept untrimmed. Clearing IsNew makes a later Save take the update path
		/// instead of inserting again.
		/// </summary>
		private void Populate(DataRow handHistoryRow)
		{
			this.HandID = Convert.ToInt32(handHistoryRow["HandID"]);
			this.HistoryText = handHistoryRow["HistoryText"].ToString();

			this.IsNew = false;
		}

	}
}
