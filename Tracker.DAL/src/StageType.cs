/*
 * Reads stage types from Firebird stored procedures into in-memory tables. Get loads every row,
 * and GetByID passes the ID as @STID and keeps only the first match. Both use the same two-column
 * shape from CreateDataTable, check ConnectionString first, and close the reader and connection in
 * finally whether or not reading succeeds.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL {
	/// <summary>
	/// Summary description for StageType.
	/// </summary>
	public class StageType : DataAccessBase {
		/// <summary>
		/// Returns every stage type with StageTypeID and Name. Read errors are passed on to the
		/// caller.
		/// </summary>
		public DataTable Get() {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("StageTypeGet", conn);
			cmd.CommandType = CommandType.StoredProcedure;

			// Open sits outside the try, so a failed open goes straight to the caller and the
			// finally block does not run for it.
			cmd.Connection.Open();
			DataTable table = CreateDataTable();

			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					row["StageTypeID"] = Convert.ToInt32(rdr["StageTypeID"]);
					// ToString turns a DBNull Name into an empty string instead of throwing.
					row["Name"] = rdr["Name"].ToString();
					
					table.Rows.Add(row);					
				}	
			}
			catch(Exception) { throw; }
			finally {	
				if(rdr != null) { rdr.Close(); }
				if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}
			
			return table;						
		}		

		/// <summary>
		/// Returns the first stage type for the ID, or null if none matches; read errors are rethrown.
		/// </summary>
		public DataRow GetByID(int stageTypeID) {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("StageTypeGetByID", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			
			cmd.Parameters.Add("@STID", stageTypeID);
			
			cmd.Connection.Open();
			DataRow r = null;
			DataTable table = CreateDataTable();

			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					row["StageTypeID"] = Convert.ToInt32(rdr["StageTypeID"]);
					row["Name"] = rdr["Name"].ToString();
					
					table.Rows.Add(row);					
					// Leaving after the first row means any extra matches for the same ID are
					// ignored, so the table holds zero or one row.
					break;
				}	
			}
			catch(Exception) { throw; }
			finally {	
				if(rdr != null) { rdr.Close(); }
				if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}

			// An empty table means the procedure returned nothing, so null is returned instead of
			// a row.
			if(table.Rows.Count > 0) {
				r = table.Rows[0];
			}
			
			return r;						
		}		
       
		private DataTable CreateDataTable() {
			DataTable table = new DataTable("StageType");
			table.Columns.Add("StageTypeID",typeof(int));
			table.Columns.Add("Name",typeof(string));
			
			return table;
		}
	}
}
