using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL {
	/// <summary>
	/// Summary description for HandType.
	/// </summary>
	public class HandType : DataAccessBase {

		/// <summary>
		/// Returns every hand type as a table with HandTypeID and Description columns. Any error
		/// while reading is passed on to the caller once the reader and connection have been
		/// closed.
		/// </summary>
		public DataTable Get() {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandTypeGet", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			
			// The connection is opened outside the try block, so a failure to open propagates to
			// the caller instead of being swallowed.
			cmd.Connection.Open();
			DataTable table = CreateDataTable();
			
			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					
					row["HandTypeID"] = Convert.ToInt32(rdr["HandTypeID"]);
					row["Description"] = rdr["Description"].ToString();
					
					table.Rows.Add(row);					
				}	
			}
			catch(Exception) { throw; }
			finally {	
				if(rdr != null) { rdr.Close(); }
				if(conn.State != ConnectionState.Closed) { conn.Close(); }
				// cmd.Connection is the same object as conn, so this second check never finds it
				// open.
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}
			
			return table;						
		}

		/// <summary>
		/// Returns the first row for the given ID, or null when none is found; read errors are rethrown.
		/// </summary>
		public DataRow GetByID(int handTypeID) {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandTypeGetByID", conn);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@HID", handTypeID);			
			cmd.Connection.Open();

			DataRow r = null;			
			DataTable table = CreateDataTable();
			
			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					
					row["HandTypeID"] = Convert.ToInt32(rdr["HandTypeID"]);
					row["Description"] = rdr["Description"].ToString();
					
					table.Rows.Add(row);					
					// Only the first matching row is kept; any further rows are ignored.
					break;
				}	
			}
			catch(Exception) { throw; }
			finally {	
				if(rdr != null) { rdr.Close(); }
				if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}

			if(table.Rows.Count > 0) {
				r = table.Rows[0];
			}
			
			return r;								
		}
		       
		private DataTable CreateDataTable() {
			DataTable table = new DataTable("HandType");
			table.Columns.Add("HandTypeID",typeof(int));
			table.Columns.Add("Description",typeof(string));

			return table;
		}
	}
}
