/*
 * Stores and fetches one note string per session through four Firebird stored procedures. Each
 * call opens its own connection and closes it in a finally block. GetByID copies at most the first
 * returned row into a table from CreateDataTable and returns that row. The write methods report
 * success as a bool and send database failures to debug output. Callers choose between Insert and
 * Update themselves, because nothing here checks whether a note already exists.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Holds one free-text note per session, keyed by session ID. Unlike the statistics class,
	/// the write methods here swallow failures; GetByID passes them on.
	/// </summary>
	public class SessionNotes : DataAccessBase
	{
		/// <summary>
		/// Returns the first row found for the session, or null when there is none. A read
		/// failure is passed on to the caller.
		/// </summary>
		public DataRow GetByID( int sessionID )
		{
			// This check sits outside every try block, so an unset connection string throws from
			// all four methods, including the write methods that otherwise return false.
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			FbDataReader	reader = null;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "SessionNotesGetByID", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SID", sessionID );
			// Opened outside the try block; a failure to open and a read failure both reach the caller.
			cmd.Connection.Open();

			DataTable	tblSessionNotes = CreateDataTable();
			// Stays null unless the loop below adds a row, which is how a session without a note
			// is reported.
			DataRow	retVal = null;
			try
			{
				reader = cmd.ExecuteReader();
				while ( reader.Read() )
				{
					DataRow row = tblSessionNotes.NewRow();

					row["SessionID"] = Convert.ToInt32( reader["SessionID"]);	
					// A database null in Notes becomes an empty string through ToString, while a
					// null SessionID makes Convert throw.
					row["Notes"] = reader["Notes"].ToString();
					tblSessionNotes.Rows.Add( row );
					// Stops after the first row, so any further rows from the procedure are never
					// read and the table holds at most one row.
					break;
				}
			}
			catch( Exception ex )
			{
				// Log the error and pass it on.
				System.Diagnostics.Debug.WriteLine( "SessionNotes.GetByID - " + ex.Message );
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

			// The returned row still belongs to tblSessionNotes, so a caller can reach the column
			// schema through its Table property.
			if ( tblSessionNotes.Rows.Count > 0 )
				retVal = tblSessionNotes.Rows[0];

			return retVal;
		}

		/// <summary>
		/// Opening sits inside the try block, so a failed open, like a failed execute, is logged
		/// and returns false rather than throwing.
		/// </summary>
		public bool Insert( int sessionID, string notes )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "SessionNotesInsert", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SessionID", sessionID );
			cmd.Parameters.Add( "@Notes", notes );

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch( Exception ex )
			{
				// Eat the error.
				System.Diagnostics.Debug.WriteLine( "SessionNotes.DAL.Insert - " + ex.Message );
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
		/// ExecuteNonQuery's affected-row count is ignored, so updating a session that has no note
		/// still returns true if the procedure raises no error.
		/// </summary>
		public bool Update( int sessionID, string notes )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "SessionNotesUpdate", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SessionID", sessionID );
			cmd.Parameters.Add( "@Notes", notes );

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch( Exception ex )
			{
				// Eat the error.
				System.Diagnostics.Debug.WriteLine( "SessionNotes.DAL.Update - " + ex.Message );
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

		public bool Delete( int sessionID )
		{
			if ( ConnectionString == string.Empty )
				throw new Exception( "Connection string is not set." );

			bool			retVal = false;
			FbConnection	conn = new FbConnection( ConnectionString );
			FbCommand		cmd = new FbCommand( "SessionNotesDelete", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( "@SID", sessionID );

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				retVal = true;
			}
			catch( Exception ex )
			{
				// Eat the error.
				System.Diagnostics.Debug.WriteLine( "SessionNotes.DAL.Delete - " + ex.Message );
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
		/// Two columns, matching the names that GetByID assigns.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable	tbl = new DataTable( "SessionNotes" );

            tbl.Columns.Add( "SessionID", typeof( int ) );
			tbl.Columns.Add( "Notes", typeof( string ) );
			
			return tbl;
		}
	}
}
