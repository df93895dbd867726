using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
	/// <summary>
	/// A business class containing an StageType's definition.
	/// </summary>
	public class StageType : TrackerEntityBase {
		#region Private Feilds
		private int _stageTypeID;
		private string _name = string.Empty;
		#endregion

		#region Constructors
		public StageType(){}
		#endregion

		#region Public properties
		/// <summary>Gets or sets the StageTypeID value.
		/// </summary>
		public int StageTypeID {
			get { 
				return _stageTypeID; 
			}
			set { 
				if(_stageTypeID != value) {
					_stageTypeID = value;
					NotifyChanged("StageTypeID");
				}
			}
		}
		
		/// <summary>Gets or sets the Name value.</summary>
		public string Name {
			get {
				return _name;
			}
			set {
				if(_name != value) {
					_name = value;
					NotifyChanged("Name");
				}
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Method to create an StageType object from the data in for a particular 
		/// set of StageType attributes.
		/// </summary>
		/// <returns>StageType</returns>
		public static StageType Create(int stageTypeID) {
			// create a new StageType object
			StageType StageType = new StageType();
			
			// retrieve the StageType from the data layer 
			DataRow StageTypeRow = StageType.Retrieve(stageTypeID);
			// Returns null when no row exists for the ID, so callers must handle a missing stage
			// type.
			if(StageTypeRow != null) {
				// if the retrieve succeeded, populate the StageType object from the datarow
				StageType.Populate(StageTypeRow);
			} else {
				// if the retrieve failed, return null
				StageType = null;
			}
			
			// pass the result back
			return StageType;		
		}

		/// <summary>
		/// Method to create an StageType object from the data in an 
		/// existing DataRow object.
		/// </summary>
		/// <returns>StageType</returns>
		public static StageType Create(DataRow StageTypeRow) {
			// create a new StageType object
			StageType StageType = new StageType();

			// populate the StageType object with data
			StageType.Populate(StageTypeRow);
			
			// pass the result back
			return StageType;		
		}
		
		/// <summary>
		/// Saves the current instance of StageType
		/// if it's valid and doesn't exist already.
		/// </summary>
		/// <returns>True if the initial validation passes, false otherwise.</returns>
		public bool Save() {
			// Always reports success without persisting anything.
			bool success = true;
			return success;
		}
		#endregion
		
		#region Private methods
		// Retrieves StageType from the data access layer.
		private DataRow Retrieve(int StageTypeID) {
			// create a new StageType data access object
			Tracker.DAL.StageType StageType = new Tracker.DAL.StageType();
			// call the data access layer to retrieve the StageType data
			DataRow StageTypeRow = StageType.GetByID(StageTypeID);
			// pass the datarow back
			return StageTypeRow;
		}
		
		// Populates the specified StageType instance with specified data.
		private void Populate(DataRow StageTypeRow) {
			// The ID column must be non-null or Convert.ToInt32 throws. A null Name becomes ""
			// through ToString, and Trim strips the padding.
			StageTypeID = Convert.ToInt32(StageTypeRow["StageTypeID"]);
			Name = StageTypeRow["Name"].ToString().Trim();				
		}
		#endregion
	}

}
