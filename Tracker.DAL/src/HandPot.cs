/*
 * Reads, adds and changes pot rows for a hand through three Firebird stored procedures. Each call
 * opens its own connection from ConnectionString and closes it before returning. GetByHand copies
 * the reader's rows into a DataTable built by CreateDataTable, so the caller gets data that stays
 * usable after the connection is gone. Insert and Update report failure through their return
 * values (-1 and false) instead of exceptions, while GetByHand passes read failures on to the
 * caller.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with HandPot table
    /// </summary>
    public class HandPot : DataAccessBase
    {
        /// <summary>
        /// This function returns back a list of pots by hand id
        /// </summary>
        /// <param name="handID">The hand's id</param>
        /// <returns>DataTable</returns>
        public DataTable GetByHand(int handID)
        {
            // An empty ConnectionString stops the call before any connection is built; a null one
            // is not equal to string.Empty and so is not caught by this check.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // Declared outside the try so the finally block can close it; it stays null if
            // ExecuteReader throws, which the null check there handles.
            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            // Create the other command in our procedure
            FbCommand myCommand = new FbCommand("HandPotGetByHand", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HID", handID);
            // The connection is opened before the try, so a failed Open throws straight to the
            // caller with nothing left to close.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    // Convert.ToInt32 and Convert.ToDecimal throw on a DBNull value, so a NULL in
                    // any of these three fields ends the read and reaches the caller through the
                    // rethrow below.
                    row["PotID"] = Convert.ToInt32(myReader["PotID"]);
                    row["HandID"] = Convert.ToInt32(myReader["HandID"]);
                    row["Amount"] = Convert.ToDecimal(myReader["Amount"]);
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, and the finally block still runs
                // before the exception leaves the method.
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                }

                // The reader is closed before the connection it was opened on, and both close
                // whether the loop finished or threw.
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }

                if (myCommand.Connection.State != ConnectionState.Closed)
                {
                    myCommand.Connection.Close();
                }
            }
            // The rows were copied into dt, so the table stays readable after the connection is
            // closed; a hand with no pots gives an empty table, not null.
            return dt;
        }

        /// <summary>
        /// This function inserts a hand pot
        /// </summary>
        /// <param name="handID">The hand's id</param>
        /// <param name="amount">The amount</param>
        public int Insert(int handID, decimal amount)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // -1 is the failure value: the empty catch below leaves it unchanged when Open or
            // ExecuteScalar throws.
            int potID = -1;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandPotInsert", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HandID", handID);
            myCommand.Parameters.Add("@Amount", amount);

            try
            {
                myCommand.Connection.Open();
                // ExecuteScalar yields the first value the procedure returns, taken as the new pot
                // id; Convert.ToInt32 turns a null result into 0, while a DBNull result throws and
                // the catch leaves potID at -1.
                potID = Convert.ToInt32(myCommand.ExecuteScalar());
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
            return potID;
        }

        /// <summary>
        /// This function updates a Hand pot
        /// </summary>
        /// <param name="potID">The pot id</param>
        /// <param name="handID">The hand id</param>
        /// <param name="amount">The amount</param>
        public bool Update(int potID, int handID, decimal amount)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // Stays false unless both Open and ExecuteNonQuery complete, because the catch below
            // swallows any exception.
            bool updated = false;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandPotUpdate", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@PotID", potID);
            myCommand.Parameters.Add("@HandID", handID);
            myCommand.Parameters.Add("@Amount", amount);

            try
            {
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // The affected-row count from ExecuteNonQuery is not read, so true means only that
                // the command ran; an unknown potID still yields true.
                updated = true;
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
            return updated;
        }

        /// <summary>
        /// This creates the hand pot data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            // GetByHand writes to exactly these names; renaming a column on one side only makes
            // the row assignment throw, because the DataRow indexer rejects unknown names.
            DataTable dt = new DataTable("HandPot");
            dt.Columns.Add("PotID", Type.GetType("System.Int32"));
            dt.Columns.Add("HandID", Type.GetType("System.Int32"));
            dt.Columns.Add("Amount", Type.GetType("System.Decimal"));
            return dt;
        }
    }
}
