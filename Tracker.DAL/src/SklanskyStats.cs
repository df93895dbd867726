/*
 * Fetches grouped hand statistics from one of six Firebird stored procedures into a new,
 * disconnected five-column DataTable. Every method follows the same sequence: reject an empty
 * ConnectionString, build a stored-procedure FbCommand on a new FbConnection, add the player,
 * date, site, game type, ring type and opponent filters, open, copy each row, and close reader and
 * connection in finally. Get and GetByOpponent take the same arguments and differ only in the
 * procedure called; GetByPosition, GetBySession and GetBySite add one extra value and GetByStakes
 * two. All six share CreateDataTable, so every procedure must return the same five column names.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// SklanskyStats DA
	/// </summary>
	public class SklanskyStats : DataAccessBase
	{
        /// <summary>
        /// Adds nothing to base construction; ConnectionString must be set to a non-empty value
        /// before any method here is called, or that method throws at its first line.
        /// </summary>
        public SklanskyStats()
        {
        }

        /// <summary>
        /// Returns one row per group from the SklanskyStatsGet procedure, filtered by player, date
        /// range, site, game type, ring type and opponent. If any error occurs while rows are being
        /// read, it is passed on to the caller.
        /// </summary>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            // The check runs before any Firebird object exists, so nothing needs closing when it
            // throws.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            // SklanskyStatsGet takes the seven shared filters with no extra grouping value;
            // GetByOpponent sends the same seven values to a different procedure.
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGet", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // Parameters are added in the same order in every method of this class, with any
            // method-specific value placed right after @PID.
            sqlCommand.Parameters.Add("@PID", playerID);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                // Rows are streamed from the open connection, and finally only closes it once the
                // loop has ended or thrown.
                rdr = sqlCommand.ExecuteReader();
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
									// Convert.ToInt32 throws on a DBNull value. A null in any
									// numeric column therefore ends the loop through the catch,
									// which passes the error on to the caller.
									tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
				// Number is stored as Int32; if the procedure returns it as a decimal,
				// Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
				tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
				// ToString stores a DBNull name as an empty string rather than throwing.
				tmpRow["Name"] = rdr["Name"].ToString();
				// LuckScore is held as a whole number; the same half-to-even rounding applies to a
				// fractional source, and a value outside the Int32 range throws OverflowException.
				tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
				// A 64-bit count such as 3,000,000,000 does not fit Int32, so Convert.ToInt32
				// throws OverflowException here.
				tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					// Each group row is added only after all five fields have converted, so the
					// table never holds a partly filled row.
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace; finally runs before the exception
                // reaches the caller.
                throw;
            }
            finally
            {
                // The reader is closed before the connection because it holds the open result set;
                // rdr is still null when ExecuteReader itself threw.
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            // An empty table means that no rows matched; a read failure is passed on to the
            // caller instead.
            return dt;
        }

        public DataTable GetByPosition(int playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            // SklanskyStatsGetByPosition must return the same five column names as
            // SklanskyStatsGet, since rows are copied by name into the shared table layout.
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGetByPosition", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@PID", playerID);
            // position is sent as given; no range check is done here, so any int value reaches the
            // procedure.
            sqlCommand.Parameters.Add("@PSID", position);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                rdr = sqlCommand.ExecuteReader();
                // A filter combination with no matching rows gives zero passes through this loop
                // and an empty table, not an error.
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
					tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
					tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
					tmpRow["Name"] = rdr["Name"].ToString();
					tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
					tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            return dt;
        }

        public DataTable GetBySession(int playerID, int sessionID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGetBySession", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@PID", playerID);
            // GetBySite sends thisSiteID under this same parameter name, @STID.
            sqlCommand.Parameters.Add("@STID", sessionID);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                rdr = sqlCommand.ExecuteReader();
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
					tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
					tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
					tmpRow["Name"] = rdr["Name"].ToString();
					tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
					tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            return dt;
        }

        public DataTable GetBySite(int playerID, int thisSiteID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGetBySite", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@PID", playerID);
            sqlCommand.Parameters.Add("@STID", thisSiteID);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                // Each call reads its own result set on its own connection, so calls to different
                // methods do not affect one another's rows.
                rdr = sqlCommand.ExecuteReader();
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
					tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
					tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
					tmpRow["Name"] = rdr["Name"].ToString();
					tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
					tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            return dt;
        }

        public DataTable GetByStakes(int playerID, decimal sb, decimal bb, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGetByStakes", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@PID", playerID);
            sqlCommand.Parameters.Add("@SB", sb);
            sqlCommand.Parameters.Add("@BB", bb);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                // The procedure runs only here, after all nine parameters have been added and the
                // connection is open.
                rdr = sqlCommand.ExecuteReader();
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
					tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
					tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
					tmpRow["Name"] = rdr["Name"].ToString();
					tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
					tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            return dt;
        }

        /// <summary>
        /// Takes the same arguments as Get and sends them under the same names; only the procedure
        /// called, SklanskyStatsGetByOpponent, differs.
        /// </summary>
        public DataTable GetByOpponent(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            FbCommand sqlCommand = new FbCommand("SklanskyStatsGetByOpponent", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@PID", playerID);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            sqlCommand.Parameters.Add("@RTID", ringTypeID);
            sqlCommand.Parameters.Add("@OID", opponentID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            try
            {
                rdr = sqlCommand.ExecuteReader();
                // One table row per group the procedure returns; the loop does not merge or
                // reorder rows, so repeated groups stay separate.
                while (rdr.Read())
                {
					DataRow tmpRow = dt.NewRow();
					tmpRow["SklanskyID"] = Convert.ToInt32(rdr["SklanskyID"]);
					tmpRow["Number"] = Convert.ToInt32(rdr["Number"]);
					tmpRow["Name"] = rdr["Name"].ToString();
					tmpRow["LuckScore"] = Convert.ToInt32(rdr["LuckScore"]);
					tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
					dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                if (sqlCommand.Connection.State != ConnectionState.Closed)
                    sqlCommand.Connection.Close();

            }
            // Returned only after finally has closed the reader and connection, so the table can
            // be used with no database resources open.
            return dt;
        }

        /// <summary>
        /// Use to create the haskitable data table for collecting database data.
        /// </summary>
        /// <returns>Hashitable columns</returns>
        private DataTable CreateDataTable()
        {
            // A fresh table named SklanskyGroup is created on each call, so the six methods never
            // share or accumulate rows.
            DataTable tempCurrencyHashtable = new DataTable("SklanskyGroup");
            // Five columns, all Int32 except Name; the Convert.ToInt32 calls in every copy loop
            // match these types, so changing a type here means changing all six loops.
            tempCurrencyHashtable.Columns.Add("SklanskyID", typeof(System.Int32));
            tempCurrencyHashtable.Columns.Add("Number", typeof(System.Int32));
            tempCurrencyHashtable.Columns.Add("Name", typeof(System.String));
            tempCurrencyHashtable.Columns.Add("LuckScore", typeof(System.Int32));
            tempCurrencyHashtable.Columns.Add("NumHands", typeof(System.Int32));
            // No key is defined, so rows with a repeated SklanskyID are all kept.
            return tempCurrencyHashtable;
        }
	}
}
