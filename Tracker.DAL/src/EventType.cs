/*
 * Reads event type records through stored procedures and returns them as ADO.NET data, with `Get`
 * returning every record as a table and `GetByID` returning a single row or null. Both methods
 * build the same four-column table from `CreateDataTable`, fill it row by row from an
 * `FbDataReader`, and close the reader and connection in `finally` whether reading succeeds or
 * throws.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// EventType lookup data access methods
	/// </summary>
	public class EventType : DataAccessBase
	{
		/// <summary>
		/// Retrieves all EventTypes from the database
		/// </summary>
		/// <returns>EventTypes</returns>		
		public DataTable Get()
		{
			// The check runs before any connection object is created, so an empty setting fails
			// fast with a plain exception.
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			FbDataReader myRdr = null;
			FbConnection myConn = new FbConnection(ConnectionString);				
			FbCommand myCmd = new FbCommand("EventTypeGet", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			myCmd.Connection.Open();
			// The columns come from `CreateDataTable`, so every name assigned below must exist
			// there or the row indexer throws.
			DataTable myTable = CreateDataTable();
			
			try
			{
				myRdr = myCmd.ExecuteReader();
				while (myRdr.Read())
				{
					DataRow newRow = myTable.NewRow();

					newRow["EventTypeID"] = Convert.ToInt32(myRdr["EventTypeID"]);
					newRow["Name"] = myRdr["Name"].ToString();
					// Both flags go through the inherited `ConvertBool` to fit the bool columns.
					newRow["RefPlayer"] = ConvertBool(myRdr["RefPlayer"]);
					newRow["RefAmount"] = ConvertBool(myRdr["RefAmount"]);
					myTable.Rows.Add(newRow);
				}
			}
			catch(Exception)
			{
				// A bare `throw` keeps the original exception and stack trace; the `finally` block
				// still runs first.
				throw;
			}
			finally
			{
				// The reader is closed before its connection.
				if (myRdr != null)
				{
					myRdr.Close();
				}
				if (myConn.State != ConnectionState.Closed)
				{
					myConn.Close();
				}
				if (myCmd.Connection.State != ConnectionState.Closed)
				{
					myCmd.Connection.Close();
				}
			}
			return myTable;
		}

		/// <summary>
		/// Retrieves EventType by ID
		/// </summary>
		/// <returns>EventTypes</returns>		
		public DataRow GetByID(int eventTypeID)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

		    FbDataReader reader = null;
		    var connection = new FbConnection(ConnectionString);
		    var command = new FbCommand("EventTypeGetByID", connection) { CommandType = CommandType.StoredProcedure };
            command.Parameters.Add("@ETID", eventTypeID);
            command.Connection.Open();

            DataRow row = null;
			DataTable table = CreateDataTable();
			
			try
			{
                reader = command.ExecuteReader();
                while (reader.Read())
				{
					DataRow newRow = table.NewRow();

                    newRow["EventTypeID"] = Convert.ToInt32(reader["EventTypeID"]);
                    newRow["Name"] = reader["Name"].ToString();
                    newRow["RefPlayer"] = ConvertBool(reader["RefPlayer"]);
                    newRow["RefAmount"] = ConvertBool(reader["RefAmount"]);
					table.Rows.Add(newRow);
                    // Only the first record is kept; any further rows the procedure returns for
                    // the same ID are ignored.
                    break;
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
                if (reader != null)
				{
                    reader.Close();
				}
                if (connection.State != ConnectionState.Closed)
				{
                    connection.Close();
				}
                if (command.Connection.State != ConnectionState.Closed)
				{
                    command.Connection.Close();
				}
			}

            // An ID with no record leaves the table empty, so the method returns null and callers
            // must check for it.
            if (table.Rows.Count > 0)
            {
                row = table.Rows[0];
            }

            return row;
		}

		/// <summary>
		/// Create data table for EventType data
		/// </summary>
		/// <returns>EventType data</returns>
		private DataTable CreateDataTable()
		{
			// This schema defines the shape returned by both `Get` and `GetByID`.
			DataTable myTable = new DataTable("EventType");
			myTable.Columns.Add("EventTypeID", typeof(int));
			myTable.Columns.Add("Name", typeof(string));	
			myTable.Columns.Add("RefPlayer", typeof(bool));	
            myTable.Columns.Add("RefAmount", typeof(bool));	
            return myTable;
		}		
	}
}
