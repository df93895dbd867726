/*
 * Loads limit types from two Firebird stored procedures, either the full list or one entry by id,
 * into DataTables shaped by CreateDataTable. Each call opens its own connection from
 * ConnectionString, copies the reader's rows, and closes the reader and connection in finally, so
 * the returned data no longer depends on the database. Read errors are rethrown to the caller
 * rather than hidden.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with LimitType table
    /// </summary>
    public class LimitType : DataAccessBase
    {
        /// <summary>
        /// This function returns back all limit type
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Get()
        {
            // An empty ConnectionString is rejected before any connection is created; a null one
            // is not equal to string.Empty and passes this check.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("LimitTypeGet", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Opened before the try, so a failed Open reaches the caller directly and the finally
            // block never runs.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    row["LimitTypeID"] = Convert.ToInt32(myReader["LimitTypeID"]);
                    // ToString on a DBNull value gives an empty string, so a NULL description
                    // becomes "" rather than an error, unlike the id, whose Convert.ToInt32 throws
                    // on DBNull.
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

                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            // With no limit types in the result, the table is empty rather than null.
            return dt;
        }

        /// <summary>
        /// This function returns back a limit type by id
        /// </summary>
        /// <param name="limitTypeID">The limit type id</param>
        /// <returns>DataRow</returns>
        public DataRow GetByID(int limitTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("LimitTypeGetByID", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@LTID", limitTypeID);
            // Opened before the try, as in Get, so an Open failure skips the finally block.
            myCommand.Connection.Open();

            DataRow rowReturn = null;
            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    row["LimitTypeID"] = Convert.ToInt32(myReader["LimitTypeID"]);
                    row["Description"] = myReader["Description"].ToString();
                    dt.Rows.Add(row);
                    // Only the first row is kept; if the procedure returned several rows for one
                    // id, the rest are skipped and the reader is closed in finally.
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

            // If the id is unknown, no row is added and the method returns null; a failed read
            // is passed on to the caller.
            if (dt.Rows.Count > 0)
            {
                // The row stays attached to dt, so its Table property still exposes the column
                // layout from CreateDataTable.
                rowReturn = dt.Rows[0];
            }

            return rowReturn;
        }

        /// <summary>
        /// This creates the LimitType data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            // Get and GetByID both write to these two names and types, so a change here must be
            // matched in both read loops.
            DataTable dt = new DataTable("LimitType");
            dt.Columns.Add("LimitTypeID", Type.GetType("System.Int32"));
            dt.Columns.Add("Description", Type.GetType("System.String"));
            return dt;
        }
    }
}
