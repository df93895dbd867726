/*
 * Event handlers for a docking data window that shows poker statistics in several ObjectListView
 * grids and a ZedGraph winnings chart. Profit columns in the grids are coloured by the sign of
 * their value. Selecting a row passes that row's model object to a matching Populate...HandsList
 * method. Clicking a stat label opens or reuses a graph popup, and leaving the notes box saves or
 * deletes the player's notes. The graph checkboxes show or hide pairs of curves at fixed CurveList
 * positions (0–1, 2–3, 4–5), then rebuild and save the GphGraphTypes flags from all four
 * checkboxes.
 */
using System;
using Gios.Pdf;

using WeifenLuo.WinFormsUI.Docking;
using Tracker;
using Tracker.BLL;
using ZedGraph;
using System.Drawing.Printing;
using BrightIdeasSoftware;
using System.Windows.Forms;
using System.Drawing;

namespace RennoRex
{
    public partial class DataWindow : DockContent
    {
        /// <summary>
        /// Colours the seven profit columns of the sites grid: positive is green, negative is red,
        /// and exactly zero is black. Other columns are not touched. Each branch compares
        /// e.ColumnIndex with the column object's current Index, so the match follows the column
        /// rather than a fixed number.
        /// </summary>
        private void olvSites_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == olvColSiteProfit.Index)
            {
                // The cast assumes every row object in olvSites is a SiteStats, and any other
                // model type throws InvalidCastException. For example, a CashProfit of -12.5 takes
                // the second branch and paints the cell red.
                SiteStats s = (SiteStats)e.Model;
                if (s.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteBBProfit.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteChipProfit.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteWSDCash.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteWSDChip.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteWOSDCash.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColSiteWOSDChip.Index)
            {
                SiteStats s = (SiteStats)e.Model;
                if (s.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Applies the same sign-based colouring to the stakes grid, with each row cast to
        /// StakeStats.
        /// </summary>
        private void olvStakes_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == olvColStakesProfit.Index)
            {
                // For example, a CashProfit of 40 is greater than zero and turns the cell green,
                // while 0 falls through to the final branch and turns it black.
                StakeStats s = (StakeStats)e.Model;
                if (s.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakesBBProfit.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakesChipProfit.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakeWSDCash.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakeWSDChip.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakeWOSDCash.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColStakeWOSDChip.Index)
            {
                StakeStats s = (StakeStats)e.Model;
                if (s.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Applies the same sign-based colouring to the positions grid, with each row cast to
        /// PositionStats.
        /// </summary>
        private void olvPositions_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == olvColPosProfit.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosBBProfit.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosChipProfit.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosWSDCash.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosWSDChip.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosWOSDCash.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColPosWOSDChip.Index)
            {
                PositionStats s = (PositionStats)e.Model;
                if (s.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Tournament rows get no per-cell colouring, so their cells keep the list's default
        /// formatting.
        /// </summary>
        private void olvTournaments_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        /// <summary>
        /// Applies the same sign-based colouring to the opponents grid, with each row cast to
        /// OpponentStats.
        /// </summary>
        private void olvOpponents_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == olvColOppCashProfit.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppBBProfit.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppChipProfit.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppWSDCash.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppWSDChip.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppWOSDCash.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
            else if (e.ColumnIndex == olvColOppWOSDChip.Index)
            {
                OpponentStats s = (OpponentStats)e.Model;
                if (s.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
                else if (s.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
                else e.SubItem.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fills the positions hands list from the selected PositionStats.
        /// </summary>
        private void olvPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no row is selected, nothing is called, so the hands list keeps whatever it
            // showed before. When several rows are selected, only the first one is used.
            if (olvPositions.SelectedObjects.Count > 0)
            {
                PopulatePositionsHandsList((PositionStats)olvPositions.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Fills the opponents hands list from the first selected OpponentStats, and does nothing
        /// when the selection is empty.
        /// </summary>
        private void olvOpponents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvOpponents.SelectedObjects.Count > 0)
            {
                PopulateOpponentsHandsList((OpponentStats)olvOpponents.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Fills the sessions hands list from the first selected SessionStats, and does nothing
        /// when the selection is empty.
        /// </summary>
        private void olvSessions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvSessions.SelectedObjects.Count > 0)
            {
                PopulateSessionsHandsList((SessionStats)olvSessions.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// The hands grid holds HoleCardsStats rows, and the first selected row drives the
        /// hand-types hands list.
        /// </summary>
        private void olvHands_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvHands.SelectedObjects.Count > 0)
            {
                PopulateHandTypesHandsList((HoleCardsStats)olvHands.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Fills the stakes hands list from the first selected StakeStats, and does nothing when
        /// the selection is empty.
        /// </summary>
        private void olvStakes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvStakes.SelectedObjects.Count > 0)
            {
                PopulateStakesHandsList((StakeStats)olvStakes.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Fills the sites hands list from the first selected SiteStats, and does nothing when the
        /// selection is empty.
        /// </summary>
        private void olvSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvSites.SelectedObjects.Count > 0)
            {
                PopulateSitesHandsList((SiteStats)olvSites.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Unlike the other grids, the tournaments grid holds TournamentPlayer objects rather than
        /// a stats type, and the first selected one drives the tournaments hands list.
        /// </summary>
        private void olvTournaments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvTournaments.SelectedObjects.Count > 0)
            {
                PopulateTournamentsHandsList((TournamentPlayer)olvTournaments.SelectedObjects[0]);
            }
        }

        /// <summary>
        /// Supplies the tooltip text shown for a graph point. The text is the point's Tag converted
        /// to a string, or an empty string when the point has no Tag. A point tagged with a string
        /// therefore shows exactly that string.
        /// </summary>
        private string graphWinnings_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            if (curve.Points[iPt].Tag != null)
                return curve.Points[iPt].Tag.ToString();
            else
                return "";
        }

        /// <summary>
        /// Leaves menuStrip unchanged, so the graph keeps its standard context menu.
        /// </summary>
        private void graphWinnings_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

        }

        /// <summary>
        /// Opens the stats graph popup for the clicked label's stat, or adds the stat to the open
        /// popup when Ctrl is held.
        /// </summary>
        private void statsLabel_Click(object sender, EventArgs e)
        {
            // When no session statistics are loaded, the click is ignored.
            if (mySessionStats != null)
            {
                bool addFlag = false;
                // The equality test is exact, so Ctrl combined with Shift or Alt does not count as
                // Ctrl and a new popup is opened instead.
                if (ModifierKeys == Keys.Control) addFlag = true;
                // The sender must be a StatsLabel whose Tag text describes a curve. A label with a
                // null Tag throws at ToString.
                StatsGraphCurve statCurve = StatsGraphCurve.ParseStatGraphCurveObject(((StatsLabel)sender).Tag.ToString());

                // A new popup is created unless Ctrl is held and the existing popup is still
                // alive. Creating a new one only repoints sgPopup; the earlier window is not
                // closed here.
                if (!(addFlag) || sgPopup == null || sgPopup.IsDisposed) sgPopup = new StatsGraphPopup();
                else sgPopup.BringToFront();

                // StatsCol is assigned on every click, so a reused popup also receives the current
                // mySessionStats before the new curve is added.
                sgPopup.StatsCol = mySessionStats;

                sgPopup.AddNewStat(statCurve);

                sgPopup.Show();
            }
        }

        /// <summary>
        /// Saves the player's notes when the text box loses focus. Any non-empty text is saved,
        /// including whitespace only. Empty text marks the existing notes as deleted. myPlayer must
        /// be set before this handler runs.
        /// </summary>
        private void txtPlayerNotes_Leave(object sender, EventArgs e)
        {
            if (txtPlayerNotes.Text.Length > 0)
            {
                // A player with no notes gets a new PlayerNotes linked by PlayerID, so the saved
                // record belongs to this player.
                if (myPlayer.Notes == null)
                {
                    myPlayer.Notes = new PlayerNotes();
                    myPlayer.Notes.PlayerID = myPlayer.PlayerID;
                }

                myPlayer.Notes.Notes = txtPlayerNotes.Text;
                myPlayer.Notes.Save();
            }
            else
            {
                // When the box is empty and no notes exist, nothing is saved. When notes do exist,
                // they stay attached to myPlayer with IsDeleted set.
                if (myPlayer.Notes != null)
                {
                    myPlayer.Notes.IsDeleted = true;
                    myPlayer.Notes.Save();
                }
            }
        }

        /// <summary>
        /// Shows or hides the total profit curve pair and saves the selected graph types.
        /// </summary>
        private void chkTotalProfit_CheckedChanged(object sender, EventArgs e)
        {
            // When processEventHandlers is false, changing the checkbox changes neither the graph
            // nor the options. This lets the checkbox be set from code without writing options.
            if (processEventHandlers)
            {

                // Only Count > 0 is checked before index 1 is used, so curves must be added in
                // pairs where index 1 exists whenever index 0 does.
                if (graphWinnings.GraphPane.CurveList.Count > 0)
                {
                    graphWinnings.GraphPane.CurveList[0].IsVisible = chkTotalProfit.Checked;
                    graphWinnings.GraphPane.CurveList[1].IsVisible = chkTotalProfit.Checked;
                    // Only the first curve of the pair carries a legend label, and its text is
                    // restored from its Tag. An empty label keeps the hidden curve's legend entry
                    // blank.
                    if (chkTotalProfit.Checked) graphWinnings.GraphPane.CurveList[0].Label.Text = graphWinnings.GraphPane.CurveList[0].Tag.ToString();
                    else graphWinnings.GraphPane.CurveList[0].Label.Text = "";

                    // The control is redrawn so the visibility change shows immediately.
                    graphWinnings.Refresh();
                }

                // The flags are reset to zero and then built again from all four checkboxes, so
                // the saved value reflects every box, not only the one that changed. For example,
                // with Total and WOSD checked, the result is TotalProfit | WOSDProfit.
                myOptions.GphGraphTypes = (Options.GraphTypes)0;
                if (chkTotalProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TotalProfit;
                if (chkWSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WSDProfit;
                if (chkWOSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WOSDProfit;
                if (chkTournyProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TournyProfit;
                // Saving here means the graph choices are kept whenever any of these boxes
                // changes.
                myOptions.Save();
            }
        }

        /// <summary>
        /// Shows or hides the WSD profit curve pair at indices 2 and 3, and saves the graph types.
        /// </summary>
        private void chkWSDProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (processEventHandlers)
            {

                // Count > 2 guards index 2, and index 3 is assumed to exist as the second curve of
                // the pair.
                if (graphWinnings.GraphPane.CurveList.Count > 2)
                {
                    graphWinnings.GraphPane.CurveList[2].IsVisible = chkWSDProfit.Checked;
                    graphWinnings.GraphPane.CurveList[3].IsVisible = chkWSDProfit.Checked;

                    // As with the total profit curve, only index 2 gets its legend text back from
                    // its Tag.
                    if (chkWSDProfit.Checked) graphWinnings.GraphPane.CurveList[2].Label.Text = graphWinnings.GraphPane.CurveList[2].Tag.ToString();
                    else graphWinnings.GraphPane.CurveList[2].Label.Text = "";

                    graphWinnings.Refresh();
                }

                // The flags are rebuilt from all four checkboxes in the same way as the total
                // profit handler, so the stored value does not depend on which box raised the
                // event.
                myOptions.GphGraphTypes = (Options.GraphTypes)0;
                if (chkTotalProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TotalProfit;
                if (chkWSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WSDProfit;
                if (chkWOSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WOSDProfit;
                if (chkTournyProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TournyProfit;
                myOptions.Save();

            }
        }

        /// <summary>
        /// Shows or hides the WOSD profit curve pair at indices 4 and 5, and saves the graph types.
        /// </summary>
        private void chkWOSDProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (processEventHandlers)
            {

                // Count > 4 guards index 4, and index 5 is assumed to be its paired curve. With
                // only the total and WSD pairs present, Count is 4 and the graph is not touched.
                if (graphWinnings.GraphPane.CurveList.Count > 4)
                {
                    graphWinnings.GraphPane.CurveList[4].IsVisible = chkWOSDProfit.Checked;
                    graphWinnings.GraphPane.CurveList[5].IsVisible = chkWOSDProfit.Checked;

                    // Only index 4 gets its legend text back from its Tag, and its pair partner
                    // stays unlabelled.
                    if (chkWOSDProfit.Checked) graphWinnings.GraphPane.CurveList[4].Label.Text = graphWinnings.GraphPane.CurveList[4].Tag.ToString();
                    else graphWinnings.GraphPane.CurveList[4].Label.Text = "";

                    graphWinnings.Refresh();
                }

                // The flags are rebuilt from all four checkboxes and then saved, the same as in
                // the other profit handlers.
                myOptions.GphGraphTypes = (Options.GraphTypes)0;
                if (chkTotalProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TotalProfit;
                if (chkWSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WSDProfit;
                if (chkWOSDProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.WOSDProfit;
                if (chkTournyProfit.Checked) myOptions.GphGraphTypes |= Options.GraphTypes.TournyProfit;
                myOptions.Save();

            }
        }
    }
}
