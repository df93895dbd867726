/*
 * Base class for business entities that adds change notification, IDataErrorInfo validation and
 * IEditableObject edit sessions. NotifyChanged marks the entity dirty and raises PropertyChanged
 * for each given name, then for IsValid. BeginEdit snapshots the public property values through
 * TypeDescriptor. CancelEdit writes that snapshot back, and EndEdit keeps the current values and
 * drops it. BeginEdit must come first, because CancelEdit and EndEdit do nothing unless an edit is
 * open.
 */
using System;
using System.ComponentModel;
using System.Data;
using Tracker.DAL;
using System.Collections;

namespace Tracker.BLL
{
	[Serializable()]
	public abstract class TrackerEntityBase : INotifyPropertyChanged, IDataErrorInfo, IEditableObject
	{
		#region private fields
		private bool myIsEditing = false;
		private bool myIsDirty = false;
		private bool myIsRestoringBackup = false;
		private bool myIsNew = true;
		private bool myIsLoading = false;
		private bool myIsDeleted = false;

		/// <summary>
		/// Holds the value each PropertyDescriptor had at BeginEdit, keyed by the descriptor; it is
		/// null when no edit is open.
		/// </summary>
		private Hashtable myBackupValues;	
		#endregion
		#region accessor properties				
		public virtual bool IsRestoringBackup
		{
			get { return myIsRestoringBackup; }
		}

		public virtual bool IsDirty
		{
			get { return myIsDirty; }
		}

		public bool IsNew
		{
			get { return myIsNew; }
			set { myIsNew = value; }
		}

		public bool IsLoading
		{
			get { return myIsLoading; }
			set { myIsLoading = value; }
		}

		public bool IsDeleted
		{
			get { return myIsDeleted; }
			set { myIsDeleted = value; }
		}


		public virtual bool IsEditing
		{
			get { return myIsEditing; }
		}

		public virtual bool IsValid
		{
			// IsValid depends on Error, which is why NotifyChanged raises IsValid after each
			// change so bound views query it again.
			get { return Error == null; }
		}

		public virtual string Error
		{
			get
			{
				// An empty property name asks the indexer for an object-level message; a message
				// that is only whitespace is mapped to null, so IsValid reports true.
				string result = this[string.Empty];

				if (result != null && result.Trim().Length == 0)
				{
					result = null;
				}

				return result;
			}
		}

		/// <summary>
		/// Returns the message for one property, or null when the message is empty after trimming.
		/// </summary>
		public virtual string this[string propertyName]
		{
			get
			{
				string result = string.Empty;

				//ensure that the property name does not have leading or trailing spaces.
				propertyName = CleanString(propertyName);

				result = result.Trim();

				if (result.Length == 0)
				{
					result = null;
				}

				return result;
			}
		}

		#endregion
		#region constructors

		public TrackerEntityBase()
		{

		}

		#endregion
		#region protected methods

		protected virtual void NotifyChanged(params string[] propertyNames)
		{
			myIsDirty = true;
			foreach (string propertyName in propertyNames)
			{
				OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
			}

			// Raised after the named properties because any change may alter validity.
			OnPropertyChanged(new PropertyChangedEventArgs("IsValid"));
		}

		protected string CleanString(string s)
		{
			return (s ?? string.Empty).Trim();
		}

		#endregion
		#region PropertyChanged pattern

		public event PropertyChangedEventHandler PropertyChanged;
	
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				//send the property that got changed
				PropertyChanged(this, e);
			}
		}

		#endregion
		#region IEditableObject Members

		public virtual void BeginEdit()
		{
			// While an edit is open, further BeginEdit calls are ignored, so the first snapshot is
			// kept.
			if (!myIsEditing)
			{
				myIsEditing = true;
				myBackupValues = new Hashtable();
				// TypeDescriptor reads the properties of the runtime subclass, so a derived
				// entity's own properties are included in the snapshot.
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);

				foreach (PropertyDescriptor property in properties)
				{
					//ignore the Isxxxx properties
					if (property.Name.ToLower() != "isnew" &&
						property.Name.ToLower() != "isdirty" &&
						property.Name.ToLower() != "isvalid" &&
						property.Name.ToLower() != "isediting" &&
						property.Name.ToLower() != "isloading" &&
						property.Name.ToLower() != "isdeleting" &&
						property.Name.ToLower() != "error")
					{
						myBackupValues.Add(property, property.GetValue(this));
					}
				}
			}
		}

		public virtual void CancelEdit()
		{
			if (myIsEditing)
			{
				// Subclass setters can check IsRestoringBackup to tell restore writes apart from
				// user edits.
				myIsRestoringBackup = true;
				PropertyDescriptor property = null;

				foreach (DictionaryEntry item in myBackupValues)
				{
					property = (PropertyDescriptor)item.Key;
					property.SetValue(this, item.Value);
				}

				myIsRestoringBackup = false;
				myBackupValues = null;
				myIsEditing = false;
			}
		}

		public virtual void EndEdit()
		{
			if (myIsEditing)
			{
				// Keeps the edited values and only discards the snapshot, leaving IsDirty as it
				// was.
				myBackupValues = null;
				myIsEditing = false;
			}
		}

		#endregion
	}	
}
