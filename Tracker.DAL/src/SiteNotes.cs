using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Tracker.Common;

namespace Tracker.DAL
{
    /// <summary>
    /// Data access for per-site notes; each method opens its own connection and closes it before
    /// returning.
    /// </summary>
    public class SiteNotes : DataAccessBase
    {
        /// <summary>
        /// Returns the first notes row for the site, or null when none is found; read errors are
        /// passed on to the caller.
        /// </summary>
        public DataRow GetByID(int SiteID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SiteNotesGetByID", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@PID", SiteID);
            // The connection opens outside the try, so a failure to open throws to the caller
            // instead of yielding null.
            cmd.Connection.Open();

            DataTable dt = this.CreateDataTable();            

            DataRow row = null;

            try
            {
                // Fill the data table.
                reader = cmd.ExecuteReader();
                // Only the first row is copied; any further rows for the same site are ignored.
                while (reader.Read())
                {
                    DataRow dr = dt.NewRow();
                    // A DBNull SiteID makes Convert.ToInt32 throw, which the catch passes on to the
                    // caller.
                    dr["SiteID"] = Convert.ToInt32(reader["SiteID"]);
                    dr["Notes"] = reader["Notes"].ToString();
                    dt.Rows.Add(dr);

                    break;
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

                // The command holds the same connection object, so this second check finds it
                // already closed.
                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            // An empty table, from no match, gives null to the caller.
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }

            return row;
        }

        /// <summary>
        /// Returns false on any database failure, such as a duplicate site, rather than throwing.
        /// </summary>
        public bool Insert(int SiteID, string notes)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SiteNotesInsert", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@SiteID", SiteID);
            cmd.Parameters.Add("@Notes", notes);

            try
            {
                // Execute the database query.
                cmd.Connection.Open();                
                cmd.ExecuteNonQuery();
                success = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Connection clean up.
                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            return success;
        }

        /// <summary>
        /// Returns true once the procedure runs even if no row matched the site; failures give
        /// false.
        /// </summary>
        public bool Update(int SiteID, string notes)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SiteNotesUpdate", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@SiteID", SiteID);
            cmd.Parameters.Add("@Notes", notes);

            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                success = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Connection clean up.
                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            return success;
        }

        public bool Delete(int SiteID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SiteNotesDelete", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@PID", SiteID);

            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                // Reached only when ExecuteNonQuery does not throw; a site with no notes still
                // counts as success.
                success = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Connection clean up.
                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            return success;
        }

        /// <summary>
        /// Column names and types must match the keys set in GetByID, or the row assignment throws.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("SiteNotes");
            dt.Columns.Add("SiteID", typeof(int));
            dt.Columns.Add("Notes", typeof(string));

            return dt;
        }
    }
}
