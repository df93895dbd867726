/*
 * Reads currency types from a Firebird database through two stored procedures and returns them as
 * ADO.NET objects. Get copies every row into a four-column table built by CreateDataTable. GetByID
 * copies only the first row for an id and returns it, or null when there is none. Each call builds
 * its own connection and command, and closes the reader and connection in a finally block;
 * ConnectionString comes from DataAccessBase and must be set first.
 */
using System;
using System.Data;

using FirebirdSql;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    public class CurrencyType : DataAccessBase
    {
        /// <summary>
        /// Returns all currency types. Errors while reading are thrown to the caller.
        /// </summary>
        public DataTable Get()
        {
            // Only an empty string is rejected; a null ConnectionString is not equal to
            // string.Empty, so it passes this check and goes on to the FbConnection constructor.
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            FbDataReader dr=null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("CurrencyTypeGet", conn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            DataTable tbl = CreateDataTable();
            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DataRow row = tbl.NewRow();
                    row["CurrencyTypeID"] = Convert.ToInt32(dr["CurrencyTypeID"]);
                    // A DBNull Description, Acronym or Symbol becomes an empty string through
                    // ToString, while a DBNull id makes Convert.ToInt32 throw.
                    row["Description"] = dr["Description"].ToString();
                    row["Acronym"] = dr["Acronym"].ToString();
                    row["Symbol"] = dr["Symbol"].ToString();
                    tbl.Rows.Add(row);
                }
            }
            catch (Exception) { throw; }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed) { cmd.Connection.Close(); }
            }
            return tbl;
        }

        /// <summary>
        /// Returns the first matching currency type, or null when there is none; read errors are rethrown.
        /// </summary>
        public DataRow GetByID(int currencyTypeID)
        {
            if (ConnectionString == string.Empty) { throw new Exception("Connection string is not set."); }
            FbDataReader dr = null;
            FbConnection conn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("CurrencyTypeGetByID", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            // The name @CTID must match the input parameter of CurrencyTypeGetByID; the value is
            // bound as a parameter, not spliced into command text.
            cmd.Parameters.Add("@CTID", currencyTypeID);

            cmd.Connection.Open();
            DataRow row = null;
            DataTable tbl = CreateDataTable();
            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DataRow thisRow = tbl.NewRow();
                    thisRow["CurrencyTypeID"] = Convert.ToInt32(dr["CurrencyTypeID"]);
                    thisRow["Description"] = dr["Description"].ToString();
                    thisRow["Acronym"] = dr["Acronym"].ToString();
                    thisRow["Symbol"] = dr["Symbol"].ToString();
                    tbl.Rows.Add(thisRow);
                    // The break keeps just the first row, so the loop acts as a single read: if
                    // the procedure yielded two rows for id 3, only the first would reach the
                    // table.
                    break;
                }
            }
            catch (Exception) {
                throw;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn.State != ConnectionState.Closed) { conn.Close(); }
                if (cmd.Connection.State != System.Data.ConnectionState.Closed) { cmd.Connection.Close(); }
            }
            if (tbl.Rows.Count > 0)
            {
                row = tbl.Rows[0];
            }
            return row;
        }

        /// <summary>
        /// Builds the empty four-column schema that both read methods fill; these column names are
        /// the keys the row assignments use, so a new field means changing this method and both
        /// loops.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable tbl = new DataTable("CurrencyType");
            tbl.Columns.Add("CurrencyTypeID", typeof(int));
            tbl.Columns.Add("Description", typeof(string));
            tbl.Columns.Add("Acronym", typeof(string));
            tbl.Columns.Add("Symbol", typeof(string));
            return tbl;
        }
    }
}
