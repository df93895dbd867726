using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>OpponentStats</className>
	/// <purpose>
	/// Data access layer for the OpponentStats sproc.
	/// </purpose>
	/// </summary>
	public class OpponentStats : DataAccessBase
	{
		/// <summary>
		/// Gets a list of opponent stats.
		/// </summary>
		/// <returns>A datatable of opponent stats based on the input criteria.</returns>
		public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID,
			int ringTypeID, int opponentID)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("OpponentStatsGet", connection);
			command.CommandType = CommandType.StoredProcedure;
			// All seven filters are always sent; the procedure decides how a value such as 0 is
			// read for the site, game type or other filters.
			command.Parameters.Add("@PID", playerID);
			command.Parameters.Add("@SD", startDate);
			command.Parameters.Add("@ED", endDate);
			command.Parameters.Add("@SID", siteID);
			command.Parameters.Add("@GTID", gameTypeID);
			command.Parameters.Add("@RTID", ringTypeID);
			command.Parameters.Add("@OID", opponentID);

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
            
			// A bad value in any row, such as a DBNull given to Convert, ends the read and the
			// exception is passed on to the caller, so no partial table is returned.
			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					DataRow row = table.NewRow();
                    
					row["OpponentID"] = Convert.ToInt32(reader["OpponentID"]);
					row["OpponentName"] = reader["OpponentName"].ToString();
					// HasNotes is copied without conversion, so the reader's value must fit the
					// bool column or adding the row fails.
					row["HasNotes"] = reader["HasNotes"];
					row["CashProfit"] = Convert.ToDecimal(reader["CashProfit"]);
					row["ChipProfit"] = Convert.ToDecimal(reader["ChipProfit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["NumHands"] = Convert.ToInt32(reader["NumHands"]);
					row["BBProfit"] = Convert.ToDecimal(reader["BBProfit"]);
					// Ratio statistics are kept as double and money amounts as decimal; the reads
					// here and the columns in CreateDataTable must keep the same type.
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
			catch (Exception) { throw; }

			finally
			{
				if (reader != null) reader.Close();

				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			// Return the table.
			return table;
		}

		// Method to set up the DataTable schema.
		private DataTable CreateDataTable()
		{
			// Create a DataTable.
			DataTable table = new DataTable("OpponentStats");

			// Add the OpponentID column to the table
			table.Columns.Add("OpponentID", typeof(int));
			// Add the OpponentName column to the table
			table.Columns.Add("OpponentName", typeof(String));
			// Add the HasNotes column to the table
			table.Columns.Add("HasNotes", typeof(bool));
			// Add the CashProfit column to the table
			table.Columns.Add("CashProfit", typeof(decimal));
			// Add the ChipProfit column to the table
			table.Columns.Add("ChipProfit", typeof(decimal));
			// Add the Rake column to the table
			table.Columns.Add("Rake", typeof(decimal));
			// Add the NumHands column to the table
			table.Columns.Add("NumHands", typeof(int));
			// Add the BBProfit column to the table
			table.Columns.Add("BBProfit", typeof(decimal));
			// Add the VPIP column to the table
			table.Columns.Add("VPIP", typeof(double));
			// Add the RPF column to the table
			table.Columns.Add("RPF", typeof(double));
			// Add the WSD column to the table
			table.Columns.Add("WSD", typeof(double));
			// Add the WSDWon column to the table
			table.Columns.Add("WSDWon", typeof(double));
			// Add the WOSDWon column to the table
			table.Columns.Add("WOSDWon", typeof(double));
			// Add the WSDCashProfit column to the table
			table.Columns.Add("WSDCashProfit", typeof(decimal));
			// Add the WSDChipProfit column to the table
			table.Columns.Add("WSDChipProfit", typeof(decimal));
			// Add the WOSDCashProfit column to the table
			table.Columns.Add("WOSDCashProfit", typeof(decimal));
			// Add the WOSDChipProfit column to the table
			table.Columns.Add("WOSDChipProfit", typeof(decimal));
			// Add the SawFlop column to the table
			table.Columns.Add("SawFlop", typeof(double));
			// Add the ThreeBet column to the table
			table.Columns.Add("ThreeBet", typeof(double));
			// Add the ThreeBetFold column to the table
			table.Columns.Add("ThreeBetFold", typeof(double));
			// Add the FourBet column to the table
			table.Columns.Add("FourBet", typeof(double));
			// Add the FourBetFold column to the table
			table.Columns.Add("FourBetFold", typeof(double));
			// Add the StealAttempt column to the table
			table.Columns.Add("StealAttempt", typeof(double));
			// Add the StealSuccess column to the table
			table.Columns.Add("StealSuccess", typeof(double));
			// Add the AllIn column to the table
			table.Columns.Add("AllIn", typeof(double));
			// Add the AllInSuccess column to the table
			table.Columns.Add("AllInSuccess", typeof(double));
			// Add the CheckRaise column to the table
			table.Columns.Add("CheckRaise", typeof(double));
			// Add the PostFlopAggression column to the table
			table.Columns.Add("PostFlopAggression", typeof(double));
			// Add the PostFlopAggressionFreq column to the table
			table.Columns.Add("PostFlopAggressionFreq", typeof(double));
			// Add the ColdCall column to the table
			table.Columns.Add("ColdCall", typeof(double));
			// Add the Limp column to the table
			table.Columns.Add("Limp", typeof(double));
            
			return table;
		}
	}
}
