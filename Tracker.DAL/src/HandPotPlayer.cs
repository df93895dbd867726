/*
 * Reads and adds the links between a pot and its players through two Firebird stored procedures.
 * GetByPot returns every link of one pot as a DataTable with PotID and PlayerID columns, and
 * rethrows read errors once the finally has closed the reader and connection. Insert adds one link
 * and returns false when anything throws, including Open.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with HandPotPlayer table
    /// </summary>
    public class HandPotPlayer : DataAccessBase
    {
        /// <summary>
        /// This function returns back the players of a pot
        /// </summary>
        /// <param name="potID">The pot's id</param>
        /// <returns>DataTable</returns>
        public DataTable GetByPot(int potID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandPotPlayerGetByPot", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@PID", potID);
            // The connection is opened before the try, so a failed Open reaches the caller without
            // the finally running.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    row["PotID"] = Convert.ToInt32(myReader["PotID"]);
                    // Both ids go through Convert.ToInt32, which throws on DBNull. The catch
                    // rethrows that exception, and the finally still closes the reader and the
                    // connection.
                    row["PlayerID"] = Convert.ToInt32(myReader["PlayerID"]);
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                }

                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }

                // myCommand.Connection is myConnection, so this check usually finds it already
                // closed.
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// This function inserts a pot's player
        /// </summary>
        /// <param name="potID">The pot id</param>
        /// <param name="playerID">The player id</param>
        public bool Insert(int potID, int playerID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            bool inserted = false;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandPotPlayerInsert", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@PotID", potID);
            myCommand.Parameters.Add("@PlayerID", playerID);

            try
            {
                // Open is inside the try here, so a connection failure returns false instead of
                // throwing.
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // This is set when ExecuteNonQuery returns without an exception, and the affected
                // row count is not checked. Every failure, such as an insert the database rejects
                // with an error, shows only as false with no detail.
                inserted = true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }

                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            return inserted;
        }

        /// <summary>
        /// This creates the hand pot player data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("HandPotPlayer");
            // GetByPot fills exactly these two columns, so their names must match the ones used
            // there.
            dt.Columns.Add("PotID", Type.GetType("System.Int32"));
            dt.Columns.Add("PlayerID", Type.GetType("System.Int32"));
            return dt;
        }
    }
}
