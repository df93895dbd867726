using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Tracker.Common;

namespace Tracker.DAL
{
    /// <summary>
    /// Reads the rake rules for all sites in one call.
    /// </summary>
    public class RakeStructure : DataAccessBase
    {

        /// <summary>
        /// Returns every row from RakeStructureGet; a read error is passed on to the caller
        /// once the reader and connection have been closed.
        /// </summary>
        public DataTable Get()
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("RakeStructureGet", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            // Opened before the try; connection failures and read failures both reach the caller.
            cmd.Connection.Open();

            DataTable dt = this.CreateDataTable();
            
            try
            {
                // Fill the data table.
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DataRow dr = dt.NewRow();
                    dr["SiteID"] = Convert.ToInt32(reader["SiteID"]);
                    dr["LimitTypeID"] = Convert.ToInt32(reader["LimitTypeID"]);
                    // The player and big blind bounds come as Min/Max pairs that select a rule for
                    // a table; any DBNull in them or in the rake values makes Convert throw,
                    // and the catch passes that error on to the caller.
                    dr["NumPlayersMin"] = Convert.ToInt32(reader["NumPlayersMin"]);
                    dr["NumPlayersMax"] = Convert.ToInt32(reader["NumPlayersMax"]);
                    dr["BigBlindMin"] = Convert.ToDecimal(reader["BigBlindMin"]);
                    dr["BigBlindMax"] = Convert.ToDecimal(reader["BigBlindMax"]);
                    dr["RakeAmt"] = Convert.ToDecimal(reader["RakeAmt"]);
                    dr["Frequency"] = Convert.ToDecimal(reader["Frequency"]);
                    dr["MaxRake"] = Convert.ToDecimal(reader["MaxRake"]);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Close the reader.
                if (reader != null)
                    reader.Close();

                // Connection Clean up.
                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            return dt;
        }

        /// <summary>
        /// Every rake value is decimal so that money amounts keep exact fractions.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("RakeStructure");
            dt.Columns.Add("SiteID", typeof(int));
            dt.Columns.Add("LimitTypeID", typeof(int));
            dt.Columns.Add("NumPlayersMin", typeof(int));
            dt.Columns.Add("NumPlayersMax", typeof(int));
            dt.Columns.Add("BigBlindMin", typeof(decimal));
            dt.Columns.Add("BigBlindMax", typeof(decimal));
            dt.Columns.Add("RakeAmt", typeof(decimal));
            dt.Columns.Add("Frequency", typeof(decimal));
            dt.Columns.Add("MaxRake", typeof(decimal));


            return dt;
        }
    }
}
