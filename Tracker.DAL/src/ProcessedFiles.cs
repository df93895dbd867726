/*
 * Records and lists imported files through Firebird stored procedures. Get reads every row into
 * the three-column table built by CreateDataTable. Insert sends one file name with its processing
 * date and returns the number the procedure gives back. Both methods first check ConnectionString
 * and open a new connection on each call, which the finally block closes.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL {
	/// <summary>
	/// Summary description for ProcessedFiles.
	/// </summary>
	public class ProcessedFiles : DataAccessBase {
		/// <summary>
		/// Returns every recorded imported file. A read error is passed on to the caller.
		/// </summary>
		public DataTable Get() {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader rdr = null;
			FbConnection conn = new FbConnection(ConnectionString);			
			FbCommand cmd = new FbCommand("ProcessedFilesGet", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			
			cmd.Connection.Open();
			DataTable table = CreateDataTable();

			try 
			{	
				rdr = cmd.ExecuteReader();						
				
				while(rdr.Read()) {
					DataRow row = table.NewRow();
					row["ProcessedID"] = Convert.ToInt32(rdr["ProcessedID"]);
					row["Filename"] = rdr["Filename"].ToString();
					// A null ProcessDate makes Convert.ToDateTime throw, which the catch passes on
					// to the caller.
					row["ProcessDate"] = Convert.ToDateTime(rdr["ProcessDate"]);
					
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
	
		public int Insert(string filename, DateTime processDate) {
			if(ConnectionString == string.Empty) {
				throw new Exception("Connection string is not set.");
			}
			
			// -1 stays the result when opening or executing fails, because the empty catch drops
			// the exception; a caller can test for -1 to spot a failed insert.
			int id = -1;

			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("ProcessedFilesInsert", conn);
			cmd.CommandType = CommandType.StoredProcedure;			

			cmd.Parameters.Add("@Filename", filename);
			cmd.Parameters.Add("@ProcessDate", processDate);
			
			try 
			{		
				cmd.Connection.Open();
				// The scalar result is converted to the returned id. For example, a returned 42
				// gives id 42, while a DBNull result makes Convert.ToInt32 throw, which leaves -1.
				id = Convert.ToInt32(cmd.ExecuteScalar());
			}
			catch(Exception) {}
			finally {				
    			if(conn.State != ConnectionState.Closed) { conn.Close(); }
				if(cmd.Connection.State != ConnectionState.Closed) { cmd.Connection.Close(); }
			}
			
			return id;
		}
       
		/// <summary>
		/// The column names and types must match the keys Get writes, since indexing a DataRow by a
		/// column name that is not in the table throws.
		/// </summary>
		private DataTable CreateDataTable() {
			DataTable table = new DataTable("ProcessedFiles");
			table.Columns.Add("ProcessedID",typeof(int));
			table.Columns.Add("Filename",typeof(string));
			table.Columns.Add("ProcessDate",typeof(DateTime));
			
			return table;
		}
	}
}
