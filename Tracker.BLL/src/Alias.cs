/*
 * Links a player to another player record on a site, keyed by the triple PlayerID, SiteID and
 * AliasID. Create builds an instance from a data row through Populate, which also loads both
 * Player objects and the alias player's site collection. Save then sends the triple to
 * Tracker.DAL.Alias for a delete or an insert, depending on the entity flags.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	/// <summary>
	/// Extended Business Entity
	/// </summary>
	public class Alias : TrackerEntityBase
	{		
		#region Fields

		private int _playerID;
		private Player _player;
		private Player _aliasPlayer;
		private int _siteID;
		/// <summary>
		/// Holds a player ID: Populate passes it to Player.Create to load AliasPlayer.
		/// </summary>
		private int _aliasID;
		
		#endregion // Fields

	    #region Constructors
	
	    /// <summary>
	    /// Default constructor
	    /// </summary>
	    public Alias() : base() 
	    {
	    }
	
	    #endregion	// Constructors
	
	    #region Properties

		public int PlayerID
		{
			get { return _playerID; }
			set 
			{
				if(_playerID != value) 
				{
					_playerID = value;
					NotifyChanged("PlayerID");
				}
			}
		}

		public Player Player
		{
			get { return _player; }
			set 
			{
				if(_player != value) 
				{
					_player = value;
					NotifyChanged("Player");
				}
			}
		}

		public Player AliasPlayer
		{
			get { return _aliasPlayer; }
			set 
			{
				if(_aliasPlayer != value) 
				{
					_aliasPlayer = value;
					NotifyChanged("AliasPlayer");
				}
			}
		}

		public int SiteID
		{
			get { return _siteID; }
			set 
			{
				if(_siteID != value) 
				{
					_siteID = value;
					NotifyChanged("SiteID");
				}
			}
		}

		public int AliasID
		{
			get { return _aliasID; }
			set 
			{
				if(_aliasID != value) 
				{
					_aliasID = value;
					NotifyChanged("AliasID");
				}
			}
		}
		
	    #endregion // Properties

        #region Factory Methods
		
        /// <summary>
        /// Create an Instance of the Entity
        /// </summary>
		public static Alias Create(DataRow aliasRow)
		{
			Alias item = new Alias();
			item.Populate(aliasRow);
			return item;
		}
		
		#endregion // Factory Methods
		
        #region Entity Methods

		public bool Save()
		{
			bool success = false;
			
			// EndEdit runs before the checks so that IsEditing and IsValid are read after pending
			// edits are closed; if the entity is still editing or invalid, no data-layer call is
			// made and false is returned.
			this.EndEdit();
			if (!this.IsEditing && this.IsValid)
			{
				Tracker.DAL.Alias itemManager = new Tracker.DAL.Alias();
				// The delete call identifies the row by all three keys together, as the insert
				// does.
				if (this.IsDeleted && !this.IsNew)
				{
					// Delete
					if (itemManager.Delete(PlayerID, SiteID, AliasID))
						success = true;
				}
				else if(this.IsNew)
				{
					// Insert
					if (itemManager.Insert(this.PlayerID, this.SiteID, this.AliasID))
					{
						success = true;
					}
				}
				else if(this.IsDirty)
				{
					// There is nothing to update
				}
			}
			return success;
		}
		
		private void Populate(DataRow aliasRow)
		{
			this.PlayerID = Convert.ToInt32(aliasRow["PlayerID"]);
			this.SiteID = Convert.ToInt32(aliasRow["SiteID"]);
			this.AliasID = Convert.ToInt32(aliasRow["AliasID"]);
			// Runs after the three IDs are assigned, because both lookups read them: Player comes
			// from PlayerID and AliasPlayer from AliasID.
			this.Player = Player.Create(PlayerID);
			this.AliasPlayer = Player.Create(AliasID);
			this.AliasPlayer.CreatePlayerSiteCollection();
			
			// Marks the loaded entity as existing, so a later Save does not insert it again.
			this.IsNew = false;
		}
		#endregion // Entity Methods
	}
}
