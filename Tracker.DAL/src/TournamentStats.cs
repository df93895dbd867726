/*
 * Fetches one summary of tournament results for a player through a Firebird stored procedure,
 * filtered by dates, site, game type, ring type and opponent. Get binds the filters, reads the
 * result into the nine-column table from CreateDataTable and returns its first row. The reader and
 * connection are closed in finally.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL {
	/// <summary>
	/// Summary description for TournamentStats.
	/// </summary>
	public class TournamentStats : DataAccessBase {
		/// <summary>
		/// Runs TournamentStatsGet with all seven filters, in the order the procedure declares
		/// them. Returns the first summary row, or null on no rows; read errors are rethrown.
		/// </summary>
		public DataRow Get(int playerID, DateTime startDate, DateTime endDate, int siteID,
			int gameTypeID,	int ringTypeID,	int opponentID) {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);			
			FbCommand cmd = new FbCommand("TournamentStatsGet", conn);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@PID", playerID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);

			// Opening happens before the try, so a connection failure reaches the caller, as read
			// errors do.
			cmd.Connection.Open();

			DataTable table = CreateDataTable();
			DataRow retRow = null;

			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				// There is no break, so every returned row is copied into the table, but only the
				// first one reaches the caller.
				while(rdr.Read()) {
					DataRow row = table.NewRow();

					// NumEntered and NumWon go through Convert.ToInt32, which throws on DBNull,
					// and the catch passes that error on to the caller.
					row["NumEntered"] = Convert.ToInt32(rdr["NumEntered"]);
					row["NumWon"] = Convert.ToInt32(rdr["NumWon"]);
					// The remaining columns are copied as raw reader values, so a DBNull stays
					// DBNull in the row, and callers must check for it before casting.
					row["BestFinish"] = rdr["BestFinish"];
					row["StakePaid"] = rdr["StakePaid"];
					row["RakePaid"] = rdr["RakePaid"];
					row["Winnings"] = rdr["Winnings"];
					row["NumBountiesWon"] = rdr["NumBountiesWon"];
					row["BountyWon"] = rdr["BountyWon"];
					// CompleteStats passes through ConvertBool instead of a direct cast before it
					// is stored in the bool column.
					row["CompleteStats"] = ConvertBool(rdr["CompleteStats"]);

					table.Rows.Add(row);
				}				
			}
			catch(Exception) { throw; }
			finally {	
				if(rdr != null) { rdr.Close(); }
				if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}

			if(table.Rows.Count > 0) {
				retRow = table.Rows[0];
			}
			
			return retRow;	
		}
		
		private DataTable CreateDataTable() {
			DataTable table = new DataTable("TournamentStats");
			
			// These names must match the keys used in Get; money amounts are decimal and counts
			// are int.
			table.Columns.Add("NumEntered",typeof(int));
			table.Columns.Add("NumWon",typeof(int));
			table.Columns.Add("BestFinish",typeof(int));
			table.Columns.Add("StakePaid",typeof(decimal));
			table.Columns.Add("RakePaid",typeof(decimal));
			table.Columns.Add("Winnings",typeof(decimal));
			table.Columns.Add("NumBountiesWon",typeof(int));
			table.Columns.Add("BountyWon",typeof(decimal));
			table.Columns.Add("CompleteStats",typeof(bool));

			return table;
		}
	}
}
