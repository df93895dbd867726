/*
 * Loads hands from the data layer into a bindable list, holding either all hands or those of one
 * session. As each hand is built, its events, players and pots can optionally be filled. The three
 * flags are applied to each hand before it is added, so detail calls equal the number of hands
 * times the flags set. For example, 50 hands with all three flags make 150 detail calls. Find and
 * Sort then work on the loaded items only.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
    /// <summary>
    /// A collection of Hand objects
    /// </summary>
    public class HandCollection : ExtendedBindingList<Hand>
    {
        #region Shared Methods
        //public
        /// <summary>
        /// Instantiates and populates an HandCollection
        /// </summary>
        /// <param name="populateEvents"> flag indicating if the hands HandEvents should be populated</param>
        /// <param name="populatePlayers">flag indicating if the hands HandPlayers should be populated</param>
        /// <returns>A populated HandCollection</returns>
        public static HandCollection Create(bool populateEvents, bool populatePlayers, bool populatePots)
        {
            HandCollection hands = new HandCollection();
            hands.Populate(populateEvents, populatePlayers, populatePots);

            return hands;
        }

        public static HandCollection CreateBySession(int sessionID, bool populateEvents, bool populatePlayers, bool populatePots)
        {
            HandCollection hands = new HandCollection();
            // Handles the flags exactly as Create does, but the rows come from the data layer's
            // GetBySession for sessionID.
            hands.PopulateBySession(sessionID, populateEvents, populatePlayers, populatePots);

            return hands;
        }
        
        #endregion


        #region Instance Methods
        public Hand Find(int handID)
        {
            // Searches linearly and returns the first hand with this HandID, or null.
            Hand hand = null;
            foreach (Hand item in this)
            {
                if (item.HandID == handID)
                {
                    hand = item;
                    break;
                }
            }
            return hand;
        }

        public void Sort()
        {
            // this[0] supplies the property descriptors, hence the guard against an empty list.
            if (this.Count > 0)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this[0]);
                // A descending sort on TotalPot puts the largest pot first.
                PropertyDescriptor pd = pdc.Find("TotalPot", true);
                this.ApplySort(pd, ListSortDirection.Descending);
            }
        }
        #endregion


        #region Private Methods
        private void Populate(bool populateEvents, bool populatePlayers, bool populatePots)
        {
            Tracker.DAL.Hand handDB = new Tracker.DAL.Hand();
            DataTable handDT = handDB.Get();

            if (handDT.Rows.Count > 0)
            {
                Hand item;
                foreach (DataRow row in handDT.Rows)
                {
                    item = Hand.Create(row);
                    // The details are filled before Add, so when the item reaches the list and any
                    // bound view, the requested parts are already loaded. They run in the order
                    // events, players, then pots.
                    if (populateEvents)
                    {
                        item.PopulateEvents();
                    }
                    if (populatePlayers)
                    {
                        item.PopulatePlayers();
                    }
                    if (populatePots)
                    {
                        item.PopulatePots();
                    }
                    this.Add(item);
                }
            }
        }
        
        private void PopulateBySession(int sessionID, bool populateEvents, bool populatePlayers, bool populatePots)
        {
            Tracker.DAL.Hand handDB = new Tracker.DAL.Hand();
            DataTable handDT = handDB.GetBySession(sessionID);

            if (handDT.Rows.Count > 0)
            {
                Hand item;
                foreach (DataRow row in handDT.Rows)
                {
                    // Mirrors Populate; only the source query differs.
                    item = Hand.Create(row);
                    if (populateEvents)
                    {
                        item.PopulateEvents();
                    }
                    if (populatePlayers)
                    {
                        item.PopulatePlayers();
                    }
                    if (populatePots)
                    {
                        item.PopulatePots();
                    }
                    this.Add(item);
                }
            }
        }
        #endregion
    }
}
