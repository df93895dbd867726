/*
 * Loads statistics rows for one player from a Firebird database into a DataTable. Each Get
 * overload checks the inherited ConnectionString, opens its own connection and runs one stored
 * procedure with its filter values as parameters. It then copies each result record, field by
 * field, into a table whose schema comes from CreateDataTable. The five-argument overload runs
 * StakeStatsGet, while the seven-argument one runs StakeStatsGetUsingHands and also passes ring
 * type and opponent IDs. Both close the reader and connection in a finally block, so no connection
 * stays open between calls and the class keeps no state of its own.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Tracker.DAL
{
    /// <summary>
    /// ConnectionString is inherited from DataAccessBase and must hold a non-empty value before
    /// either Get is called.
    /// </summary>
    public class StakeStats : DataAccessBase
    {
        /// <summary>
        /// Returns one row per record that StakeStatsGet yields for the player, date range, site
        /// and game type. When it yields none, the table has its columns but no rows.
        /// </summary>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate,
                    int siteID, int gameTypeID)
        {
            // Only an empty string is rejected, and the check runs before any connection object is
            // created.
            if (this.ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader reader = null;
            // Each call builds its own connection, and passing it to the FbCommand constructor
            // makes comm.Connection refer to this same object.
            FbConnection conn = new FbConnection(this.ConnectionString);
            FbCommand comm = new FbCommand("StakeStatsGet", conn);

            // With CommandType.StoredProcedure the command text is treated as a procedure name,
            // not as an SQL statement.
            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@PID", playerID);
            comm.Parameters.Add("@SD", startDate);
            comm.Parameters.Add("@ED", endDate);
            comm.Parameters.Add("@SID", siteID);
            comm.Parameters.Add("@GTID", gameTypeID);

            // Opening happens before the try block, so a failed open throws straight to the caller
            // and the finally below does not run; nothing has been opened that would need closing.
            comm.Connection.Open();

            // Create the DataTable to hold the results.
            DataTable table = this.CreateDataTable();

            // Any failure while reading or converting is rethrown to the caller once the finally
            // block has closed the reader and the connection.
            try
            {
                reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Create a new row.
                    DataRow row = table.NewRow();

                    row["SmallBlind"] = Convert.ToDecimal(reader["SmallBlind"]);
                    row["BigBlind"] = Convert.ToDecimal(reader["BigBlind"]);
                    row["CashProfit"] = Convert.ToDecimal(reader["CashProfit"]);
                    row["ChipProfit"] = Convert.ToDecimal(reader["ChipProfit"]);
                    row["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    // NumHands is the only integer field, and Convert.ToInt32 rounds a fractional
                    // value to the nearest whole number with ties to even, so 2.5 becomes 2 and
                    // 3.5 becomes 4.
                    row["NumHands"] = Convert.ToInt32(reader["NumHands"]);
                    row["BBProfit"] = Convert.ToDecimal(reader["BBProfit"]);

                    // From here the rates are stored as double, so if the reader returns a decimal
                    // for one of them, only about 15 to 17 significant digits survive the
                    // conversion.
                    row["VPIP"] = Convert.ToDouble(reader["VPIP"]);
                    row["RPF"] = Convert.ToDouble(reader["RPF"]);

                    row["WSD"] = Convert.ToDouble(reader["WSD"]);
                    row["WSDWon"] = Convert.ToDouble(reader["WSDWon"]);
                    row["WOSDWon"] = Convert.ToDouble(reader["WOSDWon"]);

                    row["WSDCashProfit"] = Convert.ToDecimal(reader["WSDCashProfit"]);
                    row["WSDChipProfit"] = Convert.ToDecimal(reader["WSDChipProfit"]);
                    row["WOSDCashProfit"] = Convert.ToDecimal(reader["WOSDCashProfit"]);
                    row["WOSDChipProfit"] = Convert.ToDecimal(reader["WOSDChipProfit"]);

                    row["SawFlop"] = Convert.ToDouble(reader["SawFlop"]);

                    row["ThreeBet"] = Convert.ToDouble(reader["ThreeBet"]);
                    row["ThreeBetFold"] = Convert.ToDouble(reader["ThreeBetFold"]);

                    row["FourBet"] = Convert.ToDouble(reader["FourBet"]);
                    row["FourBetFold"] = Convert.ToDouble(reader["FourBetFold"]);

                    row["StealAttempt"] = Convert.ToDouble(reader["StealAttempt"]);
                    row["StealSuccess"] = Convert.ToDouble(reader["StealSuccess"]);
                    row["AllIn"] = Convert.ToDouble(reader["AllIn"]);
                    row["AllInSuccess"] = Convert.ToDouble(reader["AllInSuccess"]);
                    row["CheckRaise"] = Convert.ToDouble(reader["CheckRaise"]);

                    row["PostFlopAggression"] = Convert.ToDouble(reader["PostFlopAggression"]);
                    row["PostFlopAggressionFreq"] = Convert.ToDouble(reader["PostFlopAggressionFreq"]);
                    
                    row["ColdCall"] = Convert.ToDouble(reader["ColdCall"]);
                    row["Limp"] = Convert.ToDouble(reader["Limp"]);

                    // The row joins the table only after all its fields are set, so a failed
                    // conversion never leaves a partly filled row behind.
                    table.Rows.Add(row);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and its stack trace, whereas throw ex
                // would reset the trace.
                throw;
            }
            finally
            {
                // reader is still null if ExecuteReader itself failed, which this check allows
                // for.
                if (reader != null)
                {
                    reader.Close();
                }
                // Closing the reader does not close conn here, because ExecuteReader was called
                // without CommandBehavior.CloseConnection.
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
                // comm.Connection is the conn passed to the constructor, so after the step above
                // this check finds it already closed.
                if (comm.Connection.State != System.Data.ConnectionState.Closed)
                {
                    comm.Connection.Close();
                }
            }

            // Reached only when every record was read and converted; the DataTable holds copies of
            // the values and stays usable after the connection is closed.
            return table;
        }

        /// <summary>
        /// Same flow and column mapping as the five-argument Get, but this overload calls
        /// StakeStatsGetUsingHands and also passes ring type and opponent IDs as filters.
        /// </summary>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate,
                    int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (this.ConnectionString == String.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader reader = null;
            FbConnection conn = new FbConnection(this.ConnectionString);
            // This procedure's result set must supply every field read below under the same names,
            // or reading the first missing one throws.
            FbCommand comm = new FbCommand("StakeStatsGetUsingHands", conn);

            comm.CommandType = CommandType.StoredProcedure;

            comm.Parameters.Add("@PID", playerID);
            comm.Parameters.Add("@SD", startDate);
            comm.Parameters.Add("@ED", endDate);
            comm.Parameters.Add("@SID", siteID);
            comm.Parameters.Add("@GTID", gameTypeID);
            comm.Parameters.Add("@RTID", ringTypeID);
            comm.Parameters.Add("@OID", opponentID);

            comm.Connection.Open();

            // Create the DataTable to hold the results.
            DataTable table = this.CreateDataTable();

            // The catch behaves as in the other overload: a failure is rethrown to the caller.
            try
            {
                reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Create a new row.
                    DataRow row = table.NewRow();

                    // A column added to CreateDataTable needs a matching line in both loops; a
                    // column left unset stays DBNull in every row.
                    row["SmallBlind"] = Convert.ToDecimal(reader["SmallBlind"]);
                    row["BigBlind"] = Convert.ToDecimal(reader["BigBlind"]);
                    row["CashProfit"] = Convert.ToDecimal(reader["CashProfit"]);
                    row["ChipProfit"] = Convert.ToDecimal(reader["ChipProfit"]);
                    row["Rake"] = Convert.ToDecimal(reader["Rake"]);
                    row["NumHands"] = Convert.ToInt32(reader["NumHands"]);
                    row["BBProfit"] = Convert.ToDecimal(reader["BBProfit"]);

                    row["VPIP"] = Convert.ToDouble(reader["VPIP"]);
                    row["RPF"] = Convert.ToDouble(reader["RPF"]);

                    row["WSD"] = Convert.ToDouble(reader["WSD"]);
                    row["WSDWon"] = Convert.ToDouble(reader["WSDWon"]);
                    row["WOSDWon"] = Convert.ToDouble(reader["WOSDWon"]);

                    row["WSDCashProfit"] = Convert.ToDecimal(reader["WSDCashProfit"]);
                    row["WSDChipProfit"] = Convert.ToDecimal(reader["WSDChipProfit"]);
                    row["WOSDCashProfit"] = Convert.ToDecimal(reader["WOSDCashProfit"]);
                    row["WOSDChipProfit"] = Convert.ToDecimal(reader["WOSDChipProfit"]);

                    row["SawFlop"] = Convert.ToDouble(reader["SawFlop"]);

                    row["ThreeBet"] = Convert.ToDouble(reader["ThreeBet"]);
                    row["ThreeBetFold"] = Convert.ToDouble(reader["ThreeBetFold"]);

                    row["FourBet"] = Convert.ToDouble(reader["FourBet"]);
                    row["FourBetFold"] = Convert.ToDouble(reader["FourBetFold"]);

                    row["StealAttempt"] = Convert.ToDouble(reader["StealAttempt"]);
                    row["StealSuccess"] = Convert.ToDouble(reader["StealSuccess"]);
                    row["AllIn"] = Convert.ToDouble(reader["AllIn"]);
                    row["AllInSuccess"] = Convert.ToDouble(reader["AllInSuccess"]);
                    row["CheckRaise"] = Convert.ToDouble(reader["CheckRaise"]);

                    row["PostFlopAggression"] = Convert.ToDouble(reader["PostFlopAggression"]);
                    row["PostFlopAggressionFreq"] = Convert.ToDouble(reader["PostFlopAggressionFreq"]);

                    row["ColdCall"] = Convert.ToDouble(reader["ColdCall"]);
                    row["Limp"] = Convert.ToDouble(reader["Limp"]);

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

            // As in the other overload, an empty table here means the procedure yielded no
            // records.
            return table;
        }


        #region Private Methods

        /// <summary>
        /// Builds the result schema. Each column name here must match a key written in the Get
        /// loops, or the row assignment throws and the exception reaches the caller.
        /// </summary>
        private DataTable CreateDataTable()
        {
            // Each call builds a fresh table, so results from separate Get calls never share rows
            // or schema objects.
            DataTable table = new DataTable("StakeStats");

            // Add the columns to the table.
            table.Columns.Add("SmallBlind", typeof(decimal));
            table.Columns.Add("BigBlind", typeof(decimal));
            table.Columns.Add("CashProfit", typeof(decimal));
            table.Columns.Add("ChipProfit", typeof(decimal));
            table.Columns.Add("Rake", typeof(decimal));
            // These types fix what the Convert calls in both Get loops must produce: int for
            // NumHands, decimal for amounts and double for rates.
            table.Columns.Add("NumHands", typeof(int));
            table.Columns.Add("BBProfit", typeof(decimal));
            table.Columns.Add("VPIP", typeof(double));
            table.Columns.Add("RPF", typeof(double));
            table.Columns.Add("WSD", typeof(double));
            table.Columns.Add("WSDWon", typeof(double));
            table.Columns.Add("WOSDWon", typeof(double));
            table.Columns.Add("WSDCashProfit", typeof(decimal));
            table.Columns.Add("WSDChipProfit", typeof(decimal));
            table.Columns.Add("WOSDCashProfit", typeof(decimal));
            table.Columns.Add("WOSDChipProfit", typeof(decimal));
            table.Columns.Add("SawFlop", typeof(double));
            table.Columns.Add("ThreeBet", typeof(double));
            table.Columns.Add("ThreeBetFold", typeof(double));
            table.Columns.Add("FourBet", typeof(double));
            table.Columns.Add("FourBetFold", typeof(double));
            table.Columns.Add("StealAttempt", typeof(double));
            table.Columns.Add("StealSuccess", typeof(double));
            table.Columns.Add("AllIn", typeof(double));
            table.Columns.Add("AllInSuccess", typeof(double));
            table.Columns.Add("CheckRaise", typeof(double));
            table.Columns.Add("PostFlopAggression", typeof(double));
            table.Columns.Add("PostFlopAggressionFreq", typeof(double));
            table.Columns.Add("ColdCall", typeof(double));
            table.Columns.Add("Limp", typeof(double));

            return table;
        }

        #endregion
    }
}
