using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of LimitType objects.
	/// </summary>
	public class LimitTypeCollection : BindingList<LimitType>
	{		
		/// <summary>
		/// Create a collection of LimitType objects.
		/// </summary>
		public static LimitTypeCollection Create()
		{
			LimitTypeCollection itemColl = new LimitTypeCollection();
			itemColl.Populate();
			return itemColl;
		}
		
		/// <summary>
		/// Linear scan that returns the first match, or null when the ID is absent. Duplicate IDs
		/// after the first are never returned.
		/// </summary>
		public LimitType Find(int limitTypeID)
		{
			LimitType item = null;
			foreach(LimitType i in this)
			{
				if(i.LimitTypeID == limitTypeID)
				{
					item = i;
					break;
				}
			}
			
			return item;
		}
		
		/// <summary>
		/// Populate a collection. 
		/// </summary> 
		private void Populate()
		{
			Tracker.DAL.LimitType dalLimitTypeManager = new Tracker.DAL.LimitType();
			DataTable table = dalLimitTypeManager.Get();
			
			// No rows gives an empty collection, and lookups on it always return null.
			if(table.Rows.Count > 0)
			{
				foreach(DataRow row in table.Rows)
				{
					LimitType limitType = LimitType.Create(row);
					this.Add(limitType);
				}
			}
		}
	}
}
