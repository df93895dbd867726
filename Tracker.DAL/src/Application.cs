using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL {
	/// <summary>
	/// Summary description for Application.
	/// </summary>
	public class Application : DataAccessBase {
		/// <summary>
		/// Returns the single stored DBVersion row, or null when the procedure returns nothing;
		/// read failures are rethrown with a prefixed message.
		/// </summary>
		public DataRow Get() {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("ApplicationGet", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			
			cmd.Connection.Open();
			DataRow r = null;
			DataTable table = CreateDataTable();
			
			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					
					row["DBVersion"] = Convert.ToInt32(rdr["DBVersion"]);					
					
					table.Rows.Add(row);	
					// Only the first row counts as the version; later rows are never read.
					break;
				}	
			}
			catch(Exception ex) {
				throw new Exception("Application.DAL.Get - " + ex.Message, ex);
			}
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

		/// <summary>
		/// Failures here are rethrown with a prefixed message, so the method
		/// never returns false; the original stack and exception type are lost.
		/// </summary>
		public bool Update(int dbVersion) {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			bool ret = false;

			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("ApplicationUpdate", conn);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@DBVersion", dbVersion);

			try 
			{				
				// Opening inside the try means connection failures are also wrapped in the
				// prefixed message.
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();				
				ret = true;				
			}
			catch(Exception ex) {
				throw new Exception("Application.DAL.Update - " + ex.Message);
			}
			finally {				
    			if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}

			return ret;
		}
     
		private DataTable CreateDataTable() {
			DataTable table = new DataTable("Application");
			table.Columns.Add("DBVersion",typeof(int));
			
			return table;
		}
	}
}
