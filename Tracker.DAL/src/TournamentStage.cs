/*
 * Reads, adds and changes the stages of a tournament, each with stage and level numbers, blinds,
 * ante and a hand count, through Firebird stored procedures. Every call opens its own connection
 * and closes it in finally. GetByTournament fills a DataTable laid out by CreateDataTable, while
 * Insert and Update bind each value as a procedure parameter. Failures inside each try are
 * rethrown with a prefix naming the method, so Insert never returns -1 and Update never returns
 * false.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
namespace Tracker.DAL
{
	public class TournamentStage : DataAccessBase
	{
		#region Methods
		
		/// <summary>
		/// Returns all stages for one tournament id in the order the procedure yields them; no
		/// match gives an empty table.
		/// </summary>
		public DataTable GetByTournament(int tournamentID)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);

			FbCommand cmd = new FbCommand("TournamentStageGetByTournament", cn);
			
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@TID",tournamentID);
			// The connection opens before the try, so an open failure reaches the caller
			// unwrapped, without the method-name prefix.
			cmd.Connection.Open();
			DataTable stages = this.CreateDataTable();
			
			try
			{
				reader = cmd.ExecuteReader();
			
				// If any read or conversion throws, the catch below rethrows it with a prefixed
				// message, so no partial table is returned.
				while(reader.Read()==true)
				{
					DataRow stage = stages.NewRow();
					stage["StageID"] = Convert.ToInt32(reader["StageID"]);
					stage["TournamentID"] = Convert.ToInt32(reader["TournamentID"]);
					stage["StageNo"] = Convert.ToInt32(reader["StageNo"]);
					stage["LevelNo"] = Convert.ToInt32(reader["LevelNo"]);
					// Blinds and ante are read as decimal, so fractional amounts keep exact
					// values; a database null in any column of this row throws.
					stage["SmallBlind"] = Convert.ToDecimal(reader["SmallBlind"]);
					stage["BigBlind"] = Convert.ToDecimal(reader["BigBlind"]);
					stage["Ante"] = Convert.ToDecimal(reader["Ante"]);
					stage["NumHands"] = Convert.ToInt32(reader["NumHands"]);
					stages.Rows.Add(stage);
				}
			}
			catch(Exception ex)
			{
				// The original exception is kept as InnerException here, unlike in Insert and
				// Update.
				throw new Exception("TournamentStage.DAL.GetByTournament - " + ex.Message, ex);
				
			}
			finally
			{
				if(reader!=null)
				{
					reader.Close();
				}
				if(cn.State != ConnectionState.Closed)
				{
					cn.Close();
				}
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
			
			return stages;
		}
		
		
		public int Insert(int tournamentID, int stageNo, int levelNo, decimal smallBlind, decimal bigBlind, decimal ante, int numHands)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			int retVal = -1;
			
			FbConnection cn = new FbConnection(this.ConnectionString);
			FbCommand cmd = new FbCommand("TournamentStageInsert", cn);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@TournamentID",tournamentID);
			cmd.Parameters.Add("@StageNo",stageNo);
			cmd.Parameters.Add("@LevelNo",levelNo);
			cmd.Parameters.Add("@SmallBlind",smallBlind);
			cmd.Parameters.Add("@BigBlind",bigBlind);
			cmd.Parameters.Add("@Ante",ante);
			cmd.Parameters.Add("@NumHands",numHands);
			
			
			try
			{
				cmd.Connection.Open();
				// Convert.ToInt32 turns a null scalar into 0 but throws on DBNull, which the catch
				// below rewraps.
				retVal = Convert.ToInt32(cmd.ExecuteScalar());
			}
			catch(Exception ex)
			{
				// Only the message is carried over; the original exception and its stack trace are
				// not attached.
				throw new Exception("TournamentStage.DAL.Insert - " + ex.Message);
			}
			finally
			{
				if(cn.State != ConnectionState.Closed)
				{
					cn.Close();
				}
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
			return retVal;
		}
		
		
		
		public bool Update(int stageID, int tournamentID, int stageNo, int levelNo, decimal smallBlind, decimal bigBlind, decimal ante, int numHands)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			bool retVal = false;
			FbConnection cn = new FbConnection(this.ConnectionString);
			FbCommand cmd = new FbCommand("TournamentStageUpdate", cn);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@StageID",stageID);
			cmd.Parameters.Add("@TournamentID",tournamentID);
			cmd.Parameters.Add("@StageNo",stageNo);
			cmd.Parameters.Add("@LevelNo",levelNo);
			cmd.Parameters.Add("@SmallBlind",smallBlind);
			cmd.Parameters.Add("@BigBlind",bigBlind);
			cmd.Parameters.Add("@Ante",ante);
			cmd.Parameters.Add("@NumHands",numHands);
			
			
			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				// true is set only once ExecuteNonQuery returns; the affected count is ignored, so
				// an unknown stageID still gives true if the procedure raises no error.
				retVal = true;
			}
			catch(Exception ex)
			{
				throw new Exception("TournamentStage.DAL.Update - " + ex.Message);
			}
			finally
			{
				if(cn.State != ConnectionState.Closed)
				{
					cn.Close();
				}
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
			return retVal;
		}
		#endregion
		
		#region Helpers
		
		/// <summary>
		/// GetByTournament writes these columns by name; the three decimal columns hold the blinds
		/// and ante.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable ts = new DataTable("TournamentStage");
			ts.Columns.Add("StageID", typeof(int));
			ts.Columns.Add("TournamentID", typeof(int));
			ts.Columns.Add("StageNo", typeof(int));
			ts.Columns.Add("LevelNo", typeof(int));
			ts.Columns.Add("SmallBlind", typeof(decimal));
			ts.Columns.Add("BigBlind", typeof(decimal));
			ts.Columns.Add("Ante", typeof(decimal));
			ts.Columns.Add("NumHands", typeof(int));
			return ts;
		}
		
		#endregion
	}
}
