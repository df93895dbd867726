using System;
using System.Data;
using Tracker.DAL;

namespace Tracker.BLL {
	/// <summary>
	/// A business class containing a Site's definition.
	/// </summary>
	public class Site : TrackerEntityBase {
		#region Private Feilds
		private int _siteID;
		private string _name = string.Empty;
		private string _notes = string.Empty;
		/// <summary>
		/// Text fields start as "" so an unpopulated Site never holds null strings.
		/// </summary>
		private string _importFolder = string.Empty;
		private int _heroID;
		private string _defaultImportFolder = string.Empty;
		private bool _autoImport;
		private bool _defaultAutoImport;
		private string _tImportFolder = string.Empty;
		private string _tDefaultImportFolder = string.Empty;
		private bool _tAutoImport;
		private bool _tDefaultAutoImport;
		#endregion

		#region Constructors
		public Site(){}
		#endregion

		#region Public properties
		/// <summary>Gets or sets the SiteID value.
		/// </summary>
		public int SiteID {
			get { 
				return _siteID; 
			}
			set { 
				if(_siteID != value) {
					_siteID = value;
					NotifyChanged("SiteID");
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
		
		/// <summary>Gets or sets the Notes value.</summary>
		public string Notes {
			get {
				return _notes;
			}
			set {
				if(_notes != value) {
					_notes = value;
					NotifyChanged("Notes");
				}
			}
		}
		
		/// <summary>Gets or sets the full path of the folder to import hands from.</summary>
		public string ImportFolder {
			get {
				return _importFolder;
			}
			set {
				if(_importFolder != value) {
					_importFolder = value;
					NotifyChanged("ImportFolder");
				}
			}
		}

		/// <summary>Gets or sets the hero player to assign to records imported.</summary>
		public int HeroID {
			get {
				return _heroID;
			}
			set {
				if(_heroID != value) {
					_heroID = value;
					NotifyChanged("HeroID");
				}
			}
		}
		
		/// <summary>Gets or sets the DefaultImportFolder value.</summary>
		public string DefaultImportFolder {
			get {
				return _defaultImportFolder;
			}
			set {
				if(_defaultImportFolder != value) {
					_defaultImportFolder = value;
					NotifyChanged("DefaultImportFolder");
				}
			}
		}
		
		/// <summary>Gets or sets automatic importing flag for a site.</summary>
		public bool AutoImport {
			get {
				return _autoImport;
			}
			set {
				if(_autoImport != value) {
					_autoImport = value;
					NotifyChanged("AutoImport");
				}
			}
		}

		/// <summary>Gets or sets the DefaultAutoImport flag for a site.</summary>
		public bool DefaultAutoImport {
			get {
				return _defaultAutoImport;
			}
			set {
				if(_defaultAutoImport != value) {
					_defaultAutoImport = value;
					NotifyChanged("DefaultAutoImport");
				}
			}
		}

		/// <summary>Gets or sets the full path of the folder to import tournaments from.</summary>
		public string TImportFolder {
			get {
				return _tImportFolder;
			}
			set {
				if(_tImportFolder != value) {
					_tImportFolder = value;
					NotifyChanged("TImportFolder");
				}
			}
		}
		
		/// <summary>Gets or sets the TDefaultImportFolder value.</summary>
		public string TDefaultImportFolder {
			get {
				return _tDefaultImportFolder;
			}
			set {
				if(_tDefaultImportFolder != value) {
					_tDefaultImportFolder = value;
					NotifyChanged("TDefaultImportFolder");
				}
			}
		}
		
		/// <summary>Gets or sets automatic importing flag for a site.</summary>
		public bool TAutoImport {
			get {
				return _tAutoImport;
			}
			set {
				if(_tAutoImport != value) {
					_tAutoImport = value;
					NotifyChanged("TAutoImport");
				}
			}
		}

		/// <summary>Gets or sets the DefaultAutoImport flag for a site.</summary>
		public bool TDefaultAutoImport {
			get {
				return _tDefaultAutoImport;
			}
			set {
				if(_tDefaultAutoImport != value) {
					_tDefaultAutoImport = value;
					NotifyChanged("TDefaultAutoImport");
				}
			}
		}

		#endregion
		#region Public methods
		/// <summary>
		/// Method to create an Site object from the data in an 
		/// existing DataRow object.
		/// </summary>
		/// <returns>Site</returns>
		public static Site Create(DataRow siteRow) {
			// create a new Site object
			Site site = new Site();

			// populate the Site object with data
			site.Populate(siteRow);
			
			// pass the result back
			return site;		
		}

		/// <summary>
		/// Method to create an Site object from the data for a particular 
		/// set of Site attributes.
		/// </summary>
		/// <returns>Site</returns>
		public static Site Create(int siteID) {
			// create a new Site object
			Site site = new Site();
			
			// retrieve the Site from the data layer 
			DataRow siteRow = site.Retrieve(siteID);
			// A missing row makes Create return null instead of an empty Site.
			if(siteRow != null) {
				// if the retrieve succeeded, populate the Site object from the datarow
				site.Populate(siteRow);
			} else {
				// if the retrieve failed, return null
				site = null;
			}
			
			// pass the result back
			return site;		
		}
		
		/// <summary>
		/// Saves the current instance of Site
		/// if it's valid and doesn't exist already.
		/// </summary>
		/// <returns>True if the initial validation passes, false otherwise.</returns>
		public bool Save() {
			bool success = false;
			// EndEdit runs first so pending edits are committed before IsEditing and IsValid are
			// checked. If it still reports editing, nothing is saved.
			EndEdit();
			if(!IsEditing && IsValid) {
				Tracker.DAL.Site siteDAL = new Tracker.DAL.Site();
				// A new record is inserted even when marked deleted; an existing deleted record is
				// skipped, and the method returns false.
				if(!IsDeleted || IsNew) {
					if(IsNew) {
						// The ID returned by Insert is taken as the new key. A value of 0 or less
						// counts as failure, leaves IsNew set and returns false.
						SiteID = siteDAL.Insert(Name, Notes, ImportFolder, HeroID, DefaultImportFolder, AutoImport, 
							DefaultAutoImport, TImportFolder, TDefaultImportFolder, TAutoImport, TDefaultAutoImport);
						if(SiteID > 0) {
							IsNew = false;
							success = true;
						}
					} else if(IsDirty) {
						// The argument order must match the Insert call above and the data layer's
						// parameter order.
						if(siteDAL.Update(SiteID, Name, Notes, ImportFolder, HeroID, DefaultImportFolder, AutoImport, 
							DefaultAutoImport, TImportFolder, TDefaultImportFolder, TAutoImport, TDefaultAutoImport))
							success = true;
					} 
				}
			} 
			// True only after a successful insert or update.
			return success;
		}
		#endregion
		
		#region Private methods
		// Retrieves Site from the data access layer.
		private DataRow Retrieve(int siteID) {
			// create a new Site data access object
			Tracker.DAL.Site site = new Tracker.DAL.Site();
			// call the data access layer to retrieve the Site data
			DataRow siteRow = site.GetByID(siteID);
			// pass the datarow back
			return siteRow;
		}
		
		// Populates the specified Site instance with specified data.
		private void Populate(DataRow siteRow) {
			SiteID = Convert.ToInt32(siteRow["SiteID"]);
			Name = siteRow["Name"].ToString().Trim();				
			Notes = siteRow["Notes"].ToString().Trim();
			ImportFolder = siteRow["ImportFolder"].ToString().Trim();
			HeroID = Convert.ToInt32(siteRow["HeroID"]);
			DefaultImportFolder = siteRow["DefaultImportFolder"].ToString().Trim();
			// Convert.ToBoolean throws on DBNull, so every flag column must be populated. Null
			// text columns become "" instead.
			AutoImport = Convert.ToBoolean(siteRow["AutoImport"]);
			DefaultAutoImport = Convert.ToBoolean(siteRow["DefaultAutoImport"]);
			// Tournament settings come from columns with a "T_" prefix, which differ from the
			// property names.
			TImportFolder = siteRow["T_ImportFolder"].ToString().Trim();
			TDefaultImportFolder = siteRow["T_DefaultImportFolder"].ToString().Trim();
			TAutoImport = Convert.ToBoolean(siteRow["T_AutoImport"]);
			TDefaultAutoImport = Convert.ToBoolean(siteRow["T_DefaultAutoImport"]);
			// Cleared last so that a later Save updates this row instead of inserting a duplicate.
			IsNew = false;
		}
		#endregion
	}

}
