using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Summary description for TournamentStageCollection.
	/// </summary>
	public class TournamentStageCollection :ExtendedBindingList<TournamentStage>
	{
		/// <summary>
		/// Holds the stages of one tournament, in the order the data layer returns them until Sort
		/// is called.
		/// </summary>
		public static TournamentStageCollection Create(int tournamentID)
		{
			TournamentStageCollection TournamentStageCollection = new TournamentStageCollection();
			TournamentStageCollection.Populate(tournamentID);
			return TournamentStageCollection;
		}

		/// <summary>
		/// Finds a TournamentStage based on its StageNo
		/// </summary>
		/// <param name="stageNo">The stage number to find</param>
		/// <returns>The Found TournamentStage or null if TournamentStage Cannot be found</returns>
		public TournamentStage Find(int stageNo)
		{
			// Returns the first stage with that StageNo, or null if there is none.
			TournamentStage foundTournamentStage = null;

			foreach (TournamentStage TournamentStage in this)
			{
				if (TournamentStage.StageNo == stageNo)
				{
					foundTournamentStage = TournamentStage;
					break;
				}
			}
			return foundTournamentStage;
		}

		public void Sort()
		{
			// The property descriptor is read from the first item, so an empty list is skipped.
			// Otherwise this[0] would throw.
			if (Count > 0)
			{
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
				// The second argument makes the lookup ignore case. If the property is renamed, pd
				// becomes null.
				PropertyDescriptor pd = pdc.Find("StageNo", true);
				this.ApplySort(pd, ListSortDirection.Ascending);
			}
		}

		/// <summary>
		/// Populates this TournamentStage Collection from the database with the stages of a tournament
		/// </summary>
		private void Populate(int tournamentID)
		{
			DAL.TournamentStage TournamentStage = new Tracker.DAL.TournamentStage();
			DataTable TournamentStageTable = TournamentStage.GetByTournament(tournamentID);

			if (TournamentStageTable.Rows.Count > 0)
			{
				foreach( DataRow row in TournamentStageTable.Rows )
				{
					Tracker.BLL.TournamentStage newTournamentStage = Tracker.BLL.TournamentStage.Create(row);
					Add(newTournamentStage);
				}
			}
		}
	}
}
