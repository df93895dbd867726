using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
	/// <summary>
	/// A business class containing a Tip's definition.
	/// </summary>
	public class Tips : TrackerEntityBase {
		#region Private Feilds
		private int _tipID;
		private string _tipDescription = string.Empty;
		#endregion

		#region Constructors
		public Tips(){}
		#endregion

		#region Public properties
		/// <summary>Gets or sets the TipID value.
		/// </summary>
		public int TipID {
			get { 
				return _tipID; 
			}
			set { 
				if(_tipID != value) {
					_tipID = value;
					NotifyChanged("TipID");
				}
			}
		}
		
		/// <summary>Gets or sets the Description value.</summary>
		public string TipDescription {
			get {
				return _tipDescription;
			}
			set {
				if(_tipDescription != value) {
					_tipDescription = value;
					NotifyChanged("TipDescription");
				}
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Method to create an Tips object from the data in an 
		/// existing DataRow object.
		/// </summary>
		/// <returns>Tips</returns>
		public static Tips Create(DataRow TipsRow) {
			// create a new Tips object
			Tips Tips = new Tips();

			// populate the Tips object with data
			Tips.Populate(TipsRow);
			
			// pass the result back
			return Tips;		
		}
		
		/// <summary>
		/// Saves the current instance of Tips.
		/// if it's valid and doesn't exist already.
		/// </summary>
		/// <returns>True if the initial validation passes, false otherwise.</returns>
		public bool Save() {
			// Always returns false; tips are never saved.
			bool success = false;
			return success;
		}
		#endregion
		
		#region Private methods
		// Populates the specified Tips instance with specified data.
		private void Populate(DataRow TipsRow) {
			TipID = Convert.ToInt32(TipsRow["TipID"]);
			// ToString on DBNull yields an empty string, so a missing description becomes ""
			// rather than throwing.
			TipDescription = TipsRow["TipDescription"].ToString().Trim();				
			// Some tips messages contain a special character to separate lines.  Replace with a newline character.
			TipDescription = TipDescription.Replace("*","\r\n");
			// Marks the tip as loaded from storage, not newly created.
			IsNew = false;
		}
		#endregion
	}
}
