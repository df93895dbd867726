/*
 * Reads, adds and changes hand events through three Firebird stored procedures. GetByHand copies
 * the procedure's rows into a DataTable built by CreateDataTable and lets read errors reach the
 * caller. Insert and Update swallow every exception and report failure only through their return
 * values, -1 or false. An unset player or amount is sent as DBNull, and these two fields are read
 * back unconverted, so a missing value stays DBNull in the table.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// This class interfaces with HandEvent table
    /// </summary>
    public class HandEvent : DataAccessBase
    {
        /// <summary>
        /// This function returns back the events of a hand
        /// </summary>
        /// <param name="handID">The hand's id</param>
        /// <returns>DataTable</returns>
        public DataTable GetByHand(int handID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // myReader stays null if ExecuteReader throws, which is why the finally checks it
            // before closing.
            FbDataReader myReader = null;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandEventGetByHand", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HID", handID);
            // Open runs before the try, so an error while opening reaches the caller directly,
            // outside the finally.
            myCommand.Connection.Open();

            DataTable dt = CreateDataTable();
            try
            {
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow row = dt.NewRow();
                    row["HandEventID"] = Convert.ToInt32(myReader["HandEventID"]);
                    row["HandID"] = Convert.ToInt32(myReader["HandID"]);
                    row["EventTypeID"] = Convert.ToInt32(myReader["EventTypeID"]);
                    row["EventTypeName"] = myReader["EventTypeName"].ToString();
                    // PlayerID and Amount are stored as read, so a DBNull from the procedure stays
                    // DBNull in the row. The int columns around them go through Convert.ToInt32,
                    // which throws on DBNull.
                    row["PlayerID"] = myReader["PlayerID"];
                    // DBNull.ToString() is an empty string, so an event without a player gets ""
                    // here.
                    row["PlayerName"] = myReader["PlayerName"].ToString();
                    row["Amount"] = myReader["Amount"];
                    row["StageTypeID"] = Convert.ToInt32(myReader["StageTypeID"]);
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
            return dt;
        }

        /// <summary>
        /// This function inserts a hand event
        /// </summary>
        /// <returns>The new event's id, or -1 when the insert fails</returns>
        public int Insert(int handID, int eventTypeID, int? playerID, decimal? amount, int stageTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            // This stays -1 whenever Open, the procedure or the conversion throws, because the
            // catch below discards the exception.
            int handEventID = -1;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandEventInsert", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HandID", handID);
            myCommand.Parameters.Add("@EventTypeID", eventTypeID);
            // The object cast gives both branches of the conditional one type. With no value,
            // DBNull.Value sends a NULL parameter.
            myCommand.Parameters.Add("@PlayerID", playerID.HasValue ? (object)playerID.Value : DBNull.Value);
            myCommand.Parameters.Add("@Amount", amount.HasValue ? (object)amount.Value : DBNull.Value);
            myCommand.Parameters.Add("@StageTypeID", stageTypeID);

            try
            {
                // Open is inside the try here, unlike in GetByHand, so a failed connection gives
                // -1 rather than an exception.
                myCommand.Connection.Open();
                // ExecuteScalar returns the first column of the first row. Convert.ToInt32 turns a
                // null result into 0 and throws on DBNull; that exception yields -1.
                handEventID = Convert.ToInt32(myCommand.ExecuteScalar());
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
            return handEventID;
        }

        /// <summary>
        /// This function updates a hand event
        /// </summary>
        public bool Update(int handEventID, int handID, int eventTypeID, int? playerID, decimal? amount, int stageTypeID)
        {
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }

            bool updated = false;
            FbConnection myConnection = new FbConnection(ConnectionString);
            FbCommand myCommand = new FbCommand("HandEventUpdate", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@HandEventID", handEventID);
            myCommand.Parameters.Add("@HandID", handID);
            myCommand.Parameters.Add("@EventTypeID", eventTypeID);
            myCommand.Parameters.Add("@PlayerID", playerID.HasValue ? (object)playerID.Value : DBNull.Value);
            myCommand.Parameters.Add("@Amount", amount.HasValue ? (object)amount.Value : DBNull.Value);
            myCommand.Parameters.Add("@StageTypeID", stageTypeID);

            try
            {
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // This is set as soon as ExecuteNonQuery returns, whatever the affected row count,
                // so an id that matches no row still returns true. Any exception leaves it false.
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
        /// This creates the hand event data table
        /// </summary>
        /// <returns></returns>
        private DataTable CreateDataTable()
        {
            DataTable dt = new DataTable("HandEvent");
            dt.Columns.Add("HandEventID", Type.GetType("System.Int32"));
            dt.Columns.Add("HandID", Type.GetType("System.Int32"));
            dt.Columns.Add("EventTypeID", Type.GetType("System.Int32"));
            dt.Columns.Add("EventTypeName", Type.GetType("System.String"));
            // A DataColumn allows DBNull by default, which lets the PlayerID and Amount values
            // from GetByHand hold DBNull.
            dt.Columns.Add("PlayerID", Type.GetType("System.Int32"));
            dt.Columns.Add("PlayerName", Type.GetType("System.String"));
            dt.Columns.Add("Amount", Type.GetType("System.Decimal"));
            dt.Columns.Add("StageTypeID", Type.GetType("System.Int32"));
            return dt;
        }
    }
}
