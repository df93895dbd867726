/*
 * Reads, inserts, updates and deletes the notes text for one player through four Firebird stored
 * procedures. GetByID copies at most one result row into a two-column table and returns that row
 * or null. Insert, Update and Delete report success as a bool instead of throwing, once the
 * connection string check passes. Every method creates, opens and closes its own connection, so no
 * state is shared between calls.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	public class PlayerNotes : DataAccessBase
	{
		/// <summary>
		/// Get the notes for a player
		/// </summary>
		public DataRow GetByID(int playerID)
		{
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("PlayerNotesGetByID",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			fbCommand.Parameters.Add("@PID",playerID);

			fbCommand.Connection.Open();
			DataTable dt = CreateDataTable();
			// Stays null unless the reader yields a row, so a player with no notes gives the
			// caller null rather than an empty row.
			DataRow row = null;

			try
			{				
				fbReader = fbCommand.ExecuteReader();
				// The break after the first row means only one notes row is read, even if the
				// procedure returns several.
				while (fbReader.Read())
				{
					DataRow newRow = dt.NewRow();
	
					newRow["PlayerID"]		= Convert.ToInt32(fbReader["PlayerID"]);
					newRow["Notes"]		= fbReader["Notes"].ToString();
	
					dt.Rows.Add(newRow);

					break;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if (fbReader != null)			fbReader.Close();
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}

			if (dt.Rows.Count > 0)
			{
				// The returned row still belongs to dt, so its column names and types are those
				// from CreateDataTable.
				row = dt.Rows[0];
			}
			
			return row;
		}

		/// <summary>
		/// Returns true only when opening the connection and executing the procedure both succeed;
		/// any exception there is caught and becomes false. An empty connection string still
		/// throws, because that check sits before the try.
		/// </summary>
		public bool Insert(int playerID, string notes)
		{
			bool retval = false;

			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("PlayerNotesInsert",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			// Insert and Update name their parameters @PlayerID and @Notes, while GetByID and
			// Delete use @PID.
			fbCommand.Parameters.Add("@PlayerID",playerID);
			fbCommand.Parameters.Add("@Notes",notes);
			
			try
			{
				fbCommand.Connection.Open();
				fbCommand.ExecuteNonQuery();
					
				retval = true;
			}
			catch (Exception ex)
			{
			}
			finally
			{
				// Both checks target the same connection, so after the first Close the second
				// finds it closed and does nothing.
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}
			
			return retval;
		}

		/// <summary>
		/// Follows the same flow as Insert with PlayerNotesUpdate; true means the call did not
		/// throw, not that a row was changed.
		/// </summary>
		public bool Update(int playerID, string notes)
		{
			bool retval = false;

			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("PlayerNotesUpdate",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			fbCommand.Parameters.Add("@PlayerID",playerID);
			fbCommand.Parameters.Add("@Notes",notes);
			
			try
			{
				fbCommand.Connection.Open();
				fbCommand.ExecuteNonQuery();
					
				retval = true;
			}
			catch (Exception ex)
			{
			}
			finally
			{
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}
			
			return retval;
		}

		/// <summary>
		/// Passes only the player ID and, as in Insert and Update, turns any open or execute
		/// failure into a false return.
		/// </summary>
		public bool Delete(int playerID)
		{
			bool retval = false;

			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("PlayerNotesDelete",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			fbCommand.Parameters.Add("@PID",playerID);
			
			try
			{
				fbCommand.Connection.Open();
				fbCommand.ExecuteNonQuery();
					
				retval = true;
			}
			catch (Exception ex)
			{
			}
			finally
			{
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}
			
			return retval;
		}

		private DataTable CreateDataTable()
		{
			DataTable dt = new DataTable("PlayerNotes");
			dt.Columns.Add("PlayerID",typeof(int));
			dt.Columns.Add("Notes",typeof(string));
			return dt;
		}
	}
}
