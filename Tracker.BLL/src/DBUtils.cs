namespace Tracker.BLL
{
    /// <summary>
    /// Summary description for DBUtils
    /// </summary>
    public class DBUtils : TrackerEntityBase
    {
        #region Construction
        public DBUtils() : base() { }
        #endregion


        #region Shared Methods
        //public
        /// <summary>
        /// Deletes all user data (Sessions and Hands) from the database
        /// </summary>
        /// <returns>True on success, otherwise False</returns>
        public static bool DeleteAllUserData()
        {
            bool success = true;
            Tracker.DAL.DBUtils dbUtils = new Tracker.DAL.DBUtils();

            success = dbUtils.UtilsDeleteAllData();

            return success;
        }

        /// <summary>
        /// Gets the number of hands imported into the database
        /// </summary>
        /// <returns>The number of hands imported</returns>
        public static int GetNumHandsImported(int maxTrialHands)
        {
            int numHandsImported = 0;
            Tracker.DAL.DBUtils dbUtils = new Tracker.DAL.DBUtils();

            numHandsImported = dbUtils.GetNumHandsImported(maxTrialHands);

            return numHandsImported;
        }
        #endregion
    }
}
