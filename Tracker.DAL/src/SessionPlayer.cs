/*
 * Moves per-player session statistics between Firebird stored procedures and callers. GetBySession
 * copies every returned row into the 33-column table from CreateDataTable. Insert and Update send
 * the same 32 values as named parameters, all of those columns except PlayerName. Each method
 * opens and closes its own connection, so calls share no state beyond the inherited
 * ConnectionString. Reads wrap failures with the original as inner exception, while writes rethrow
 * a new exception built from the message alone.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	public class SessionPlayer : DataAccessBase
	{
		/// <summary>
		/// Returns one row per player recorded for the session, in the order the procedure yields
		/// them, or an empty table when there are none.
		/// </summary>
		public DataTable GetBySession(int sessionID)
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			FbDataReader	reader = null;
			FbConnection	conn = new FbConnection( ConnectionString );
			// Runs the procedure with the session ID bound as @SID.
			FbCommand		cmd = new FbCommand( "SessionPlayerGetBySession", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SID", sessionID );
			// The connection is opened before the try block, so a failure to open reaches the
			// caller, while failures while reading are written to debug output and rethrown.
			cmd.Connection.Open();

			// The table is built before reading, so the caller always gets a table with the full
			// column set, even when no rows come back.
			DataTable tblSessionPlayer = CreateDataTable();
			try
			{
				// Any exception from here on is rethrown. If a column holds a database null, the
				// Convert call throws, reading stops, and the caller receives the exception.
				reader = cmd.ExecuteReader();
				while ( reader.Read() )
				{
					DataRow row = tblSessionPlayer.NewRow();

					row["SessionID"] = Convert.ToInt32( reader["SessionID"]);
					row["PlayerID"] = Convert.ToInt32( reader["PlayerID"]);								
					// PlayerName is the only column that Insert and Update do not send; it comes
					// from the procedure's result set, and a database null becomes an empty
					// string.
					row["PlayerName"] = reader["PlayerName"].ToString();
					// Convert.ToDateTime throws on a database null. A session with no end time
					// would therefore make the whole read fail at that row.
					row["Started"] = Convert.ToDateTime( reader["Started"]);
					row["Ended"] = Convert.ToDateTime( reader["Ended"]);
					row["HandsPlayed"] = Convert.ToInt32( reader["HandsPlayed"]);
					// Profit, Rake, WSDProfit and WOSDProfit are read as decimal to match their
					// column types, so money values are not rounded through floating point.
					row["Profit"] = Convert.ToDecimal( reader["Profit"]);
					row["Rake"] = Convert.ToDecimal( reader["Rake"]);
					// Every count from here on is copied one to one; each name must exist both in
					// the result set and in CreateDataTable, or the read throws at the first row.
					row["VPIPCount"] = Convert.ToInt32( reader["VPIPCount"]);
					row["WentToShowdown"] = Convert.ToInt32( reader["WentToShowdown"]);
					row["RPFCount"] = Convert.ToInt32( reader["RPFCount"]);
					row["WSDWonCount"] = Convert.ToInt32( reader["WSDWonCount"]);
					row["WOSDWonCount"] = Convert.ToInt32( reader["WOSDWonCount"]);
					row["WSDProfit"] = Convert.ToDecimal( reader["WSDProfit"]);
					row["WOSDProfit"] = Convert.ToDecimal( reader["WOSDProfit"]);
					row["SawFlopCount"] = Convert.ToInt32( reader["SawFlopCount"]);
					row["ThreeBetCount"] = Convert.ToInt32( reader["ThreeBetCount"]);
					row["ThreeBetFoldCount"] = Convert.ToInt32( reader["ThreeBetFoldCount"]);
					row["FourBetCount"] = Convert.ToInt32( reader["FourBetCount"]);
					row["FourBetFoldCount"] = Convert.ToInt32( reader["FourBetFoldCount"]);
					row["StealAttemptCount"] = Convert.ToInt32( reader["StealAttemptCount"]);
					row["StealAttemptSuccess"] = Convert.ToInt32( reader["StealAttemptSuccess"]);
					row["AllInCount"] = Convert.ToInt32( reader["AllInCount"]);
					row["AllInSuccess"] = Convert.ToInt32( reader["AllInSuccess"]);
					row["CheckRaiseCount"] = Convert.ToInt32( reader["CheckRaiseCount"]);
					row["BetOrRaiseCount"] = Convert.ToInt32( reader["BetOrRaiseCount"]);
					row["TotalActionsCount"] = Convert.ToInt32( reader["TotalActionsCount"]);
					row["StealOppCount"] = Convert.ToInt32( reader["StealOppCount"]);
					row["CallCount"] = Convert.ToInt32( reader["CallCount"]);
					row["ThreeBetFacedCount"] = Convert.ToInt32( reader["ThreeBetFacedCount"]);
					row["FourBetFacedCount"] = Convert.ToInt32( reader["FourBetFacedCount"]);
					row["LimpCount"] = Convert.ToInt32( reader["LimpCount"]);
					row["ColdCallCount"] = Convert.ToInt32( reader["ColdCallCount"]);

					// A row is added only after all fields convert, so a failure partway through
					// leaves no half-filled row behind. The exception still aborts the whole call.
					tblSessionPlayer.Rows.Add( row );
				}
			}
			catch( Exception ex )
			{
				// Log the exception and pass it on.
				System.Diagnostics.Debug.WriteLine( "SessionPlayer.DAL.GetBySession - " + ex.Message );
				// Unlike the other readers, this wraps the exception and keeps the original as
				// InnerException, so callers can still inspect the provider's error.
				throw new Exception( "SessionPlayer.DAL.GetBySession - " + ex.Message, ex );
			}
			finally
			{
				// The finally block also runs while the wrapped exception is leaving, so the
				// reader and connection are closed on failure too.
				if ( reader != null )
					reader.Close();

				if ( conn.State != ConnectionState.Closed )
					conn.Close();

				if ( cmd.Connection.State != ConnectionState.Closed )
					cmd.Connection.Close();
			}

			return tblSessionPlayer;
		}
	
		/// <summary>
		/// Takes the 32 stored values in the same order as the table columns, minus PlayerName. It
		/// returns true once the procedure runs, and because every failure is rethrown, it never
		/// returns false.
		/// </summary>
		public bool Insert( int sessionID, int playerID, DateTime started, DateTime ended, int handsPlayed, decimal profit, decimal rake, int vpipCount, int wentToShowdown, int rpfCount, int wsdWonCount, int wosdWonCount, decimal wsdProfit, decimal wosdProfit, int sawFlopCount, int threeBetCount, int threeBetFoldCount, int fourBetCount, int fourBetFoldCount, int stealAttemptCount, int stealAttemptSuccess, int allInCount, int allInSuccess, int checkRaiseCount, int betOrRaiseCount, int totalActionsCount, int stealOppCount, int callCount, int threeBetFacedCount, int fourBetFacedCount, int limpCount, int coldCallCount )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "SessionPlayerInsert", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			// Each value is bound under its @ name; adding a statistic means extending this list,
			// the matching list in Update, the reader loop and CreateDataTable.
			cmd.Parameters.Add( "@SessionID", sessionID );
			cmd.Parameters.Add( "@PlayerID", playerID );
			cmd.Parameters.Add( "@Started", started );
			cmd.Parameters.Add( "@Ended", ended );
			cmd.Parameters.Add( "@HandsPlayed", handsPlayed );
			cmd.Parameters.Add( "@Profit", profit );
			cmd.Parameters.Add( "@Rake", rake );
			cmd.Parameters.Add( "@VPIPCount", vpipCount );
			cmd.Parameters.Add( "@WentToShowdown", wentToShowdown );
			cmd.Parameters.Add( "@RPFCount", rpfCount );
			cmd.Parameters.Add( "@WSDWonCount", wsdWonCount );
			cmd.Parameters.Add( "@WOSDWonCount", wosdWonCount );
			cmd.Parameters.Add( "@WSDProfit", wsdProfit );
			cmd.Parameters.Add( "@WOSDProfit", wosdProfit );
			cmd.Parameters.Add( "@SawFlopCount", sawFlopCount );
			cmd.Parameters.Add( "@ThreeBetCount", threeBetCount );
			cmd.Parameters.Add( "@ThreeBetFoldCount", threeBetFoldCount );
			cmd.Parameters.Add( "@FourBetCount", fourBetCount );
			cmd.Parameters.Add( "@FourBetFoldCount", fourBetFoldCount );
			cmd.Parameters.Add( "@StealAttemptCount", stealAttemptCount );
			cmd.Parameters.Add( "@StealAttemptSuccess", stealAttemptSuccess );
			cmd.Parameters.Add( "@AllInCount", allInCount );
			cmd.Parameters.Add( "@AllInSuccess", allInSuccess );
			cmd.Parameters.Add( "@CheckRaiseCount", checkRaiseCount );
			cmd.Parameters.Add( "@BetOrRaiseCount", betOrRaiseCount );
			cmd.Parameters.Add( "@TotalActionsCount", totalActionsCount );
			cmd.Parameters.Add( "@StealOppCount", stealOppCount );
			cmd.Parameters.Add( "@CallCount", callCount );
			cmd.Parameters.Add( "@ThreeBetFacedCount", threeBetFacedCount );
			cmd.Parameters.Add( "@FourBetFacedCount", fourBetFacedCount );
			cmd.Parameters.Add( "@LimpCount", limpCount );
			cmd.Parameters.Add( "@ColdCallCount", coldCallCount );

			try
			{
				// Opening inside the try block means a failed open is rethrown with the Insert
				// prefix, unlike GetBySession, where it escapes unwrapped.
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch ( Exception ex )
			{
				// Builds a new exception from the message alone, so the original exception type
				// and stack trace are not passed on.
				throw new Exception( "SessionPlayer.DAL.Insert - " + ex.Message );
			}
			finally
			{
				if ( conn.State != ConnectionState.Closed )
					conn.Close();

				if ( cmd.Connection.State != ConnectionState.Closed )
					cmd.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Sends the full statistics set, not just changed fields, so callers must pass every
		/// value, including ones that did not change. The affected-row count is discarded, so a
		/// call matching no row still returns true if the procedure raises no error.
		/// </summary>
		public bool Update( int sessionID, int playerID, DateTime started, DateTime ended, int handsPlayed, decimal profit, decimal rake, int vpipCount, int wentToShowdown, int rpfCount, int wsdWonCount, int wosdWonCount, decimal wsdProfit, decimal wosdProfit, int sawFlopCount, int threeBetCount, int threeBetFoldCount, int fourBetCount, int fourBetFoldCount, int stealAttemptCount, int stealAttemptSuccess, int allInCount, int allInSuccess, int checkRaiseCount, int betOrRaiseCount, int totalActionsCount, int stealOppCount, int callCount, int threeBetFacedCount, int fourBetFacedCount, int limpCount, int coldCallCount )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			// Same parameter list and names as Insert; only the procedure name differs.
			FbCommand		cmd = new FbCommand( "SessionPlayerUpdate", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SessionID", sessionID );
			cmd.Parameters.Add( "@PlayerID", playerID );
			cmd.Parameters.Add( "@Started", started );
			cmd.Parameters.Add( "@Ended", ended );
			cmd.Parameters.Add( "@HandsPlayed", handsPlayed );
			cmd.Parameters.Add( "@Profit", profit );
			cmd.Parameters.Add( "@Rake", rake );
			cmd.Parameters.Add( "@VPIPCount", vpipCount );
			cmd.Parameters.Add( "@WentToShowdown", wentToShowdown );
			cmd.Parameters.Add( "@RPFCount", rpfCount );
			cmd.Parameters.Add( "@WSDWonCount", wsdWonCount );
			cmd.Parameters.Add( "@WOSDWonCount", wosdWonCount );
			cmd.Parameters.Add( "@WSDProfit", wsdProfit );
			cmd.Parameters.Add( "@WOSDProfit", wosdProfit );
			cmd.Parameters.Add( "@SawFlopCount", sawFlopCount );
			cmd.Parameters.Add( "@ThreeBetCount", threeBetCount );
			cmd.Parameters.Add( "@ThreeBetFoldCount", threeBetFoldCount );
			cmd.Parameters.Add( "@FourBetCount", fourBetCount );
			cmd.Parameters.Add( "@FourBetFoldCount", fourBetFoldCount );
			cmd.Parameters.Add( "@StealAttemptCount", stealAttemptCount );
			cmd.Parameters.Add( "@StealAttemptSuccess", stealAttemptSuccess );
			cmd.Parameters.Add( "@AllInCount", allInCount );
			cmd.Parameters.Add( "@AllInSuccess", allInSuccess );
			cmd.Parameters.Add( "@CheckRaiseCount", checkRaiseCount );
			cmd.Parameters.Add( "@BetOrRaiseCount", betOrRaiseCount );
			cmd.Parameters.Add( "@TotalActionsCount", totalActionsCount );
			cmd.Parameters.Add( "@StealOppCount", stealOppCount );
			cmd.Parameters.Add( "@CallCount", callCount );
			cmd.Parameters.Add( "@ThreeBetFacedCount", threeBetFacedCount );
			cmd.Parameters.Add( "@FourBetFacedCount", fourBetFacedCount );
			cmd.Parameters.Add( "@LimpCount", limpCount );
			cmd.Parameters.Add( "@ColdCallCount", coldCallCount );

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch ( Exception ex )
			{
				// Same handling as Insert: only the message is kept, prefixed so the log shows
				// which operation failed.
				throw new Exception( "SessionPlayer.DAL.Update - " + ex.Message );
			}
			finally
			{
				if ( conn.State != ConnectionState.Closed )
					conn.Close();

				if ( cmd.Connection.State != ConnectionState.Closed )
					cmd.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Column names and types must match the names used in the reader loop. A name used there
		/// but missing here makes the row indexer throw, and that exception is rethrown like a
		/// read error.
		/// </summary>
		private DataTable CreateDataTable()
		{
			// The table name is fixed, so a caller that merges several results into one DataSet
			// receives tables with the same name.
			DataTable	tbl = new DataTable( "SessionPlayer" );

            tbl.Columns.Add( "SessionID", typeof( int ) );
			tbl.Columns.Add( "PlayerID", typeof( int ) );
			tbl.Columns.Add( "PlayerName", typeof( string ) );
			// Started and Ended are typed DateTime, so the reader must produce a non-null date for
			// both on every row.
			tbl.Columns.Add( "Started", typeof( DateTime ) );
			tbl.Columns.Add( "Ended", typeof( DateTime ) );
			tbl.Columns.Add( "HandsPlayed", typeof( int ) );
			// Money columns use decimal, matching the Convert.ToDecimal calls in the reader loop.
			tbl.Columns.Add( "Profit", typeof( decimal ) );
			tbl.Columns.Add( "Rake", typeof( decimal ) );
			tbl.Columns.Add( "VPIPCount", typeof( int ) );
			tbl.Columns.Add( "WentToShowdown", typeof( int ) );
			tbl.Columns.Add( "RPFCount", typeof( int ) );
			tbl.Columns.Add( "WSDWonCount", typeof( int ) );
			tbl.Columns.Add( "WOSDWonCount", typeof( int ) );
			tbl.Columns.Add( "WSDProfit", typeof( decimal ) );
			tbl.Columns.Add( "WOSDProfit", typeof( decimal ) );
			tbl.Columns.Add( "SawFlopCount", typeof( int ) );
			tbl.Columns.Add( "ThreeBetCount", typeof( int ) );
			tbl.Columns.Add( "ThreeBetFoldCount", typeof( int ) );
			tbl.Columns.Add( "FourBetCount", typeof( int ) );
			tbl.Columns.Add( "FourBetFoldCount", typeof( int ) );
			tbl.Columns.Add( "StealAttemptCount", typeof( int ) );
			tbl.Columns.Add( "StealAttemptSuccess", typeof( int ) );
			tbl.Columns.Add( "AllInCount", typeof( int ) );
			tbl.Columns.Add( "AllInSuccess", typeof( int ) );
			tbl.Columns.Add( "CheckRaiseCount", typeof( int ) );
			tbl.Columns.Add( "BetOrRaiseCount", typeof( int ) );
			tbl.Columns.Add( "TotalActionsCount", typeof( int ) );
			tbl.Columns.Add( "StealOppCount", typeof( int ) );
			tbl.Columns.Add( "CallCount", typeof( int ) );
			tbl.Columns.Add( "ThreeBetFacedCount", typeof( int ) );
			tbl.Columns.Add( "FourBetFacedCount", typeof( int ) );
			tbl.Columns.Add( "LimpCount", typeof( int ) );
			tbl.Columns.Add( "ColdCallCount", typeof( int ) );
			
			return tbl;
		}
	}
}
