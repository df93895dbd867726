/*
 * Wraps the Hand table's stored procedures behind a class that returns ADO.NET DataTables and
 * DataRows or a new key. Each public method opens its own Firebird connection from the inherited
 * ConnectionString, runs one named procedure, and closes the connection in a finally block, so
 * calls share no state beyond that string. The four read methods copy each reader row into a table
 * built by CreateDataTable, converting every column except TStageID to its typed value. Insert and
 * Update bind twelve or thirteen parameters, sending a null tournament stage as a database NULL.
 * Any failure inside the try block reaches the caller as a plain Exception whose message starts
 * with the method name.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// Handles all database operations for the Hand table.
    /// </summary>
    public class Hand : DataAccessBase
    {
        /// <summary>
        /// Gets all records from the Hand table.
        /// </summary>
        /// <returns>A DataTable of records.</returns>
        public DataTable Get()
        {
            // HandGet takes no parameters, so every row the procedure returns is copied into the
            // result table.
            string sProcedureName = "HandGet";

            // An empty ConnectionString fails here, before any connection or command object is
            // built.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader drReader = null;
            // A new connection is created per call and is closed in the finally block below, so no
            // connection outlives the method.
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand(sProcedureName, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The connection is opened before the try block, so an error while opening reaches the
            // caller as the provider's own exception, without the method-name prefix.
            myCommand.Connection.Open();

            // The schema is built before reading, so a procedure that returns no rows still yields
            // a table with all thirteen columns rather than null.
            DataTable dt = this.CreateDataTable();

            try
            {
                // Any exception from here on is rethrown with the method name, so a failing
                // procedure or a bad row reaches the caller as an error.
                drReader = myCommand.ExecuteReader();

                while (drReader.Read())
                {
                    DataRow newRow = dt.NewRow();

                    // Convert.ToInt32, ToDateTime and ToDecimal throw InvalidCastException on a
                    // database NULL, so a NULL in any of these columns fails the whole call and
                    // the partly filled table is discarded.
                    newRow["HandID"] = System.Convert.ToInt32(drReader["HandID"]);
                    newRow["SessionID"] = System.Convert.ToInt32(drReader["SessionID"]);
                    newRow["StartTime"] = System.Convert.ToDateTime(drReader["StartTime"]);
                    newRow["TotalPot"] = System.Convert.ToDecimal(drReader["TotalPot"]);
                    newRow["Rake"] = System.Convert.ToDecimal(drReader["Rake"]);
                    newRow["SmallBlind"] = System.Convert.ToDecimal(drReader["SmallBlind"]);
                    newRow["BigBlind"] = System.Convert.ToDecimal(drReader["BigBlind"]);
                    newRow["TableCards"] = System.Convert.ToInt32(drReader["TableCards"]);
                    newRow["NumPlayers"] = System.Convert.ToInt32(drReader["NumPlayers"]);
                    // DBNull.ToString() returns an empty string, so a NULL Identifier comes back
                    // as an empty string rather than as DBNull.
                    newRow["Identifier"] = drReader["Identifier"].ToString();
                    // Copying the raw value lets DBNull through into the int column, which allows
                    // nulls by default; callers must test IsNull("TStageID") before casting.
                    newRow["TStageID"] = drReader["TStageID"]; // Potential nulls;
                    newRow["RingTypeID"] = System.Convert.ToInt32(drReader["RingTypeID"]);
                    newRow["LimitTypeID"] = System.Convert.ToInt32(drReader["LimitTypeID"]);

                    dt.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                // The caller gets a plain Exception whose message is the method name followed by
                // the original message; the original exception type does not reach the caller.
                throw new Exception("Hand.DAL.Get - " + ex.Message);
            }
            finally
            {
                // The reader is closed before the connection it reads from; it is null only when
                // ExecuteReader itself threw.
                if (drReader != null)
                {
                    drReader.Close();
                }
                if (myConnection.State !=ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // The returned table owns its rows; an empty table, not null, means the procedure
            // returned nothing.
            return dt;
        }

        /// <summary>
        /// Gets a row from the Hand table by ID.
        /// </summary>
        /// <param name="handID">The hand ID of the hand to return.</param>
        /// <returns>A DataRow of the matching record.</returns>
        public DataRow GetByID(int handID)
        {
            DataRow result = null;
            string sProcedureName = "HandGetByID";

            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader drReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand(sProcedureName, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The hand key is bound as the procedure's @HID input.
            myCommand.Parameters.Add("@HID", handID);
            myCommand.Connection.Open();

            DataTable dt = this.CreateDataTable();

            try
            {
                drReader = myCommand.ExecuteReader();

                // The loop runs at most once because of the break below; it only guards against an
                // empty result.
                while (drReader.Read())
                {
                    DataRow newRow = dt.NewRow();

                    newRow["HandID"] = System.Convert.ToInt32(drReader["HandID"]);
                    newRow["SessionID"] = System.Convert.ToInt32(drReader["SessionID"]);
                    newRow["StartTime"] = System.Convert.ToDateTime(drReader["StartTime"]);
                    newRow["TotalPot"] = System.Convert.ToDecimal(drReader["TotalPot"]);
                    newRow["Rake"] = System.Convert.ToDecimal(drReader["Rake"]);
                    newRow["SmallBlind"] = System.Convert.ToDecimal(drReader["SmallBlind"]);
                    newRow["BigBlind"] = System.Convert.ToDecimal(drReader["BigBlind"]);
                    newRow["TableCards"] = System.Convert.ToInt32(drReader["TableCards"]);
                    newRow["NumPlayers"] = System.Convert.ToInt32(drReader["NumPlayers"]);
                    newRow["Identifier"] = drReader["Identifier"].ToString();
                    newRow["TStageID"] = drReader["TStageID"]; // Potential nulls;
                    newRow["RingTypeID"] = System.Convert.ToInt32(drReader["RingTypeID"]);
                    newRow["LimitTypeID"] = System.Convert.ToInt32(drReader["LimitTypeID"]);

                    dt.Rows.Add(newRow);
                    // Leaving after the first row means that if the procedure returns several rows
                    // for one ID, only the first is kept and the rest are dropped when the reader
                    // closes.
                    break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Hand.DAL.GetByID - " + ex.Message);
            }
            finally
            {
                if (drReader != null)
                {
                    drReader.Close();
                }
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // No row comes back only when nothing matches; a failed read throws instead.
            if (dt.Rows.Count > 0)
            {
                // The returned row still belongs to dt, so row.Table gives the caller the one-row
                // table with the full schema.
                result = dt.Rows[0];
            }

            return result;
        }

        /// <summary>
        /// Gets a record from the Hand table by identifier.
        /// </summary>
        /// <param name="identifier">The identifier of the hand.</param>
        /// <returns>A DataRow of the hand.</returns>
        public DataRow GetByIdentifier(string identifier)
        {
            DataRow result = null;
            string sProcedureName = "HandGetByIdentifier";

            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader drReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand(sProcedureName, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The text identifier is bound as @IDENT; matching rules such as case or trailing
            // spaces are up to the procedure.
            myCommand.Parameters.Add("@IDENT", identifier);
            myCommand.Connection.Open();

            DataTable dt = this.CreateDataTable();

            try
            {
                drReader = myCommand.ExecuteReader();

                // Same single-row read as GetByID, keyed by the identifier text instead of the
                // numeric key.
                while (drReader.Read())
                {
                    DataRow newRow = dt.NewRow();

                    newRow["HandID"] = System.Convert.ToInt32(drReader["HandID"]);
                    newRow["SessionID"] = System.Convert.ToInt32(drReader["SessionID"]);
                    newRow["StartTime"] = System.Convert.ToDateTime(drReader["StartTime"]);
                    newRow["TotalPot"] = System.Convert.ToDecimal(drReader["TotalPot"]);
                    newRow["Rake"] = System.Convert.ToDecimal(drReader["Rake"]);
                    newRow["SmallBlind"] = System.Convert.ToDecimal(drReader["SmallBlind"]);
                    newRow["BigBlind"] = System.Convert.ToDecimal(drReader["BigBlind"]);
                    newRow["TableCards"] = System.Convert.ToInt32(drReader["TableCards"]);
                    newRow["NumPlayers"] = System.Convert.ToInt32(drReader["NumPlayers"]);
                    newRow["Identifier"] = drReader["Identifier"].ToString();
                    newRow["TStageID"] = drReader["TStageID"]; // Potential nulls;
                    newRow["RingTypeID"] = System.Convert.ToInt32(drReader["RingTypeID"]);
                    newRow["LimitTypeID"] = System.Convert.ToInt32(drReader["LimitTypeID"]);

                    dt.Rows.Add(newRow);
                    // Only the first matching row is kept, so duplicate identifiers in the table
                    // resolve to whichever row the procedure returns first.
                    break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Hand.DAL.GetByIdentifier - " + ex.Message);
            }
            finally
            {
                if (drReader != null)
                {
                    drReader.Close();
                }
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // A null result means "no such identifier"; a failed read throws instead.
            if (dt.Rows.Count > 0)
            {
                result = dt.Rows[0];
            }

            return result;
        }

        /// <summary>
        /// Gets a record from the Hand table by session identifier.
        /// </summary>
        /// <param name="sessionID">The session identifier.</param>
        /// <returns>A DataTable of information from the hand.</returns>
        public DataTable GetBySession(int sessionID)
        {
            // Unlike the two single-row lookups, this read keeps every row the procedure returns
            // for the session.
            string sProcedureName = "HandGetBySession";

            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader drReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand(sProcedureName, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // The session key is bound as @SID.
            myCommand.Parameters.Add("@SID", sessionID);
            myCommand.Connection.Open();

            DataTable dt = this.CreateDataTable();

            try
            {
                drReader = myCommand.ExecuteReader();

                // No break here: all hands for the session are read, and a session with no hands
                // yields an empty table.
                while (drReader.Read())
                {
                    DataRow newRow = dt.NewRow();

                    newRow["HandID"] = System.Convert.ToInt32(drReader["HandID"]);
                    newRow["SessionID"] = System.Convert.ToInt32(drReader["SessionID"]);
                    newRow["StartTime"] = System.Convert.ToDateTime(drReader["StartTime"]);
                    newRow["TotalPot"] = System.Convert.ToDecimal(drReader["TotalPot"]);
                    newRow["Rake"] = System.Convert.ToDecimal(drReader["Rake"]);
                    newRow["SmallBlind"] = System.Convert.ToDecimal(drReader["SmallBlind"]);
                    newRow["BigBlind"] = System.Convert.ToDecimal(drReader["BigBlind"]);
                    newRow["TableCards"] = System.Convert.ToInt32(drReader["TableCards"]);
                    newRow["NumPlayers"] = System.Convert.ToInt32(drReader["NumPlayers"]);
                    newRow["Identifier"] = drReader["Identifier"].ToString();
                    newRow["TStageID"] = drReader["TStageID"]; // Potential nulls;
                    newRow["RingTypeID"] = System.Convert.ToInt32(drReader["RingTypeID"]);
                    newRow["LimitTypeID"] = System.Convert.ToInt32(drReader["LimitTypeID"]);

                    dt.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Hand.DAL.GetBySession - " + ex.Message);
            }
            finally
            {
                if (drReader != null)
                {
                    drReader.Close();
                }
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // Row order is whatever order HandGetBySession returns; this method does no sorting.
            return dt;
        }

        /// <summary>
        /// Inserts a record into the Hand table.
        /// </summary>
        /// <param name="sessionID">The session identifier.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="totalPot">The total pot.</param>
        /// <param name="rake">The rake.</param>
        /// <param name="smallBlind">The small blind.</param>
        /// <param name="bigBlind">The big blind.</param>
        /// <param name="cards">The cards.</param>
        /// <param name="numPlayers">The number of players.</param>
        /// <param name="identifier">The identifier.</param>
        /// <param name="tStageID">The tournament stage identifier.</param>
        /// <param name="ringTypeID">The ring type identifier.</param>
        /// <param name="limitTypeID">The limit type identifier.</param>
        /// <returns>The primary key of the record just inserted.</returns>
        public int Insert(int sessionID, DateTime startTime, decimal totalPot, decimal rake, decimal smallBlind
            , decimal bigBlind, int cards, int numPlayers, string identifier, int? tStageID, int ringTypeID
            , int limitTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // The initial -1 is returned only if the conversion below never assigns; any exception
            // skips the return entirely.
            int newKey = -1;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandInsert", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.Parameters.Add("@SessionID", sessionID);
            myCommand.Parameters.Add("@StartTime", startTime);
            myCommand.Parameters.Add("@TotalPot", totalPot);
            myCommand.Parameters.Add("@Rake", rake);
            myCommand.Parameters.Add("@SmallBlind", smallBlind);
            myCommand.Parameters.Add("@BigBlind", bigBlind);
            myCommand.Parameters.Add("@TableCards", cards);
            myCommand.Parameters.Add("@NumPlayers", numPlayers);
            myCommand.Parameters.Add("@Identifier", identifier);
            // Boxing a null int? produces a plain null reference, so the null case sends
            // DBNull.Value explicitly to have the column stored as a database NULL.
            if (tStageID != null)
            {
                myCommand.Parameters.Add("@TStageID", tStageID);
            }
            else
            {
                myCommand.Parameters.Add("@TStageID", DBNull.Value);
            }
            myCommand.Parameters.Add("@RingTypeID", ringTypeID);
            myCommand.Parameters.Add("@LimitTypeID", limitTypeID);
            
            try
            {
                // Here the connection is opened inside the try, so an open failure is wrapped with
                // the method name, unlike the read methods.
                myCommand.Connection.Open();
                // ExecuteScalar returns the first column of the first row. Convert.ToInt32 turns a
                // null reference into 0, so a procedure that returns no row gives 0, while a
                // returned database NULL throws and is wrapped.
                newKey = System.Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch(Exception ex)
            {
                // Wrapping keeps only the message text, so a constraint or procedure error
                // surfaces as "Hand.DAL.Insert - " followed by the provider's message.
                throw new Exception("Hand.DAL.Insert - " + ex.Message);
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // The key is whatever value HandInsert returns in its first column; no other check is
            // made on it.
            return newKey;
        }

        /// <summary>
        /// Updates a record in the Hand table.
        /// </summary>
        /// <param name="handID">The hand ID of the hand to update.</param>
        /// <param name="sessionID">The session identifier.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="totalPot">The total pot.</param>
        /// <param name="rake">The rake.</param>
        /// <param name="smallBlind">The small blind.</param>
        /// <param name="bigBlind">The big blind.</param>
        /// <param name="cards">The cards.</param>
        /// <param name="numPlayers">The number of players.</param>
        /// <param name="identifier">The identifier.</param>
        /// <param name="tStageID">The tournament stage identifier.</param>
        /// <param name="ringTypeID">The ring type identifier.</param>
        /// <param name="limitTypeID">The limit type identifier.</param>
        /// <returns>A boolean, true on success, false on failure.</returns>
        public bool Update(int handID, int sessionID, DateTime startTime, decimal totalPot, decimal rake, decimal smallBlind
            , decimal bigBlind, int cards, int numPlayers, string identifier, int? tStageID, int ringTypeID, int limitTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // success starts false and is set only after the procedure runs without throwing.
            bool success = false;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandUpdate", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            // Unlike Insert, the hand key is sent first as @HandID so the procedure knows which
            // row to overwrite; every other field is sent too, so the whole row is replaced.
            myCommand.Parameters.Add("@HandID", handID);
            myCommand.Parameters.Add("@SessionID", sessionID);
            myCommand.Parameters.Add("@StartTime", startTime);
            myCommand.Parameters.Add("@TotalPot", totalPot);
            myCommand.Parameters.Add("@Rake", rake);
            myCommand.Parameters.Add("@SmallBlind", smallBlind);
            myCommand.Parameters.Add("@BigBlind", bigBlind);
            myCommand.Parameters.Add("@TableCards", cards);
            myCommand.Parameters.Add("@NumPlayers", numPlayers);
            myCommand.Parameters.Add("@Identifier", identifier);

            // Same null handling as Insert: a missing stage is written as a database NULL rather
            // than a null reference.
            if (tStageID != null)
            {
                myCommand.Parameters.Add("@TStageID", tStageID);
            }
            else
            {
                myCommand.Parameters.Add("@TStageID", DBNull.Value);
            }

            myCommand.Parameters.Add("@RingTypeID", ringTypeID);
            myCommand.Parameters.Add("@LimitTypeID", limitTypeID);

            try
            {
                myCommand.Connection.Open();
                // The affected-row count returned by ExecuteNonQuery is ignored, so a handID that
                // matches no row still yields true.
                myCommand.ExecuteNonQuery();
                success = true;
            }
            catch (Exception ex)
            {
                // A failure leaves the method through this exception, so the caller sees an error
                // rather than a false result.
                throw new Exception("Hand.DAL.Update - " + ex.Message);
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // True here means only that HandUpdate ran without an exception.
            return success;
        }

        /// <summary>
        /// Creates a DataTable in the required format.
        /// </summary>
        /// <returns>A DataTable.</returns>
        private DataTable CreateDataTable()
        {
            // Every read method fills its rows from this schema, so the names here must match the
            // keys used in the read loops; setting a column name that is not defined throws
            // ArgumentException when the row is filled.
            DataTable newTable = new DataTable("Hand");
            newTable.Columns.Add("HandID", typeof(int));
            newTable.Columns.Add("SessionID", typeof(int));
            // StartTime, TotalPot, Rake and the blinds are typed to match the Convert calls in the
            // read loops, so values are stored without a further conversion.
            newTable.Columns.Add("StartTime", typeof(DateTime));
            newTable.Columns.Add("TotalPot", typeof(decimal));
            newTable.Columns.Add("Rake", typeof(decimal));
            newTable.Columns.Add("SmallBlind", typeof(decimal));
            newTable.Columns.Add("BigBlind", typeof(decimal));
            newTable.Columns.Add("TableCards", typeof(int));
            newTable.Columns.Add("NumPlayers", typeof(int));
            newTable.Columns.Add("Identifier", typeof(string));
            // TStageID is the one column that is filled from the raw reader value; DataColumn
            // allows DBNull by default, which is how a hand with no tournament stage is kept.
            newTable.Columns.Add("TStageID", typeof(int));
            newTable.Columns.Add("RingTypeID", typeof(int));
            newTable.Columns.Add("LimitTypeID", typeof(int));

            // The table is new on every call, so the tables returned by separate reads never share
            // rows.
            return newTable;
        }
    }
}
