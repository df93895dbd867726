/*
 * Reads, adds and rewrites hand history text in a HandHistory table keyed by HandID, using inline
 * parameterized SQL. Each method first refuses an empty connection string, then opens its own
 * Firebird connection, runs one statement and closes the connection in a finally block, so calls
 * share no connection or state. GetByID copies at most one row into a detached DataTable built by
 * CreateDataTable, and the write methods either return true or throw.
 */
using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Tracker.Common;

namespace Tracker.DAL
{
    public class HandHistory : DataAccessBase
    {
        /// <summary>
        /// Returns null when the hand is missing; as with Insert and Update, errors here are
        /// passed on to the caller.
        /// </summary>
        public DataRow GetByID(int handID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            // Starts null so the finally block can tell whether ExecuteReader ran before it closes
            // the reader.
            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SELECT HandID, HistoryText FROM HandHistory " +
                       "Where HandID = @HID", connection);
            cmd.Parameters.Add("@HID", handID);
            // The connection opens before the try block, so an open failure reaches the caller
            // without going through the finally cleanup.
            cmd.Connection.Open();

            DataTable dt = this.CreateDataTable();            

            DataRow row = null;

            try
            {
                // Fill the data table.
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DataRow dr = dt.NewRow();
                    // Values are copied without a Convert call, so a DBNull HistoryText is stored
                    // in the row as DBNull instead of throwing.
                    dr["HandID"] = reader["HandID"];
                    dr["HistoryText"] = reader["HistoryText"];
                    dt.Rows.Add(dr);
                    // Stops after the first row, so if several rows share the HandID, only the
                    // first one returned is kept.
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

                if (cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }

            // When nothing matches, the table stays empty and the method returns null; a found row
            // stays attached to the local table.
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }
            return row;
        }

        public bool Insert(int handID, string historyText)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("INSERT INTO HandHistory (HandID, HistoryText) " +
                "VALUES (@HandID, @HistoryText)", connection);
            cmd.Parameters.Add("@HandID", handID);
            cmd.Parameters.Add("@HistoryText", historyText);

            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                
                // Reached only when ExecuteNonQuery returns, so the method returns true or throws
                // and never returns false.
                success = true;
            }
            catch (Exception ex)
            {
                // The new exception keeps only the message text behind a method prefix, not the
                // original exception or its stack trace.
                throw new Exception("HandHistory.DAL.Insert - " + ex.Message);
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

        public bool Update(int handID, string historyText)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            // HandID is both the match key and a set column bound to the same value, so the key
            // never changes; a HandID with no row updates nothing and still returns true.
            FbCommand cmd = new FbCommand("UPDATE HandHistory SET HandID = @HandID, " +
                "HistoryText = @HistoryText " +
                "Where HandID = @HandID", connection);
            cmd.Parameters.Add("@HandID", handID);
            cmd.Parameters.Add("@HistoryText", historyText);

            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                success = true;
            }
            catch (Exception ex)
            {
                throw new Exception("HandHistory.DAL.Update - " + ex.Message);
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
        /// Column names here must match the keys GetByID uses when it copies reader values, since
        /// assigning to a missing column throws.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("HandHistory");
            dt.Columns.Add("HandID", typeof(int));
            dt.Columns.Add("HistoryText", typeof(string));

            return dt;
        }
    }
}
