/*
 * Loads the groups from the data layer into a bindable list, and can target a named database.
 * Lookups by group ID are linear scans.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	public class SklanskyGroupCollection : BindingList<SklanskyGroup>
	{
		#region Constructors
		public SklanskyGroupCollection()
		{
		}

		/// <summary>
		/// The field initializer runs before this body, so the name given here replaces the
		/// empty-string default.
		/// </summary>
		public SklanskyGroupCollection(string databaseName)
		{
			_databaseName = databaseName;
		}
		#endregion

		#region Members
		/// <summary>
		/// Passed unchanged to the data-layer constructor on every Populate call. The parameterless
		/// constructor leaves it as an empty string.
		/// </summary>
		private string _databaseName = string.Empty;
		#endregion

		#region Methods
		public static SklanskyGroupCollection Create()
		{
			SklanskyGroupCollection sklanskyGroupList = new SklanskyGroupCollection();

			sklanskyGroupList.Populate();

			return sklanskyGroupList;
		}

		/// <summary>
		/// The database name must be set through the constructor before Populate runs, because
		/// Populate reads the field.
		/// </summary>
		public static SklanskyGroupCollection Create(string databaseName)
		{
			SklanskyGroupCollection sklanskyGroupList = new SklanskyGroupCollection(databaseName);

			sklanskyGroupList.Populate();

			return sklanskyGroupList;
		}

		/// <summary>
		/// Scans the list in order and returns the first group with the given ID, or null when none
		/// has it.
		/// </summary>
		public SklanskyGroup Find(int sklanskyID)
		{
			SklanskyGroup thisGroup = null;

			foreach (SklanskyGroup grp in this)
			{
				if(grp.SklanskyID == sklanskyID)
				{
					thisGroup = grp;
					break;
				}
			}

			return thisGroup;
		}

		/// <summary>
		/// Appends one SklanskyGroup per returned row, keeping the row order of the table.
		/// </summary>
		private void Populate()
		{
			DAL.SklanskyGroup sklanskyGroup = new Tracker.DAL.SklanskyGroup(_databaseName);

			DataTable sklanskyGroupsTable = sklanskyGroup.Get();

			if(sklanskyGroupsTable.Rows.Count > 0)
			{
				foreach(DataRow sklanskyGroupsRow in sklanskyGroupsTable.Rows)
				{
					SklanskyGroup grp = SklanskyGroup.Create(sklanskyGroupsRow);
					this.Add(grp);
				}
			}
		}
		#endregion
	}
}
