/*
 * Loads every tip from the TipsGet stored procedure into a two-column DataTable laid out by
 * CreateDataTable, opening a fresh connection per call and closing it in finally.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	public class Tips : DataAccessBase
	{
		#region Methods
		/// <summary>
		/// Loads all tips. Open failures throw. Read or conversion errors are passed on to the
		/// caller.
		/// </summary>
		public DataTable Get()
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);
			FbCommand cmd = new FbCommand("TipsGet", cn);
			
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			DataTable DataTable = this.CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
			
				while(reader.Read()==true)
				{
					DataRow t = DataTable.NewRow();
					// A null TipID throws in Convert.ToInt32 and is rethrown to the caller, while
					// a null description becomes an empty string through ToString.
					t["TipID"] = Convert.ToInt32(reader["TipID"]);
					t["TipDescription"] = reader["TipDescription"].ToString();
					DataTable.Rows.Add(t);
				}
			}
			catch(Exception)
			{ throw; }
			finally
			{
				if(reader!=null)
				{
					reader.Close();
				}
				if(cn.State != ConnectionState.Closed)
				{
					cn.Close();
				}
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
			return DataTable;
		}
		#endregion
		
		#region Helpers
		
		/// <summary>
		/// Get fills these columns by name, so names here must match the ones it writes.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable tips = new DataTable("Tips");

			tips.Columns.Add("TipID", typeof(int));
			tips.Columns.Add("TipDescription", typeof(string));
			
			return tips;
		}
		
		#endregion
	}
}
