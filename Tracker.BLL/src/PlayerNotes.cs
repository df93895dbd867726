/*
 * Keeps the free-text notes for one player and saves them through the data layer. Depending on its
 * state flags, the object is inserted, updated or deleted.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	public class PlayerNotes : TrackerEntityBase
	{
		private int _playerID;
		private string _notes = string.Empty;
		
		public PlayerNotes()
		{
		}

		public int PlayerID
		{
			get { return _playerID; }
			set
			{
				if(_playerID != value)
				{
					_playerID = value;
					this.NotifyChanged("PlayerID");
				}
			}
		}

		public string Notes
		{
			get { return _notes; }
			set
			{
				if(_notes != value)
				{
					_notes = value;
					this.NotifyChanged("Notes");
				}
			}
		}

		/// <summary>
		/// Returns null when the player has no notes row, not an empty notes object.
		/// </summary>
		public static PlayerNotes Create(int playerID)
		{
			PlayerNotes playerNotes = new PlayerNotes();
			DataRow playerNotesRow = playerNotes.Retrieve(playerID);

			if(playerNotesRow != null)
				playerNotes.Populate(playerNotesRow);
			else
				playerNotes = null;

			return playerNotes;
		}

		/// <summary>
		/// EndEdit commits pending edits first, and nothing is written while the object is editing
		/// or invalid. A deleted record that is not new is deleted, while a new record is inserted
		/// even if it is flagged deleted. An existing record is updated only when dirty, and a
		/// clean one returns false.
		/// </summary>
		public bool Save()
		{
			bool success = false;
			this.EndEdit();

			if(!this.IsEditing && this.IsValid)
			{
				DAL.PlayerNotes playerNotes = new DAL.PlayerNotes();

				if(this.IsDeleted && !this.IsNew)
				{
					if(playerNotes.Delete(this.PlayerID))
						success = true;
				}
				else
				{
					if(this.IsNew)
					{
						if(playerNotes.Insert(PlayerID, this.Notes))
						{
							this.IsNew = false;
							success = true;
						}
					}
					else
					{
						if(this.IsDirty)
						{
							if(playerNotes.Update(PlayerID, this.Notes))
								success = true;
						}
					}
				}
			}

			return success;
		}
			
		private DataRow Retrieve(int playerID)
		{
			DAL.PlayerNotes playerNotes = new DAL.PlayerNotes();
			DataRow playerNotesRow = playerNotes.GetByID(playerID);

			return playerNotesRow;
		}

		/// <summary>
		/// Trims the notes, and a DBNull notes value becomes an empty string. Clearing IsNew makes
		/// the next Save update or delete the record rather than insert it.
		/// </summary>
		private void Populate(DataRow playerNotesRow)
		{
			this.PlayerID = Convert.ToInt32(playerNotesRow["PlayerID"]);
			this.Notes = playerNotesRow["Notes"].ToString().Trim();

			this.IsNew = false;
		}
	}
}
