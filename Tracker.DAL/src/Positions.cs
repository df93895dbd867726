using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>Positions</className>
	/// <purpose>
	/// Data access layer for the Position table.
	/// </purpose>
	/// </summary>
	public class Positions : DataAccessBase
	{
		/// <summary>
		/// Gets the positions.
		/// </summary>
		/// <returns>A datatable of positions.</returns>
		public DataTable Get()
		{
			// Only an exactly empty connection string is rejected here; a null one passes this
			// check and fails later when the connection is created or opened.
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("PositionsGet", connection);
			command.CommandType = CommandType.StoredProcedure;

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
            
			// Any error while reading is passed on to the caller once the reader and connection
			// have been closed.
			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					DataRow row = table.NewRow();
                    
					// Convert.ToInt32 throws on a DBNull value, and the catch below passes that
					// error on to the caller.
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["PlayerPosition"] = Convert.ToInt32(reader["PlayerPosition"]);
					row["Flags"] = Convert.ToInt32(reader["Flags"]);
                    
					table.Rows.Add(row);
				}
			}
			catch (Exception) { throw; }

			finally
			{
				// The reader is closed before the connection so it never outlives the connection
				// it reads from.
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

		// Method to set up the DataTable schema.
		private DataTable CreateDataTable()
		{
			// Create a DataTable.
			DataTable table = new DataTable("Positions");

			// Add the NumPlayers column to the table
			table.Columns.Add("NumPlayers", typeof(int));
			// Add the PlayerPosition column to the table
			table.Columns.Add("PlayerPosition", typeof(int));
			// Add the Flags column to the table
			table.Columns.Add("Flags", typeof(int));
            
			return table;
		}
	}
}
