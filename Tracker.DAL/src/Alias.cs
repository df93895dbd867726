using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;


namespace Tracker.DAL
{
	/// <summary>
	/// Data Access for PlayerAlias lookup table
	/// </summary>
	public class Alias : DataAccessBase
	{
		/// <summary>
		/// Retrieves all aliases from the database
		/// </summary>
		/// <returns>All records from the database</returns>
		public DataTable Get()
		{
			// Only an empty string is rejected; a null connection string is passed on to
			// FbConnection.
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			FbDataReader myRdr = null;
			FbConnection myConn = new FbConnection(ConnectionString);				
			FbCommand myCmd = new FbCommand("PlayerAliasGet", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// The connection is opened before the try block, so an open failure is thrown straight
			// to the caller.
			myCmd.Connection.Open();
			DataTable myTable = CreateDataTable();
			
			try
			{
				// All rows from PlayerAliasGet are copied. If the procedure returns none, the
				// result is an empty table with the schema set, not null.
				myRdr = myCmd.ExecuteReader();
				while (myRdr.Read())
				{
					DataRow newRow = myTable.NewRow();

					// Each row links a player to an alias player id on one site. All three ids
					// must be non-null for Convert.ToInt32.
					newRow["PlayerID"] = Convert.ToInt32(myRdr["PlayerID"]);
					newRow["SiteID"] = Convert.ToInt32(myRdr["SiteID"]);							
					newRow["AliasID"] = Convert.ToInt32(myRdr["AliasID"]);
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
		/// Retrieves all aliases for a specific player from the database
		/// </summary>
		/// <returns>All player alias filtered on player id</returns>
		public DataTable GetByID(int playerID)
		{
			// The same empty-string guard as Get; null is not covered by this check.
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			FbDataReader myRdr = null;
			FbConnection myConn = new FbConnection(ConnectionString);				
			FbCommand myCmd = new FbCommand("PlayerAliasGetByID", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// The parameter name "@PlayerID" must match the PlayerAliasGetByID procedure
			// declaration.
			myCmd.Parameters.Add("@PlayerID", playerID);
			myCmd.Connection.Open();
			DataTable myTable = CreateDataTable();
			
			try
			{
				// A player with no aliases yields an empty table, never null.
				myRdr = myCmd.ExecuteReader();
				while (myRdr.Read())
				{
					DataRow newRow = myTable.NewRow();

					newRow["PlayerID"] = Convert.ToInt32(myRdr["PlayerID"]);
					newRow["SiteID"] = Convert.ToInt32(myRdr["SiteID"]);							
					newRow["AliasID"] = Convert.ToInt32(myRdr["AliasID"]);
					myTable.Rows.Add(newRow);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				// The reader is closed first, then the shared connection, which is referenced
				// through both myConn and myCmd.Connection.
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
		/// Inserts a new alias into the database
		/// </summary>
		/// <param name="playerID">Player id that has siteID</param>
		/// <param name="siteID">Site id that aliasID is on</param>
		/// <param name="aliasID">Player id that is an alias for the player</param>
		/// <returns>True if update is successful</returns>			
		public bool Insert(int playerID, int siteID, int aliasID)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			bool myResult = false;				
			FbConnection myConn = new FbConnection(ConnectionString);
			FbCommand myCmd = new FbCommand("PlayerAliasInsert", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// The three ids together identify one alias link. Delete takes the same triple to
			// remove it.
			myCmd.Parameters.Add("@PlayerID", playerID);
			myCmd.Parameters.Add("@SiteID", siteID);
			myCmd.Parameters.Add("@AliasID", aliasID);

			try
			{
				myCmd.Connection.Open();
				myCmd.ExecuteNonQuery();
				// True is set only after the procedure runs without an exception. Otherwise the
				// method throws, so it never returns false.
				myResult = true;
			}
			catch(Exception ex)
			{
				// The original exception is replaced and only its message is kept, with the prefix
				// naming the method.
				throw new Exception("PlayerAlias.DAL.Insert - " + ex.Message);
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
		/// Deletes an alias from the database
		/// </summary>
		/// <param name="playerID">Player id that has siteID</param>
		/// <param name="siteID">Site id that aliasID is on</param>
		/// <param name="aliasID">Player id that is an alias for the player</param>
		/// <returns>True if delete is successful</returns>			
		public bool Delete(int playerID, int siteID, int aliasID)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");					
			}

			bool myResult = false;				
			FbConnection myConn = new FbConnection(ConnectionString);
			FbCommand myCmd = new FbCommand("PlayerAliasDelete", myConn);
			myCmd.CommandType = CommandType.StoredProcedure;
			// Delete must be given the same playerID, siteID and aliasID triple that was inserted.
			myCmd.Parameters.Add("@PlayerID", playerID);
			myCmd.Parameters.Add("@SiteID", siteID);
			myCmd.Parameters.Add("@AliasID", aliasID);

			try
			{
				myCmd.Connection.Open();
				myCmd.ExecuteNonQuery();
				myResult = true;
			}
			catch(Exception ex)
			{
				// The error text is prefixed with the method name so it can be told apart from an
				// Insert failure.
				throw new Exception("PlayerAlias.DAL.Delete - " + ex.Message);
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
		/// Creates a data table to be used with data from the databas.
		/// Can then be loaded with data.
		/// </summary>
		/// <returns>Alias data table</returns>
		private DataTable CreateDataTable()
		{
			// The names and types of these three int columns must stay in step with both Get
			// methods.
			DataTable myTable = new DataTable("Alias");
			myTable.Columns.Add("PlayerID", typeof(int));
			myTable.Columns.Add("SiteID", typeof(int));
			myTable.Columns.Add("AliasID", typeof(int));
			return myTable;
		}		
	}
}
