/*
 * Reads the Sklansky group list from the SklanskyGroupGet stored procedure into a DataTable with
 * ID, number, name, luck score and hand count columns. The optional constructor argument sets the
 * inherited AltDatabaseName before Get is called. Get opens, reads and closes its own connection.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Summary description for SklanskyGroup.
	/// </summary>
	public class SklanskyGroup : DataAccessBase
	{
		public SklanskyGroup()
		{
		}

		public SklanskyGroup(string databaseName)
		{
			AltDatabaseName = databaseName;
		}

		/// <summary>
		/// Get all the Sklansky groups
		/// </summary>
		public DataTable Get()
		{
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("SklanskyGroupGet",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			// The connection is opened before the try, so an open failure reaches the caller
			// directly.
			fbCommand.Connection.Open();
			DataTable dt = CreateDataTable();

			try
			{				
				fbReader = fbCommand.ExecuteReader();
				while (fbReader.Read()) 
				{
					DataRow	row = dt.NewRow();

					row["SklanskyID"]	= Convert.ToInt32(fbReader["SklanskyID"]);
					row["Number"]		= Convert.ToInt32(fbReader["Number"]);
					// Name is stored untrimmed and a database NULL becomes an empty string, while
					// a NULL in any of the four integer columns makes Convert.ToInt32 throw.
					row["Name"]			= fbReader["Name"].ToString();
					row["LuckScore"]	= Convert.ToInt32(fbReader["LuckScore"]);
					row["NumHands"]		= Convert.ToInt32(fbReader["NumHands"]);
		
					dt.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if (fbReader != null)			fbReader.Close();
				if (fbConnection.State != ConnectionState.Closed)	fbConnection.Close();
				if (fbCommand.Connection.State != ConnectionState.Closed)	fbCommand.Connection.Close();
			}

			return dt;
		}

		private DataTable CreateDataTable()
		{
			DataTable dt = new DataTable("SklanskyGroup");
			dt.Columns.Add("SklanskyID",typeof(int));
			dt.Columns.Add("Number",typeof(int));
			dt.Columns.Add("Name",typeof(string));
			dt.Columns.Add("LuckScore",typeof(int));
			dt.Columns.Add("NumHands",typeof(int));
			return dt;
		}
	}
}
