/*
 * Runs one of two Firebird stored procedures and copies each returned row into a new, disconnected
 * DataTable of per-site statistics. Both Get overloads follow the same path: reject an empty
 * ConnectionString, build a stored-procedure command on a new FbConnection, add the filter values,
 * open, read every row into a table shaped by CreateDataTable, and close reader and connection in
 * finally. The five-argument overload calls SiteStatsGet; the seven-argument one calls
 * SiteStatsGetUsingHands and also sends ring type and opponent. The table is fully filled before
 * it is returned, so callers use it with no connection open. A new column must be added to
 * CreateDataTable and to both copy loops.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// SiteStats
    /// </summary>
    public class SiteStats : DataAccessBase
    {
        /// <summary>
        /// Filters by player, date range, site and game type only; each call creates its own
        /// FbConnection, so no database state is kept between calls.
        /// </summary>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID)
        {
            // The check runs before any Firebird object is created, so nothing needs closing when
            // it throws.
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            // Starts as null so that finally can tell whether ExecuteReader got far enough to
            // return a reader.
            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            // The command is given this same FbConnection object, so sqlCommand.Connection and
            // connection refer to one connection and opening through one opens the other.
            FbCommand sqlCommand = new FbCommand("SiteStatsGet", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // Values go in exactly as given; no range or order check is done here, so a startDate
            // later than endDate is passed on to the procedure as is.
            sqlCommand.Parameters.Add("@PID", playerID);
            sqlCommand.Parameters.Add("@SD", startDate);
            sqlCommand.Parameters.Add("@ED", endDate);
            sqlCommand.Parameters.Add("@SID", siteID);
            sqlCommand.Parameters.Add("@GTID", gameTypeID);
            // open connection
            sqlCommand.Connection.Open();
            // use datatable populate in database
            DataTable dt = CreateDataTable();
            // Open runs before this try, so connection errors reach the caller. Errors during
            // reading also reach the caller, after finally closes the connection.
            try
            {
                // Rows are streamed from the open connection, so the connection has to stay open
                // until the loop below has finished.
                rdr = sqlCommand.ExecuteReader();
                // Read returns false once the results are used up, so a procedure that returns no
                // rows yields the empty table from CreateDataTable, not null.
                while (rdr.Read())
                {
                    // The row is filled first and only added to dt at the end of each pass, so a
                    // failed conversion never leaves a half-filled row in the table.
                    DataRow tmpRow = dt.NewRow();
                    // Every name used with rdr must be a column of the procedure's result and
                    // every name used with tmpRow a column from CreateDataTable; a name missing on
                    // either side makes the indexer throw.
                    tmpRow["SiteID"] = Convert.ToInt32(rdr["SiteID"]);
                    // ToString turns a DBNull name into an empty string instead of throwing,
                    // unlike the Convert calls around it.
                    tmpRow["SiteName"] = rdr["SiteName"].ToString();
                    // HasNotes is stored without conversion; the Boolean column accepts DBNull
                    // because new DataTable columns allow nulls, and otherwise the column converts
                    // the value or rejects it itself.
                    tmpRow["HasNotes"] = rdr["HasNotes"];
                    // Convert.ToDecimal matches the Decimal column type; a Double source such as
                    // 12.5 is stored as 12.5m.
                    tmpRow["CashProfit"] = Convert.ToDecimal(rdr["CashProfit"]);
                    tmpRow["ChipProfit"] = Convert.ToDecimal(rdr["ChipProfit"]);
                    tmpRow["Rake"] = Convert.ToDecimal(rdr["Rake"]);
                    // A DBNull in any field converted here throws, and the error reaches the
                    // caller.
                    tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
                    // BBProfit is kept as Decimal like the other profit columns, while most
                    // statistics from VPIP on use Double.
                    tmpRow["BBProfit"] = Convert.ToDecimal(rdr["BBProfit"]);
                    tmpRow["VPIP"] = Convert.ToDouble(rdr["VPIP"]);
                    tmpRow["RPF"] = Convert.ToDouble(rdr["RPF"]);
                    tmpRow["WSD"] = Convert.ToDouble(rdr["WSD"]);
                    tmpRow["WSDWon"] = Convert.ToDouble(rdr["WSDWon"]);
                    tmpRow["WOSDWon"] = Convert.ToDouble(rdr["WOSDWon"]);
                    // Columns are set by name, so the order of these assignments does not need to
                    // match the order in CreateDataTable.
                    tmpRow["WSDCashProfit"] = Convert.ToDecimal(rdr["WSDCashProfit"]);
                    tmpRow["WSDChipProfit"] = Convert.ToDecimal(rdr["WSDChipProfit"]);
                    tmpRow["WOSDCashProfit"] = Convert.ToDecimal(rdr["WOSDCashProfit"]);
                    tmpRow["WOSDChipProfit"] = Convert.ToDecimal(rdr["WOSDChipProfit"]);
                    tmpRow["SawFlop"] = Convert.ToDouble(rdr["SawFlop"]);
                    tmpRow["ThreeBet"] = Convert.ToDouble(rdr["ThreeBet"]);
                    tmpRow["ThreeBetFold"] = Convert.ToDouble(rdr["ThreeBetFold"]);
                    tmpRow["FourBet"] = Convert.ToDouble(rdr["FourBet"]);
                    tmpRow["FourBetFold"] = Convert.ToDouble(rdr["FourBetFold"]);
                    tmpRow["StealAttempt"] = Convert.ToDouble(rdr["StealAttempt"]);
                    tmpRow["StealSuccess"] = Convert.ToDouble(rdr["StealSuccess"]);
                    tmpRow["AllIn"] = Convert.ToDouble(rdr["AllIn"]);
                    tmpRow["AllInSuccess"] = Convert.ToDouble(rdr["AllInSuccess"]);
                    tmpRow["CheckRaise"] = Convert.ToDouble(rdr["CheckRaise"]);
                    tmpRow["PostFlopAggression"] = Convert.ToDouble(rdr["PostFlopAggression"]);
                    tmpRow["PostFlopAggressionFreq"] = Convert.ToDouble(rdr["PostFlopAggressionFreq"]);
                    tmpRow["ColdCall"] = Convert.ToDouble(rdr["ColdCall"]);
                    tmpRow["Limp"] = Convert.ToDouble(rdr["Limp"]);
                    // Adding the row gives it the Added state; AcceptChanges is not called, so
                    // callers that inspect changes see every row as added.
                    dt.Rows.Add(tmpRow);
                    
                }
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace, and finally still runs before the
                // exception leaves the method.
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
            // Returned only after finally has run, so the caller gets a table with no open reader
            // or connection behind it.
            return dt;
        }

        /// <summary>
        /// Same flow and columns as the five-argument overload, but it calls SiteStatsGetUsingHands
        /// and also sends ring type and opponent; the two overloads share no code, so a change to
        /// one copy loop must be repeated in the other.
        /// </summary>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (ConnectionString == string.Empty)
                throw new Exception("Connection string is not set.");

            FbDataReader rdr = null;
            FbConnection connection = new FbConnection(ConnectionString);
            // Only the procedure name and the two extra parameters differ from the other overload;
            // this procedure must still return all 31 columns read below.
            FbCommand sqlCommand = new FbCommand("SiteStatsGetUsingHands", connection);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // The first five parameters have the same names and order as in the other overload;
            // @RTID and @OID follow them.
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
                while (rdr.Read())
                {
                    DataRow tmpRow = dt.NewRow();
                    tmpRow["SiteID"] = Convert.ToInt32(rdr["SiteID"]);
                    tmpRow["SiteName"] = rdr["SiteName"].ToString();
                    tmpRow["HasNotes"] = rdr["HasNotes"];
                    tmpRow["CashProfit"] = Convert.ToDecimal(rdr["CashProfit"]);
                    tmpRow["ChipProfit"] = Convert.ToDecimal(rdr["ChipProfit"]);
                    tmpRow["Rake"] = Convert.ToDecimal(rdr["Rake"]);
                    tmpRow["NumHands"] = Convert.ToInt32(rdr["NumHands"]);
                    tmpRow["BBProfit"] = Convert.ToDecimal(rdr["BBProfit"]);
                    tmpRow["VPIP"] = Convert.ToDouble(rdr["VPIP"]);
                    tmpRow["RPF"] = Convert.ToDouble(rdr["RPF"]);
                    tmpRow["WSD"] = Convert.ToDouble(rdr["WSD"]);
                    tmpRow["WSDWon"] = Convert.ToDouble(rdr["WSDWon"]);
                    tmpRow["WOSDWon"] = Convert.ToDouble(rdr["WOSDWon"]);
                    tmpRow["WSDCashProfit"] = Convert.ToDecimal(rdr["WSDCashProfit"]);
                    tmpRow["WSDChipProfit"] = Convert.ToDecimal(rdr["WSDChipProfit"]);
                    tmpRow["WOSDCashProfit"] = Convert.ToDecimal(rdr["WOSDCashProfit"]);
                    tmpRow["WOSDChipProfit"] = Convert.ToDecimal(rdr["WOSDChipProfit"]);
                    tmpRow["SawFlop"] = Convert.ToDouble(rdr["SawFlop"]);
                    tmpRow["ThreeBet"] = Convert.ToDouble(rdr["ThreeBet"]);
                    tmpRow["ThreeBetFold"] = Convert.ToDouble(rdr["ThreeBetFold"]);
                    tmpRow["FourBet"] = Convert.ToDouble(rdr["FourBet"]);
                    tmpRow["FourBetFold"] = Convert.ToDouble(rdr["FourBetFold"]);
                    tmpRow["StealAttempt"] = Convert.ToDouble(rdr["StealAttempt"]);
                    tmpRow["StealSuccess"] = Convert.ToDouble(rdr["StealSuccess"]);
                    tmpRow["AllIn"] = Convert.ToDouble(rdr["AllIn"]);
                    tmpRow["AllInSuccess"] = Convert.ToDouble(rdr["AllInSuccess"]);
                    tmpRow["CheckRaise"] = Convert.ToDouble(rdr["CheckRaise"]);
                    tmpRow["PostFlopAggression"] = Convert.ToDouble(rdr["PostFlopAggression"]);
                    tmpRow["PostFlopAggressionFreq"] = Convert.ToDouble(rdr["PostFlopAggressionFreq"]);
                    tmpRow["ColdCall"] = Convert.ToDouble(rdr["ColdCall"]);
                    tmpRow["Limp"] = Convert.ToDouble(rdr["Limp"]);
                    // One table row is added per procedure row, in the order the procedure returns
                    // them; nothing is sorted or merged here.
                    dt.Rows.Add(tmpRow);

                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                // Closing happens in finally so that the connection is released even after an
                // error.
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
        /// Use to create the haskitable data table for collecting database data.
        /// </summary>
        /// <returns>Hashitable columns</returns>
        private DataTable CreateDataTable()
        {
            // A fresh, empty table named SiteStats is built on every call, so each Get fills and
            // returns its own instance and callers never share rows.
            DataTable tempCurrencyHashtable = new DataTable("SiteStats");
            // 31 columns: SiteID and NumHands are Int32, SiteName String, HasNotes Boolean, the
            // eight profit and rake columns Decimal, and the other 19 Double; the Convert calls in
            // both Get methods are chosen to match these types.
            tempCurrencyHashtable.Columns.Add("SiteID", typeof(System.Int32));
            tempCurrencyHashtable.Columns.Add("SiteName", typeof(System.String));
            tempCurrencyHashtable.Columns.Add("HasNotes", typeof(System.Boolean));
            tempCurrencyHashtable.Columns.Add("CashProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("ChipProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("Rake", typeof(System.Decimal));
            // Because NumHands is Int32, a count above 2,147,483,647 makes Convert.ToInt32 throw
            // OverflowException in the copy loops.
            tempCurrencyHashtable.Columns.Add("NumHands", typeof(System.Int32));
            tempCurrencyHashtable.Columns.Add("BBProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("VPIP", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("RPF", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("WSD", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("WSDWon", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("WOSDWon", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("WSDCashProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("WSDChipProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("WOSDCashProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("WOSDChipProfit", typeof(System.Decimal));
            tempCurrencyHashtable.Columns.Add("SawFlop", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("ThreeBet", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("ThreeBetFold", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("FourBet", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("FourBetFold", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("StealAttempt", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("StealSuccess", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("AllIn", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("AllInSuccess", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("CheckRaise", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("PostFlopAggression", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("PostFlopAggressionFreq", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("ColdCall", typeof(System.Double));
            tempCurrencyHashtable.Columns.Add("Limp", typeof(System.Double));
            // No primary key or constraint is set, so rows with a repeated SiteID are all kept.
            return tempCurrencyHashtable;
        }
    }
}
