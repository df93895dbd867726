using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// <className>DBUtils</className>
	/// <purpose>
	/// Data access layer for the DB utilities
	/// </purpose>
	/// </summary>
	public class DBUtils : DataAccessBase
	{
		/// <summary>
		/// Returns the number of hands imported, capped at the given maximum.
		/// </summary>
		/// <returns>Hand count number.</returns>
		public int GetNumHandsImported(int maxTrialHands)
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			int _NumHands = 0;

			FbConnection connection = new FbConnection(this.ConnectionString);
			FbCommand command = new FbCommand("GetNumHandsImported", connection);
			command.CommandType = CommandType.Text;
			command.CommandText = "SELECT COUNT(*) FROM HAND";

			// Any failure, including a failed open, is swallowed and the method returns 0, which
			// reads the same as an empty HAND table.
			try
			{
				// Open the connection and execute the select command.
				command.Connection.Open();
                    
				// The result never exceeds maxTrialHands: with 750 hands and a maximum of 500 this
				// returns 500; with 120 it returns 120.
				_NumHands = System.Math.Min(maxTrialHands, Convert.ToInt32(command.ExecuteScalar()));
			}
			catch (Exception ) { }

			finally
			{
				// Close the connection if it's open
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				// Close the connection if it's open
				if (command.Connection.State != ConnectionState.Closed)
					command.Connection.Close();
			}
            
			return _NumHands;
		}

		/// <summary>
		/// Deletes all the data from the tables.
		/// </summary>
		/// <returns>True if the delete worked, false if it didn't.</returns>
		public bool UtilsDeleteAllData()
		{
			if (this.ConnectionString == string.Empty)
				throw new Exception("Connection string is not set.");

			bool retVal = false;

			FbConnection connection = new FbConnection(this.ConnectionString);

			FbCommand command = new FbCommand("UtilsDeleteAllData", connection);
			command.CommandType = CommandType.StoredProcedure;

			// Every error is swallowed, so a false return is the only sign that the stored
			// procedure failed.
			try
			{
				// Open the connection and execute the command.
				command.Connection.Open();

				command.ExecuteNonQuery();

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
	}
}
