/*
 * Loads one event-type record from the data layer into a change-notifying entity, either by
 * looking it up by ID or by reading a row the caller already holds. Each setter raises
 * NotifyChanged only when the value actually differs, so populating fires one notification per
 * field that moves off its default.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
	public class EventType : TrackerEntityBase
	{
		private int _eventTypeID;
		private string _name = string.Empty;
		private bool _refPlayer;
		private bool _refAmount;
		
		public EventType()
		{
		}

		public int EventTypeID
		{
			get { return _eventTypeID; }
			set
			{
				if(_eventTypeID != value)
				{
					_eventTypeID = value;
					this.NotifyChanged("EventTypeID");
				}
			}
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if(_name != value)
				{
					_name = value;
					this.NotifyChanged("Name");
				}
			}
		}

		public bool RefPlayer
		{
			get { return _refPlayer; }
			set
			{
				if(_refPlayer != value)
				{
					_refPlayer = value;
					this.NotifyChanged("RefPlayer");
				}
			}
		}

		public bool RefAmount
		{
			get { return _refAmount; }
			set
			{
				if(_refAmount != value)
				{
					_refAmount = value;
					this.NotifyChanged("RefAmount");
				}
			}
		}

		/// <summary>
		/// Returns null when the data layer finds no row for the ID, so callers must check for null
		/// before using the result.
		/// </summary>
		public static EventType Create(int eventTypeID)
		{
			EventType eventType = new EventType();
			DataRow eventTypeRow = eventType.Retrieve(eventTypeID);

			if(eventTypeRow != null)
				eventType.Populate(eventTypeRow);
			else
				eventType = null;

			return eventType;
		}

		/// <summary>
		/// Does no lookup, so the row must already carry the EventTypeID, Name, RefPlayer and
		/// RefAmount columns.
		/// </summary>
		public static EventType Create(DataRow eventTypeRow)
		{
			EventType eventType = new EventType();
			eventType.Populate(eventTypeRow);
			return eventType;
		}

		public bool Save()
		{
			bool success = true;

			return success;
		}

		private DataRow Retrieve(int eventTypeID)
		{
			DAL.EventType eventType = new DAL.EventType();
			DataRow eventTypeRow = eventType.GetByID(eventTypeID);

			return eventTypeRow;
		}

		/// <summary>
		/// Assigns through the properties so that change notifications fire. A DBNull in the ID or
		/// flag columns makes Convert throw InvalidCastException, while a DBNull Name becomes an
		/// empty string.
		/// </summary>
		private void Populate(DataRow eventTypeRow)
		{
			this.EventTypeID = Convert.ToInt32(eventTypeRow["EventTypeID"]);
			this.Name = eventTypeRow["Name"].ToString().Trim();
			this.RefPlayer = Convert.ToBoolean(eventTypeRow["RefPlayer"]);
			this.RefAmount = Convert.ToBoolean(eventTypeRow["RefAmount"]);
		}
	}
}
