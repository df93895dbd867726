/*
 * Fills the per-row hand and tournament views of the data window. Each hands method takes the
 * stats row the user picked and asks a collection factory for that row's hands, narrowed by the
 * filters held in myOptions. It then gives the result to the matching display list. Tournament
 * rows instead load a stage graph and a ranking table.
 */
using WeifenLuo.WinFormsUI.Docking;
using BrightIdeasSoftware;
using Tracker.BLL;
using System.Windows.Forms;
using PokerHandOdds;
using System.Drawing.Drawing2D;

using JacksonSoft;

namespace RennoRex
{
public partial class DataWindow : DockContent
{
    #region Opponent Stats Code

    /// <summary>
    /// The opponent comes from the chosen row, so the opponent filter in myOptions is not passed
    /// here; the other filters are.
    /// </summary>
    private void PopulateOpponentsHandsList(OpponentStats opponentStats)
    {
        HandPlayerCollection handCol = HandPlayerCollection.CreateByOpponent(
            myOptions.FltPlayerID, opponentStats.OpponentID,
            myOptions.FltStartDate, myOptions.FltEndDate,
            myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID);
        opponentsHandsDisplayList.HandObjects = handCol;
    }

    #endregion
    #region Session Stats Code

    private void PopulateSessionsHandsList(SessionStats sessionStats)
    {
        HandPlayerCollection handCol = HandPlayerCollection.CreateBySession(myOptions.FltPlayerID,
            sessionStats.SessionID, myOptions.FltStartDate, myOptions.FltEndDate,
            myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID,
            myOptions.FltOpponentID);
        sessionHandsDisplayList.HandObjects = handCol;
    }

    #endregion
    #region Stakes Stats Code

    private void PopulateStakesHandsList(StakeStats stakeStats)
    {
        HandPlayerCollection handCol = HandPlayerCollection.CreateByStakes(myOptions.FltPlayerID, stakeStats.SmallBlind,
            stakeStats.BigBlind, myOptions.FltStartDate, myOptions.FltEndDate,
            myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID,myOptions.FltOpponentID);
        stakesHandsDisplayList.HandObjects = handCol;
    }

    #endregion
    #region Site Stats Code

    /// <summary>
    /// The site comes from the chosen row, so myOptions.FltSiteID is not passed; the opponent
    /// filter still is.
    /// </summary>
    private void PopulateSitesHandsList(SiteStats siteStats)
    {
        HandPlayerCollection handCol = HandPlayerCollection.CreateBySite(myOptions.FltPlayerID, siteStats.SiteID,
                myOptions.FltStartDate,myOptions.FltEndDate, myOptions.FltGameTypeID,
                myOptions.FltRingTypeID,myOptions.FltOpponentID);
        siteHandsDisplayList.HandObjects = handCol;
    }

    #endregion
    #region Tournaments Stats Code

    /// <summary>
    /// Tournament rows show a stage graph and a ranking table rather than a hand list.
    /// </summary>
    private void PopulateTournamentsHandsList(TournamentPlayer tournamentPlayer)
    {
        tournyStageGraph.LoadGraph(tournamentPlayer);
        PopulateTournamentRankingList(tournamentPlayer);
    }

    private void PopulateTournamentRankingList(TournamentPlayer tournamentPlayer)
    {
        TournamentPlayerCollection col =
            TournamentPlayerCollection.CreateByTournament(tournamentPlayer.TournamentID);
        // A null or empty result returns without calling SetObjects, so the table keeps whatever
        // rows it showed before.
        if (col != null && col.Count > 0)
        {
            // Sorting before binding makes the rows appear in ranking order.
            col.SortByRanking();
            olvTournyPositions.SetObjects(col);
        }
    }

    #endregion

}

}
