/*
 * Loads every hand type from the data layer into a bindable list once, at creation, and looks
 * entries up by ID.
 */
using System.Data;

namespace Tracker.BLL
{
    /// <summary>
    /// Summary description for HandTypeCollection.
    /// </summary>
    public class HandTypeCollection : System.ComponentModel.BindingList<HandType>
    {
        #region Construction
        public HandTypeCollection() : base() { }
        #endregion


        #region Shared Methods
        //public
        public static HandTypeCollection Create()
        {
            HandTypeCollection handTypes = new HandTypeCollection();
            handTypes.Populate();

            return handTypes;
        }       
        #endregion


        #region Instance Methods
        //public
        public HandType Find(int handTypeID)
        {
            // Searches linearly and returns the first item with this ID, or null when none is
            // present.
            HandType handType = null;
            foreach (HandType item in this)
            {
                if (item.HandTypeID == handTypeID)
                {
                    handType = item;
                    break;
                }
            }
            return handType;
        }

        //private
        private void Populate()
        {
            Tracker.DAL.HandType handType = new Tracker.DAL.HandType();
            // Every row becomes a HandType in table order, and an empty table yields an empty
            // list. Later database changes are not seen until Create is called again.
            DataTable results = handType.Get();

            if (results.Rows.Count > 0)
            {
                HandType item;
                foreach (DataRow row in results.Rows)
                {
                    item = HandType.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
