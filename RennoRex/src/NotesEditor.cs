/*
 * Loads the notes of one hand, session, player or site once, in the constructor, and keeps whether
 * a record existed and what its text was. On OK the trimmed box text is compared with that loaded
 * text, and SaveNotes runs only when the two differ. NotesExist then follows the new text. Closing
 * with Cancel or Escape saves nothing and leaves NotesExist as it was loaded.
 */
using System;
using System.Windows.Forms;
using Tracker.BLL;

namespace RennoRex
{
	/// <summary>
	/// Edits the notes of a hand, session, player or site. OK saves the text; empty text deletes
	/// the stored notes. NotesExist tells the caller whether notes remain after the edit.
	/// </summary>
	public partial class NotesEditor : Form
	{
		/// <summary>
		/// Any value other than Hand, Session or Player takes the default branch in LoadNotes and
		/// SaveNotes, so it is handled as Site.
		/// </summary>
		public enum NotesType { Hand, Session, Player, Site };

		private NotesType _type;
		private int _id;
		private bool _notesExist;
		private string _loadedText;

		public NotesEditor(NotesType type, int id)
		{
			InitializeComponent();
			_type = type;
			_id = id;
			this.Text = type.ToString() + " Notes";

			string notes = LoadNotes();
			// A null from LoadNotes means no stored text. _loadedText is never null, so
			// btnOK_Click can always compare against it. It is not trimmed, so a stored " abc "
			// differs from the trimmed "abc" and is saved back trimmed on OK.
			_notesExist = notes != null;
			_loadedText = notes == null ? string.Empty : notes;
			txtNotes.Text = _loadedText;
		}

		public bool NotesExist
		{
			get { return _notesExist; }
		}

		private string LoadNotes()
		{
			switch (_type)
			{
				case NotesType.Hand:
					HandNotes handNotes = HandNotes.Create(_id);
					return handNotes == null ? null : handNotes.Notes;
				case NotesType.Session:
					SessionNotes sessionNotes = SessionNotes.Create(_id);
					return sessionNotes == null ? null : sessionNotes.Notes;
				case NotesType.Player:
					PlayerNotes playerNotes = PlayerNotes.Create(_id);
					return playerNotes == null ? null : playerNotes.Notes;
				default:
					SiteNotes siteNotes = SiteNotes.Create(_id);
					return siteNotes == null ? null : siteNotes.Notes;
			}
		}

		/// <summary>
		/// Saves the text into the stored notes, creating them when there were none; with empty
		/// text the stored notes are deleted.
		/// </summary>
		private bool SaveNotes(string text)
		{
			// The record is fetched again here rather than reused from the constructor; when none
			// is stored, a new one is created and keyed by _id.
			TrackerEntityBase notes;
			switch (_type)
			{
				case NotesType.Hand:
					HandNotes handNotes = HandNotes.Create(_id);
					if (handNotes == null) { handNotes = new HandNotes(); handNotes.HandID = _id; }
					handNotes.Notes = text;
					notes = handNotes;
					break;
				case NotesType.Session:
					SessionNotes sessionNotes = SessionNotes.Create(_id);
					if (sessionNotes == null) { sessionNotes = new SessionNotes(); sessionNotes.SessionID = _id; }
					sessionNotes.Notes = text;
					notes = sessionNotes;
					break;
				case NotesType.Player:
					PlayerNotes playerNotes = PlayerNotes.Create(_id);
					if (playerNotes == null) { playerNotes = new PlayerNotes(); playerNotes.PlayerID = _id; }
					playerNotes.Notes = text;
					notes = playerNotes;
					break;
				default:
					SiteNotes siteNotes = SiteNotes.Create(_id);
					if (siteNotes == null) { siteNotes = new SiteNotes(); siteNotes.SiteID = _id; }
					siteNotes.Notes = text;
					notes = siteNotes;
					break;
			}

			// Empty text on a record that was never stored needs no database call and counts as
			// success. On a stored record, IsDeleted makes the Save below remove it.
			if (text.Length == 0)
			{
				if (notes.IsNew) return true;
				notes.IsDeleted = true;
			}

			if (notes is HandNotes) return ((HandNotes)notes).Save();
			if (notes is SessionNotes) return ((SessionNotes)notes).Save();
			if (notes is PlayerNotes) return ((PlayerNotes)notes).Save();
			return ((SiteNotes)notes).Save();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Trimming turns whitespace-only text into empty text, which deletes the notes.
			string text = txtNotes.Text.Trim();
			if (text == _loadedText || SaveNotes(text))
			{
				_notesExist = text.Length > 0;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// The dialog stays open with the text kept, so the user can retry or cancel.
				MessageBox.Show("The notes could not be saved.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
