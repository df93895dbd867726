/*
 * Loads hole-card types into a bindable list from the data layer, optionally against a named
 * database, and looks them up by ID or by card text. The name given to the constructor is kept in
 * _databaseName and read later by Populate, so it must be set before Populate runs. Both factories
 * ensure this by constructing first and populating second.
 */
using System.Data;

namespace Tracker.BLL
{
    public class HoleCardsTypeCollection : System.ComponentModel.BindingList<HoleCardsType>
    {
        /// <summary>
        /// This value is passed to the data-layer constructor on every Populate call. The
        /// parameterless constructor leaves it at its initial value.
        /// </summary>
        string _databaseName = string.Empty;
        
        #region Construction
        public HoleCardsTypeCollection() : base() { }
        public HoleCardsTypeCollection(string databaseName) : base()
        {
            _databaseName = databaseName;        
        }
        #endregion


        #region Shared Methods
        //public
        public static HoleCardsTypeCollection Create()
        {
            HoleCardsTypeCollection holeCardsTypes = new HoleCardsTypeCollection();
            holeCardsTypes.Populate();

            return holeCardsTypes;
        }

        public static HoleCardsTypeCollection Create(string databaseName)
        {
            HoleCardsTypeCollection holeCardsTypes = new HoleCardsTypeCollection(databaseName);
            holeCardsTypes.Populate();

            return holeCardsTypes;
        }
        #endregion


        #region Instance Methods
        //public
        public HoleCardsType Find(int holeCardsTypeID)
        {
            // Returns the first item with this ID, or null.
            HoleCardsType holeCardsType = null;
            foreach (HoleCardsType item in this)
            {
                if (item.HoleCardsTypeID == holeCardsTypeID)
                {
                    holeCardsType = item;
                    break;
                }
            }
            return holeCardsType;
        }

        public HoleCardsType Find(string cards)
        {
            HoleCardsType holeCardsType = null;
            foreach (HoleCardsType item in this)
            {
                // An exact ordinal, case-sensitive match on Cards. It returns the first equal
                // item, or null.
                if (item.Cards == cards)
                {
                    holeCardsType = item;
                    break;
                }
            }
            return holeCardsType;
        }

        //private
        private void Populate()
        {
            // The data layer receives _databaseName, so the two factories differ only in which
            // name reaches it here.
            Tracker.DAL.HoleCardsType holeCardsType = new Tracker.DAL.HoleCardsType(_databaseName);
            DataTable results = holeCardsType.Get();

            if (results.Rows.Count > 0)
            {
                HoleCardsType item;
                foreach (DataRow row in results.Rows)
                {
                    item = HoleCardsType.Create(row);
                    this.Add(item);
                }
            }
        }      
        #endregion
    }
}
