/*
 * Loads per-hole-card statistics for one player from two Firebird stored procedures into a typed
 * DataTable. Get and GetBySklansky take the same seven filters and pass them as the same named
 * parameters. Each copies every result row into a table built by CreateDataTable, converting each
 * column to int, decimal, double or trimmed string; the two differ only in which procedure they
 * call. Each call opens its own connection, reads all rows, and closes the reader and the
 * connection in a finally block before returning the filled table.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Summary description for HoleCardsStats.
	/// </summary>
	public class HoleCardsStats : DataAccessBase
	{
		/// <summary>
		/// Returns one row per record that HoleCardsStatsGet yields for the given filters; an empty
		/// result gives an empty table that still defines all 32 columns.
		/// </summary>
		public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			// Only an empty string is rejected here, and the check runs before any Firebird object
			// is created.
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			// The command is bound to this connection, so fbCommand.Connection and fbConnection
			// below refer to the same object.
			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("HoleCardsStatsGet",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			// The seven filter values are passed unchanged under the procedure's parameter names;
			// no range check or default is applied here.
			fbCommand.Parameters.Add("@PID",playerID);
			fbCommand.Parameters.Add("@SD",startDate);
			fbCommand.Parameters.Add("@ED",endDate);
			fbCommand.Parameters.Add("@SID",siteID);
			fbCommand.Parameters.Add("@GTID",gameTypeID);
			fbCommand.Parameters.Add("@RTID",ringTypeID);
			fbCommand.Parameters.Add("@OID",opponentID);

			// The connection is opened before the try block, so if opening fails the exception
			// reaches the caller without the finally block running.
			fbCommand.Connection.Open();
			// The table is built before reading so that every row from NewRow has the schema the
			// column assignments below expect.
			DataTable dt = CreateDataTable();

			try
			{				
				fbReader = fbCommand.ExecuteReader();
				// Each reader row becomes one table row. A column name missing from the result
				// set, or a database NULL in a numeric column, makes the lookup or the Convert
				// call throw, and the partly filled table is dropped as the exception propagates.
				while (fbReader.Read()) 
				{
					DataRow	row = dt.NewRow();

					row["HoleCardTypeID"] = Convert.ToInt32(fbReader["HoleCardTypeID"]);
					row["SklanskyID"]		= Convert.ToInt32(fbReader["SklanskyID"]);
					// ToString turns a database NULL into an empty string, and Trim removes
					// surrounding spaces such as the padding of a fixed-width text column.
					row["SklanskyName"]		= fbReader["SklanskyName"].ToString().Trim();
					row["Cards"]			= fbReader["Cards"].ToString().Trim();
					// Money-like values go into decimal columns and rates into double columns,
					// matching CreateDataTable; Convert coerces whatever numeric type the
					// procedure returns.
					row["CashProfit"]		= Convert.ToDecimal(fbReader["CashProfit"]);
					row["ChipProfit"]		= Convert.ToDecimal(fbReader["ChipProfit"]);
					row["Rake"]				= Convert.ToDecimal(fbReader["Rake"]);
					row["NumHands"]			= Convert.ToInt32(fbReader["NumHands"]);
					row["BBProfit"]			= Convert.ToDecimal(fbReader["BBProfit"]);
					row["VPIP"]				= Convert.ToDouble(fbReader["VPIP"]);
					row["RPF"]				= Convert.ToDouble(fbReader["RPF"]);
					row["WSD"]				= Convert.ToDouble(fbReader["WSD"]);
					row["WSDWon"]			= Convert.ToDouble(fbReader["WSDWon"]);
					row["WOSDWon"]			= Convert.ToDouble(fbReader["WOSDWon"]);
					row["WSDCashProfit"]	= Convert.ToDecimal(fbReader["WSDCashProfit"]);
					row["WSDChipProfit"]	= Convert.ToDecimal(fbReader["WSDChipProfit"]);
					row["WOSDCashProfit"]	= Convert.ToDecimal(fbReader["WOSDCashProfit"]);
					row["WOSDChipProfit"]	= Convert.ToDecimal(fbReader["WOSDChipProfit"]);
					row["SawFlop"]			= Convert.ToDouble(fbReader["SawFlop"]);
					row["ThreeBet"]			= Convert.ToDouble(fbReader["ThreeBet"]);
					row["ThreeBetFold"]		= Convert.ToDouble(fbReader["ThreeBetFold"]);
					row["FourBet"]			= Convert.ToDouble(fbReader["FourBet"]);
					row["FourBetFold"]		= Convert.ToDouble(fbReader["FourBetFold"]);
					row["StealAttempt"]		= Convert.ToDouble(fbReader["StealAttempt"]);
					row["StealSuccess"]		= Convert.ToDouble(fbReader["StealSuccess"]);
					row["AllIn"]			= Convert.ToDouble(fbReader["AllIn"]);
					row["AllInSuccess"]		= Convert.ToDouble(fbReader["AllInSuccess"]);
					row["CheckRaise"]		= Convert.ToDouble(fbReader["CheckRaise"]);
					row["PostFlopAggression"]=Convert.ToDouble(fbReader["PostFlopAggression"]);
					row["PostFlopAggressionFreq"]=Convert.ToDouble(fbReader["PostFlopAggressionFreq"]);
					row["ColdCall"]			= Convert.ToDouble(fbReader["ColdCall"]);
					row["Limp"]				= Convert.ToDouble(fbReader["Limp"]);		

					dt.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				// The bare throw rethrows the original exception with its stack trace intact, so
				// only the finally block adds behavior.
				throw;
			}
			finally
			{
				// The reader is closed first, then the connection; the second connection check
				// finds it already closed because both names refer to the same connection.
				if (fbReader != null)			fbReader.Close();
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}

			return dt;
		}

		/// <summary>
		/// Uses the same filters, parameters, column mapping and cleanup as Get, with only the
		/// procedure name changed. Any column added to one mapping must also be added to the other
		/// and to CreateDataTable.
		/// </summary>
		public DataTable GetBySklansky(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
		{
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("HoleCardsStatsGetBySklansky",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			fbCommand.Parameters.Add("@PID",playerID);
			fbCommand.Parameters.Add("@SD",startDate);
			fbCommand.Parameters.Add("@ED",endDate);
			fbCommand.Parameters.Add("@SID",siteID);
			fbCommand.Parameters.Add("@GTID",gameTypeID);
			fbCommand.Parameters.Add("@RTID",ringTypeID);
			fbCommand.Parameters.Add("@OID",opponentID);

			fbCommand.Connection.Open();
			DataTable dt = CreateDataTable();

			try
			{				
				// ExecuteReader runs inside the try, so the finally block closes the connection if
				// the procedure call fails.
				fbReader = fbCommand.ExecuteReader();
				while (fbReader.Read()) 
				{
					DataRow	row = dt.NewRow();

					row["HoleCardTypeID"]	= Convert.ToInt32(fbReader["HoleCardTypeID"]);
					row["SklanskyID"]		= Convert.ToInt32(fbReader["SklanskyID"]);
					row["SklanskyName"]		= fbReader["SklanskyName"].ToString().Trim();
					row["Cards"]			= fbReader["Cards"].ToString().Trim();
					row["CashProfit"]		= Convert.ToDecimal(fbReader["CashProfit"]);
					row["ChipProfit"]		= Convert.ToDecimal(fbReader["ChipProfit"]);
					row["Rake"]				= Convert.ToDecimal(fbReader["Rake"]);
					row["NumHands"]			= Convert.ToInt32(fbReader["NumHands"]);
					row["BBProfit"]			= Convert.ToDecimal(fbReader["BBProfit"]);
					row["VPIP"]				= Convert.ToDouble(fbReader["VPIP"]);
					row["RPF"]				= Convert.ToDouble(fbReader["RPF"]);
					row["WSD"]				= Convert.ToDouble(fbReader["WSD"]);
					row["WSDWon"]			= Convert.ToDouble(fbReader["WSDWon"]);
					row["WOSDWon"]			= Convert.ToDouble(fbReader["WOSDWon"]);
					row["WSDCashProfit"]	= Convert.ToDecimal(fbReader["WSDCashProfit"]);
					row["WSDChipProfit"]	= Convert.ToDecimal(fbReader["WSDChipProfit"]);
					row["WOSDCashProfit"]	= Convert.ToDecimal(fbReader["WOSDCashProfit"]);
					row["WOSDChipProfit"]	= Convert.ToDecimal(fbReader["WOSDChipProfit"]);
					row["SawFlop"]			= Convert.ToDouble(fbReader["SawFlop"]);
					row["ThreeBet"]			= Convert.ToDouble(fbReader["ThreeBet"]);
					row["ThreeBetFold"]		= Convert.ToDouble(fbReader["ThreeBetFold"]);
					row["FourBet"]			= Convert.ToDouble(fbReader["FourBet"]);
					row["FourBetFold"]		= Convert.ToDouble(fbReader["FourBetFold"]);
					row["StealAttempt"]		= Convert.ToDouble(fbReader["StealAttempt"]);
					row["StealSuccess"]		= Convert.ToDouble(fbReader["StealSuccess"]);
					row["AllIn"]			= Convert.ToDouble(fbReader["AllIn"]);
					row["AllInSuccess"]		= Convert.ToDouble(fbReader["AllInSuccess"]);
					row["CheckRaise"]		= Convert.ToDouble(fbReader["CheckRaise"]);
					row["PostFlopAggression"]=Convert.ToDouble(fbReader["PostFlopAggression"]);
					row["PostFlopAggressionFreq"]=Convert.ToDouble(fbReader["PostFlopAggressionFreq"]);
					row["ColdCall"]			= Convert.ToDouble(fbReader["ColdCall"]);
					row["Limp"]				= Convert.ToDouble(fbReader["Limp"]);		
		
					dt.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if (fbReader != null)			fbReader.Close();
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}

			return dt;
		}

		/// <summary>
		/// Builds the empty 32-column table that both Get methods fill. Its names and types are the
		/// contract for their assignments, and assigning to a name not declared here makes the row
		/// indexer throw ArgumentException.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable dt = new DataTable("HoleCardsStats");
			dt.Columns.Add("HoleCardTypeID",typeof(int));
			dt.Columns.Add("SklanskyID",typeof(int));
			dt.Columns.Add("SklanskyName",typeof(string));
			dt.Columns.Add("Cards",typeof(string));
			dt.Columns.Add("CashProfit",typeof(decimal));
			dt.Columns.Add("ChipProfit",typeof(decimal));
			dt.Columns.Add("Rake",typeof(decimal));
			dt.Columns.Add("NumHands",typeof(int));
			dt.Columns.Add("BBProfit",typeof(decimal));
			dt.Columns.Add("VPIP",typeof(double));
			dt.Columns.Add("RPF",typeof(double));
			dt.Columns.Add("WSD",typeof(double));
			dt.Columns.Add("WSDWon",typeof(double));
			dt.Columns.Add("WOSDWon",typeof(double));
			dt.Columns.Add("WSDCashProfit",typeof(decimal));
			dt.Columns.Add("WSDChipProfit",typeof(decimal));
			dt.Columns.Add("WOSDCashProfit",typeof(decimal));
			dt.Columns.Add("WOSDChipProfit",typeof(decimal));
			dt.Columns.Add("SawFlop",typeof(double));
			dt.Columns.Add("ThreeBet",typeof(double));
			dt.Columns.Add("ThreeBetFold",typeof(double));
			dt.Columns.Add("FourBet",typeof(double));
			dt.Columns.Add("FourBetFold",typeof(double));
			dt.Columns.Add("StealAttempt",typeof(double));
			dt.Columns.Add("StealSuccess",typeof(double));
			dt.Columns.Add("AllIn",typeof(double));
			dt.Columns.Add("AllInSuccess",typeof(double));
			dt.Columns.Add("CheckRaise",typeof(double));
			dt.Columns.Add("PostFlopAggression",typeof(double));
			dt.Columns.Add("PostFlopAggressionFreq",typeof(double));
			dt.Columns.Add("ColdCall",typeof(double));
			dt.Columns.Add("Limp",typeof(double));

			return dt;
		}
	}
}
