/*
 * Reads and writes session records in a Firebird database through stored procedures, and each call
 * opens its own connection and closes it in a finally block. The three read methods share one
 * mapping: each reader row is copied column by column into a table built by CreateDataTable. Get
 * keeps all rows, while GetByID and GetByTournament stop after the first row and return it or
 * null. Insert and Update pass the same ten fields as named parameters; Insert returns the key the
 * procedure yields and Update reports whether it finished. Read errors are rethrown unchanged,
 * while write errors are rewrapped with a method prefix.
 */
using System;
using System.Data;

using FirebirdSql;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    public class Session : DataAccessBase
    {
        /// <summary>
        /// Returns all sessions. Any failure after the connection opens is passed on to the
        /// caller as an exception.
        /// </summary>
        public DataTable Get()
        {
            // The same guard runs in every method here: an empty ConnectionString is rejected, but
            // a null one passes the check.
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            FbDataReader dr=null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SessionGet", conn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            DataTable tbl = CreateDataTable();
            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DataRow row = tbl.NewRow();
                    // Convert.ToInt32 throws on a DBNull column. That exception is passed on to
                    // the caller once the finally block has closed the reader and connection.
                    row["SessionID"] = Convert.ToInt32(dr["SessionID"]);
                    row["SiteID"] = Convert.ToInt32(dr["SiteID"]);
                    row["GameTypeID"] = Convert.ToInt32(dr["GameTypeID"]);
                    // Started and Ended are both read with Convert.ToDateTime, which also throws
                    // on DBNull, so a session whose Ended column is empty cannot be loaded here.
                    row["Started"] = Convert.ToDateTime(dr["Started"]);
                    row["Ended"] = Convert.ToDateTime(dr["Ended"]);
                    row["HandsPlayed"] = Convert.ToInt32(dr["HandsPlayed"]);
                    row["HeroID"] = Convert.ToInt32(dr["HeroID"]);
                    // Blinds stay decimal both in the conversion and in the table, so amounts such
                    // as 0.25 and 0.5 are carried without binary floating-point rounding.
                    row["SmallBlind"] = Convert.ToDecimal(dr["SmallBlind"]);
                    row["BigBlind"] = Convert.ToDecimal(dr["BigBlind"]);
                    row["TournamentID"] = Convert.ToInt32(dr["TournamentID"]);
                    row["CurrencyTypeID"] = Convert.ToInt32(dr["CurrencyTypeID"]);
                    tbl.Rows.Add(row);
                }
            }
            catch (Exception) { throw; }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed) { cmd.Connection.Close(); }
            }
            return tbl;
        }

        /// <summary>
        /// Returns the first row the procedure yields for the id, or null when there is none. A read
        /// failure is passed on to the caller.
        /// </summary>
        public DataRow GetByID(int sessionID)
        {
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            FbDataReader dr = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SessionGetByID", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            // @SID must match the input parameter name of SessionGetByID; the id is bound as a
            // value, not spliced into command text.
            cmd.Parameters.Add("@SID", sessionID);

            cmd.Connection.Open();

            DataTable tbl = CreateDataTable();
            DataRow row = null;

            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DataRow thisRow = tbl.NewRow();
                    thisRow["SessionID"] = Convert.ToInt32(dr["SessionID"]);
                    thisRow["SiteID"] = Convert.ToInt32(dr["SiteID"]);
                    thisRow["GameTypeID"] = Convert.ToInt32(dr["GameTypeID"]);
                    thisRow["Started"] = Convert.ToDateTime(dr["Started"]);
                    thisRow["Ended"] = Convert.ToDateTime(dr["Ended"]);
                    thisRow["HandsPlayed"] = Convert.ToInt32(dr["HandsPlayed"]);
                    thisRow["HeroID"] = Convert.ToInt32(dr["HeroID"]);
                    thisRow["SmallBlind"] = Convert.ToDecimal(dr["SmallBlind"]);
                    thisRow["BigBlind"] = Convert.ToDecimal(dr["BigBlind"]);
                    thisRow["TournamentID"] = Convert.ToInt32(dr["TournamentID"]);
                    thisRow["CurrencyTypeID"] = Convert.ToInt32(dr["CurrencyTypeID"]);
                    tbl.Rows.Add(thisRow);
                    // Only the first row is kept: if SessionGetByID yields more than one row, the
                    // rest are never read, and the finally block closes the reader.
                    break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed) { cmd.Connection.Close(); }
            }
            // An empty table means no match, and the caller sees null; a read error has already
            // been passed on.
            if (tbl.Rows.Count > 0)
            {
                row = tbl.Rows[0];
            }
            return row;
        }

        /// <summary>
        /// Returns one session for a tournament, or null when there is none. If several sessions
        /// share the tournament id, the caller gets whichever row the procedure yields first.
        /// </summary>
        public DataRow GetByTournament(int tournamentID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }
            FbDataReader dr = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SessionGetByTournament", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@TID", tournamentID);

            cmd.Connection.Open();

            DataTable tbl = CreateDataTable();
            DataRow row = null;

            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DataRow thisRow = tbl.NewRow();
                    thisRow["SessionID"] = Convert.ToInt32(dr["SessionID"]);
                    thisRow["SiteID"] = Convert.ToInt32(dr["SiteID"]);
                    thisRow["GameTypeID"] = Convert.ToInt32(dr["GameTypeID"]);
                    thisRow["Started"] = Convert.ToDateTime(dr["Started"]);
                    thisRow["Ended"] = Convert.ToDateTime(dr["Ended"]);
                    thisRow["HandsPlayed"] = Convert.ToInt32(dr["HandsPlayed"]);
                    thisRow["HeroID"] = Convert.ToInt32(dr["HeroID"]);
                    thisRow["SmallBlind"] = Convert.ToDecimal(dr["SmallBlind"]);
                    thisRow["BigBlind"] = Convert.ToDecimal(dr["BigBlind"]);
                    thisRow["TournamentID"] = Convert.ToInt32(dr["TournamentID"]);
                    thisRow["CurrencyTypeID"] = Convert.ToInt32(dr["CurrencyTypeID"]);
                    tbl.Rows.Add(thisRow);
                    // For a tournament whose sessions 12 and 15 come back in that order, the break
                    // returns session 12 only and never reads 15.
                    break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed) { cmd.Connection.Close(); }
            }
            if (tbl.Rows.Count > 0)
            {
                row = tbl.Rows[0];
            }
            return row;
        }

        /// <summary>
        /// Creates a session through SessionInsert and returns the id the procedure yields.
        /// SessionID is not passed in; the value read back is taken as the new key.
        /// </summary>
        public int Insert(int siteID, int gameTypeID, DateTime started, DateTime ended, int handsPlayed, int heroID, decimal smallBlind, decimal bigBlind, int tournamentID, int currencyTypeID)
        {
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            int id = -1;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SessionInsert", conn);
            cmd.CommandType = CommandType.StoredProcedure;

            // Each argument goes straight into a parameter with no range checks, so values such as
            // a negative handsPlayed or an Ended earlier than Started reach the procedure as
            // given.
            cmd.Parameters.Add("@SiteID", siteID);
            cmd.Parameters.Add("@GameTypeID", gameTypeID);
            cmd.Parameters.Add("@Started", started);
            cmd.Parameters.Add("@Ended", ended);
            cmd.Parameters.Add("@HandsPlayed", handsPlayed);
            cmd.Parameters.Add("@HeroID", heroID);
            cmd.Parameters.Add("@SmallBlind", smallBlind);
            cmd.Parameters.Add("@BigBlind", bigBlind);
            cmd.Parameters.Add("@TournamentID", tournamentID);
            cmd.Parameters.Add("@CurrencyTypeID", currencyTypeID);

            try
            {
                // Unlike the read methods, the connection opens inside the try, so a failed
                // connection is also reported with the method prefix.
                cmd.Connection.Open();
                // ExecuteScalar returns the first column of the first row, so SessionInsert must
                // yield the new key in that position; Convert.ToInt32 turns it into the returned
                // id.
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // The new Exception carries only the prefix and the provider's message, e.g.
                // "Session.DAL.Insert - " followed by that text, so callers catch a plain
                // Exception and must read the message to tell causes apart.
                throw new Exception("Session.DAL.Insert - " + ex.Message);
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
            return id;
        }

        /// <summary>
        /// Overwrites the session with the given id through SessionUpdate, passing the same ten
        /// fields as Insert plus the key, and returns whether the call finished.
        /// </summary>
        public bool Update(int sessionID, int siteID, int gameTypeID, DateTime started, DateTime ended, int handsPlayed, int heroID, decimal smallBlind, decimal bigBlind, int tournamentID, int currencyTypeID)
        {
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            bool isDone = false;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("SessionUpdate", conn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@SessionID", sessionID);
            cmd.Parameters.Add("@SiteID", siteID);
            cmd.Parameters.Add("@GameTypeID", gameTypeID);
            cmd.Parameters.Add("@Started", started);
            cmd.Parameters.Add("@Ended", ended);
            cmd.Parameters.Add("@HandsPlayed", handsPlayed);
            cmd.Parameters.Add("@HeroID", heroID);
            cmd.Parameters.Add("@SmallBlind", smallBlind);
            cmd.Parameters.Add("@BigBlind", bigBlind);
            cmd.Parameters.Add("@TournamentID", tournamentID);
            cmd.Parameters.Add("@CurrencyTypeID", currencyTypeID);

            try
            {
                cmd.Connection.Open();
                // The affected-row count from ExecuteNonQuery is not read, so true means the
                // procedure ran without error, even when no session has that id.
                cmd.ExecuteNonQuery();
                isDone = true;
            }
            catch (Exception ex)
            {
                // Errors are rewrapped the same way as in Insert, but with the Update prefix.
                throw new Exception("Session.DAL.Update - " + ex.Message);
            }
            finally
            {
                // This runs on success and failure alike, so the connection is closed before a
                // wrapped exception reaches the caller.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
            return isDone;
        }

        /// <summary>
        /// Column names and types here must match the assignments in the read methods. A name that
        /// is missing throws at the assignment, and the throw is passed on to the caller.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable tbl = new DataTable("Session");
            tbl.Columns.Add("SessionID", typeof(int));
            tbl.Columns.Add("SiteID", typeof(int));
            tbl.Columns.Add("GameTypeID", typeof(int));
            tbl.Columns.Add("Started", typeof(DateTime));
            tbl.Columns.Add("Ended", typeof(DateTime));
            tbl.Columns.Add("HandsPlayed", typeof(int));
            tbl.Columns.Add("HeroID", typeof(int));
            // SmallBlind and BigBlind are decimal columns to match the Convert.ToDecimal values
            // that the read methods store in them.
            tbl.Columns.Add("SmallBlind", typeof(decimal));
            tbl.Columns.Add("BigBlind", typeof(decimal));
            tbl.Columns.Add("TournamentID", typeof(int));
            tbl.Columns.Add("CurrencyTypeID", typeof(int));
            return tbl;
        }
    }
}
