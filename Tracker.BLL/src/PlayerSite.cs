using System;
using System.Data;

namespace Tracker.BLL 
{
	/// <summary>
	/// Links a player to a site account name. Name and SiteName are for display only and are never
	/// written back.
	/// </summary>
	public class PlayerSite : TrackerEntityBase
	{
		int _playerID;
		int _siteID;
		string _name;
		string _siteName;

		public PlayerSite() : base()
		{ 
			
		}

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

		public int SiteID
		{
			get { return _siteID; }
			set 
			{
				if (_siteID != value)
				{
					_siteID = value;
					NotifyChanged("SiteID");
				}
			}
		}

		public string Name
		{
			get { return _name; }
			set 
			{
				if (_name != value)
				{
					_name = value;
					NotifyChanged("Name");
				}
			}
		}

		public string SiteName
		{
			get { return _siteName; }
			set 
			{
				if (_siteName != value)
				{
					_siteName = value;
					NotifyChanged("SiteName");
				}
			}
		}

		#region Static Factory Methods

		/// <summary>
		/// Creates a PlayerSite object from a row of data from Data Table
		/// </summary>
		/// <param name="playerSiteRow">A datarow from the database</param>
		/// <returns>A Populated PlayerSite</returns>
		public static PlayerSite Create(DataRow playerSiteRow)
		{
			PlayerSite playerSite = new PlayerSite();
			playerSite.Populate(playerSiteRow);
			return playerSite;
		}

		#endregion

		/// <summary>
		/// Saves a new PlayerSite to the database
		/// </summary>
		/// <returns>True if a new PlayerSite was saved</returns>
		public bool Save()
		{
			bool saved = false;

			EndEdit();

			if (!IsEditing && IsValid)
			{
				DAL.PlayerSite playersite = new Tracker.DAL.PlayerSite();

				// Only new records are written, and only PlayerID and SiteID are sent. An existing
				// record is never updated here, and its Save returns false.
				if (!IsDeleted || IsNew)
				{
					if (IsNew)
					{
						// IsNew is cleared here after a successful insert.
						if (playersite.Insert(PlayerID, SiteID))
						{
							saved = true;
							IsNew = false;
						}
					}
				}
			}

			return saved;
		}

		/// <summary>
		/// Loads this PlayerSite object from a row of data from Data Table
		/// </summary>
		/// <param name="aliasRow">A datarow from the database</param>
		private void Populate(DataRow aliasRow)
		{
			PlayerID = Convert.ToInt32(aliasRow["PlayerID"]);
			SiteID = Convert.ToInt32(aliasRow["SiteID"]);
			// A null column becomes "" through ToString. Trim removes padding from fixed-width
			// text.
			Name = aliasRow["Name"].ToString().Trim();
			SiteName = aliasRow["SiteName"].ToString().Trim();


			IsNew = false;
		}
	}
}
