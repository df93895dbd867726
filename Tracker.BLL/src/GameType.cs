/*
 * Holds one game type, an ID and a description, loaded from Tracker.DAL.GameType either by ID
 * through Retrieve or from a row supplied by a collection; both paths fill the fields through
 * Populate.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	/// <summary>
	/// Extended Business Entity
	/// </summary>
	public class GameType : TrackerEntityBase
	{		
		#region Fields

		private int _gameTypeID;
		private string _description = string.Empty;
		
		#endregion // Fields

	    #region Constructors
	
	    /// <summary>
	    /// Default constructor
	    /// </summary>
	    public GameType() : base() 
	    {
	    }
	
	    #endregion	// Constructors

	    #region Properties

		public int GameTypeID
		{
			get { return _gameTypeID; }
			set 
			{
				if(_gameTypeID != value) 
				{
					_gameTypeID = value;
					NotifyChanged("GameTypeID");
				}
			}
		}

		public string Description
		{
			get { return _description; }
			set 
			{
				// String inequality compares by value, so assigning equal text raises no change
				// notification.
				if(_description != value) 
				{
					_description = value;
					NotifyChanged("Description");
				}
			}
		}
		
	    #endregion // Properties
		
        #region Factory Methods
		
        /// <summary>
        /// Create an Instance of the Entity
        /// </summary>
		public static GameType Create(int gameTypeID)
		{
			GameType item = new GameType();
			DataRow row = item.Retrieve(gameTypeID);
			// When the data layer finds no row for the ID, Create returns null instead of an empty
			// object, so callers must check the result.
			if(row != null)
				item.Populate(row);
			else
				item = null;
			return item;
		}

        /// <summary>
        /// Create an Instance of the Entity
        /// </summary>
		public static GameType Create(DataRow gameTypeRow)
		{
			GameType item = new GameType();
			item.Populate(gameTypeRow);

			return item;
		}
		
		#endregion // Factory Methods
		
        #region Entity Methods
		
		public bool Save()
		{
			bool success = true;
			
			return success;
		}
		
		private DataRow Retrieve(int gameTypeID)
		{			
			Tracker.DAL.GameType dalGameTypeManager = new Tracker.DAL.GameType();
			DataRow row = dalGameTypeManager.GetByID(gameTypeID);
		
			return row;
		}
		
		private void Populate(DataRow gameTypeRow)
		{
			this.GameTypeID = Convert.ToInt32(gameTypeRow["GameTypeID"]);
			// A DBNull column turns into an empty string through ToString, and Trim removes
			// padding, so "Stud  " becomes "Stud".
			this.Description = gameTypeRow["Description"].ToString().Trim();
		}
		
		#endregion // Entity Methods
	}
}
