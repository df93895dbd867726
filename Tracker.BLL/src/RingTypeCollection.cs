/*
 * Loads all ring types into a bindable list when Create is called and looks them up either by ID
 * or by which player-count range contains a given number.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
	/// <summary>
	/// Summary description for RingTypeCollection.
	/// </summary>
	public class RingTypeCollection : BindingList<RingType>
	{
		public static RingTypeCollection Create()
		{
			RingTypeCollection ringTypeCollection = new RingTypeCollection();
			ringTypeCollection.Populate();
			return ringTypeCollection;
		}

		public RingType Find(int ringTypeID)
		{
			RingType ringType = null;
			foreach(RingType rt in this)
			{
				if (rt.RingTypeID == ringTypeID)
				{
					ringType = rt;
					break;
				}
			}

			return ringType;
		}

		public RingType FindByNumPlayers(int numPlayers)
		{
			RingType ringType = null;
			
			foreach(RingType rt in this)
			{
				// Both bounds are inclusive and the first match in load order wins; a type with
				// MinPlayers 2 and MaxPlayers 6 matches 6 players, and null comes back when no
				// range covers the count.
				if ((numPlayers >= rt.MinPlayers) && (numPlayers <= rt.MaxPlayers))
				{
					ringType = rt;
					break;
				}
			}

			return ringType;
		}

		private void Populate()
		{
			DAL.RingType rt = new Tracker.DAL.RingType();
			DataTable rtTable = rt.Get();

			if (rtTable.Rows.Count > 0)
			{
				foreach( DataRow row in rtTable.Rows)
				{
					RingType ringType = RingType.Create(row);
					this.Add(ringType);
				}
			}
		
		}
	}
}
