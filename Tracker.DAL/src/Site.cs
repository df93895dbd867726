/*
 * Reads and writes site records through Firebird stored procedures, returning rows in DataTables
 * built by CreateDataTable, so both readers share one twelve-column layout. Each public method
 * checks the inherited connection string, opens its own connection, runs one procedure and closes
 * the connection in finally, so no connection outlives a call. Flags go through the inherited
 * ConvertBool on read and ConvertToBoolString on write, so those base helpers decide how the flags
 * are stored.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	public class Site:DataAccessBase
	{
		#region Methods
		/// <summary>
		/// Returns one row per site the procedure yields, in the order read; an empty result gives
		/// an empty table with all twelve columns, not null.
		/// </summary>
		public DataTable Get()
		{
			// An empty connection string fails here before any Firebird object is created; a null
			// string does not equal string.Empty and is not caught by this check.
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);
			

			FbCommand cmd = new FbCommand("SiteGet", cn);
			//Set the command object so it knows 
			//to execute a stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			

			// Opened outside the try block; connection errors and read errors both reach the caller.
			cmd.Connection.Open();
			DataTable sites = this.CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
			
				// A read or conversion error is rethrown by the catch below after cleanup.
				while(reader.Read()==true)
				{
					DataRow site = sites.NewRow();
					// SiteID and HeroID go through Convert.ToInt32, which throws on a database
					// null, while the text columns use ToString, so a null Notes or folder becomes
					// an empty string.
					site["SiteID"] = Convert.ToInt32(reader["SiteID"]);
					site["Name"] = reader["Name"].ToString();
					site["Notes"] = reader["Notes"].ToString();
					site["ImportFolder"] = reader["ImportFolder"].ToString();
					site["HeroID"] = Convert.ToInt32(reader["HeroID"]);
					site["DefaultImportFolder"] = reader["DefaultImportFolder"].ToString();
					// The four flag columns are typed bool in the table, so whatever ConvertBool
					// returns must be assignable to bool or the row assignment throws.
					site["AutoImport"] = ConvertBool(reader["AutoImport"]);
					site["DefaultAutoImport"] = ConvertBool(reader["DefaultAutoImport"]);
					// The T_ fields are a second set of the same four import settings, read the
					// same way as the first set.
					site["T_ImportFolder"] = reader["T_ImportFolder"].ToString();
					site["T_DefaultImportFolder"] = reader["T_DefaultImportFolder"].ToString();
					site["T_AutoImport"] = ConvertBool(reader["T_AutoImport"]);
					site["T_DefaultAutoImport"] = ConvertBool(reader["T_DefaultAutoImport"]);	

					sites.Rows.Add(site);
				}
			}
			catch(Exception)
			{
				throw;
				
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
			return sites;
		}
		
		/// <summary>
		/// Returns the first row for the id, or null when nothing was read. Errors reach the caller.
		/// </summary>
		public DataRow GetByID(int siteID)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);
			

			FbCommand cmd = new FbCommand("SiteGetByID", cn);
			//Set the command object so it knows 
			//to execute a stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@SID", siteID);

			cmd.Connection.Open();
			DataTable sites = this.CreateDataTable();
			DataRow site = null;
			try
			{
				reader = cmd.ExecuteReader();
			
				// The break after the first Add means at most one row is taken even if the
				// procedure returns several; later rows are ignored.
				while(reader.Read()==true)
				{
					DataRow newSite = sites.NewRow();
					newSite["SiteID"] = Convert.ToInt32(reader["SiteID"]);
					newSite["Name"] = reader["Name"].ToString();
					newSite["Notes"] = reader["Notes"].ToString();
					newSite["ImportFolder"] = reader["ImportFolder"].ToString();
					newSite["HeroID"] = Convert.ToInt32(reader["HeroID"]);
					newSite["DefaultImportFolder"] = reader["DefaultImportFolder"].ToString();
					newSite["AutoImport"] = ConvertBool(reader["AutoImport"]);
					newSite["DefaultAutoImport"] = ConvertBool(reader["DefaultAutoImport"]);
					newSite["T_ImportFolder"] = reader["T_ImportFolder"].ToString();
					newSite["T_DefaultImportFolder"] = reader["T_DefaultImportFolder"].ToString();
					newSite["T_AutoImport"] = ConvertBool(reader["T_AutoImport"]);
					newSite["T_DefaultAutoImport"] = ConvertBool(reader["T_DefaultAutoImport"]);	
					sites.Rows.Add(newSite);
					break;
				}
			}
			catch(Exception)
			{
				throw;
				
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
			// With no matching site the table is empty and null is returned, so callers must check
			// before reading columns.
			if(sites.Rows.Count>0)
			{
				site = sites.Rows[0];
			}
			return site;
		}
		
		public int Insert(string name, string notes, string importFolder, int heroID, string defaultImportFolder, bool autoImport, bool defaultAutoImport, string tImportFolder, string tDefaultImportFolder, bool tAutoImport, bool tDefaultAutoImport)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			// Stays -1 unless ExecuteScalar completes, so -1 is the only sign of failure the
			// caller gets.
			int retVal = -1;
			
			FbConnection cn = new FbConnection(this.ConnectionString);
			FbCommand cmd = new FbCommand("SiteInsert", cn);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@Name", name);
			cmd.Parameters.Add("@Notes", notes);
			cmd.Parameters.Add("@ImportFolder", importFolder);
			cmd.Parameters.Add("@HeroID", heroID);
			cmd.Parameters.Add("@DefaultImportFolder", defaultImportFolder);
			// Flags are sent as strings through ConvertToBoolString, while text and int parameters
			// are bound as given.
			cmd.Parameters.Add("@AutoImport", ConvertToBoolString(autoImport));
			cmd.Parameters.Add("@DefaultAutoImport", ConvertToBoolString(defaultAutoImport));
			
			cmd.Parameters.Add("@T_ImportFolder", tImportFolder);
			cmd.Parameters.Add("@T_DefaultImportFolder", tDefaultImportFolder);
			cmd.Parameters.Add("@T_AutoImport", ConvertToBoolString(tAutoImport));
			cmd.Parameters.Add("@T_DefaultAutoImport", ConvertToBoolString(tDefaultAutoImport));
			
			// Open and execution both sit inside this try and the catch is empty, so a bad
			// connection, missing procedure or constraint error never reaches the caller.
			try
			{
				cmd.Connection.Open();
				// A DBNull scalar makes Convert.ToInt32 throw into the empty catch, so that case
				// also returns -1.
				retVal = Convert.ToInt32(cmd.ExecuteScalar());
			}
			catch(Exception)
			{
				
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
		
		public bool Update(int siteID, string name, string notes, string importFolder, int heroID, string defaultImportFolder, bool autoImport, bool defaultAutoImport, string tImportFolder, string tDefaultImportFolder, bool tAutoImport, bool tDefaultAutoImport)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			bool retVal = false;
			FbConnection cn = new FbConnection(this.ConnectionString);
			FbCommand cmd = new FbCommand("SiteUpdate", cn);

			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@SiteID", siteID);
			cmd.Parameters.Add("@Name", name);
			cmd.Parameters.Add("@Notes", notes);
			cmd.Parameters.Add("@ImportFolder", importFolder);
			cmd.Parameters.Add("@HeroID", heroID);
			cmd.Parameters.Add("@DefaultImportFolder", defaultImportFolder);
			cmd.Parameters.Add("@AutoImport", ConvertToBoolString(autoImport));
			cmd.Parameters.Add("@DefaultAutoImport", ConvertToBoolString(defaultAutoImport));
			
			cmd.Parameters.Add("@T_ImportFolder", tImportFolder);
			cmd.Parameters.Add("@T_DefaultImportFolder", tDefaultImportFolder);
			cmd.Parameters.Add("@T_AutoImport", ConvertToBoolString(tAutoImport));
			cmd.Parameters.Add("@T_DefaultAutoImport", ConvertToBoolString(tDefaultAutoImport));
			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				// true is set only after ExecuteNonQuery returns; the affected-row count is not
				// read, so an id matching no site still gives true unless the procedure raises an
				// error.
				retVal = true;
			}
			catch(Exception)
			{
				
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
		/// Both read loops write to these columns by name, so a field added to the procedures must
		/// be added here and in both loops, or the row indexer throws.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable sites = new DataTable("Site");
			sites.Columns.Add("SiteID", typeof(int));
			sites.Columns.Add("Name", typeof(string));
			sites.Columns.Add("Notes", typeof(string));
			sites.Columns.Add("ImportFolder", typeof(string));
			sites.Columns.Add("HeroID", typeof(int));
			sites.Columns.Add("DefaultImportFolder", typeof(string));
			sites.Columns.Add("AutoImport", typeof(bool));
			sites.Columns.Add("DefaultAutoImport", typeof(bool));
			
			sites.Columns.Add("T_ImportFolder", typeof(string));
			sites.Columns.Add("T_DefaultImportFolder", typeof(string));
			sites.Columns.Add("T_AutoImport", typeof(bool));
			sites.Columns.Add("T_DefaultAutoImport", typeof(bool));
			return sites;
		}
		
		#endregion
	}
}
