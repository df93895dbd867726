using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// HandEventPot data access data
	/// </summary>
	public class HandEventPot : DataAccessBase
	{
		/// <summary>
		/// Gets HandEventPot records by the event id
		/// </summary>
		/// <param name="handEventID">Hand event id to retrieve records for</param>
		/// <returns>Matching HandEventPot data</returns>		
		public DataTable GetByHandEvent(int handEventID)
		{
			// An empty connection string throws before the command is built.
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			FbDataReader myRdr = null;
			FbConnection myConn = new FbConnection(ConnectionString);				
			FbCommand myCmd = new FbCommand("HandEventPotGetByEvent", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// The parameter name "@HEID" must match the HandEventPotGetByEvent procedure
			// declaration.
			myCmd.Parameters.Add("@HEID", handEventID);
			myCmd.Connection.Open();
			DataTable myTable = CreateDataTable();
			
			try
			{
				// One hand event can have several pot rows, so all of them are read. None gives an
				// empty table.
				myRdr = myCmd.ExecuteReader();
				while (myRdr.Read())
				{
					DataRow newRow = myTable.NewRow();

					newRow["HandEventPotID"] = Convert.ToInt32(myRdr["HandEventPotID"]);
					newRow["HandEventID"] = Convert.ToInt32(myRdr["HandEventID"]);
					newRow["PotID"] = Convert.ToInt32(myRdr["PotID"]);
					// Amount is kept as decimal, which avoids the binary rounding a double would
					// add to money values.
					newRow["Amount"] = Convert.ToDecimal(myRdr["Amount"]);
					newRow["PlayerID"] = Convert.ToInt32(myRdr["PlayerID"]);
					// RefersToMainPot is stored through ConvertToBoolString in Insert and Update,
					// and read back here with ConvertBool.
					newRow["RefersToMainPot"] = ConvertBool(myRdr["RefersToMainPot"]);
					myTable.Rows.Add(newRow);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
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
		/// Inserts a new HandEventPot and returns the id
		/// </summary>
		/// <param name="handEventID">HandEvent ID</param>
		/// <param name="potID">Pot is the HandEventPot is in</param>		
		/// <param name="amount">Amount of the event</param>
		/// <param name="playerID">PlayerID to refer the pot to, if this pot isnt't the main pot</param>
		/// <param name="refersToMainPot">True if pot amount is a player's portion of the pot, false if the amount is the total pot</param>
		/// <returns>Id of the inserted HandEventPot</returns>
		public int Insert(int handEventID, int potID, decimal amount, int playerID, bool refersToMainPot)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			// The value -1 is returned when ExecuteScalar does not complete, so callers can detect
			// a failed insert by a negative id.
			int newID = -1;				
			FbConnection myConn = new FbConnection(ConnectionString);
			FbCommand myCmd = new FbCommand("HandEventPotInsert", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			myCmd.Parameters.Add("@HandEventID", handEventID);
			myCmd.Parameters.Add("@PotID", potID);
			myCmd.Parameters.Add("@Amount", amount);
			myCmd.Parameters.Add("@PlayerID", playerID);
			// The flag is passed through ConvertToBoolString so it is stored in the same format
			// ConvertBool reads.
			myCmd.Parameters.Add("@RefersToMainPot", ConvertToBoolString(refersToMainPot));

			try
			{
				myCmd.Connection.Open();
				// The new id is expected as the first value returned by HandEventPotInsert. A null
				// result converts to 0 through Convert.ToInt32.
				newID = Convert.ToInt32(myCmd.ExecuteScalar());
			}
			catch(Exception)
			{
			}
			finally
			{
				if (myConn.State != ConnectionState.Closed)
				{
					myConn.Close();
				}				

				if (myCmd.Connection.State != ConnectionState.Closed)
				{
					myCmd.Connection.Close();
				}
			}
			return newID;
		}

		/// <summary>
		/// Updates a HandEventPot to the database
		/// </summary>
		/// <param name="handEventPotID">ID of the HandEventPot to update</param>
		/// <param name="handEventID">HandEvent ID</param>
		/// <param name="potID">Pot is the HandEventPot is in</param>		
		/// <param name="amount">Amount of the event</param>
		/// <param name="playerID">PlayerID to refer the pot to if this pot isnt't the main pot</param>
		/// <param name="refersToMainPot">True if pot amount is a player's portion of the pot, false if the amount is the total pot</param>
		/// <returns>True if Update is successful</returns>			
		public bool Update(int handEventPotID, int handEventID, int potID, decimal amount, int playerID, bool refersToMainPot)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			bool myResult = false;				
			FbConnection myConn = new FbConnection(ConnectionString);
			FbCommand myCmd = new FbCommand("HandEventPotUpdate", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// The row to change is chosen by handEventPotID. Every other column is overwritten
			// with the values passed in.
			myCmd.Parameters.Add("@HandEventPotID", handEventPotID);
			myCmd.Parameters.Add("@HandEventID", handEventID);
			myCmd.Parameters.Add("@PotID", potID);
			myCmd.Parameters.Add("@Amount", amount);
			myCmd.Parameters.Add("@PlayerID", playerID);
			myCmd.Parameters.Add("@RefersToMainPot", ConvertToBoolString(refersToMainPot));

			try
			{
				myCmd.Connection.Open();
				myCmd.ExecuteNonQuery();
				// True is set only when ExecuteNonQuery returns without an exception; the affected
				// row count is not checked.
				myResult = true;
			}
			catch(Exception)
			{
			}
			finally
			{
				if (myConn.State != ConnectionState.Closed)
				{
					myConn.Close();
				}				

				if (myCmd.Connection.State != ConnectionState.Closed)
				{
					myCmd.Connection.Close();
				}
			}
			return myResult;
		}

		/// <summary>
		/// Create data table for HandEventPot data
		/// </summary>
		/// <returns>HandEventPot data</returns>
		private DataTable CreateDataTable()
		{
			// The column names must match the keys used in GetByHandEvent, and Amount must stay
			// decimal to agree with the Insert and Update parameters.
			DataTable myTable = new DataTable("HandEventPot");
			myTable.Columns.Add("HandEventPotID", typeof(int));
			myTable.Columns.Add("HandEventID", typeof(int));	
			myTable.Columns.Add("PotID", typeof(int));	
			myTable.Columns.Add("Amount", typeof(decimal));	
			myTable.Columns.Add("PlayerID", typeof(int));						
			myTable.Columns.Add("RefersToMainPot", typeof(bool));												
			return myTable;
		}		
	}
}
