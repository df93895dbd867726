using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of StageType objects.
	/// </summary>
	public class StageTypeCollection : BindingList<StageType>
	{		
		/// <summary>
		/// Create a collection of StageType objects.
		/// </summary>
		public static StageTypeCollection Create()
		{
			StageTypeCollection itemColl = new StageTypeCollection();
			itemColl.Populate();
			return itemColl;
		}
		
		/// <summary>
		/// Linear scan that returns the first match, or null when the ID is absent. Only the first
		/// of any duplicate IDs is found.
		/// </summary>
		public StageType Find(int stageTypeID)
		{
			StageType item = null;
			foreach(StageType i in this)
			{
				if(i.StageTypeID == stageTypeID)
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
			Tracker.DAL.StageType dalManager = new Tracker.DAL.StageType();
			DataTable table = dalManager.Get();
			
			// No rows leaves an empty collection, so Find then always returns null.
			if(table.Rows.Count > 0)
			{
				foreach (DataRow row in table.Rows)
				{
					StageType entity = StageType.Create(row);
					this.Add(entity);
				}
			}
		}
	}
}
