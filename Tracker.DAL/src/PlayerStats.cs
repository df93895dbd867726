/*
 * Fetches one player's summary figures (profit, hand count, big-blind profit and two rates) from
 * the PlayerStatsGet stored procedure, optionally limited to a date range. Get copies the first
 * result row into a five-column table from CreateDataTable and returns that row, or null when the
 * procedure yields nothing.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Summary description for PlayerStats.
	/// </summary>
	public class PlayerStats : DataAccessBase
	{
		public DataRow Get(int playerID, DateTime? start, DateTime? end)
		{
			if (this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			FbDataReader	fbReader	= null;

			FbConnection	fbConnection	= new FbConnection(this.ConnectionString);
			FbCommand		fbCommand		= new FbCommand("PlayerStatsGet",fbConnection);
			fbCommand.CommandType			= CommandType.StoredProcedure;

			fbCommand.Parameters.Add("@PID",playerID);
			
			// A missing start or end date is sent as DBNull rather than left out, so both date
			// parameters are always supplied; the procedure decides what a NULL bound means.
			if (start.HasValue)
				fbCommand.Parameters.Add("@STARTDATE",start);
			else
				fbCommand.Parameters.Add("@STARTDATE",DBNull.Value);

			if (end.HasValue)
				fbCommand.Parameters.Add("@ENDDATE",end);
			else
				fbCommand.Parameters.Add("@ENDDATE",DBNull.Value);

			fbCommand.Connection.Open();
			DataTable dt = CreateDataTable();
			DataRow row = null;

			try
			{				
				fbReader = fbCommand.ExecuteReader();
				// Only the first row is copied, because the break stops reading after it.
				while (fbReader.Read())
				{
					DataRow newRow = dt.NewRow();
	
					// A database NULL in any of these numeric columns makes its Convert call
					// throw, and no row is returned.
					newRow["Profit"]		= Convert.ToDecimal(fbReader["Profit"]);
					newRow["NumHands"]		= Convert.ToInt32(fbReader["NumHands"]);
					newRow["BBProfit"]		= Convert.ToDecimal(fbReader["BBProfit"]);
					newRow["VPIP"]			= Convert.ToDouble(fbReader["VPIP"]);
					newRow["RPF"]			= Convert.ToDouble(fbReader["RPF"]);				
	
					dt.Rows.Add(newRow);

					break;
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

			if (dt.Rows.Count > 0)
			{
				row = dt.Rows[0];
			}
			
			return row;
		}

		private DataTable CreateDataTable()
		{
			DataTable dt = new DataTable("PlayerStats");

			/* setup data table columns */
			dt.Columns.Add("Profit",typeof(decimal));
			dt.Columns.Add("NumHands",typeof(int));
			dt.Columns.Add("BBProfit",typeof(decimal));
			dt.Columns.Add("VPIP",typeof(double));
			dt.Columns.Add("RPF",typeof(double));

			return dt;
		}
	}
}
