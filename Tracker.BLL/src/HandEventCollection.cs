/*
 * Builds the list of events for one hand from the data layer's table, with one HandEvent per row,
 * and can reorder that list by stage.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	public class HandEventCollection : ExtendedBindingList<HandEvent>
	{
		public static HandEventCollection Create(int handID)
		{
			HandEventCollection handEventList = new HandEventCollection();

			handEventList.Populate(handID);

			return handEventList;
		}

		/// <summary>
		/// At least one item is needed to read property descriptors from, and this guard also keeps
		/// this[0] from throwing on an empty list. The StageTypeID lookup ignores case, and the
		/// sort is descending.
		/// </summary>
		public void Sort()
		{
			if(this.Count > 0)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this[0]);
				PropertyDescriptor prop = props.Find("StageTypeID", true);
				this.ApplySort(prop, ListSortDirection.Descending);
			}
		}

		private void Populate(int handID)
		{
			DAL.HandEvent historyEvent = new Tracker.DAL.HandEvent();

			DataTable historyEventsTable = historyEvent.GetByHand(handID);

			if(historyEventsTable.Rows.Count > 0)
			{
				foreach(DataRow historyEventsRow in historyEventsTable.Rows)
				{
					HandEvent handEvent = HandEvent.Create(historyEventsRow);
					this.Add(handEvent);
				}
			}
		}
	}
}
