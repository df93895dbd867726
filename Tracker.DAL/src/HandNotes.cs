using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>HandNotes</className>
	/// <purpose>
	/// Data access layer for the HandNotes table.
	/// </purpose>
	/// </summary>
	public class HandNotes : DataAccessBase
	{
		/// <summary>
		/// Gets the hand note by the input hand id
		/// </summary>
		/// <param name="handID">The primary key to search for.</param>
		/// <returns>A datarow of the hand note, or null.</returns>
		public DataRow GetByID(Int32 handID)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("HandNotesGetByID", connection);
			command.CommandType = CommandType.StoredProcedure;

			// Lookup is by hand id; each hand is expected to have at most one note.
			command.Parameters.Add("@HID", handID);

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
                    
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					// ToString turns a DBNull note into an empty string, so a null note and an
					// empty note look the same.
					row["Notes"] = reader["Notes"].ToString();
                    
					table.Rows.Add(row);
					// Only the first note row is returned; any further rows for the same hand are
					// ignored.
					break;
				}
			}
			catch (Exception) { throw; }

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
		/// Inserts a hand note.
		/// </summary>
		/// <returns>True if the write worked, false if it didn't.</returns>
		public bool Insert(int handID, String notes)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("HandNotesInsert", connection);
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.Add("@HandID", handID);
			command.Parameters.Add("@Notes", notes);

			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the insert query
				command.ExecuteNonQuery();

				// All was successful.
				retVal = true;
			}
			catch (Exception ) {}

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
		/// Updates a hand note.
		/// </summary>
		/// <returns>True if the write worked, false if it didn't.</returns>
		public bool Update(int handID, String notes)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("HandNotesUpdate", connection);
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.Add("@HandID", handID);
			command.Parameters.Add("@Notes", notes);

			// Updating a hand with no note runs without error and still returns true.
			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the update query
				command.ExecuteNonQuery();

				// All was successful.
				retVal = true;
			}
			catch (Exception ) {}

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
		/// Deletes a hand note.
		/// </summary>
		/// <returns>True if the delete worked, false if it didn't.</returns>
		public bool Delete(int handID)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("HandNotesDelete", connection);
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.Add("@HID", handID);

			// Deleting a note that does not exist is not an error here and returns true.
			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the delete query
				command.ExecuteNonQuery();

				// All was successful.
				retVal = true;
			}
			catch (Exception ) {}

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
			DataTable table = new DataTable("HandNotes");

			// Add the HandID column to the table
			table.Columns.Add("HandID", typeof(int));
			// Add the Notes column to the table
			table.Columns.Add("Notes", typeof(String));

			return table;
		}
	}
}
