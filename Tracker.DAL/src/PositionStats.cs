/*
 * Fetches per-position player statistics from two Firebird stored procedures that take the same
 * seven filters and return the same set of statistic columns. Get reads each position from a Pos
 * column, while GetByType reads a PosType column but stores it under Pos, so both hand back tables
 * with the identical layout from CreateDataTable. Each call opens its own connection, copies every
 * reader row into the table with fixed type conversions, and closes the reader and connection in
 * finally before returning. Any read or conversion error is rethrown to the caller.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with positionstats table
    /// </summary>
    public class PositionStats : DataAccessBase
    {
        /// <summary>
        /// This function returns back a list of position stats
        /// </summary>
        /// <param name="playerID">The player's id</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="siteID">Site id</param>
        /// <param name="gameTypeID">Game type id</param>
        /// <param name="ringTypeID">Ring type id</param>
        /// <param name="opponentID">Opponent type</param>
        /// <returns>DataTable</returns>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            // An empty ConnectionString throws before the connection exists; a null one is not
            // equal to string.Empty and is not caught by this check.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            // Create the other command in our procedure
            FbCommand myCommand = new FbCommand("PositionStatsGet", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // All seven filter values are bound exactly as given, with no range or zero check
            // here, so what a value such as 0 selects is decided entirely by the procedure.
            myCommand.Parameters.Add("@PID", playerID);
            // The dates are passed as full DateTime values, including any time of day; nothing
            // here truncates them to whole days.
            myCommand.Parameters.Add("@SD", startDate);
            myCommand.Parameters.Add("@ED", endDate);
            myCommand.Parameters.Add("@SID", siteID);
            myCommand.Parameters.Add("@GTID", gameTypeID);
            myCommand.Parameters.Add("@RTID", ringTypeID);
            myCommand.Parameters.Add("@OID", opponentID);
            // Open runs before the try, so a failed Open throws to the caller without reaching the
            // finally block.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                // Every returned row becomes one table row in reader order; nothing here sorts or
                // merges rows, so two rows with the same Pos both stay.
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    // Pos and NumHands go through Convert.ToInt32 to fit the int columns; a DBNull
                    // in either throws and ends the read.
                    row["Pos"] = Convert.ToInt32(myReader["Pos"]);
                    // These decimal conversions must line up with the decimal columns in
                    // CreateDataTable; changing a column's type means changing its conversion both
                    // here and in GetByType.
                    row["CashProfit"] = Convert.ToDecimal(myReader["CashProfit"]);
                    row["ChipProfit"] = Convert.ToDecimal(myReader["ChipProfit"]);
                    row["Rake"] = Convert.ToDecimal(myReader["Rake"]);
                    row["NumHands"] = Convert.ToInt32(myReader["NumHands"]);
                    row["BBProfit"] = Convert.ToDecimal(myReader["BBProfit"]);
                    row["VPIP"] = Convert.ToDouble(myReader["VPIP"]);
                    row["RPF"] = Convert.ToDouble(myReader["RPF"]);
                    row["WSD"] = Convert.ToDouble(myReader["WSD"]);
                    row["WSDWon"] = Convert.ToDouble(myReader["WSDWon"]);
                    row["WOSDWon"] = Convert.ToDouble(myReader["WOSDWon"]);
                    // WSDCashProfit through WOSDChipProfit are decimal like CashProfit, unlike
                    // WSDWon and WOSDWon just above, which are double.
                    row["WSDCashProfit"] = Convert.ToDecimal(myReader["WSDCashProfit"]);
                    row["WSDChipProfit"] = Convert.ToDecimal(myReader["WSDChipProfit"]);
                    row["WOSDCashProfit"] = Convert.ToDecimal(myReader["WOSDCashProfit"]);
                    row["WOSDChipProfit"] = Convert.ToDecimal(myReader["WOSDChipProfit"]);
                    row["SawFlop"] = Convert.ToDouble(myReader["SawFlop"]);
                    row["ThreeBet"] = Convert.ToDouble(myReader["ThreeBet"]);
                    row["ThreeBetFold"] = Convert.ToDouble(myReader["ThreeBetFold"]);
                    row["FourBet"] = Convert.ToDouble(myReader["FourBet"]);
                    row["FourBetFold"] = Convert.ToDouble(myReader["FourBetFold"]);
                    row["StealAttempt"] = Convert.ToDouble(myReader["StealAttempt"]);
                    row["StealSuccess"] = Convert.ToDouble(myReader["StealSuccess"]);
                    row["AllIn"] = Convert.ToDouble(myReader["AllIn"]);
                    row["AllInSuccess"] = Convert.ToDouble(myReader["AllInSuccess"]);
                    row["CheckRaise"] = Convert.ToDouble(myReader["CheckRaise"]);
                    row["PostFlopAggression"] = Convert.ToDouble(myReader["PostFlopAggression"]);
                    row["PostFlopAggressionFreq"] = Convert.ToDouble(myReader["PostFlopAggressionFreq"]);
                    row["ColdCall"] = Convert.ToDouble(myReader["ColdCall"]);
                    row["Limp"] = Convert.ToDouble(myReader["Limp"]);
                    // NewRow only creates a row with the table's schema; it is returned to the
                    // caller only after Rows.Add attaches it.
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the stack trace of the failing read or conversion, and the
                // finally block below still closes the reader and connection.
                throw;
            }
            finally
            {
                // The reader is closed before the connection it was opened on; it is null only
                // when ExecuteReader itself threw.
                if (myReader != null)
                {
                    myReader.Close();
                }
                
                // This runs whether the loop finished or a conversion threw, so a failed read does
                // not leave the connection open.
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }

                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            // An empty table means no matching rows; a failed read reaches the caller as an
            // exception.
            return dt;
        }

        /// <summary>
        /// This function returns back a list of position stats
        /// </summary>
        /// <param name="playerID">The player's id</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="siteID">Site id</param>
        /// <param name="gameTypeID">Game type id</param>
        /// <param name="ringTypeID">Ring type id</param>
        /// <param name="opponentID">Opponent type</param>
        /// <returns>DataTable</returns>
        public DataTable GetByType(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            // The same ConnectionString rule as in Get applies: empty throws, null is not caught
            // here.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            // Create the other command in our procedure
            FbCommand myCommand = new FbCommand("PositionStatsGetByType", myConnection);
            // The seven filters are bound in the same order and under the same names as in Get;
            // only the procedure name and the position column differ.
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@PID", playerID);
            myCommand.Parameters.Add("@SD", startDate);
            myCommand.Parameters.Add("@ED", endDate);
            myCommand.Parameters.Add("@SID", siteID);
            myCommand.Parameters.Add("@GTID", gameTypeID);
            myCommand.Parameters.Add("@RTID", ringTypeID);
            myCommand.Parameters.Add("@OID", opponentID);
            // As in Get, an Open failure throws before the try and skips the cleanup.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    // The procedure returns its position as PosType, but it is stored in the Pos
                    // column, so callers read results from Get and GetByType with the same column
                    // names.
                    row["Pos"] = Convert.ToInt32(myReader["PosType"]);
                    row["CashProfit"] = Convert.ToDecimal(myReader["CashProfit"]);
                    row["ChipProfit"] = Convert.ToDecimal(myReader["ChipProfit"]);
                    row["Rake"] = Convert.ToDecimal(myReader["Rake"]);
                    row["NumHands"] = Convert.ToInt32(myReader["NumHands"]);
                    row["BBProfit"] = Convert.ToDecimal(myReader["BBProfit"]);
                    row["VPIP"] = Convert.ToDouble(myReader["VPIP"]);
                    row["RPF"] = Convert.ToDouble(myReader["RPF"]);
                    row["WSD"] = Convert.ToDouble(myReader["WSD"]);
                    row["WSDWon"] = Convert.ToDouble(myReader["WSDWon"]);
                    row["WOSDWon"] = Convert.ToDouble(myReader["WOSDWon"]);
                    row["WSDCashProfit"] = Convert.ToDecimal(myReader["WSDCashProfit"]);
                    row["WSDChipProfit"] = Convert.ToDecimal(myReader["WSDChipProfit"]);
                    row["WOSDCashProfit"] = Convert.ToDecimal(myReader["WOSDCashProfit"]);
                    row["WOSDChipProfit"] = Convert.ToDecimal(myReader["WOSDChipProfit"]);
                    row["SawFlop"] = Convert.ToDouble(myReader["SawFlop"]);
                    row["ThreeBet"] = Convert.ToDouble(myReader["ThreeBet"]);
                    row["ThreeBetFold"] = Convert.ToDouble(myReader["ThreeBetFold"]);
                    row["FourBet"] = Convert.ToDouble(myReader["FourBet"]);
                    row["FourBetFold"] = Convert.ToDouble(myReader["FourBetFold"]);
                    row["StealAttempt"] = Convert.ToDouble(myReader["StealAttempt"]);
                    row["StealSuccess"] = Convert.ToDouble(myReader["StealSuccess"]);
                    row["AllIn"] = Convert.ToDouble(myReader["AllIn"]);
                    row["AllInSuccess"] = Convert.ToDouble(myReader["AllInSuccess"]);
                    row["CheckRaise"] = Convert.ToDouble(myReader["CheckRaise"]);
                    row["PostFlopAggression"] = Convert.ToDouble(myReader["PostFlopAggression"]);
                    row["PostFlopAggressionFreq"] = Convert.ToDouble(myReader["PostFlopAggressionFreq"]);
                    row["ColdCall"] = Convert.ToDouble(myReader["ColdCall"]);
                    row["Limp"] = Convert.ToDouble(myReader["Limp"]);
                    // The remaining assignments match Get field for field, so a column added to
                    // CreateDataTable needs an assignment in both loops or it stays DBNull here.
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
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
            // As in Get, no matching rows give an empty table rather than null, and a failed read
            // surfaces as an exception.
            return dt;
        }

        /// <summary>
        /// This creates the position stats data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            // Shared by Get and GetByType; every name here must match a row assignment in both
            // loops, because the DataRow indexer throws on a name the table lacks.
            DataTable dt = new DataTable("PositionStats");
            dt.Columns.Add("Pos", typeof(int));
            dt.Columns.Add("CashProfit", typeof(decimal));
            dt.Columns.Add("ChipProfit", typeof(decimal));
            dt.Columns.Add("Rake", typeof(decimal));
            // NumHands is int, so a hand count above 2,147,483,647 would make Convert.ToInt32
            // throw during the read.
            dt.Columns.Add("NumHands", typeof(int));
            dt.Columns.Add("BBProfit", typeof(decimal));
            // From VPIP onward the columns are double except the four decimal profit splits,
            // mirroring the Convert calls in the two read loops.
            dt.Columns.Add("VPIP", typeof(double));
            dt.Columns.Add("RPF", typeof(double));
            dt.Columns.Add("WSD", typeof(double));
            dt.Columns.Add("WSDWon", typeof(double));
            dt.Columns.Add("WOSDWon", typeof(double));
            dt.Columns.Add("WSDCashProfit", typeof(decimal));
            dt.Columns.Add("WSDChipProfit", typeof(decimal));
            dt.Columns.Add("WOSDCashProfit", typeof(decimal));
            dt.Columns.Add("WOSDChipProfit", typeof(decimal));
            dt.Columns.Add("SawFlop", typeof(double));
            dt.Columns.Add("ThreeBet", typeof(double));
            dt.Columns.Add("ThreeBetFold", typeof(double));
            dt.Columns.Add("FourBet", typeof(double));
            dt.Columns.Add("FourBetFold", typeof(double));
            dt.Columns.Add("StealAttempt", typeof(double));
            dt.Columns.Add("StealSuccess", typeof(double));
            dt.Columns.Add("AllIn", typeof(double));
            dt.Columns.Add("AllInSuccess", typeof(double));
            dt.Columns.Add("CheckRaise", typeof(double));
            dt.Columns.Add("PostFlopAggression", typeof(double));
            dt.Columns.Add("PostFlopAggressionFreq", typeof(double));
            dt.Columns.Add("ColdCall", typeof(double));
            dt.Columns.Add("Limp", typeof(double));
            return dt;
        }
    }
}
