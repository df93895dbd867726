/*
 * Reads the hole-card type list from the HoleCardsTypeGet stored procedure into a DataTable with
 * an ID, card text, five flag columns, a Sklansky group ID and a combo count. The flags pass
 * through the inherited ConvertBool and the rest through Convert. A single Get call opens, reads
 * and closes its own connection.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Summary description for HoleCardsType.
	/// </summary>
	public class HoleCardsType : DataAccessBase
	{
		public HoleCardsType()
		{
		}

		/// <summary>
		/// Sets the inherited AltDatabaseName before any query runs; the parameterless constructor
		/// leaves it as the base class has it.
		/// </summary>
		public HoleCardsType(string databaseName)
		{
			AltDatabaseName = databaseName;
		}

		/// <summary>
		/// Get all the hole card types
		/// </summary>
		public DataTable Get()
		{
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("HoleCardsTypeGet",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			// The connection is opened outside the try, so a failure to open propagates without
			// reaching the finally block.
			fbCommand.Connection.Open();
			DataTable dt = CreateDataTable();

			try
			{				
				fbReader = fbCommand.ExecuteReader();
				while (fbReader.Read()) 
				{
					DataRow	row = dt.NewRow();

					row["HoleCardTypeID"]	= Convert.ToInt32(fbReader["HoleCardTypeID"]);
					// The card text is stored as returned, without trimming, and a database NULL
					// becomes an empty string.
					row["Cards"]			= fbReader["Cards"].ToString();
					
					row["IsPair"]			= ConvertBool(fbReader["IsPair"]);
					row["IsConnected"]		= ConvertBool(fbReader["IsConnected"]);
					row["IsSuited"]			= ConvertBool(fbReader["IsSuited"]);
					row["Is1Gap"]			= ConvertBool(fbReader["Is1Gap"]);
					row["Is2Gap"]			= ConvertBool(fbReader["Is2Gap"]);

					// A database NULL in either integer column makes Convert.ToInt32 throw, which
					// aborts the whole read.
					row["SklanskyGroupID"]	= Convert.ToInt32(fbReader["SklanskyGroupID"]);
					row["NumCombos"]		= Convert.ToInt32(fbReader["NumCombos"]);
		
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
			DataTable dt = new DataTable("HoleCardsType");
			dt.Columns.Add("HoleCardTypeID",typeof(int));
			dt.Columns.Add("Cards",typeof(string));
			dt.Columns.Add("IsPair",typeof(bool));
			dt.Columns.Add("IsConnected",typeof(bool));
			dt.Columns.Add("IsSuited",typeof(bool));
			dt.Columns.Add("Is1Gap",typeof(bool));
			dt.Columns.Add("Is2Gap",typeof(bool));
			dt.Columns.Add("SklanskyGroupID",typeof(int));
			dt.Columns.Add("NumCombos",typeof(int));
			return dt;
		}
	}
}
