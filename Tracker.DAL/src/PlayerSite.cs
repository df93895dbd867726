/*
 * Reads and writes links between players and sites in a Firebird database, with one stored
 * procedure per method. Each public method checks the inherited ConnectionString, builds its own
 * connection and command, runs the procedure and closes the connection in a finally block. No
 * connection or reader outlives a call, so the methods can be called in any order. GetByID and
 * GetBySite copy result rows into the four-column table from CreateDataTable and differ only in
 * procedure and parameter, while Insert sends the two IDs.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Links players to sites. The readers and Insert all rethrow failures.
	/// </summary>
	public class PlayerSite : DataAccessBase
	{
		/// <summary>
		/// Returns all site links for one player; the table is empty when there are none, and a
		/// read failure is passed on to the caller.
		/// </summary>
		public DataTable GetByID( int playerID )
		{
			// Checked before anything is built, so an unset connection string fails with a plain
			// Exception before any database work starts.
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			FbDataReader	reader = null;
			FbConnection	conn = new FbConnection( ConnectionString );
			// The command text is the procedure name; setting CommandType to StoredProcedure makes
			// the provider call it with @PID as input.
			FbCommand		cmd = new FbCommand( "PlayerSiteGetByID", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@PID", playerID );
			// Opened outside the try block; a failure to open and a read failure both reach the caller.
			cmd.Connection.Open();

			// Built before reading, so a player with no links still gets a table with all four
			// columns and zero rows.
			DataTable	tblPlayerSite = CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
				while ( reader.Read() )
				{
					DataRow row = tblPlayerSite.NewRow();

					// Convert.ToInt32 throws on a database null, which stops the loop; the catch
					// below then logs it and rethrows it.
					row["PlayerID"] = Convert.ToInt32( reader["PlayerID"]);
					row["SiteID"] = Convert.ToInt32( reader["SiteID"]);
					// ToString turns a database null into an empty string, so Name and SiteName
					// are never null in the result.
					row["Name"] = reader["Name"].ToString();
					row["SiteName"] = reader["SiteName"].ToString();

					tblPlayerSite.Rows.Add( row );
				}
			}
			catch( Exception ex )
			{
				// Log the error and pass it on.
				System.Diagnostics.Debug.WriteLine( "PlayerSite.GetByID - " + ex.Message );
				// A bare throw rethrows the original exception object with its stack trace intact.
				throw;
			}
			finally
			{
				if ( reader != null )
					reader.Close();

				// conn and cmd.Connection are the same object here, so once this closes it, the
				// next check finds it closed and does nothing.
				if ( conn.State != ConnectionState.Closed )
					conn.Close();

				if ( cmd.Connection.State != ConnectionState.Closed )
					cmd.Connection.Close();
			}
		
			return tblPlayerSite;
		}

		public DataTable GetBySite( int siteID )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			FbDataReader	reader = null;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "PlayerSiteGetBySite", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SID", siteID );
			cmd.Connection.Open();

			DataTable	tblPlayerSite = CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
				while ( reader.Read() )
				{
					DataRow row = tblPlayerSite.NewRow();

					row["PlayerID"] = Convert.ToInt32( reader["PlayerID"]);
					row["SiteID"] = Convert.ToInt32( reader["SiteID"]);
					row["Name"] = reader["Name"].ToString();
					row["SiteName"] = reader["SiteName"].ToString();

					tblPlayerSite.Rows.Add( row );
				}
			}
			catch( Exception ex )
			{
				// Log the error and pass it on.
				System.Diagnostics.Debug.WriteLine( "PlayerSite.GetBySite - " + ex.Message );
				throw;
			}
			finally
			{
				if ( reader != null )
					reader.Close();

				if ( conn.State != ConnectionState.Closed )
					conn.Close();

				if ( cmd.Connection.State != ConnectionState.Closed )
					cmd.Connection.Close();
			}
		
			return tblPlayerSite;
		}

		/// <summary>
		/// retVal becomes true only after ExecuteNonQuery returns, and every failure is rethrown,
		/// so this never returns false. The new exception carries only the original message,
		/// prefixed with the method name.
		/// </summary>
		public bool Insert( int playerID, int siteID )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "PlayerSiteInsert", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@PlayerID", playerID );
			cmd.Parameters.Add( "@SiteID", siteID );

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch( Exception ex )
			{
				throw new Exception( "PlayerSite.DAL.Insert - " + ex.Message );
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
		/// Shared by both readers; the column names must match those their loops assign, or the row
		/// indexer throws.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable	tbl = new DataTable( "PlayerSite" );

            tbl.Columns.Add( "PlayerID", typeof( int ) );
			tbl.Columns.Add( "SiteID", typeof( int ) );
			tbl.Columns.Add( "Name", typeof( string ) );
			tbl.Columns.Add( "SiteName", typeof( string ) );
			
			return tbl;
		}
	}
}
