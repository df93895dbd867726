/*
 * Reads per-session statistics for one player from a Firebird database through one of two stored
 * procedures and returns them as an in-memory DataTable. Both Get overloads follow the same path.
 * They check the inherited connection string, build a stored-procedure command with named
 * parameters and open the connection. Then they stream rows through a reader and copy each field
 * into a row of a table whose schema comes from CreateDataTable. The second overload adds ring
 * type and opponent filters and calls a different procedure, but fills the same columns. The
 * reader and connection are closed in a finally block before the table is returned.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Wrapper for stored procedures related to session stats
	/// </summary>
	public class SessionStats : DataAccessBase
	{
		/// <summary>
		/// Returns Sessionstats
		/// </summary>
		/// <param name="playerID">ID of player</param>
		/// <param name="startDate">Start date</param>
		/// <param name="endDate">End date</param>
		/// <param name="siteID">Site ID</param>
		/// <param name="gameTypeID">Game Type ID</param>
		/// <returns></returns>
		public DataTable  Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID)
		{
			// ConnectionString is inherited from DataAccessBase; the check compares it with the
			// empty string and runs before any Firebird object is created, so the caller gets a
			// plain Exception rather than a driver error.
			if (ConnectionString == string.Empty)	 { throw new Exception("Connection string is not set."); }

			// Starts as null so the finally block can tell whether ExecuteReader ever returned a
			// reader.
			FbDataReader dr = null;
			FbConnection cn = new FbConnection(ConnectionString);
			// The command text is the name of a stored procedure, not SQL, because CommandType is
			// set to StoredProcedure on the next line.
			FbCommand cmd = new FbCommand("SessionStatsGet", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            
            // Parameters are bound by name, so these five names must match the procedure's inputs;
            // the dates travel as DateTime values, with no string formatting of the range.
            cmd.Parameters.Add("@PID", playerID);
            cmd.Parameters.Add("@SD", startDate);
            cmd.Parameters.Add("@ED", endDate);
            cmd.Parameters.Add("@SID", siteID);
            cmd.Parameters.Add("@GTID", gameTypeID);
            
			cmd.Connection.Open();
			// The table gets its full schema before any reading, so a procedure that returns no
			// rows still yields an empty table with every column rather than null.
			DataTable dt = CreateDataTable();

			try
			{
				// Execute the command
				dr = cmd.ExecuteReader();

			 // Each Read advances to the next result row, and one DataRow is added per row in the
			 // order the procedure returns them.
			 while (dr.Read())
			  {
				// NewRow gives a row with this table's schema that is not yet part of the table;
				// it joins only at Rows.Add below.
				DataRow drTable = dt.NewRow();

       			// Every name on the left must exist in CreateDataTable and every name on the right
       			// in the procedure's result, or the indexer throws and the whole call fails.
       			// Convert.ToInt32 rounds non-integral values to the nearest even integer, so 12.5
       			// becomes 12 and 13.5 becomes 14, and it throws on a database NULL.
       			drTable["SessionID"]				= Convert.ToInt32(dr["SessionID"]);
				drTable["SmallBlind"]				= Convert.ToDecimal(dr["SmallBlind"]);
				drTable["BigBlind"]					= Convert.ToDecimal(dr["BigBlind"]);
				drTable["GameTypeID"]				= Convert.ToInt32(dr["GameTypeID"]);
				// HasNotes is copied without Convert, so a database NULL is stored as DBNull in
				// the bool column, which allows nulls by default, instead of throwing like the
				// converted fields.
				drTable["HasNotes"]					= dr["HasNotes"];

				// Money amounts go into decimal columns to keep exact values, while the ratios and
				// frequencies from VPIP onward go into double columns.
				drTable["CashProfit"]				= Convert.ToDecimal(dr["CashProfit"]);
				drTable["ChipProfit"]				= Convert.ToDecimal(dr["ChipProfit"]);
				drTable["Rake"]						= Convert.ToDecimal(dr["Rake"]);
				drTable["NumHands"]					= Convert.ToInt32(dr["NumHands"]);
				drTable["BBProfit"]					= Convert.ToDecimal(dr["BBProfit"]);
				drTable["VPIP"]						= Convert.ToDouble(dr["VPIP"]);
				drTable["RPF"]						= Convert.ToDouble(dr["RPF"]);
				drTable["WSD"]						= Convert.ToDouble(dr["WSD"]);
				drTable["WSDWon"]					= Convert.ToDouble(dr["WSDWon"]);
				drTable["WOSDWon"]					= Convert.ToDouble(dr["WOSDWon"]);
				drTable["WSDCashProfit"]			= Convert.ToDecimal(dr["WSDCashProfit"]);	
				drTable["WSDChipProfit"]			= Convert.ToDecimal(dr["WSDChipProfit"]);
				drTable["WOSDCashProfit"]			= Convert.ToDecimal(dr["WOSDCashProfit"]);
				drTable["WOSDChipProfit"]			= Convert.ToDecimal(dr["WOSDChipProfit"]);
				drTable["SawFlop"]					= Convert.ToDouble(dr["SawFlop"]);
				drTable["ThreeBet"]					= Convert.ToDouble(dr["ThreeBet"]);
				drTable["ThreeBetFold"]				= Convert.ToDouble(dr["ThreeBetFold"]);
				drTable["FourBet"]					= Convert.ToDouble(dr["FourBet"]);
				drTable["FourBetFold"]				= Convert.ToDouble(dr["FourBetFold"]);
                drTable["StealAttempt"]             = Convert.ToDouble(dr["StealAttempt"]);
                drTable["StealSuccess"]             = Convert.ToDouble(dr["StealSuccess"]);
                drTable["AllIn"]                    = Convert.ToDouble(dr["AllIn"]);
                drTable["AllInSuccess"]             = Convert.ToDouble(dr["AllInSuccess"]);
                drTable["CheckRaise"]               = Convert.ToDouble(dr["CheckRaise"]);
                drTable["PostFlopAggression"]       = Convert.ToDouble(dr["PostFlopAggression"]);
                drTable["PostFlopAggressionFreq"]   = Convert.ToDouble(dr["PostFlopAggressionFreq"]);
                drTable["ColdCall"]                 = Convert.ToDouble(dr["ColdCall"]);
                drTable["Limp"]                     = Convert.ToDouble(dr["Limp"]);

				// These three counts are whole numbers and land in int columns.
				drTable["CallCount"]				= Convert.ToInt32(dr["CallCount"]);
				drTable["BetOrRaiseCount"]			= Convert.ToInt32(dr["BetOrRaiseCount"]);
				drTable["TotalActionsCount"]		= Convert.ToInt32(dr["TotalActionsCount"]);

				// The row counts toward the returned table only after Rows.Add; if a later row
				// throws, rows already added are lost with the table because it is never returned.
				dt.Rows.Add(drTable);
			  }
			}
			catch (Exception)
			{
				// The bare throw keeps the original stack trace, and the finally block still runs
				// as the exception leaves the method.
				throw;
			}
			finally
			{
				// Close resoureces
				if (dr!=null) dr.Close();
				// Closing the reader first releases the result cursor before the connection it
				// reads from is closed; the state checks skip a connection that is already closed.
				if (cn.State != ConnectionState.Closed) cn.Close();
				if (cmd.Connection.State != ConnectionState.Closed) cmd.Connection.Close();			
			}
			// The returned table holds copies of the values and no link to the reader, so callers
			// can use it after the connection is closed.
			return dt;
		}



        /// <summary>
        /// Returns SessionStats using opponent and ring type 
        /// </summary>
        /// <param name="playerID">Player ID</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="siteID">Site ID</param>
        /// <param name="gameTypeID">Game Type</param>
        /// <param name="ringTypeID">Ring Type ID</param>
        /// <param name="opponentID">Opponent ID</param>
        /// <returns></returns>
        public DataTable Get(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            // Same guard as the five-argument overload, raised before any database object exists.
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }

            FbDataReader dr = null;
            FbConnection cn = new FbConnection(ConnectionString);
            // A different procedure is called here, but its result must carry the same column
            // names as SessionStatsGet because the schema and the copying below are shared in
            // shape.
            FbCommand cmd = new FbCommand("SessionStatsGetUsingHands", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            
            cmd.Parameters.Add("@PID", playerID);
            cmd.Parameters.Add("@SD", startDate);
            cmd.Parameters.Add("@ED", endDate);
            cmd.Parameters.Add("@SID", siteID);
            cmd.Parameters.Add("@GTID", gameTypeID);
            // Ring type and opponent are the two extra filters; like the other inputs they are
            // matched by parameter name.
            cmd.Parameters.Add("@RTID", ringTypeID);
            cmd.Parameters.Add("@OID", opponentID);
            cmd.Connection.Open();

            // The schema comes from the same helper, so both overloads return tables with
            // identical columns and types.
            DataTable dt = CreateDataTable();

            try
            {
                // Execute the command
                dr = cmd.ExecuteReader();

                // This loop repeats the field-by-field copy of the first overload, so any column
                // added to the schema has to be copied in both places.
                while (dr.Read())
                {
                    DataRow drTable = dt.NewRow();

                    drTable["SessionID"]                = Convert.ToInt32(dr["SessionID"]);
                    drTable["SmallBlind"]               = Convert.ToDecimal(dr["SmallBlind"]);
                    drTable["BigBlind"]                 = Convert.ToDecimal(dr["BigBlind"]);
                    drTable["GameTypeID"]               = Convert.ToInt32(dr["GameTypeID"]);
                    // As above, HasNotes is taken raw, so a NULL here becomes DBNull instead of an
                    // exception.
                    drTable["HasNotes"]                 = dr["HasNotes"];

                    drTable["CashProfit"]               = Convert.ToDecimal(dr["CashProfit"]);
                    drTable["ChipProfit"]               = Convert.ToDecimal(dr["ChipProfit"]);
                    drTable["Rake"]                     = Convert.ToDecimal(dr["Rake"]);
                    drTable["NumHands"]                 = Convert.ToInt32(dr["NumHands"]);
                    drTable["BBProfit"]                 = Convert.ToDecimal(dr["BBProfit"]);
                    drTable["VPIP"]                     = Convert.ToDouble(dr["VPIP"]);
                    drTable["RPF"]                      = Convert.ToDouble(dr["RPF"]);
                    drTable["WSD"]                      = Convert.ToDouble(dr["WSD"]);
                    drTable["WSDWon"]                   = Convert.ToDouble(dr["WSDWon"]);
                    drTable["WOSDWon"]                  = Convert.ToDouble(dr["WOSDWon"]);
                    drTable["WSDCashProfit"]            = Convert.ToDecimal(dr["WSDCashProfit"]);
                    drTable["WSDChipProfit"]            = Convert.ToDecimal(dr["WSDChipProfit"]);
                    drTable["WOSDCashProfit"]           = Convert.ToDecimal(dr["WOSDCashProfit"]);
                    drTable["WOSDChipProfit"]           = Convert.ToDecimal(dr["WOSDChipProfit"]);
                    drTable["SawFlop"]                  = Convert.ToDouble(dr["SawFlop"]);
                    drTable["ThreeBet"]                 = Convert.ToDouble(dr["ThreeBet"]);
                    drTable["ThreeBetFold"]             = Convert.ToDouble(dr["ThreeBetFold"]);
                    drTable["FourBet"]                  = Convert.ToDouble(dr["FourBet"]);
                    drTable["FourBetFold"]              = Convert.ToDouble(dr["FourBetFold"]);
                    drTable["StealAttempt"]             = Convert.ToDouble(dr["StealAttempt"]);
                    drTable["StealSuccess"]             = Convert.ToDouble(dr["StealSuccess"]);
                    drTable["AllIn"]                    = Convert.ToDouble(dr["AllIn"]);
                    drTable["AllInSuccess"]             = Convert.ToDouble(dr["AllInSuccess"]);
                    drTable["CheckRaise"]               = Convert.ToDouble(dr["CheckRaise"]);
                    drTable["PostFlopAggression"]       = Convert.ToDouble(dr["PostFlopAggression"]);
                    drTable["PostFlopAggressionFreq"]   = Convert.ToDouble(dr["PostFlopAggressionFreq"]);
                    drTable["ColdCall"]                 = Convert.ToDouble(dr["ColdCall"]);
                    drTable["Limp"]                     = Convert.ToDouble(dr["Limp"]);

                    drTable["CallCount"]                = Convert.ToInt32(dr["CallCount"]);
                    drTable["BetOrRaiseCount"]          = Convert.ToInt32(dr["BetOrRaiseCount"]);
                    drTable["TotalActionsCount"]        = Convert.ToInt32(dr["TotalActionsCount"]);

                    dt.Rows.Add(drTable);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Close resoureces
                if (dr != null) dr.Close();
                // Same cleanup order as the first overload: reader first, then connection.
                if (cn.State != ConnectionState.Closed) cn.Close();
                if (cmd.Connection.State != ConnectionState.Closed) cmd.Connection.Close();
            }
            return dt;
        }


        #region Internal helper methods
        
        /// <summary>
		/// Create a datatable to hold the data
		/// </summary>
		/// <returns></returns>
		private DataTable CreateDataTable()
		{
			// Column names and types here are the contract both Get methods fill; each type
			// matches the Convert call used for that field, such as int for SessionID and double
			// for VPIP.
			DataTable dt = new DataTable("SessionStats");
			dt.Columns.Add("SessionID", typeof(int));
			dt.Columns.Add("SmallBlind", typeof(decimal));
			dt.Columns.Add("BigBlind", typeof(decimal));
			dt.Columns.Add("GameTypeID", typeof(int));
			// HasNotes is the only bool column and the only one filled without a conversion.
			dt.Columns.Add("HasNotes", typeof(bool));
		
			dt.Columns.Add("CashProfit", typeof(decimal));
			dt.Columns.Add("ChipProfit", typeof(decimal));
			dt.Columns.Add("Rake", typeof(decimal));
			dt.Columns.Add("NumHands", typeof(int));
			dt.Columns.Add("BBProfit", typeof(decimal));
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
			// A new statistic needs a column here and a matching assignment in both Get loops, or
			// the row indexer throws at run time.
			dt.Columns.Add("CallCount", typeof(int));
			dt.Columns.Add("BetOrRaiseCount", typeof(int));
			dt.Columns.Add("TotalActionsCount", typeof(int));

			return dt;
		}
		#endregion
	}
}
