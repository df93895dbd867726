/*
 * EventTypeCollection loads every row returned by the data layer's event-type query into a
 * bindable list of EventType objects, and Find then looks one up by ID with a linear scan that
 * returns the first match, or null when none matches.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
	public class EventTypeCollection : BindingList<EventType> {

		public static EventTypeCollection Create()
		{
			EventTypeCollection colEventTypes = new EventTypeCollection();
			colEventTypes.Populate();
			return colEventTypes;
		}

		/// <summary>
		/// Scans in list order, so a duplicate ID would return the earliest entry that was loaded.
		/// </summary>
		public EventType Find(int eventTypeID)
		{
			EventType eventType = null;
			foreach (EventType s in this)
			{
				if (s.EventTypeID == eventTypeID)
				{
					eventType = s;
					break;
				}
			}
			return eventType;
		}


		private void Populate()
		{
			Tracker.DAL.EventType db = new Tracker.DAL.EventType();
			DataTable dtEventType = db.Get();
			
			if (dtEventType.Rows.Count > 0)
			{
				EventType eventType;

				foreach (DataRow EventTypeRow in dtEventType.Rows) {
					eventType = EventType.Create(EventTypeRow);
					Add(eventType);
				}
			}
		}
	}
}
