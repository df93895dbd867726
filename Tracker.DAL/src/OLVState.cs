using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>OLVState</className>
	/// <purpose>
	/// Data access layer for the OLVState table.
	/// </purpose>
	/// </summary>
	public class OLVState : DataAccessBase
	{
		/// <summary>
		/// Gets the OLV state by the input id.
		/// </summary>
		/// <param name="olvName">The name this state is for.</param>
		/// <returns>A datarow that contains the name and state, or null.</returns>
		public DataRow GetByID(String olvName)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			FbDataReader reader = null;

			FbConnection connection = new FbConnection(this.ConnectionString);
			// Names are matched with a parameter rather than built into the SQL text, so any
			// characters in olvName are passed as data.
			String query = "SELECT OLVName, OLVTableState FROM OLVState Where OLVName = @OName";
			FbCommand command = new FbCommand(query, connection);

			command.Parameters.Add("@OName", olvName);

			// Open the connection and execute the select command.
			command.Connection.Open();

			// Create the data table
			DataTable table = this.CreateDataTable();
			DataRow row = null;

			// Read errors are passed on to the caller; a missing name returns null.
			try
			{
				// Execute the select query
				reader = command.ExecuteReader();

				// Add each row to the data table
				while (reader.Read())
				{
					row = table.NewRow();

					row["OLVName"] = reader["OLVName"];
					row["OLVTableState"] = reader["OLVTableState"];

					table.Rows.Add(row);
					// Only the first matching row is kept; if duplicate names exist, the rest are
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
		/// Inserts an OLV State.
		/// </summary>
		/// <param name="olvName">The name that the state is for.</param>
		/// <param name="olvTableState">The ObjectListView state.</param>
		/// <returns>True if the write worked, false if it didn't.</returns>
		public bool Insert(String olvName, Byte[] olvTableState)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			// A second insert for the same name may fail or create a duplicate, depending on the
			// table's constraints; callers should check GetByID before choosing Insert or Update.
			FbCommand command = new FbCommand("INSERT INTO OLVState (OLVName, OLVTableState) " +
				"VALUES (@OLVName, @OLVTableState)", connection);

			command.Parameters.Add("@OLVName", olvName);
			command.Parameters.Add("@OLVTableState", olvTableState);

			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				// Execute the insert query
				command.ExecuteNonQuery();

				// All was successful.
				retVal = true;
			}
			catch (Exception err)
			{
				// Write failures are rethrown with a method prefix, so
				// the caller gets an exception rather than false.
				throw new Exception("OLVState.DAL.Insert - " + err.Message);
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
		/// Updates an OLV State.
		/// </summary>
		/// <param name="olvName">The name that the state is for.</param>
		/// <param name="olvTableState">The ObjectListView state.</param>
		/// <returns>True if the write worked, false if it didn't.</returns>
		public bool Update(String olvName, Byte[] olvTableState)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			// Both placeholders for the name bind to the one @OLVName parameter, so the name is
			// never changed here. An update that matches no row still returns true.
			FbCommand command = new FbCommand("UPDATE OLVState SET OLVName = @OLVName, OLVTableState = @OLVTableState " +
				"Where OLVName = @OLVName", connection);
			command.Parameters.Add("@OLVName", olvName);
			command.Parameters.Add("@OLVTableState", olvTableState);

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
				throw new Exception("OLVState.DAL.Update - " + err.Message);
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
		/// OLVTableState is typed as Array, so it holds the stored bytes as the reader returns
		/// them.
		/// </summary>
		private DataTable CreateDataTable()
		{
			// Create a DataTable.
			DataTable table = new DataTable("OLVState");

			// Add the OLVName column to the table
			table.Columns.Add("OLVName", typeof(String));
			// Add the OLVTableState column to the table
			table.Columns.Add("OLVTableState", typeof(Array));

			return table;
		}
	}
}
