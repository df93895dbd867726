using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Strongly-typed collection of GameType objects.
	/// </summary>
	public class GameTypeCollection : BindingList<GameType>
	{		
		/// <summary>
		/// Create a collection of GameType objects.
		/// </summary>
		public static GameTypeCollection Create()
		{
			GameTypeCollection itemColl = new GameTypeCollection();
			itemColl.Populate();
			return itemColl;
		}
		
		/// <summary>
		/// Linear scan that returns the first match, or null when the ID is absent. Only the first
		/// of any duplicate IDs is reachable.
		/// </summary>
		public GameType Find(int gameTypeID)
		{
			GameType item = null;
			foreach(GameType i in this)
			{
				if(i.GameTypeID == gameTypeID)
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
			Tracker.DAL.GameType dalGameTypeManager = new Tracker.DAL.GameType();
			DataTable table = dalGameTypeManager.Get();
			
			// No rows gives an empty collection, so Find then always returns null.
			if(table.Rows.Count > 0)
			{
				foreach(DataRow row in table.Rows)
				{
					GameType gameType = GameType.Create(row);
					this.Add(gameType);
				}
			}
		}
	}
}
