/*
 * Builds a bindable list of PlayerSite entities, either from all rows for one player (Create) or
 * from all rows for one site (CreateBySite), turning each row into an entity with
 * PlayerSite.Create. Find and FindSite scan the list in order for the first match, and Sort orders
 * it by PlayerID, descending.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of PlayerSite objects.
	/// </summary>
	public class PlayerSiteCollection : ExtendedBindingList<PlayerSite>
	{		
		/// <summary>
		/// Create a collection of PlayerSite objects.
		/// </summary>
		public static PlayerSiteCollection Create(int playerID)
		{
			PlayerSiteCollection itemColl = new PlayerSiteCollection();
			itemColl.Populate(playerID);
			return itemColl;
		}

		/// <summary>
		/// Create a collection of PlayerSite objects.
		/// </summary>
		public static PlayerSiteCollection CreateBySite(int siteID)
		{
			PlayerSiteCollection itemColl = new PlayerSiteCollection();
			itemColl.PopulateBySite(siteID);
			return itemColl;
		}
		
		/// <summary>
		/// Returns the first entity with a matching PlayerID, or null; if several match, the later
		/// ones are never returned.
		/// </summary>
		public PlayerSite Find(int playerID)
		{
			PlayerSite item = null;
			foreach(PlayerSite i in this)
			{
				if(i.PlayerID == playerID)
				{
					item = i;
					break;
				}
			}
			
			return item;
		}
		
		public PlayerSite FindSite(int siteID)
		{
			PlayerSite item = null;
			foreach(PlayerSite i in this)
			{
				if(i.SiteID == siteID)
				{
					item = i;
					break;
				}
			}
			
			return item;
		}
		
		/// <summary>
		/// Sort
		/// </summary>
		public void Sort()
		{
			// The guard is needed because this[0] on an empty list throws; the first item supplies
			// the property descriptors used for sorting.
			if(Count > 0)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this[0]);
				// The true argument makes the name lookup case-insensitive.
				PropertyDescriptor prop = props.Find("PlayerID", true);            
				ApplySort(prop, ListSortDirection.Descending);
			}
		}
		
		/// <summary>
		/// Populate a collection. 
		/// </summary> 
		private void Populate(int playerID)
		{
			Tracker.DAL.PlayerSite dalManager = new Tracker.DAL.PlayerSite();
			DataTable table = dalManager.GetByID(playerID);
			
			// An empty result table leaves the collection empty rather than failing.
			if(table.Rows.Count > 0)
			{
				foreach (DataRow row in table.Rows)
				{
					PlayerSite entity = PlayerSite.Create(row);
					this.Add(entity);
				}
			}
		}
		
		/// <summary>
		/// Populate a collection. 
		/// </summary> 
		private void PopulateBySite(int siteID)
		{
			Tracker.DAL.PlayerSite dalManager = new Tracker.DAL.PlayerSite();
			DataTable table = dalManager.GetBySite(siteID);
			
			if(table.Rows.Count > 0)
			{
				foreach (DataRow row in table.Rows)
				{
					PlayerSite entity = PlayerSite.Create(row);
					this.Add(entity);
				}
			}
		}
	}
}
