/*
 * A bindable list of the players in one pot, filled from the data layer by pot ID, with lookup by
 * PlayerID and sorting by PlayerID from highest to lowest.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
    public class HandPotPlayerCollection : ExtendedBindingList<HandPotPlayer>
    {
        #region ' --- public methods --- '
        public static HandPotPlayerCollection Create(int potID)
        {
            HandPotPlayerCollection sessionCollection = new HandPotPlayerCollection();
            sessionCollection.Populate(potID);

            return sessionCollection;
        }
        /// <summary>
        /// Linear scan that returns the first player with the given ID, or null when none matches.
        /// </summary>
        public HandPotPlayer Find(int playerID)
        {
            HandPotPlayer player = null;
            foreach (HandPotPlayer p in this)
            {
                if (p.PlayerID == playerID)
                {
                    player = p;
                    break;
                }
            }

            return player;
        }
        /// <summary>
        /// Takes the PlayerID property descriptor from the first item, matching the name without
        /// regard to case, and sorts descending; an empty list is left as is.
        /// </summary>
        public void Sort()
        {
            if (this.Count > 0)
            {
                PropertyDescriptorCollection properties =
                    TypeDescriptor.GetProperties(this[0]);

                PropertyDescriptor property =
                    properties.Find("PlayerID", true);

                this.ApplySort(property,
                    ListSortDirection.Descending);
            }
        }
        #endregion
        #region ' --- private methods --- '
        /// <summary>
        /// Adds one player per row returned for the pot; with no rows the list stays empty.
        /// </summary>
        private void Populate(int potID)
        {
            Tracker.DAL.HandPotPlayer dalHandPot = new Tracker.DAL.HandPotPlayer();
            DataTable players = dalHandPot.GetByPot(potID);
            if (players.Rows.Count > 0)
            {
                HandPotPlayer potPlayer;
                foreach (DataRow playerRow in players.Rows)
                {
                    potPlayer = HandPotPlayer.Create(playerRow);
                    this.Add(potPlayer);
                }
            }
        }
        #endregion
    }
}
