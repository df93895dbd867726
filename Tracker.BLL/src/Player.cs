/*
 * Represents a player with an ID and a name, plus site, note and alias collections that stay null
 * until loaded on demand. Three Create overloads build a player from a data row, or look one up by
 * ID or by name through Tracker.DAL.Player and return null when no row is found. Save inserts or
 * updates only the name, taking the new ID from the insert.
 */
using System;

namespace Tracker.BLL
{
    public class Player : TrackerEntityBase
    {
        #region Fields
        private int _playerID;
        /// <summary>
        /// PlayerSites, Notes and Aliases are filled only by the matching Create methods below or
        /// by their setters; nothing in this class loads them automatically.
        /// </summary>
        private PlayerSiteCollection _playerSites;
        private PlayerNotes _notes;
        private AliasCollection _aliases;
        private string _name = string.Empty;
        #endregion

        #region Constructors
        public Player() { }
        #endregion

        #region Properties
        public int PlayerID
        {
            get { return _playerID; }
            set
            {
                if (_playerID != value)
                {
                    _playerID = value;
                    this.NotifyChanged("PlayerID");
                }
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    this.NotifyChanged("Name");
                }
            }
        }
        public PlayerSiteCollection PlayerSites
        {
            get { return _playerSites; }
            set
            {
                if (_playerSites != value)
                {
                    _playerSites = value;
                    this.NotifyChanged("PlayerSites");
                }
            }
        }
        public PlayerNotes Notes
        {
            get { return _notes; }
            set
            {
                if (_notes != value)
                {
                    _notes = value;
                    this.NotifyChanged("Notes");
                }
            }
        }
        public AliasCollection Aliases
        {
            get { return _aliases; }
            set
            {
                if (_aliases != value)
                {
                    _aliases = value;
                    this.NotifyChanged("Aliases");
                }
            }
        }        
        #endregion

        #region Factory methods
        /// <summary>
        /// Creates player from data row
        /// </summary>
        /// <param name="playerRow"></param>
        /// <returns></returns>
        public static Player Create(System.Data.DataRow playerRow)
        {
            Player t = new Player();
            t.Populate(playerRow);
            return t;
        }
        /// <summary>
        /// Creates player by retrieval using playerID
        /// </summary>
        /// <param name="playerID"></param>
        /// <returns></returns>
        public static Player Create(int playerID)
        {
            Player t = new Player();
            // A lookup that finds no row returns null instead of a half-filled player, so callers
            // must check the result.
            System.Data.DataRow row = t.Retrieve(playerID);

            if (row != null)
            {
                t.Populate(row);
            }
            else
            {
                t = null;
            }

            return t;
        }
        /// <summary>
        /// Creates player by retrieval using player name
        /// </summary>
        /// <param name="playerName"></param>
        /// <returns></returns>
        public static Player Create(string playerName)
        {
            Player t = new Player();
            System.Data.DataRow row = t.Retrieve(playerName);

            if (row != null)
            {
                t.Populate(row);
            }
            else
            {
                t = null;
            }

            return t;
        }
        #endregion

        #region Methods
        /// <summary>
        /// These three loaders read _playerID directly, so they must run after the ID is set by
        /// Populate or a successful insert; with the default of 0 they load for ID 0. They assign
        /// the fields without NotifyChanged, so no change notification fires.
        /// </summary>
        public void CreatePlayerSiteCollection()
        {
            this._playerSites = PlayerSiteCollection.Create(this._playerID);
        }
        public void CreatePlayerAliasCollection()
        {
            this._aliases = AliasCollection.CreateByPlayer(this._playerID);
        }
        public void CreatePlayerNotes()
        {
            this._notes = PlayerNotes.Create(this._playerID);
        }
        /// <summary>
        /// EndEdit runs first, and the write happens only when editing has ended and the entity is
        /// valid. A new player gets its ID from Insert and counts as saved only if that ID is above
        /// zero; an existing player is updated only when dirty. Deleted existing players, unchanged
        /// players and the loaded collections are never written here.
        /// </summary>
        public bool Save()
        {
            bool success = false;
            this.EndEdit();
            if (!this.IsEditing)
            {
                if (this.IsValid)
                {
                    Tracker.DAL.Player item = new Tracker.DAL.Player();

                    if (!this.IsDeleted || this.IsNew)
                    {
                        if (this.IsNew)
                        {
                            // Only Name is sent; Insert's return value becomes PlayerID, so a
                            // result of zero or less keeps IsNew true.
                            this.PlayerID = item.Insert(this.Name);
                            if (this.PlayerID > 0)
                            {
                                this.IsNew = false;
                                success = true;
                            }
                        }
                        else
                        {
                            if (this.IsDirty)
                            {
                                success = item.Update(this.PlayerID, this.Name);
                            }
                        }
                    }
                }
            }
            return success;
        }
        #endregion

        #region Private
        /// <summary>
        /// Retrieves player row by id
        /// </summary>
        /// <param name="playerID"></param>
        private System.Data.DataRow Retrieve(int playerID)
        {
            Tracker.DAL.Player item = new Tracker.DAL.Player();
            System.Data.DataRow row = item.GetByID(playerID);
            return row;
        }
        /// <summary>
        /// Name lookup mirrors the ID lookup, with a fresh data-layer object made for each call.
        /// </summary>
        private System.Data.DataRow Retrieve(string playerName)
        {
            Tracker.DAL.Player item = new Tracker.DAL.Player();
            System.Data.DataRow row = item.GetByName(playerName);
            return row;
        }
        /// <summary>
        /// Populates class from data row
        /// </summary>
        /// <param name="playerRow"></param>
        private void Populate(System.Data.DataRow playerRow)
        {
            // Read properties from row
            this.PlayerID = Convert.ToInt32(playerRow["PlayerID"]);
            // Trimmed, so padding in the stored column does not reach Name.
            this.Name = playerRow["Name"].ToString().Trim();
            // Clearing IsNew makes a later Save update instead of insert.
            this.IsNew = false;
        }
        #endregion
    }
}
