/*
 * Maps tournament records between a Firebird database and detached DataTables through stored
 * procedures, opening a new connection for each call and closing it in a finally block. The three
 * readers share one column schema from CreateDataTable and copy result rows field by field. Get
 * keeps every row, while GetByID and GetByIdentifier keep only the first and return null when
 * nothing matches. Insert and Update take a nullable prize pool, player count and bounty and turn
 * null into DBNull. Both report failure by throwing an exception whose message carries a method
 * prefix.
 */
using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Tracker.Common;

namespace Tracker.DAL
{
    /// <summary>
    /// Lists, finds, adds and updates tournaments; reads and writes rethrow errors.
    /// </summary>
    public class Tournament : DataAccessBase
    {
        /// <summary>
        /// Returns all tournaments; a read error is rethrown to the caller.
        /// </summary>
        public DataTable Get()
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            // Starts null so the finally block closes the reader only if ExecuteReader got as far
            // as returning one.
            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("TournamentGet", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            // Opened outside the try, so a failed open propagates straight to the caller without
            // running the finally cleanup.
            cmd.Connection.Open();

            DataTable dt = this.CreateDataTable();
            
            try
            {
                // Fill the data table.
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DataRow dr = dt.NewRow();
                    // Required fields go through Convert, which throws on DBNull, so a row missing
                    // TournamentID, EntryFee, Rake, Started, Ended or RingTypeID aborts the whole
                    // read and the rethrow passes the error on.
                    dr["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    // ToString turns a DBNull Identifier or Name into an empty string instead of
                    // failing.
                    dr["Identifier"] = reader["Identifier"].ToString();
                    dr["EntryFee"] = Convert.ToDecimal(reader["EntryFee"]);
                    dr["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    // TotalPrizePool, NumPlayers and Bounty are copied without conversion so their
                    // DBNull carries into the row, matching the nullable parameters of Insert and
                    // Update.
                    dr["TotalPrizePool"] = reader["TotalPrizePool"];
                    dr["NumPlayers"] = reader["NumPlayers"];
                    // SummaryLoaded is read back through ConvertBool, while Insert and Update
                    // write it through ConvertToBoolString.
                    dr["SummaryLoaded"] = DataAccessBase.ConvertBool(reader["SummaryLoaded"]);
                    dr["Started"] = Convert.ToDateTime(reader["Started"]);
                    dr["Ended"] = Convert.ToDateTime(reader["Ended"]);
                    dr["Bounty"] = reader["Bounty"];
                    dr["Name"] = reader["Name"].ToString();
                    dr["RingTypeID"] = Convert.ToInt32(reader["RingTypeID"]);
                    dt.Rows.Add(dr);
                }

            }
            catch (Exception)
            {
                // The original exception propagates unchanged while the finally block still closes
                // the reader and connection.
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

            // An empty result gives an empty table with the full schema, never null.
            return dt;
        }

        /// <summary>
        /// Returns the first row for the id, or null when none is found; a read error is rethrown.
        /// </summary>
        public DataRow GetByID(int tournamentID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("TournamentGetByID", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            // The tournament id is the only input the procedure receives.
            cmd.Parameters.Add("@TID", tournamentID);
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
                    dr["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    dr["Identifier"] = reader["Identifier"].ToString();
                    dr["EntryFee"] = Convert.ToDecimal(reader["EntryFee"]);
                    dr["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    dr["TotalPrizePool"] = reader["TotalPrizePool"];
                    dr["NumPlayers"] = reader["NumPlayers"];
                    dr["SummaryLoaded"] = DataAccessBase.ConvertBool(reader["SummaryLoaded"]);
                    dr["Started"] = Convert.ToDateTime(reader["Started"]);
                    dr["Ended"] = Convert.ToDateTime(reader["Ended"]);
                    dr["Bounty"] = reader["Bounty"];
                    dr["Name"] = reader["Name"].ToString();
                    dr["RingTypeID"] = Convert.ToInt32(reader["RingTypeID"]);
                    dt.Rows.Add(dr);
                    // Only the first row is kept; any further row for the same id is never read.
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

            // Null tells the caller the procedure returned no row; a found row stays attached to
            // the local table.
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }

            return row;
        }

        /// <summary>
        /// Looks up a tournament by its string Identifier with the same copy rules as GetByID,
        /// returning the first row or null; read errors propagate unchanged.
        /// </summary>
        public DataRow GetByIdentifier(string identifier)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader reader = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("TournamentGetByIdentifier", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@TID", identifier);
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
                    dr["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    dr["Identifier"] = reader["Identifier"].ToString();
                    dr["EntryFee"] = Convert.ToDecimal(reader["EntryFee"]);
                    dr["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    dr["TotalPrizePool"] = reader["TotalPrizePool"];
                    dr["NumPlayers"] = reader["NumPlayers"];
                    dr["SummaryLoaded"] = DataAccessBase.ConvertBool(reader["SummaryLoaded"]);
                    dr["Started"] = Convert.ToDateTime(reader["Started"]);
                    dr["Ended"] = Convert.ToDateTime(reader["Ended"]);
                    dr["Bounty"] = reader["Bounty"];
                    dr["Name"] = reader["Name"].ToString();
                    dr["RingTypeID"] = Convert.ToInt32(reader["RingTypeID"]);
                    dt.Rows.Add(dr);
                    // Only the first match is copied, so with duplicate identifiers the result is
                    // whichever row the procedure yields first.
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

            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }

            return row;
        } 

        /// <summary>
        /// Returns the scalar from TournamentInsert converted to int; a null scalar becomes 0
        /// through Convert.ToInt32, while a DBNull scalar throws and is rewrapped by the catch
        /// below.
        /// </summary>
        public int Insert(string identifier, decimal entryFee, decimal rake, decimal? totalPrizePool, int? numPlayers, 
            bool summaryLoaded, DateTime started, DateTime ended, decimal? bounty, string name, int ringTypeID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            int success = -1;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("TournamentInsert", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@Identifier", identifier);
            cmd.Parameters.Add("@EntryFee", entryFee);
            cmd.Parameters.Add("@Rake", rake);
            // Each nullable argument with no value becomes DBNull.Value so the procedure receives
            // NULL; for example, totalPrizePool null with numPlayers 9 sends NULL and 9.
            if (totalPrizePool != null)
                cmd.Parameters.Add("@TotalPrizePool", totalPrizePool.Value);
            else
                cmd.Parameters.Add("@TotalPrizePool", DBNull.Value);
            if (numPlayers != null)
                cmd.Parameters.Add("@NumPlayers", numPlayers.Value);
            else
                cmd.Parameters.Add("@NumPlayers", DBNull.Value);
            // The boolean is converted with ConvertToBoolString before it is sent; the read
            // methods pass the stored value back through ConvertBool.
            cmd.Parameters.Add("@SummaryLoaded", DataAccessBase.ConvertToBoolString(summaryLoaded));
            cmd.Parameters.Add("@Started", started);
            cmd.Parameters.Add("@Ended", ended);
            if (bounty != null)
                cmd.Parameters.Add("@Bounty", bounty.Value);
            else
                cmd.Parameters.Add("@Bounty", DBNull.Value);
            cmd.Parameters.Add("@Name", name);            
            cmd.Parameters.Add("@RingTypeID", ringTypeID);
            
            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                // ExecuteScalar yields the first column of the first result row, and that value
                // becomes the return value.
                success = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // Only the message is kept behind the prefix shown; the original exception and its
                // stack trace are not attached.
                throw new Exception("Session.DAL.Insert - " + ex.Message);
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
        /// Rewrites every column of the tournament chosen by tournamentID through TournamentUpdate;
        /// it returns true whenever the procedure runs without error, whether or not a row matched,
        /// and throws otherwise.
        /// </summary>
        public bool Update(int tournamentID, string identifier, decimal entryFee, decimal rake, decimal? totalPrizePool, int? numPlayers,
            bool summaryLoaded, DateTime started, DateTime ended, decimal? bounty, string name, int ringTypeID)
        {
            // Check to see if the connection string is set.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            bool success = false;

            // Initialize ADO.NET objects.
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("TournamentUpdate", connection);
            cmd.CommandType = CommandType.StoredProcedure;

            // TournamentID selects the record; the other parameters follow the same null handling
            // as Insert.
            cmd.Parameters.Add("@TournamentID", tournamentID);
            cmd.Parameters.Add("@Identifier", identifier);
            cmd.Parameters.Add("@EntryFee", entryFee);
            cmd.Parameters.Add("@Rake", rake);
            if (totalPrizePool != null)
                cmd.Parameters.Add("@TotalPrizePool", totalPrizePool.Value);
            else
                cmd.Parameters.Add("@TotalPrizePool", DBNull.Value);
            if (numPlayers != null)
                cmd.Parameters.Add("@NumPlayers", numPlayers.Value);
            else
                cmd.Parameters.Add("@NumPlayers", DBNull.Value);
            cmd.Parameters.Add("@SummaryLoaded", DataAccessBase.ConvertToBoolString(summaryLoaded));
            cmd.Parameters.Add("@Started", started);
            cmd.Parameters.Add("@Ended", ended);
            if (bounty != null)
                cmd.Parameters.Add("@Bounty", bounty.Value);
            else
                cmd.Parameters.Add("@Bounty", DBNull.Value);
            cmd.Parameters.Add("@Name", name);
            cmd.Parameters.Add("@RingTypeID", ringTypeID);
            
            try
            {
                // Execute the database query.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                success = true;
            }
            catch (Exception ex)
            {
                // Rewrapped the same way as in Insert, so callers see only the prefixed message.
                throw new Exception("Session.DAL.Update - " + ex.Message);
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
        /// Schema shared by the three readers; TotalPrizePool, NumPlayers and Bounty can hold
        /// DBNull because DataColumn allows nulls by default.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("Tournament");
            dt.Columns.Add("TournamentID", typeof(int));
            dt.Columns.Add("Identifier", typeof(string));
            dt.Columns.Add("EntryFee", typeof(decimal));
            dt.Columns.Add("Rake", typeof(decimal));
            dt.Columns.Add("TotalPrizePool", typeof(decimal));
            dt.Columns.Add("NumPlayers", typeof(int));
            dt.Columns.Add("SummaryLoaded", typeof(bool));
            dt.Columns.Add("Started", typeof(DateTime));
            dt.Columns.Add("Ended", typeof(DateTime));
            dt.Columns.Add("Bounty", typeof(decimal));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("RingTypeID", typeof(int));

            return dt;
        }
    }
}
