/*
 * Reads and writes tournament entry records, each one a player in one tournament, through Firebird
 * stored procedures. The three read methods each run a procedure and copy its records into a
 * DataTable built by CreateDataTable. GetByID keeps at most the first record and returns it as a
 * DataRow, or null. Insert and Update send the tournament and player IDs plus five optional result
 * values, turning each missing value into a database null, and either return true or throw. Each
 * public method opens and closes its own connection, so calls share no open state, and each
 * requires the inherited ConnectionString to be non-empty.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Tracker.DAL
{
    /// <summary>
    /// ConnectionString comes from DataAccessBase and is checked by every public method before any
    /// database work.
    /// </summary>
    public class TournamentPlayer : DataAccessBase
    {
        /// <summary>
        /// Returns every player row for one tournament, or an empty table if there are none. A
        /// read failure is passed on to the caller.
        /// </summary>
        public DataTable GetByTournament(int tournamentID)
        {
            // Every public method repeats this guard, and an empty string stops the call before
            // any connection object exists.
            if (ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader reader = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand comm = new FbCommand("TournamentPlayerGetByTournament", conn);

            comm.CommandType = CommandType.StoredProcedure;

            // Only the tournament ID is passed, so the players returned are not narrowed by date,
            // site or game type.
            comm.Parameters.Add("@TID", tournamentID);

            // Opened before the try, so an open failure reaches the caller directly and the
            // finally does not run.
            comm.Connection.Open();

            // Create the DataTable to hold the results.
            DataTable table = CreateDataTable();

            try
            {
                // Any failure while reading is passed on to the caller by the catch below, once
                // the reader and connection are closed.
                reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Create a new row.
                    DataRow row = table.NewRow();

                    row["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    // The source field is TName, stored as TournamentName. DBNull.ToString()
                    // returns an empty string, so a missing name becomes "" rather than null; the
                    // same holds for PlayerName.
                    row["TournamentName"] = reader["TName"].ToString();
                    // Fields copied without a Convert call keep DBNull when the record has no
                    // value, because DataTable columns allow nulls by default. Placed, Entrants,
                    // Winnings, PrizePoolWon, the bounty fields and HasNotes can therefore come
                    // back empty, while a non-null value is converted to the column type on
                    // assignment.
                    row["HasNotes"] = reader["HasNotes"];
                    row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
                    row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
                    row["PlayerName"] = reader["PlayerName"].ToString();
                    row["Placed"] = reader["Placed"];
                    row["Entrants"] = reader["Entrants"];
                    row["Winnings"] = reader["Winnings"];
                    row["PrizePoolWon"] = reader["PrizePoolWon"];
                    row["BountyCollected"] = reader["BountyCollected"];
                    row["NumBounties"] = reader["NumBounties"];
                    // Stake, Rake, the dates and the IDs are converted, so a null in any of them
                    // throws and the error is passed on to the caller.
                    row["Stake"] = Convert.ToDecimal(reader["Stake"]);
                    row["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    row["BountyAmt"] = reader["BountyAmt"];
                    row["Started"] = Convert.ToDateTime(reader["Started"]);
                    row["Finish"] = Convert.ToDateTime(reader["Finish"]);
                    // Convert.ToInt32 rounds rather than truncates a fractional value, so 7.5
                    // becomes 8 and 6.5 becomes 6.
                    row["NumHands"] = Convert.ToInt32(reader["NumHands"]);

                    // The row joins the table only once every field is set, so a failed conversion
                    // leaves no partly filled row.
                    table.Rows.Add(row);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
            finally
            {
                // reader is null here when ExecuteReader failed, so only a reader that was created
                // gets closed.
                if (reader != null)
                {
                    reader.Close();
                }
                // ExecuteReader was called without CommandBehavior.CloseConnection, so closing the
                // reader leaves conn open and this step is what closes it.
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                // comm.Connection is conn itself, so this check finds it closed after the step
                // above.
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            // The returned table is detached from the connection and remains usable after it
            // closes.
            return table;
        }

        /// <summary>
        /// Returns the player's entries filtered by date range, site, game type, ring type and
        /// opponent, in the same table shape as GetByTournament. A table with no rows means nothing
        /// matched.
        /// </summary>
        public DataTable GetByPlayer(int playerID, DateTime startDate, DateTime endDate,
                    int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader reader = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand comm = new FbCommand("TournamentPlayerGetByPlayer", conn);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@PID", playerID);
            comm.Parameters.Add("@SD", startDate);
            comm.Parameters.Add("@ED", endDate);
            comm.Parameters.Add("@SID", siteID);
            comm.Parameters.Add("@GTID", gameTypeID);
            comm.Parameters.Add("@RTID", ringTypeID);
            comm.Parameters.Add("@OID", opponentID);

            // An open failure is thrown to the caller, and so is a failure while reading.
            comm.Connection.Open();

            // Create the DataTable to hold the results.
            DataTable table = CreateDataTable();

            try
            {
                reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Create a new row.
                    DataRow row = table.NewRow();

                    // This mapping is repeated field for field in GetByTournament and GetByID, and
                    // all three must change together, since they fill the same CreateDataTable
                    // schema.
                    row["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    row["TournamentName"] = reader["TName"].ToString();
                    row["HasNotes"] = reader["HasNotes"];
                    row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
                    row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
                    row["PlayerName"] = reader["PlayerName"].ToString();
                    row["Placed"] = reader["Placed"];
                    row["Entrants"] = reader["Entrants"];
                    row["Winnings"] = reader["Winnings"];
                    row["PrizePoolWon"] = reader["PrizePoolWon"];
                    row["BountyCollected"] = reader["BountyCollected"];
                    row["NumBounties"] = reader["NumBounties"];
                    row["Stake"] = Convert.ToDecimal(reader["Stake"]);
                    row["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    row["BountyAmt"] = reader["BountyAmt"];
                    row["Started"] = Convert.ToDateTime(reader["Started"]);
                    row["Finish"] = Convert.ToDateTime(reader["Finish"]);
                    row["NumHands"] = Convert.ToInt32(reader["NumHands"]);

                    table.Rows.Add(row);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            return table;
        }

        /// <summary>
        /// Looks up one entry by tournament and player. Returns null when there is no match; a
        /// read failure is passed on to the caller.
        /// </summary>
        public DataRow GetByID(int tournamentID, int playerID)
        {
            if (ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader reader = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand comm = new FbCommand("TournamentPlayerGetByID", conn);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@TID", tournamentID);
            comm.Parameters.Add("@PID", playerID);

            comm.Connection.Open();

            // Create the DataTable to hold the results.
            DataTable table = CreateDataTable();
            // Declared outside the try so it stays in scope after the finally, where it is cleared
            // and taken from the table.
            DataRow row = null;

            try
            {
                reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Create a new row.
                    row = table.NewRow();

                    row["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
                    row["TournamentName"] = reader["TName"].ToString();
                    row["HasNotes"] = reader["HasNotes"];
                    row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
                    row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
                    row["PlayerName"] = reader["PlayerName"].ToString();
                    row["Placed"] = reader["Placed"];
                    row["Entrants"] = reader["Entrants"];
                    row["Winnings"] = reader["Winnings"];
                    row["PrizePoolWon"] = reader["PrizePoolWon"];
                    row["BountyCollected"] = reader["BountyCollected"];
                    row["NumBounties"] = reader["NumBounties"];
                    row["Stake"] = Convert.ToDecimal(reader["Stake"]);
                    row["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    row["BountyAmt"] = reader["BountyAmt"];
                    row["Started"] = Convert.ToDateTime(reader["Started"]);
                    row["Finish"] = Convert.ToDateTime(reader["Finish"]);
                    row["NumHands"] = Convert.ToInt32(reader["NumHands"]);

                    table.Rows.Add(row);

                    // With this break at most one record is read; if the IDs match more than one,
                    // the first one the procedure yields is kept and the rest are never read.
                    break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            // If we have found a result return the row, otherwise return null
            row = null;
            // A row is added to the table only once it is fully filled, so the table is the only
            // reliable sign that a row was found.
            if (table.Rows.Count > 0)
            {
                // The returned row still belongs to table, so callers can reach the column schema
                // through row.Table.
                row = table.Rows[0];
            }

            return row;
        }

        /// <summary>
        /// Sends one entry to TournamentPlayerInsert. Each nullable argument without a value goes
        /// as DBNull.Value, so placed = null is sent as a database null while placed = 3 sends 3. A
        /// failure comes back as an Exception whose message starts with
        /// TournamentPlayer.DAL.Insert.
        /// </summary>
        public bool Insert(int tournamentID, int playerID, 
            int? placed, decimal? winnings, double? prizePoolWon, 
            decimal? bountyCollected, int? numBounties)
        {
            if (ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // Becomes true only after ExecuteNonQuery returns, and every failure path throws
            // instead, so a value reaching the return is always true.
            bool inserted = false;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand comm = new FbCommand("TournamentPlayerInsert", conn);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@TournamentID", tournamentID);
            comm.Parameters.Add("@PlayerID", playerID);

            // DBNull.Value, not a C# null, is the ADO.NET marker for a database null, so each
            // optional argument is either unwrapped or replaced by it.
            if (placed.HasValue == true)
            {
                comm.Parameters.Add("@Placed", placed.Value);
            }
            else
            {
                comm.Parameters.Add("@Placed", DBNull.Value);
            }

            if (winnings.HasValue == true)
            {
                comm.Parameters.Add("@Winnings", winnings.Value);
            }
            else
            {
                comm.Parameters.Add("@Winnings", DBNull.Value);
            }

            if (prizePoolWon.HasValue == true)
            {
                comm.Parameters.Add("@PrizePoolWon", prizePoolWon.Value);
            }
            else
            {
                comm.Parameters.Add("@PrizePoolWon", DBNull.Value);
            }

            if (bountyCollected.HasValue == true)
            {
                comm.Parameters.Add("@BountyCollected", bountyCollected.Value);
            }
            else
            {
                comm.Parameters.Add("@BountyCollected", DBNull.Value);
            }

            if (numBounties.HasValue == true)
            {
                comm.Parameters.Add("@NumBounties", numBounties.Value);
            }
            else
            {
                comm.Parameters.Add("@NumBounties", DBNull.Value);
            }

            // Unlike the read methods, Open sits inside the try, so a failed open is also wrapped
            // with the Insert prefix.
            try
            {
                comm.Connection.Open();
                // The affected-row count that ExecuteNonQuery returns is not read.
                comm.ExecuteNonQuery();
                inserted = true;
            }
            catch (Exception ex)
            {
                // The new exception carries only ex.Message. The original exception type, stack
                // trace and inner exception are not attached, so a caller cannot catch the
                // specific Firebird exception type here.
                throw new Exception("TournamentPlayer.DAL.Insert - " + ex.Message);
            }
            finally
            {
                // Insert uses no reader, so only the connection needs closing.
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            return inserted;
        }

        /// <summary>
        /// Same parameters and null handling as Insert, sent to TournamentPlayerUpdate.
        /// tournamentID and playerID are always passed, and each optional argument without a value
        /// goes as DBNull.Value rather than being left out.
        /// </summary>
        public bool Update(int tournamentID, int playerID,
            int? placed, decimal? winnings, double? prizePoolWon,
            decimal? bountyCollected, int? numBounties)
        {
            if (ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            bool updated = false;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand comm = new FbCommand("TournamentPlayerUpdate", conn);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@TournamentID", tournamentID);
            comm.Parameters.Add("@PlayerID", playerID);

            if (placed.HasValue == true)
            {
                comm.Parameters.Add("@Placed", placed.Value);
            }
            else
            {
                comm.Parameters.Add("@Placed", DBNull.Value);
            }

            if (winnings.HasValue == true)
            {
                comm.Parameters.Add("@Winnings", winnings.Value);
            }
            else
            {
                comm.Parameters.Add("@Winnings", DBNull.Value);
            }

            if (prizePoolWon.HasValue == true)
            {
                comm.Parameters.Add("@PrizePoolWon", prizePoolWon.Value);
            }
            else
            {
                comm.Parameters.Add("@PrizePoolWon", DBNull.Value);
            }

            if (bountyCollected.HasValue == true)
            {
                comm.Parameters.Add("@BountyCollected", bountyCollected.Value);
            }
            else
            {
                comm.Parameters.Add("@BountyCollected", DBNull.Value);
            }

            if (numBounties.HasValue == true)
            {
                comm.Parameters.Add("@NumBounties", numBounties.Value);
            }
            else
            {
                comm.Parameters.Add("@NumBounties", DBNull.Value);
            }

            // As in Insert, Open sits inside the try, so a failed open is wrapped with the Update
            // prefix.
            try
            {
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                // True means only that the call raised no error. The affected-row count is not
                // checked, so an ID pair matching no entry still returns true unless the procedure
                // itself raises an error.
                updated = true;
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in Insert, with TournamentPlayer.DAL.Update as the
                // prefix.
                throw new Exception("TournamentPlayer.DAL.Update - " + ex.Message);
            }
            finally
            {
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            return updated;
        }


        #region Private Methods

        /// <summary>
        /// Builds the one schema shared by all three read methods as a fresh table per call. Each
        /// column name must match a key set in their loops, or the assignment throws.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable table = new DataTable("TournamentPlayer");

            // Add the columns to the table.
            table.Columns.Add("TournamentID", typeof(Int32));
            table.Columns.Add("TournamentName", typeof(String));
            // HasNotes is Boolean and receives the raw reader value, which is converted on
            // assignment, so the procedure must yield something convertible to bool, or a null.
            table.Columns.Add("HasNotes", typeof(Boolean));
            table.Columns.Add("SessionID", typeof(Int32));
            table.Columns.Add("PlayerID", typeof(Int32));
            table.Columns.Add("PlayerName", typeof(String));
            table.Columns.Add("Placed", typeof(Int32));
            table.Columns.Add("Entrants", typeof(Int32));
            table.Columns.Add("Winnings", typeof(Decimal));
            // PrizePoolWon is Double while the other amounts are Decimal, matching the double?
            // parameter that Insert and Update take for it.
            table.Columns.Add("PrizePoolWon", typeof(Double));
            table.Columns.Add("BountyCollected", typeof(Decimal));
            table.Columns.Add("NumBounties", typeof(Int32));
            table.Columns.Add("Stake", typeof(Decimal));
            table.Columns.Add("Rake", typeof(Decimal));
            table.Columns.Add("BountyAmt", typeof(Decimal));
            table.Columns.Add("Started", typeof(DateTime));
            table.Columns.Add("Finish", typeof(DateTime));
            table.Columns.Add("NumHands", typeof(Int32));

            return table;
        }

        #endregion
    }
}
