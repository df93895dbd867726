/*
 * Loads every stored position row into a bindable list once, when Create is called, and lets
 * callers look one up by player count and seat.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
	/// <summary>
	/// Summary description for PositionsCollection.
	/// </summary>
	public class PositionsCollection : BindingList<Positions>
	{
		public static PositionsCollection Create()
		{
			PositionsCollection positionCollection = new PositionsCollection();
			positionCollection.Populate();
			return positionCollection;
		}

		/// <summary>
		/// Returns the first entry in load order whose NumPlayers and Position both match, or null
		/// when none does.
		/// </summary>
		public Positions Find(int numPlayers, int position)
		{
			Positions foundPosition = null;

			foreach (Positions pos in this)
			{
				if ((pos.NumPlayers == numPlayers) && (pos.Position == position))
				{
					foundPosition = pos;
					break;
				}
			}

			return foundPosition;
		}

		private void Populate()
		{
			DAL.Positions positions = new Tracker.DAL.Positions();
			DataTable positionsTable = positions.Get();

			if (positionsTable.Rows.Count > 0)
			{
				foreach( DataRow row in positionsTable.Rows)
				{
					Positions position = Positions.Create(row);
					this.Add(position);
				}
			}
		}
	}
}
