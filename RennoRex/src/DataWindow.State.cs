/*
 * Keeps the main data window in step with the saved options: it pushes the current filter values
 * into every list, mirrors the graph and grouping controls into the options object, saves it,
 * rebuilds the winnings graph pane and reloads each tab's data for the filtered player. When no
 * player can be created for the filter, every list, graph and detail view is emptied instead.
 * Layout state is handled separately: the selected tab index and each splitter's position as a
 * fraction of its container height go into the options, and OLV column state is restored at
 * start-up and saved on close. The CheckedChanged handlers all share processEventHandlers, which
 * start-up restoration clears so that setting controls from the options does not trigger saves and
 * reloads.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.IO;
using ZedGraph;
using Tracker.BLL;
using BrightIdeasSoftware;


namespace RennoRex 
{
    public partial class DataWindow : DockContent
    {
        // calls to update the data displayed on the main screen
        public void UpdateDisplayedData()
        {
            // set the OLV filter settings
            UpdateOLVListSettings(olvHands, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            // The same seven filter values go to every top-level list, so each list's own data
            // matches the graph and tab contents that are loaded further down in this method.
            UpdateOLVListSettings(olvPositions, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            UpdateOLVListSettings(olvSites, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            UpdateOLVListSettings(olvStakes, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            UpdateOLVListSettings(olvSessions, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            UpdateOLVListSettings(olvTournaments, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
            UpdateOLVListSettings(olvOpponents, myOptions.FltPlayerID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);

            // set the winnings graph settings
            if (rbProfit.Checked)
                myOptions.GphYAxis = Options.YAxisType.Profit;
            else if (rbBBProfit.Checked)
                myOptions.GphYAxis = Options.YAxisType.BBProfit;
            // If neither axis radio button is checked, the previously stored axis type is left
            // unchanged rather than being reset to a default.
            if (rbHandsPlayed.Checked)
                myOptions.GphXAxis = Options.XAxisType.NumHands;
            else if (rbTime.Checked)
                myOptions.GphXAxis = Options.XAxisType.DateTime;

            // The option flags are cleared to zero before being rebuilt, so an unchecked box
            // removes its bit instead of leaving a stale one set from an earlier call.
            myOptions.GphOptions = (Options.GraphOptions)0;
            if (chkExcludeRake.Checked)
                myOptions.GphOptions |= Options.GraphOptions.ExcludeRake;

            // Rebuilt from zero in the same way from the four profit check boxes; for example,
            // with only Total and Tourny checked the stored value is TotalProfit | TournyProfit.
            myOptions.GphGraphTypes = (Options.GraphTypes)0;
            if (chkTotalProfit.Checked)
                myOptions.GphGraphTypes |= Options.GraphTypes.TotalProfit;
            if (chkWSDProfit.Checked)
                myOptions.GphGraphTypes |= Options.GraphTypes.WSDProfit;
            if (chkWOSDProfit.Checked)
                myOptions.GphGraphTypes |= Options.GraphTypes.WOSDProfit;
            if (chkTournyProfit.Checked)
                myOptions.GphGraphTypes |= Options.GraphTypes.TournyProfit;

            // and hole cards grouping option
            if (rbStandardGrouping.Checked)
                myOptions.CdsGroupingType = Options.CardDisplayGroupingType.Standard;
            else if (rbSklanskyGrouping.Checked)
                myOptions.CdsGroupingType = Options.CardDisplayGroupingType.Sklansky;

            // Saved before any data is loaded, so the persisted options already reflect these
            // choices even if the loading below takes a long time.
            myOptions.Save();

            // initialise the winnings graph
            GraphPane graphPane = InitialiseWinningsGraph(myOptions.GphXAxis, myOptions.GphYAxis);
            // A fresh pane replaces the old one, so any curves from a previous load are dropped;
            // AxisChange recalculates the axis scales and Invalidate forces a repaint with the new
            // titles.
            graphWinnings.GraphPane = graphPane;
            graphWinnings.AxisChange();
            graphWinnings.PerformLayout();
            graphWinnings.Invalidate();
            
            // load the players information
            myPlayer = Player.Create(myOptions.FltPlayerID);

            // The current cursor is kept so it can be put back at the end, whichever branch runs
            // below.
            Cursor cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
           
            // Player.Create is given the filter's player ID; a null result means there is no
            // player to show, and the else branch clears the whole display.
            if(myPlayer != null)
            {
                // load the winnings graph
                Stopwatch sw = Stopwatch.StartNew();
                // Each loading stage is timed separately with its own Stopwatch and its elapsed
                // milliseconds written to the console, so slow stages can be spotted; every stage
                // receives the same filter values.
                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);
                sw.Stop();
                Console.WriteLine("Winnings Graph : {0}ms", sw.ElapsedMilliseconds);

                // load the hole card information
                sw = Stopwatch.StartNew();
                PopulateCardsTypeList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("CardsTypeList : {0}ms", sw.ElapsedMilliseconds);

                // update the position lists
                sw = Stopwatch.StartNew();
                PopulatePositionList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("PositionList : {0}ms", sw.ElapsedMilliseconds);

                // update the opponents list
                sw = Stopwatch.StartNew();
                PopulateOpponentsList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("OpponentsList : {0}ms", sw.ElapsedMilliseconds);

                // update the session list
                sw = Stopwatch.StartNew();
                PopulateSessionList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("SessionList : {0}ms", sw.ElapsedMilliseconds);

                // update the stakes list
                sw = Stopwatch.StartNew();
                PopulateStakeList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("StakeList : {0}ms", sw.ElapsedMilliseconds);

                // update the sites
                sw = Stopwatch.StartNew();
                PopulateSiteList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("SiteList : {0}ms", sw.ElapsedMilliseconds);

                // update the summary cards
                sw = Stopwatch.StartNew();
                PopulateSummaryPage(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("SummaryPage : {0}ms", sw.ElapsedMilliseconds);

                // load the tournaments
                sw = Stopwatch.StartNew();
                PopulateTournamentList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID,
                    myOptions.FltRingTypeID, myOptions.FltOpponentID);
                sw.Stop();
                Console.WriteLine("TournamentList : {0}ms", sw.ElapsedMilliseconds);

            }
            else
            {
                // Without a player, every list, graph and detail view is emptied instead, so data
                // from a previously selected player is not left showing.
                ClearAllDisplayedData();
            }

            // Puts back the cursor that was active before the wait cursor was shown.
            this.Cursor = cursor;
        }

        /// <summary>
        /// The seven top-level lists are saved first, then the detail hand lists and the tournament
        /// positions list; InitialiseOLVSettings restores the same fourteen lists.
        /// </summary>
        public void SaveOLVStates()  // used to save the column widths etc... for each list when the main app window is closed
        {
            olvHands.SaveOLVState();
            olvPositions.SaveOLVState();
            olvSessions.SaveOLVState();
            olvSites.SaveOLVState();
            olvStakes.SaveOLVState();
            olvTournaments.SaveOLVState();
            olvOpponents.SaveOLVState();

            // The detail lists' saved state is keyed by the OLVName values assigned in
            // InitialiseOLVSettings.
            holeCardsHandDisplayList.SaveOLVState();
            positionHandsDisplayList.SaveOLVState();
            siteHandsDisplayList.SaveOLVState();
            stakesHandsDisplayList.SaveOLVState();
            sessionHandsDisplayList.SaveOLVState();
            opponentsHandsDisplayList.SaveOLVState();
            olvTournyPositions.SaveOLVState();
        }

        /// <summary>
        /// Restores the layout written by SaveUIState: the last selected tab, and each splitter's
        /// distance rebuilt from its stored height fraction.
        /// </summary>
        public void LoadUIState()
        {
            // A stored index outside the tab range, for example from a different number of tabs or
            // an unset option, falls back to the first tab.
            if(myOptions.LayLastTabPage >= 0 && myOptions.LayLastTabPage < tabMain.TabPages.Count)
            {
                tabMain.SelectedTab = tabMain.TabPages[myOptions.LayLastTabPage];
            }
            else
            {
                tabMain.SelectedTab = tabMain.TabPages[0];
            }

            // Only fractions strictly between 0.01 and 0.99 are applied, so a missing or extreme
            // value leaves the designer position in place; for example, a height of 400 and a
            // fraction of 0.25 give a splitter distance of 100.
            if(myOptions.LayOppTabSplit > 0.01 && myOptions.LayOppTabSplit < 0.99)
                scOpp.SplitterDistance = Convert.ToInt32(scOpp.Size.Height * myOptions.LayOppTabSplit);
            if(myOptions.LayHCTabSplit > 0.01 && myOptions.LayHCTabSplit < 0.99)
                scHC.SplitterDistance = Convert.ToInt32(scHC.Size.Height * myOptions.LayHCTabSplit);
            if(myOptions.LayPosTabSplit > 0.01 && myOptions.LayPosTabSplit < 0.99)
                scPos.SplitterDistance = Convert.ToInt32(scPos.Size.Height * myOptions.LayPosTabSplit);
            if(myOptions.LaySesTabSplit > 0.01 && myOptions.LaySesTabSplit < 0.99)
                scSession.SplitterDistance = Convert.ToInt32(scSession.Size.Height * myOptions.LaySesTabSplit);
            if(myOptions.LayStakeTabSplit > 0.01 && myOptions.LayStakeTabSplit < 0.99)
                scStake.SplitterDistance = Convert.ToInt32(scStake.Size.Height * myOptions.LayStakeTabSplit);
            if(myOptions.LaySiteTabSplit > 0.01 && myOptions.LaySiteTabSplit < 0.99)
                scSite.SplitterDistance = Convert.ToInt32(scSite.Size.Height * myOptions.LaySiteTabSplit);
            if(myOptions.LayTournTabSplit > 0.01 && myOptions.LayTournTabSplit < 0.99)
                scTournament.SplitterDistance = Convert.ToInt32(scTournament.Size.Height * myOptions.LayTournTabSplit);
        }

        /// <summary>
        /// Records the selected tab and each splitter's position as a fraction of its container
        /// height, so the layout can be restored at a different window size.
        /// </summary>
        public void SaveUIState()
        {
            int tabNumber = 0;
            int counter = 0;
            // Finds the position of the selected tab by walking the pages; if none matches, the
            // index stays 0. For example, with the third page selected the loop stops at counter
            // 2.
            foreach(TabPage tabPage in tabMain.TabPages)
            {
                if(tabPage == tabMain.SelectedTab)
                {
                    tabNumber = counter;
                    break;
                }
                ++counter;
            }

            myOptions.LayLastTabPage = tabNumber;

            // Double division is used so the ratio keeps its fraction; a zero height yields
            // Infinity or NaN, which the range check in LoadUIState then ignores.
            myOptions.LayOppTabSplit = Convert.ToDouble(scOpp.SplitterDistance) / Convert.ToDouble(scOpp.Size.Height);
            myOptions.LayHCTabSplit = Convert.ToDouble(scHC.SplitterDistance) / Convert.ToDouble(scHC.Size.Height);
            myOptions.LayPosTabSplit = Convert.ToDouble(scPos.SplitterDistance) / Convert.ToDouble(scPos.Size.Height);
            myOptions.LaySesTabSplit = Convert.ToDouble(scSession.SplitterDistance) / Convert.ToDouble(scSession.Size.Height);
            myOptions.LayStakeTabSplit = Convert.ToDouble(scStake.SplitterDistance) / Convert.ToDouble(scStake.Size.Height);
            myOptions.LaySiteTabSplit = Convert.ToDouble(scSite.SplitterDistance) / Convert.ToDouble(scSite.Size.Height);
            myOptions.LayTournTabSplit = Convert.ToDouble(scTournament.SplitterDistance) / Convert.ToDouble(scTournament.Size.Height);

            myOptions.Save();
        }

        /// <summary>
        /// Maps the selected tab to its top-level list; any tab not listed here, including one with
        /// no list, yields null, so callers must check the result.
        /// </summary>
        public OLVBaseObject GetCurrentlySelectedOLV()
        {
            OLVBaseObject olv = null;

            if(tabMain.SelectedTab == tabPosition)
                olv = olvPositions;
            else if(tabMain.SelectedTab == tabHands)
                olv = olvHands;
            else if(tabMain.SelectedTab == tabSessions)
                olv = olvSessions;
            else if(tabMain.SelectedTab == tabSites)
                olv = olvSites;
            else if(tabMain.SelectedTab == tabStakes)
                olv = olvStakes;
            else if(tabMain.SelectedTab == tabOpponents)
                olv = olvOpponents;
            else if(tabMain.SelectedTab == tabTournaments)
                olv = olvTournaments;

            return olv;
        }

        #region Public Interface

        /// <summary>
        /// Exposes the graph control itself, so callers see whichever pane UpdateDisplayedData last
        /// assigned to it.
        /// </summary>
        public ZedGraphControl GetWinningsGraph()
        {
            return graphWinnings;
        }

        /// <summary>
        /// Selects which list GetOLVControl returns; only these two lists can be requested this
        /// way.
        /// </summary>
        public enum OLVType
        {
            HoleCards,
            Positions,
        }

        /// <summary>
        /// Any OLVType value that is not handled falls through to the hole cards list, so the
        /// method never returns null.
        /// </summary>
        public OLVBaseObject GetOLVControl(OLVType reqOLV)
        {
            switch(reqOLV)
            {
                case OLVType.HoleCards:
                    return olvHands;
                case OLVType.Positions:
                    return olvPositions;
                default:
                    return olvHands;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gives all lists the shared icon list, names the detail lists, locks key columns and then
        /// restores saved column state.
        /// </summary>
        private void InitialiseOLVSettings()
        {
            // set the mini icon list
            olvHands.IconsList = miniIcons;
            olvPositions.IconsList = miniIcons;
            olvSessions.IconsList = miniIcons;
            olvSites.IconsList = miniIcons;
            olvStakes.IconsList = miniIcons;
            olvTournaments.IconsList = miniIcons;
            olvOpponents.IconsList = miniIcons;

            holeCardsHandDisplayList.SetIconList(miniIcons);
            positionHandsDisplayList.SetIconList(miniIcons);
            siteHandsDisplayList.SetIconList(miniIcons);
            stakesHandsDisplayList.SetIconList(miniIcons);
            sessionHandsDisplayList.SetIconList(miniIcons);
            opponentsHandsDisplayList.SetIconList(miniIcons);
            olvTournyPositions.IconsList = miniIcons;

            // initialise the OLV settings, this allows us to store state (col widths, order etc) of each OLV.
            holeCardsHandDisplayList.OLVName = "HoleCardsHandsDisplayList";
            // These names are set before RestoreOLVState is called below, so that each detail list
            // finds its own saved state.
            positionHandsDisplayList.OLVName = "PositionsHandsDisplayList";
            siteHandsDisplayList.OLVName = "SitesHandsDisplayList";
            stakesHandsDisplayList.OLVName = "StakesHandsDisplayList";
            sessionHandsDisplayList.OLVName = "SessionsHandsDisplayList";
            opponentsHandsDisplayList.OLVName = "OpponentsHandsDisplayList";

            // disable the ability to remove some of the major columns
            olvColHands.Hideable = false;
            // Columns marked not hideable cannot be removed by the user, so each list always shows
            // its identifying column.
            olvColPosition.Hideable = false;
            olvColSessionID.Hideable = false;
            olvColStakesSB.Hideable = false;
            olvColStakesBB.Hideable = false;
            olvColSiteName.Hideable = false;
            olvColOppName.Hideable = false;

            // Restoring runs after the names and Hideable flags are set, so the saved layout is
            // applied to fully configured lists.
            olvHands.RestoreOLVState();
            olvPositions.RestoreOLVState();
            olvSessions.RestoreOLVState();
            olvSites.RestoreOLVState();
            olvStakes.RestoreOLVState();
            olvTournaments.RestoreOLVState();
            olvOpponents.RestoreOLVState();

            holeCardsHandDisplayList.RestoreOLVState();
            positionHandsDisplayList.RestoreOLVState();
            siteHandsDisplayList.RestoreOLVState();
            stakesHandsDisplayList.RestoreOLVState();
            sessionHandsDisplayList.RestoreOLVState();
            opponentsHandsDisplayList.RestoreOLVState();
            olvTournyPositions.RestoreOLVState();
        }

        /// <summary>
        /// Copies the saved options back into the graph and grouping controls with handlers
        /// suppressed, then loads all data once at the end.
        /// </summary>
        private void InitialiseDataFilters()
        {
            // suspend the event handlers while the controls are restored
            processEventHandlers = false;

            // restore the winnings graph option radio buttons
            if (myOptions.GphYAxis == Options.YAxisType.Profit)
                rbProfit.Checked = true;
            else if (myOptions.GphYAxis == Options.YAxisType.BBProfit)
                rbBBProfit.Checked = true;

            // Like the Y axis, an axis value matching neither case leaves both radio buttons as
            // they are.
            if (myOptions.GphXAxis == Options.XAxisType.NumHands)
                rbHandsPlayed.Checked = true;
            else if (myOptions.GphXAxis == Options.XAxisType.DateTime)
                rbTime.Checked = true;

            // Flag bits are tested with a mask; boxes are only ever checked here, never unchecked,
            // so a box whose bit is clear keeps its current state.
            if ((myOptions.GphOptions & Options.GraphOptions.ExcludeRake) > 0)
                chkExcludeRake.Checked = true;

            if ((myOptions.GphGraphTypes & Options.GraphTypes.TotalProfit) > 0)
                chkTotalProfit.Checked = true;
            if ((myOptions.GphGraphTypes & Options.GraphTypes.WSDProfit) > 0)
                chkWSDProfit.Checked = true;
            if ((myOptions.GphGraphTypes & Options.GraphTypes.WOSDProfit) > 0)
                chkWOSDProfit.Checked = true;
            if ((myOptions.GphGraphTypes & Options.GraphTypes.TournyProfit) > 0)
                chkTournyProfit.Checked = true;

            // restore hole cards grouping option
            if (myOptions.CdsGroupingType == Options.CardDisplayGroupingType.Standard)
                rbStandardGrouping.Checked = true;
            else if (myOptions.CdsGroupingType == Options.CardDisplayGroupingType.Sklansky)
                rbSklanskyGrouping.Checked = true;

            // Position grouping is only restored here; UpdateDisplayedData does not read it back
            // from the controls, and the rbPosition handlers store it instead.
            if (myOptions.PosGroupingType == Options.PosDisplayGroupingType.Position)
                rbPosition.Checked = true;
            else if (myOptions.PosGroupingType == Options.PosDisplayGroupingType.PositionType)
                rbPositionType.Checked = true;

            // update the control
            processEventHandlers = true;
            // Handlers are re-enabled first, and this single call then does the one full load,
            // instead of each restored control triggering a reload of its own.
            UpdateDisplayedData();
        }

        /// <summary>
        /// Builds an empty pane with titles and axis type for the chosen axes; curves are added
        /// later when the graph data is loaded.
        /// </summary>
        private GraphPane InitialiseWinningsGraph(Options.XAxisType xAxisType, Options.YAxisType yAxisType)
        {
            GraphPane graphPane = new GraphPane();
            
            // set graph size
            graphPane.Rect = graphWinnings.GraphPane.Rect;

            // Copying Rect above keeps the new pane at the same size as the one it replaces in the
            // control.
            graphPane.Title.Text = "Profit/Loss";

            // Any axis type other than NumHands gets a date axis.
            if(xAxisType == Options.XAxisType.NumHands)
            {
                graphPane.XAxis.Title.Text = "Hands Played";
                graphPane.XAxis.Type = AxisType.Linear;
            }
            else
            {
                graphPane.XAxis.Title.Text = "Date";
                graphPane.XAxis.Type = AxisType.Date;
            }

            if(yAxisType == Options.YAxisType.Profit)
                graphPane.YAxis.Title.Text = "Profit ($)";
            else
                graphPane.YAxis.Title.Text = "Big Blind Profit";

            // Both the outer pane and the chart area use the same background colour.
            graphPane.Fill = new Fill(Constants.GraphBackColour);
            graphPane.Chart.Fill = new Fill(Constants.GraphBackColour);

            return graphPane;
        }

        /// <summary>
        /// Copies the filter values onto a list object; it does not reload that list's data.
        /// </summary>
        private void UpdateOLVListSettings(OLVBaseObject olvBase, Int32 playerID, DateTime startDate, DateTime endDate, Int32 siteID, 
            Int32 gameTypeID, Int32 ringTypeID, Int32 opponentID)
        {
            olvBase.PlayerID = playerID;
            olvBase.StartDate = startDate;
            olvBase.EndDate = endDate;
            olvBase.SiteID = siteID;
            olvBase.GameTypeID = gameTypeID;
            olvBase.RingTypeID = ringTypeID;
            olvBase.OpponentID = opponentID;
        }

        /// <summary>
        /// Empties every list, detail view and graph, and clears the current player.
        /// </summary>
        private void ClearAllDisplayedData()
        {
            olvHands.SetObjects(null);
            olvPositions.SetObjects(null);
            olvSessions.SetObjects(null);
            olvSites.SetObjects(null);
            olvTournaments.SetObjects(null);
            olvStakes.SetObjects(null);
            olvOpponents.SetObjects(null);
            olvTournyPositions.SetObjects(null);

            holeCardsHandDisplayList.ClearData();
            positionHandsDisplayList.ClearData();
            siteHandsDisplayList.ClearData();
            sessionHandsDisplayList.ClearData();
            stakesHandsDisplayList.ClearData();
            opponentsHandsDisplayList.ClearData();
            tournyStageGraph.ClearData();

            // Only the curves are removed; the pane and its axis titles stay in place.
            graphWinnings.GraphPane.CurveList.Clear();
            graphWinnings.Invalidate();
            myPlayer = null;
            // The summary page is still populated after myPlayer is set to null, so it is
            // refreshed for the filters rather than left showing the previous player.
            PopulateSummaryPage(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
        }

        /// <summary>
        /// Builds a comma-separated list of the player's aliases, each followed by its sites in
        /// brackets; for example, two aliases give "NameA (Site1, Site2), NameB ()", and a player
        /// with no aliases gives an empty string.
        /// </summary>
        private String CreateAliasesString(Player player)
        {
            String aliasesString = "";
            foreach (Alias alias in player.Aliases)
            {
                if (aliasesString.Length > 0)
                {
                    aliasesString += ", ";
                }
                aliasesString += alias.AliasPlayer.Name + " (";
                int counter = 0;


                // The per-alias counter decides whether to add a separator, so the first site
                // inside each pair of brackets has no leading comma.
                foreach (PlayerSite playerSite in alias.AliasPlayer.PlayerSites)
                {
                    if (counter > 0)
                    {
                        aliasesString += ", ";
                    }
                    aliasesString += playerSite.SiteName;
                    ++counter;
                }
                aliasesString += ")";
            }

            return aliasesString;
        }

        /// <summary>
        /// Joins the player's site names with commas; a player with no sites gives an empty string.
        /// </summary>
        private String CreateSitesString(Player player)
        {
            String siteString = "";
            foreach (PlayerSite playerSite in player.PlayerSites)
            {
                if (siteString.Length > 0)
                {
                    siteString += ", ";
                }
                siteString += playerSite.SiteName;                
            }

            return siteString;
        }

        /// <summary>
        /// Changes only the visibility of the already loaded tournament curves, with no reload, and
        /// then stores all four graph type choices.
        /// </summary>
        private void chkTournyProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                // Curves 6 and 7 are shown or hidden together; when shown, curve 6's legend label
                // is taken from its Tag, and when hidden the label is emptied so it drops out of
                // the legend.
                if(graphWinnings.GraphPane.CurveList.Count > 6)
                {
                    graphWinnings.GraphPane.CurveList[6].IsVisible = chkTournyProfit.Checked;
                    graphWinnings.GraphPane.CurveList[7].IsVisible = chkTournyProfit.Checked;
                    if(chkTournyProfit.Checked)
                        graphWinnings.GraphPane.CurveList[6].Label.Text = graphWinnings.GraphPane.CurveList[6].Tag.ToString();
                    else
                        graphWinnings.GraphPane.CurveList[6].Label.Text = "";

                    graphWinnings.Refresh();
                }

                // The graph type flags are rebuilt from all four boxes, not only this one, so the
                // stored value matches what is on screen.
                myOptions.GphGraphTypes = (Options.GraphTypes)0;
                if (chkTotalProfit.Checked)
                    myOptions.GphGraphTypes |= Options.GraphTypes.TotalProfit;
                if (chkWSDProfit.Checked)
                    myOptions.GphGraphTypes |= Options.GraphTypes.WSDProfit;
                if (chkWOSDProfit.Checked)
                    myOptions.GphGraphTypes |= Options.GraphTypes.WOSDProfit;
                if (chkTournyProfit.Checked)
                    myOptions.GphGraphTypes |= Options.GraphTypes.TournyProfit;

                myOptions.Save();
            }
        }

        /// <summary>
        /// This handler and the other Y and X axis handlers share one pattern: store the axis type,
        /// save, then reload only the winnings graph under a wait cursor.
        /// </summary>
        private void rbProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.GphYAxis = Options.YAxisType.Profit;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                        myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);

                this.Cursor = cursor;
            }
        }

        private void rbBBProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.GphYAxis = Options.YAxisType.BBProfit;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                        myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);

                this.Cursor = cursor;
            }
        }

        private void rbTime_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.GphXAxis = Options.XAxisType.DateTime;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                        myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);

                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// The rake flag is set or cleared on its own with |= and &amp;= ~, leaving any other
        /// GraphOptions bits unchanged, before the graph is reloaded.
        /// </summary>
        private void chkExcludeRake_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                if (chkExcludeRake.Checked)
                    myOptions.GphOptions |= Options.GraphOptions.ExcludeRake;
                else
                    myOptions.GphOptions &= ~Options.GraphOptions.ExcludeRake;

                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                        myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);

                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// Switches the X axis to hand count and reloads the graph with the current Y axis choice.
        /// </summary>
        private void rbHandsPlayed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.GphXAxis = Options.XAxisType.NumHands;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                LoadWinningsGraph(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                        myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID, myOptions.GphXAxis, myOptions.GphYAxis);

                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// Changing the hole card grouping reloads only the cards type list, not the rest of the
        /// display.
        /// </summary>
        private void rbSklanskyGrouping_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.CdsGroupingType = Options.CardDisplayGroupingType.Sklansky;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                PopulateCardsTypeList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                                myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);

                this.Cursor = cursor;
            }
        }

        private void rbStandardGrouping_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.CdsGroupingType = Options.CardDisplayGroupingType.Standard;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                PopulateCardsTypeList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                                myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);

                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// Changing the position grouping reloads only the position list.
        /// </summary>
        private void rbPosition_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.PosGroupingType = Options.PosDisplayGroupingType.Position;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                PopulatePositionList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, 
                                myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);

                this.Cursor = cursor;
            }
        }

        private void rbPositionType_CheckedChanged(object sender, EventArgs e)
        {
            if (this.processEventHandlers == true)
            {
                myOptions.PosGroupingType = Options.PosDisplayGroupingType.PositionType;
                myOptions.Save();

                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                PopulatePositionList(myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID,
                                myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);

                this.Cursor = cursor;
            }
        }
        #endregion
    }
}
