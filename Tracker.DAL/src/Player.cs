using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>Player</className>
	/// <purpose>
	/// Data access layer for the Player table.
	/// </purpose>
	/// </summary>
	public class Player : DataAccessBase
	{
		/// <summary>
		/// Gets a list of players.
		/// </summary>
		/// <returns>A datatable of players.</returns>
		public DataTable Get()
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PlayerGet", connection);
			command.CommandType = CommandType.StoredProcedure;

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
            
			// Errors after the open are rethrown, so a failed read does not return a partial or
			// empty list.
			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					DataRow row = table.NewRow();
                    
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["Name"] = reader["Name"].ToString();
                    
					table.Rows.Add(row);
				}
			}
			catch (Exception err)
			{
				throw new Exception("Player.DAL.Get - " + err.Message);
			}

			finally
			{
				if (reader != null) reader.Close();

				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			// Return the table.
			return table;
		}

		/// <summary>
		/// Gets the player by the input id
		/// </summary>
		/// <param name="playerID">The player to search for.</param>
		/// <returns>A datarow of the player, or null.</returns>
		public DataRow GetByID(Int32 playerID)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PlayerGetByID", connection);
			command.CommandType = CommandType.StoredProcedure;

			// The parameter names must match the stored procedure's inputs, which are bound here
			// by name.
			command.Parameters.Add("@PID", playerID);

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
			DataRow row = null;
            
			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					row = table.NewRow();
                    
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["Name"] = reader["Name"].ToString();
                    
					table.Rows.Add(row);
					// Only the first row from the procedure is used, even if the procedure returns
					// several.
					break;
				}
			}
			catch (Exception err)
			{
				throw new Exception("Player.DAL.GetByID - " + err.Message);
			}

			finally
			{
				if (reader != null) reader.Close();

				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			// row already points at the first added row; this reassignment returns the same row.
			if (table.Rows.Count > 0)
			{
				row = table.Rows[0];
			}

			// Return the row.
			return row;
		}

		/// <summary>
		/// Gets the player by the input name.
		/// </summary>
		/// <param name="playerName">The player to search for.</param>
		/// <returns>A datarow of the player, or null.</returns>
		public DataRow GetByName(String playerName)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PlayerGetByName", connection);
			command.CommandType = CommandType.StoredProcedure;

			// A null playerName is passed through unchanged; what then matches depends on the
			// procedure.
			command.Parameters.Add("@PNAME", playerName);

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
			DataRow row = null;

			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					row = table.NewRow();

					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["Name"] = reader["Name"].ToString();

					table.Rows.Add(row);
					break;
				}
			}
			catch (Exception err)
			{
				throw new Exception("Player.DAL.GetByName - " + err.Message);
			}

			finally
			{
				if (reader != null) reader.Close();

				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			if (table.Rows.Count > 0)
			{
				row = table.Rows[0];
			}

			// Return the row.
			return row;
		}

		/// <summary>
		/// Inserts a player.
		/// </summary>
		/// <returns>The new player id.</returns>
		public int Insert(String name)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			// The value -1 is never returned on failure, because errors are rethrown; it only
			// remains if the procedure returns -1.
			int retVal = -1;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PlayerInsert", connection);
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add("@Name", name);

			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the insert query
				retVal = Convert.ToInt32(command.ExecuteScalar());
			}
			catch (Exception err)
			{
				throw new Exception("Player.DAL.Insert - " + err.Message);
			}

			finally
			{
				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Updates a player.
		/// </summary>
		/// <returns>True if the write worked.</returns>
		public bool Update(int playerID, String name)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PlayerUpdate", connection);
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add("@PlayerID", playerID);
			command.Parameters.Add("@Name", name);

			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the update query
				command.ExecuteNonQuery();

				// All was successful.
				retVal = true;
			}
			catch (Exception err)
			{
				// An update that matches no player still reports true; only exceptions signal
				// failure.
				throw new Exception("Player.DAL.Update - " + err.Message);
			}

			finally
			{
				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}

			return retVal;
		}

		// Method to set up the DataTable schema.
		private DataTable CreateDataTable()
		{
			// Create a DataTable.
			DataTable table = new DataTable("Player");

			// Add the PlayerID column to the table
			table.Columns.Add("PlayerID", typeof(int));
			// Add the Name column to the table
			table.Columns.Add("Name", typeof(String));

			return table;
		}
	}
}
