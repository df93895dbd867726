/*
 * Loads every player the data layer returns into a bindable list. The list can be searched by ID
 * or exact name and sorted by name.
 */
using System.Data;

namespace Tracker.BLL
{
	public class PlayerCollection : ExtendedBindingList<Player>
	{
		public static PlayerCollection Create()
		{
			PlayerCollection playerList = new PlayerCollection();

			playerList.Populate();

			return playerList;
		}

		/// <summary>
		/// Scans in list order and returns the first match, or null when none matches.
		/// </summary>
		public Player Find(int playerID)
		{
			Player thisPlayer = null;

			foreach (Player player in this)
			{
				if(player.PlayerID == playerID)
				{
					thisPlayer = player;
					break;
				}
			}

			return thisPlayer;
		}

		/// <summary>
		/// Uses string ==, so the match is exact and case-sensitive, and the first of any duplicate
		/// names wins.
		/// </summary>
		public Player Find(string playerName)
		{
			Player thisPlayer = null;

			foreach (Player player in this)
			{
				if(player.Name == playerName)
				{
					thisPlayer = player;
					break;
				}
			}

			return thisPlayer;
		}

		/// <summary>
		/// Sorts by Name in descending order. The Count guard is needed because the property
		/// descriptors are read from the first item.
		/// </summary>
		public void Sort()
		{
			if(this.Count > 0)
			{
				System.ComponentModel.PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(this[0]);
				System.ComponentModel.PropertyDescriptor prop = props.Find("Name", true);
				this.ApplySort(prop, System.ComponentModel.ListSortDirection.Descending);
			}
		}

		private void Populate()
		{
			DAL.Player player = new Tracker.DAL.Player();

			DataTable playersTable = player.Get();

			if(playersTable.Rows.Count > 0)
			{
				foreach(DataRow playersRow in playersTable.Rows)
				{
					Player playerObj = Player.Create(playersRow);
					this.Add(playerObj);
				}
			}
		}
	}
}
