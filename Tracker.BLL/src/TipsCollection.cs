using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of Tips objects.
	/// </summary>
	public class TipsCollection : ExtendedBindingList<Tips>
	{		
		/// <summary>
		/// Create a collection of Tips objects.
		/// </summary>
		public static TipsCollection Create()
		{
			TipsCollection itemColl = new TipsCollection();
			itemColl.Populate();
			return itemColl;
		}

		/// <summary>
		/// Sort
		/// </summary>
		public void Sort()
		{
			// Descriptors come from the first item, so an empty list is left as is.
			if(Count > 0)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this[0]);
				// The lookup ignores case. The sort is by TipID, highest first.
				PropertyDescriptor prop = props.Find("TipID", true);            
				ApplySort(prop, ListSortDirection.Descending);
			}
		}

		/// <summary>
		/// Populate a collection. 
		/// </summary> 
		private void Populate()
		{
			Tracker.DAL.Tips dalManager = new Tracker.DAL.Tips();
			DataTable table = dalManager.Get();
			
			// No rows gives an empty collection.
			if(table.Rows.Count > 0)
			{
				foreach (DataRow row in table.Rows)
				{
					Tips entity = Tips.Create(row);
					this.Add(entity);
				}
			}
		}
	}
}
