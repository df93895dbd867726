/*
 * Reads game types through two Firebird stored procedures and copies each returned row into a
 * DataTable built by CreateDataTable, so callers get rows that outlive the connection. Get keeps
 * every row. GetByID keeps only the first row and returns it, or null when there is none. In both
 * methods the finally closes the reader and the connection, and read errors are rethrown to the
 * caller.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with GameType table
    /// </summary>
    public class GameType : DataAccessBase
    {
        /// <summary>
        /// This function returns back all game type
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Get()
        {
            // Only an empty string is rejected here; any other value is passed to FbConnection
            // unchecked.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("GameTypeGet", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Open is called before the try, so an exception from it reaches the caller directly
            // and the finally below does not run.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    // Convert.ToInt32 throws on a DBNull id, while ToString turns a DBNull
                    // description into an empty string.
                    row["GameTypeID"] = Convert.ToInt32(myReader["GameTypeID"]);
                    row["Description"] = myReader["Description"].ToString();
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

                // myCommand.Connection is the same object as myConnection, so this check normally
                // finds it already closed.
                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// This function returns back a game type by id
        /// </summary>
        /// <param name="gameTypeID">The game type id</param>
        /// <returns>DataRow</returns>
        public DataRow GetByID(int gameTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("GameTypeGetByID", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@GTID", gameTypeID);
            myCommand.Connection.Open();

            DataRow rowReturn = null;
            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    row["GameTypeID"] = Convert.ToInt32(myReader["GameTypeID"]);
                    row["Description"] = myReader["Description"].ToString();
                    dt.Rows.Add(row);
                    // The break stops after the first row, so if the procedure returns several
                    // rows for one id, the rest are ignored.
                    break;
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

                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }

            // The returned row still belongs to dt. A null result means the id matched nothing.
            if (dt.Rows.Count > 0)
            {
                rowReturn = dt.Rows[0];
            }

            return rowReturn;
        }

        /// <summary>
        /// This creates the GameType data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("GameType");
            // Type.GetType("System.Int32") gives the same type as typeof(int). These column names
            // must match the ones written by Get and GetByID.
            dt.Columns.Add("GameTypeID", Type.GetType("System.Int32"));
            dt.Columns.Add("Description", Type.GetType("System.String"));
            return dt;
        }
    }
}
