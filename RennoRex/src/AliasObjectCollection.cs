/*
 * Keeps AliasObject items in a BindingList, so list changes raise binding notifications, and looks
 * up one item by player ID.
 */
using System.ComponentModel;

namespace RennoRex
{
    internal class AliasObjectCollection : BindingList<AliasObject>
    {
        #region Constructor

        public AliasObjectCollection()
        {
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Scans in list order and returns the first item whose PlayerID matches; later duplicates
        /// are ignored, and no match returns null.
        /// </summary>
        public AliasObject Find(int playerID)
        {
            AliasObject result = null;

            foreach (AliasObject ao in this)
            {
                if (ao.PlayerID != playerID) continue;

                result = ao;
                break;
            }

            return result;
        }

        #endregion
    }
}
