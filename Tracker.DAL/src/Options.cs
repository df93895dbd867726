using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
    /// <summary>
    /// Data access for options lookup table
    /// </summary>
    public class Options : DataAccessBase
    {
        #region Get methods

        /// <summary>
        /// Get specific options row based on option id.  Should only be used
        /// to examine the options row.  Setting options should be done by
        /// updating the entire options row using the Update method.
        /// </summary>
        /// <returns>Options row</returns>
        public DataRow GetByID(int optionsID)
        {
            // The check only catches an empty string; a null connection string passes here and
            // reaches the FbConnection constructor.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }
            FbDataReader rdr = null;
            FbConnection cn = new FbConnection(ConnectionString);
            // The stored procedure name and the "@OID" parameter name must match the procedure
            // declared in the database.
            FbCommand cmd = new FbCommand("OptionsGetByID", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@OID", optionsID);
            // The connection is opened before the try block. The finally block below only covers
            // failures that happen after this point.
            cmd.Connection.Open();
            DataRow row = null;
            // The table schema from CreateDataTable fixes the column names and types that the
            // reader values are stored into below.
            DataTable table = CreateDataTable();

            try
            {
                rdr = cmd.ExecuteReader();
                // Only the first returned row is used. The break below stops the loop after it, so
                // any extra rows from the procedure are ignored.
                while (rdr.Read())
                {
                    DataRow newRow = table.NewRow();

                    // Every column is converted before the row is added, so a type mismatch in any
                    // field leaves the table without a row.
                    newRow["OptionsID"] = Convert.ToInt32(rdr["OptionsID"]);
                    // Flag columns go through ConvertBool, the reading counterpart of
                    // ConvertToBoolString used in Update, so both directions must agree on the
                    // stored format.
                    newRow["HR_ShowHeroCards"] = ConvertBool(rdr["HR_ShowHeroCards"]);
                    newRow["HR_ShowOppCards"] = ConvertBool(rdr["HR_ShowOppCards"]);
                    newRow["HR_ShowEquity"] = ConvertBool(rdr["HR_ShowEquity"]);
                    newRow["HR_ReplayTime"] = Convert.ToInt32(rdr["HR_ReplayTime"]);
                    newRow["FLT_PlayerID"] = Convert.ToInt32(rdr["FLT_PlayerID"]);
                    // Both filter dates are converted with Convert.ToDateTime, so they must be
                    // non-null in the database for the row to load.
                    newRow["FLT_StartDate"] = Convert.ToDateTime(rdr["FLT_StartDate"]);
                    newRow["FLT_EndDate"] = Convert.ToDateTime(rdr["FLT_EndDate"]);
                    newRow["FLT_SiteID"] = Convert.ToInt32(rdr["FLT_SiteID"]);
                    newRow["FLT_GameTypeID"] = Convert.ToInt32(rdr["FLT_GameTypeID"]);
                    newRow["FLT_RingTypeID"] = Convert.ToInt32(rdr["FLT_RingTypeID"]);
                    newRow["FLT_OpponentID"] = Convert.ToInt32(rdr["FLT_OpponentID"]);
                    newRow["GPH_XAxis"] = Convert.ToInt32(rdr["GPH_XAxis"]);
                    newRow["GPH_YAxis"] = Convert.ToInt32(rdr["GPH_YAxis"]);
                    newRow["GPH_GraphTypes"] = Convert.ToInt32(rdr["GPH_GraphTypes"]);
                    newRow["GPH_Options"] = Convert.ToInt32(rdr["GPH_Options"]);
                    newRow["CDS_GroupingType"] = Convert.ToInt32(rdr["CDS_GroupingType"]);
                    newRow["POS_GroupingType"] = Convert.ToInt32(rdr["POS_GroupingType"]);
                    newRow["GEN_ShowTips"] = ConvertBool(rdr["GEN_ShowTips"]);
                    newRow["GEN_BackupImpFiles"] = ConvertBool(rdr["GEN_BackupImpFiles"]);
                    newRow["GEN_NextTip"] = Convert.ToInt32(rdr["GEN_NextTip"]);
                    newRow["HDG_GraphType"] = Convert.ToInt32(rdr["HDG_GraphType"]);
                    newRow["LAY_LastTabPage"] = Convert.ToInt32(rdr["LAY_LastTabPage"]);
                    // The splitter positions are read as doubles to match the double columns in
                    // CreateDataTable and the double parameters in Update.
                    newRow["LAY_HoleCardsTabSplit"] = Convert.ToDouble(rdr["LAY_HoleCardsTabSplit"]);
                    newRow["LAY_PositionsTabSplit"] = Convert.ToDouble(rdr["LAY_PositionsTabSplit"]);
                    newRow["LAY_SessionsTabSplit"] = Convert.ToDouble(rdr["LAY_SessionsTabSplit"]);
                    newRow["LAY_StakesTabSplit"] = Convert.ToDouble(rdr["LAY_StakesTabSplit"]);
                    newRow["LAY_SitesTabSplit"] = Convert.ToDouble(rdr["LAY_SitesTabSplit"]);
                    newRow["LAY_TournamentsTabSplit"] = Convert.ToDouble(rdr["LAY_TournamentsTabSplit"]);
                    newRow["LAY_OpponentsTabSplit"] = Convert.ToDouble(rdr["LAY_OpponentsTabSplit"]);

                    table.Rows.Add(newRow);
                    // Only one options row is expected per id; leaving the loop after the first
                    // row keeps the returned table at one row or none.
                    break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Options.DAL.GetByID - " + ex.Message);
            }
            finally
            {
                // The reader is closed before the connection, because an open reader keeps the
                // connection busy.
                if (rdr != null)
                {
                    rdr.Close();
                }
                // cn and cmd.Connection are the same object here, so the second check below
                // normally finds it already closed.
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }

            // Without a matching row the method returns null. Callers must check for null before
            // reading fields.
            if (table.Rows.Count > 0)
            {
                row = table.Rows[0];
            }

            return row;
        }

        #endregion

        #region Update method

        /// <summary>
        /// Update options table row.  Only methods that should store options
        /// to the database using this method are the methods for hand history,
        /// reset filters, setting filters, and saving layout options
        /// </summary>
        /// <param name="optionsID">Options record id</param>
        /// <param name="hrShowHeroCards">Show hero cards on history</param>
        /// <param name="hrShowOppCards">Show opponent cards on history</param>
        /// <param name="hrShowEquity">Show equity on hand history</param>
        /// <param name="hrReplayTime">Amount of time to pause after events on hand history</param>
        /// <param name="fltPlayerID">Player ID set in filter</param>
        /// <param name="fltStartDate">Date range start date</param>
        /// <param name="fltEndDate">Date range end date</param>
        /// <param name="fltSiteID">Site ID set in filter</param>
        /// <param name="fltGameTypeID">Game type ID set in filter</param>
        /// <param name="fltRingTypeID">Ring type ID set in filter</param>
        /// <param name="fltOpponentID">opponent ID set in filter</param>
        /// <param name="gphXAxis">Graph package x axis</param>
        /// <param name="gphYAxis">Graph package y axis</param>
        /// <param name="gphGraphTypes">Graph package graph types</param>
        /// <param name="gphOptions">Graph package options</param>
        /// <param name="cdsGroupingType">Cards summary grouping type</param>
        /// <param name="posGroupingType">Positions summary grouping type</param>
        /// <param name="hdgGraphType">Hand graph type</param>
        /// <param name="layLastTabPage">The last selected tab page in layout</param>
        /// <param name="layHCTabSplit">Splitter value on the hole cards tab</param>
        /// <param name="layPosTabSplit">Splitter value on the positions tab</param>
        /// <param name="laySesTabSplit">Splitter value on the sessions tab</param>
        /// <param name="layStakeTabSplit">Splitter value on the stakes tab</param>
        /// <param name="laySiteTabSplit">Splitter value on the sites tab</param>
        /// <param name="layTournTabSplit">Splitter value on the tournaments tab</param>
        /// <param name="layOppTabSplit">Splitter value on the opponents tab</param>
        /// <param name="genShowTips">Show tips after import</param>
        /// <param name="genBackupImpFiles">Backup import files</param>
        /// <param name="genNextTip">The next tip to display</param>
        /// <returns>True if options table is updated</returns>
        public bool Update(int optionsID, bool hrShowHeroCards, bool hrShowOppCards,
            bool hrShowEquity, int hrReplayTime, int fltPlayerID, DateTime fltStartDate,
            DateTime fltEndDate, int fltSiteID, int fltGameTypeID, int fltRingTypeID,
            int fltOpponentID, int gphXAxis, int gphYAxis, int gphGraphTypes, int gphOptions,
            int cdsGroupingType, int posGroupingType, bool genShowTips, bool genBackupImpFiles,
            int genNextTip, int hdgGraphType, int layLastTabPage, double layHCTabSplit,
            double layPosTabSplit, double laySesTabSplit, double layStakeTabSplit,
            double laySiteTabSplit, double layTournTabSplit, double layOppTabSplit)
        {
            // An empty connection string fails fast with a plain Exception, before any parameters
            // are built.
            if (ConnectionString == string.Empty)
            {
                throw new Exception("Connection string is not set.");
            }
            bool result = false;
            FbConnection cn = new FbConnection(ConnectionString);
            FbCommand cmd = new FbCommand("OptionsUpdate", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            // Parameter names must match the OptionsUpdate procedure. Every column is sent, so
            // callers pass the whole row, including the values they did not change.
            cmd.Parameters.Add("@OptionsID", optionsID);
            // Booleans are stored through ConvertToBoolString, and GetByID reads them back with
            // ConvertBool, so both must agree on the stored format.
            cmd.Parameters.Add("@HR_ShowHeroCards", ConvertToBoolString(hrShowHeroCards));
            cmd.Parameters.Add("@HR_ShowOppCards", ConvertToBoolString(hrShowOppCards));
            cmd.Parameters.Add("@HR_ShowEquity", ConvertToBoolString(hrShowEquity));
            cmd.Parameters.Add("@HR_ReplayTime", hrReplayTime);
            cmd.Parameters.Add("@FLT_PlayerID", fltPlayerID);
            // The DateTime values are passed as they are. Any time of day in the filter dates
            // reaches the database unchanged.
            cmd.Parameters.Add("@FLT_StartDate", fltStartDate);
            cmd.Parameters.Add("@FLT_EndDate", fltEndDate);
            cmd.Parameters.Add("@FLT_SiteID", fltSiteID);
            cmd.Parameters.Add("@FLT_GameTypeID", fltGameTypeID);
            cmd.Parameters.Add("@FLT_RingTypeID", fltRingTypeID);
            cmd.Parameters.Add("@FLT_OpponentID", fltOpponentID);
            cmd.Parameters.Add("@GPH_XAxis", gphXAxis);
            cmd.Parameters.Add("@GPH_YAxis", gphYAxis);
            cmd.Parameters.Add("@GPH_GraphTypes", gphGraphTypes);
            cmd.Parameters.Add("@GPH_Options", gphOptions);
            cmd.Parameters.Add("@CDS_GroupingType", cdsGroupingType);
            cmd.Parameters.Add("@POS_GroupingType", posGroupingType);
            cmd.Parameters.Add("@GEN_ShowTips", ConvertToBoolString(genShowTips));
            cmd.Parameters.Add("@GEN_BackupImpFiles", ConvertToBoolString(genBackupImpFiles));
            cmd.Parameters.Add("@GEN_NextTip", genNextTip);
            cmd.Parameters.Add("@HDG_GraphType", hdgGraphType);
            cmd.Parameters.Add("@LAY_LastTabPage", layLastTabPage);
            cmd.Parameters.Add("@LAY_HoleCardsTabSplit", layHCTabSplit);
            cmd.Parameters.Add("@LAY_PositionsTabSplit", layPosTabSplit);
            cmd.Parameters.Add("@LAY_SessionsTabSplit", laySesTabSplit);
            cmd.Parameters.Add("@LAY_StakesTabSplit", layStakeTabSplit);
            cmd.Parameters.Add("@LAY_SitesTabSplit", laySiteTabSplit);
            cmd.Parameters.Add("@LAY_TournamentsTabSplit", layTournTabSplit);
            cmd.Parameters.Add("@LAY_OpponentsTabSplit", layOppTabSplit);

            try
            {
                // Here the open happens inside the try block, so a failure to connect is reported
                // through the wrapped exception below.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                // This is set only after ExecuteNonQuery returns. The method either returns true
                // or throws, and the affected row count is not checked.
                result = true;
            }
            catch (Exception ex)
            {
                // The original exception is replaced and only its message is kept, prefixed with
                // the method name.
                throw new Exception("Options.DAL.Update - " + ex.Message);
            }
            finally
            {
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }

                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Creates a data table to be used with data from the database.
        /// Can then be loaded with data.
        /// </summary>
        /// <returns>Options data table</returns>
        private DataTable CreateDataTable()
        {
            // Column names here must match the keys used in GetByID. A renamed column breaks the
            // row assignment at run time.
            DataTable table = new DataTable("Options");
            table.Columns.Add("OptionsID", typeof(int));
            table.Columns.Add("HR_ShowHeroCards", typeof(bool));
            table.Columns.Add("HR_ShowOppCards", typeof(bool));
            table.Columns.Add("HR_ShowEquity", typeof(bool));
            table.Columns.Add("HR_ReplayTime", typeof(int));
            table.Columns.Add("FLT_PlayerID", typeof(int));
            table.Columns.Add("FLT_StartDate", typeof(DateTime));
            table.Columns.Add("FLT_EndDate", typeof(DateTime));
            table.Columns.Add("FLT_SiteID", typeof(int));
            table.Columns.Add("FLT_GameTypeID", typeof(int));
            table.Columns.Add("FLT_RingTypeID", typeof(int));
            table.Columns.Add("FLT_OpponentID", typeof(int));
            table.Columns.Add("GPH_XAxis", typeof(int));
            table.Columns.Add("GPH_YAxis", typeof(int));
            table.Columns.Add("GPH_GraphTypes", typeof(int));
            table.Columns.Add("GPH_Options", typeof(int));
            table.Columns.Add("CDS_GroupingType", typeof(int));
            table.Columns.Add("POS_GroupingType", typeof(int));
            table.Columns.Add("GEN_ShowTips", typeof(bool));
            table.Columns.Add("GEN_BackupImpFiles", typeof(bool));
            table.Columns.Add("GEN_NextTip", typeof(int));
            table.Columns.Add("HDG_GraphType", typeof(int));
            table.Columns.Add("LAY_LastTabPage", typeof(int));
            table.Columns.Add("LAY_HoleCardsTabSplit", typeof(double));
            table.Columns.Add("LAY_PositionsTabSplit", typeof(double));
            table.Columns.Add("LAY_SessionsTabSplit", typeof(double));
            table.Columns.Add("LAY_StakesTabSplit", typeof(double));
            table.Columns.Add("LAY_SitesTabSplit", typeof(double));
            table.Columns.Add("LAY_TournamentsTabSplit", typeof(double));
            table.Columns.Add("LAY_OpponentsTabSplit", typeof(double));
            return table;
        }

        #endregion
    }
}
