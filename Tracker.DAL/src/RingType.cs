using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
namespace Tracker.DAL
{
	public class RingType : DataAccessBase
	{
		#region Methods
		/// <summary>
		/// Loads every ring-game table type. Open failures throw. Read or conversion errors are
		/// passed on to the caller.
		/// </summary>
		public DataTable Get()
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);
			

			FbCommand cmd = new FbCommand("RingTypeGet", cn);
			
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			DataTable ringTypes = this.CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
			
				while(reader.Read()==true)
				{
					DataRow rt = ringTypes.NewRow();
					rt["RingTypeID"] = Convert.ToInt32(reader["RingTypeID"]);
					rt["Description"] = reader["Description"].ToString();
					// Convert.ToInt32 throws on DBNull, so a null player count ends the read and the
					// error is passed on to the caller.
					rt["MinPlayers"] = Convert.ToInt32(reader["MinPlayers"]);
					rt["MaxPlayers"] = Convert.ToInt32(reader["MaxPlayers"]);
					ringTypes.Rows.Add(rt);
				}
			}
			catch(Exception)
			{
				throw;
				
			}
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
			return ringTypes;
		}
		
		/// <summary>
		/// Returns the first matching row, or null when none was read. A read error is passed on
		/// to the caller.
		/// </summary>
		public DataRow GetByID(int ringTypeID)
		{
			if(this.ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection cn = new FbConnection(this.ConnectionString);
			

			FbCommand cmd = new FbCommand("RingTypeGetByID", cn);
			
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@RID", ringTypeID);
			cmd.Connection.Open();
			DataRow rt = null;	
			
			DataTable ringTypes = this.CreateDataTable();
			try
			{
				reader = cmd.ExecuteReader();
			
				while(reader.Read()==true)
				{
					DataRow newRt = ringTypes.NewRow();
					newRt["RingTypeID"] = Convert.ToInt32(reader["RingTypeID"]);
					newRt["Description"] = reader["Description"].ToString();
					newRt["MinPlayers"] = Convert.ToInt32(reader["MinPlayers"]);
					newRt["MaxPlayers"] = Convert.ToInt32(reader["MaxPlayers"]);
					ringTypes.Rows.Add(newRt);		
					// Stops after the first record, so any further rows from the procedure are
					// ignored.
					break;		
				}
			}
			catch(Exception)
			{
				throw;
				
			}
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
			
			if(ringTypes.Rows.Count>0)
			{
				rt = ringTypes.Rows[0];
			}
			return rt;
		}
		
		#endregion
		
		#region Helpers
		
		/// <summary>
		/// Shared by Get and GetByID. The column names must match the keys those methods assign.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable ringTypes = new DataTable("RingType");
				
			ringTypes.Columns.Add("RingTypeID", typeof(int));
			ringTypes.Columns.Add("Description", typeof(string));
			ringTypes.Columns.Add("MinPlayers", typeof(int));
			ringTypes.Columns.Add("MaxPlayers", typeof(int));
	
			return ringTypes;
		}
		
		#endregion
	}
}
