/*
 * Fills the pages of a player statistics window and draws its winnings graph. Each Populate method
 * takes the same filter (date range, site, game type, ring type, opponent), asks a Tracker.BLL
 * collection factory for that player's rows, keeps the result in a form field and hands it to a
 * list view. PopulateSummaryPage loads no session rows of its own: it totals whatever
 * PopulateSessionList last stored in mySessionStats, so the session list should be loaded with the
 * same filter first, while tournament totals are fetched directly. LoadWinningsGraph turns cash
 * hands and tournaments into running-total series, and AddCurveToGraph plots each series as a line
 * curve plus a marker-only curve. Two helpers set a label's text and colour by the sign of its
 * value.
 */
using System;
using ZedGraph;
using Tracker.BLL;

namespace RennoRex
{
    public partial class DataWindow : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Stats Page Code
        /// <summary>
        /// Session percentages are combined as hand-weighted averages: each is multiplied by its
        /// session's hand count, summed, then divided by total hands. For example, 20% over 100
        /// hands and 30% over 300 hands give (2000 + 9000) / 400 = 27.5%.
        /// </summary>
        private void PopulateSummaryPage(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            // With no player selected, the else branch resets every label to empty, zero or "n/a".
            if (myPlayer != null)
            {
                // General / Cash Games
                decimal cgTotalProfitNumHands = 0;
                double hsNumHands = 0;     // Must be double for calcs to work
                decimal totalProfit = 0;
                decimal totalRake = 0;
                // The two starting values are sentinels that the first cash session replaces. They
                // are only displayed when at least one cash hand exists, so they never reach a
                // label.
                decimal BestSession = new decimal(-99999999.99);
                decimal WorstSession = new decimal(999999999.99);
                // Holds the sum of big blind times hands until the cash loop ends, then becomes
                // the hand-weighted average big blind.
                decimal TotalBigBlinds = 0;
                decimal BBProfit = 0;
                // HS
                double hsVPIP = 0;
                double hsRPF = 0;
                double hsSawFlop = 0;
                double h3Bet = 0;
                double hsWSD = 0;
                double hsWSDWon = 0;
                double h4Bet = 0;
                double hsLimp = 0;
                double hsColdCall = 0;
                double hsAllIn = 0;
                double hsAllInSuccess = 0;
                double hsWOSDWon = 0;
                double hsStealAttempt = 0;
                double hsStealSuccess = 0;
                // These three counts are summed directly rather than weighted by hands, because
                // they feed plain ratios below.
                int countPFAction = 0;
                int countPFAggAction = 0;
                int countPFAllAction = 0;
                decimal WSDCashProfit = 0;
                decimal WSDChipProfit = 0;
                decimal WOSDCashProfit = 0;
                decimal WOSDChipProfit = 0;

                lblName.Text = myPlayer.Name;

                // Every session counts toward the hand-weighted stats, whatever its game type;
                // only sessions of game type 1 feed the cash totals.
                foreach (SessionStats sessionStat in mySessionStats)
                {
                    hsLimp += sessionStat.Limp * sessionStat.NumHands;
                    hsColdCall += sessionStat.ColdCall * sessionStat.NumHands;
                    hsSawFlop += sessionStat.SawFlop * sessionStat.NumHands;
                    hsRPF += sessionStat.RPF * sessionStat.NumHands;
                    h3Bet += sessionStat.ThreeBet * sessionStat.NumHands;
                    hsWSD += sessionStat.WSD * sessionStat.NumHands;
                    hsWSDWon += sessionStat.WSDWon * sessionStat.NumHands;
                    h4Bet += sessionStat.FourBet * sessionStat.NumHands;
                    hsAllIn += sessionStat.AllIn * sessionStat.NumHands;
                    hsAllInSuccess += sessionStat.AllInSuccess * sessionStat.NumHands;
                    hsWOSDWon += sessionStat.WOSDWon * sessionStat.NumHands;
                    hsVPIP += sessionStat.VPIP * sessionStat.NumHands;
                    hsStealAttempt += sessionStat.StealAttempt * sessionStat.NumHands;
                    hsStealSuccess += sessionStat.StealSuccess * sessionStat.NumHands;
                    // Call, bet-or-raise and total action counts later give aggression as bets per
                    // call and as a share of all actions.
                    countPFAction += sessionStat.CallCount;
                    countPFAggAction += sessionStat.BetOrRaiseCount;
                    countPFAllAction += sessionStat.TotalActionsCount;
                    // Showdown and non-showdown profits are plain sums, shown as totals rather
                    // than per hand.
                    WSDCashProfit += sessionStat.WSDCashProfit;
                    WSDChipProfit += sessionStat.WSDChipProfit;
                    WOSDCashProfit += sessionStat.WOSDCashProfit;
                    WOSDChipProfit += sessionStat.WOSDChipProfit;

                    // Total hands of every game type; the divisor for all the hand-weighted
                    // percentages.
                    hsNumHands += sessionStat.NumHands;
                    // Do CG specific calcs
                    if (sessionStat.GameTypeID == 1)
                    {
                        // Game type 1 is handled as cash here, matching LoadWinningsGraph, which
                        // loads cash hands with game type 1.
                        cgTotalProfitNumHands += sessionStat.NumHands;
                        totalProfit += sessionStat.CashProfit;
                        totalRake += sessionStat.Rake;
                        TotalBigBlinds += sessionStat.BigBlind * sessionStat.NumHands;
                        BBProfit += sessionStat.BBProfit / sessionStat.NumHands / 100;

                        // Best and worst are compared on whole-session cash profit, not per hand.
                        if (sessionStat.CashProfit > BestSession)
                        {
                            BestSession = sessionStat.CashProfit;
                        }
                        if (sessionStat.CashProfit < WorstSession)
                        {
                            WorstSession = sessionStat.CashProfit;
                        }
                    }
                }

                // Set CG labels
                lblCGNumHands.Text = cgTotalProfitNumHands.ToString();
                // Total profit is always shown, so with no cash hands it reads "$0" in black.
                FormatCashValueLabel(lblCGProfit, true, totalProfit);

                if (cgTotalProfitNumHands > 0)
                {
                    // Turns the weighted big-blind sum into an average. Sessions at 1.00 over 100
                    // hands and 2.00 over 300 hands give (100 + 600) / 400 = 1.75.
                    TotalBigBlinds = TotalBigBlinds / cgTotalProfitNumHands;
                    lblCGRake.Text = "$" + totalRake.ToString("n2");
                    // Profit per 100 hands: $50 over 400 hands gives 50 / 400 × 100 = $12.5.
                    FormatCashValueLabel(lblCGProfit100, true, ((totalProfit / cgTotalProfitNumHands) * 100));
                    // Profit in average big blinds per 100 hands: $50 / 1.75 / 400 × 100 ≈ 7.14.
                    FormatValueLabel(lblCGBBProfit100, true, ((totalProfit / TotalBigBlinds) / cgTotalProfitNumHands) * 100);
                }
                else
                {
                    FormatCashValueLabel(lblCGProfit100, false, 0);
                    FormatValueLabel(lblCGBBProfit100, false, 0);
                    lblCGRake.Text = "n/a";
                }

                // Best and worst only show when cash hands exist, so the sentinel values never
                // appear.
                if (mySessionStats.Count > 0 && cgTotalProfitNumHands > 0)
                {
                    FormatCashValueLabel(lblCGBestSession, true, BestSession);
                    FormatCashValueLabel(lblCGWorstSession, true, WorstSession);
                }
                else
                {
                    FormatCashValueLabel(lblCGBestSession, false, 0);
                    FormatCashValueLabel(lblCGWorstSession, false, 0);
                }

                // Set HS Labels
                if (hsNumHands > 0)
                {
                    // Each weighted sum over total hands gives the average percentage, printed
                    // with two decimals and a % sign.
                    lblHSVPIP.Text = (hsVPIP / hsNumHands).ToString("n2") + "%";
                    lblHSRPF.Text = (hsRPF / hsNumHands).ToString("n2") + "%";
                    lblHS3Bet.Text = (h3Bet / hsNumHands).ToString("n2") + "%";
                    // Aggression is bets or raises per call, not a percentage: 30 raises and 20
                    // calls give 1.50. The frequency divides by all actions: 30 of 120 gives
                    // 25.00%. Each falls back to "n/a" when its divisor is zero.
                    if (countPFAction > 0) lblHSPFAgg.Text = ((double)countPFAggAction / (double)countPFAction).ToString("n2"); else lblHSPFAgg.Text = "n/a";
                    if (countPFAllAction > 0) lblHSPFAggFreq.Text = (((double)countPFAggAction / (double)countPFAllAction) * 100).ToString("n2") + "%"; else lblHSPFAggFreq.Text = "n/a";                    
                    lblHSSawFlop.Text = (hsSawFlop / hsNumHands).ToString("n2") + "%";
                    lblHSWinSD.Text = (hsWSDWon / hsNumHands).ToString("n2") + "%";
                    lblHSWSD.Text = (hsWSD / hsNumHands).ToString("n2") + "%";
                    lblHSLimp.Text = (hsLimp / hsNumHands).ToString("n2") + "%";
                    lblHSColdCall.Text = (hsColdCall / hsNumHands).ToString("n2") + "%";
                    lblHSAllIn.Text = (hsAllIn / hsNumHands).ToString("n2") + "%";
                    lblHSAllInWin.Text = (hsAllInSuccess / hsNumHands).ToString("n2") + "%";
                    lblHSWWOSD.Text = (hsWOSDWon / hsNumHands).ToString("n2") + "%";
                    lblHSStealAttempt.Text = (hsStealAttempt / hsNumHands).ToString("n2") + "%";
                    lblHSStealSuccess.Text = (hsStealSuccess / hsNumHands).ToString("n2") + "%";
                    lblHS4Bet.Text = (h4Bet / hsNumHands).ToString("n2") + "%";
                    // Cash profits go through the money formatter and chip profits through the
                    // plain one, so only the cash pair gets a $ sign.
                    FormatCashValueLabel(lblHSWSDCashProfitWin, true, WSDCashProfit);
                    FormatValueLabel(lblHSWSDChipProfitWin, true, WSDChipProfit);
                    FormatCashValueLabel(lblHSWOSDCashProfit, true, WOSDCashProfit);
                    FormatValueLabel(lblHSWOSDChipProfit, true, WOSDChipProfit);
                }
                else
                {
                    // No hands in range: every hand stat reads "n/a" rather than dividing by zero.
                    lblHSVPIP.Text = "n/a";
                    lblHSRPF.Text = "n/a";
                    lblHS3Bet.Text = "n/a";
                    lblHSPFAgg.Text = "n/a";
                    lblHSPFAggFreq.Text = "n/a";
                    lblHSSawFlop.Text = "n/a";
                    lblHSWinSD.Text = "n/a";
                    lblHSWSD.Text = "n/a";
                    lblHSLimp.Text = "n/a";
                    lblHSColdCall.Text = "n/a";
                    lblHSAllIn.Text = "n/a";
                    lblHSAllInWin.Text = "n/a";
                    lblHSWWOSD.Text = "n/a";
                    lblHSStealAttempt.Text = "n/a";
                    lblHSStealSuccess.Text = "n/a";
                    lblHS4Bet.Text = "n/a";
                    FormatCashValueLabel(lblHSWSDCashProfitWin, false, 0);
                    FormatValueLabel(lblHSWSDChipProfitWin, false, 0);
                    FormatCashValueLabel(lblHSWOSDCashProfit, false, 0);
                    FormatValueLabel(lblHSWOSDChipProfit, false, 0);
                }

                // Check that data exists for below to prevent exceptions
                if (myPlayer.Notes == null)
                {
                    // These calls replace a null collection with a new one on the player itself,
                    // so they also change myPlayer while displaying it.
                    myPlayer.CreatePlayerNotes();
                }
                if (myPlayer.Aliases == null)
                {
                    myPlayer.CreatePlayerAliasCollection();
                }
                if (myPlayer.PlayerSites == null)
                {
                    myPlayer.CreatePlayerSiteCollection();
                }

                // Tournament
                myTournyStats = TournamentStats.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
                // Null from the factory means no tournament data: tournament labels drop to zeros
                // and the overall total equals cash profit alone.
                if (myTournyStats != null)
                {
                    // Net tournament result is minus stake, minus rake, plus winnings, plus
                    // bounties. Stake 100, rake 10, winnings 250 and bounties 20 give 160.
                    decimal totalT = 0;
                    // The warning shows whenever the tournament figures are flagged as incomplete.
                    lblTournamentStatsNotCompleteWarning.Visible = !myTournyStats.CompleteStats;

                    lblTNumEntered.Text = myTournyStats.NumEntered.ToString();
                    lblTNumWon.Text = myTournyStats.NumWon.ToString();
                    
                    // A missing best finish reads "Unknown"; missing money amounts below read "0"
                    // with no $ sign and add nothing to the net.
                    if (myTournyStats.BestFinish.HasValue)
                        lblTBestFinish.Text = myTournyStats.BestFinish.Value.ToString();
                    else
                        lblTBestFinish.Text = "Unknown";

                    if (myTournyStats.StakePaid.HasValue)
                    {
                        totalT = totalT - myTournyStats.StakePaid.Value;
                        lblTStakePaid.Text = "$" + myTournyStats.StakePaid.Value.ToString("n2");
                    }
                    else lblTStakePaid.Text = "0";

                    if (myTournyStats.RakePaid.HasValue)
                    {
                        totalT = totalT - myTournyStats.RakePaid.Value;
                        lblTRakePaid.Text = "$" + myTournyStats.RakePaid.Value.ToString("n2");
                    }
                    else lblTRakePaid.Text = "0";

                    if (myTournyStats.Winnings.HasValue)
                    {
                        totalT = totalT + myTournyStats.Winnings.Value;
                        lblTWinnings.Text = "$" + myTournyStats.Winnings.Value.ToString("n2");
                    }
                    else lblTWinnings.Text = "0";

                    if (myTournyStats.NumBountiesWon.HasValue)
                        lblTNumBounties.Text = myTournyStats.NumBountiesWon.Value.ToString();
                    else
                        lblTNumBounties.Text = "n/a";

                    if (myTournyStats.BountyWon.HasValue)
                    {
                        totalT = totalT + myTournyStats.BountyWon.Value;
                        lblTBounties.Text = "$" + myTournyStats.BountyWon.Value.ToString("n2");
                    }
                    else lblTBounties.Text = "0";

                    FormatCashValueLabel(lblTProfit, true, totalT);

                    // Overall profit is tournament net plus the cash total from the session loop,
                    // e.g. 160 + 50 = $210.
                    FormatCashValueLabel(lblTotalProfit, true, totalT + totalProfit);
                }
                else
                {
                    // The warning is hidden when no tournament data exists.
                    lblTournamentStatsNotCompleteWarning.Visible = false;
                    lblTNumEntered.Text = "0";
                    lblTNumWon.Text = "0";
                    lblTBestFinish.Text = "N/A";
                    lblTStakePaid.Text = "0";
                    lblTRakePaid.Text = "0";
                    lblTWinnings.Text = "0";
                    lblTNumBounties.Text = "0";
                    lblTBounties.Text = "0";
                    FormatCashValueLabel(lblTProfit, false, 0);
                    // The overall total still shows as data here, holding only cash profit.
                    FormatCashValueLabel(lblTotalProfit, true, totalProfit);
                }

                // General
                lblGenSite.Text = CreateSitesString(myPlayer);
                lblAliases.Text = CreateAliasesString(myPlayer);                         // Need to combine all the aliases into one string
                txtPlayerNotes.Text = (myPlayer.Notes != null) ? myPlayer.Notes.Notes : "";                       // Load the notes into the note box
            }
            else
            {
                // CG
                lblName.Text = "";
                // Player-less state: counts read "0" and derived values read "n/a".
                lblCGNumHands.Text = "0";
                lblCGRake.Text = "n/a";
                FormatCashValueLabel(lblCGProfit, false, 0);
                FormatCashValueLabel(lblCGProfit100, false, 0);
                FormatCashValueLabel(lblCGBBProfit100, false, 0);
                FormatCashValueLabel(lblCGBestSession, false, 0);
                FormatCashValueLabel(lblCGWorstSession, false, 0);
                FormatCashValueLabel(lblHSWSDCashProfitWin, false, 0);
                FormatValueLabel(lblHSWSDChipProfitWin, false, 0);
                FormatCashValueLabel(lblHSWOSDCashProfit, false, 0);
                FormatValueLabel(lblHSWOSDChipProfit, false, 0);

                // HS
                lblHSVPIP.Text = "n/a";
                lblHSRPF.Text = "n/a";
                lblHS3Bet.Text = "n/a";
                lblHSPFAgg.Text = "n/a";
                lblHSPFAggFreq.Text = "n/a";
                lblHSSawFlop.Text = "n/a";
                lblHSWinSD.Text = "n/a";
                lblHSWSD.Text = "n/a";
                lblHSLimp.Text = "n/a";
                lblHSColdCall.Text = "n/a";
                lblHSAllIn.Text = "n/a";
                lblHSAllInWin.Text = "n/a";
                lblHSWWOSD.Text = "n/a";
                lblHSStealAttempt.Text = "n/a";
                lblHSStealSuccess.Text = "n/a";
                lblHS4Bet.Text = "n/a";

                // T
                lblTNumEntered.Text = "0";
                // Here the tournament fields read "n/a", while the branch above, with no
                // tournament data, shows "0".
                lblTNumWon.Text = "n/a";
                lblTBestFinish.Text = "n/a";
                lblTStakePaid.Text = "n/a";
                lblTRakePaid.Text = "n/a";
                lblTWinnings.Text = "n/a";
                lblTNumBounties.Text = "n/a";
                lblTBounties.Text = "n/a";
                FormatCashValueLabel(lblTProfit, false, 0);
                FormatCashValueLabel(lblTotalProfit, false, 0);
                lblTournamentStatsNotCompleteWarning.Visible = false;

                // G
                lblGenSite.Text = "";
                lblAliases.Text = "";
                txtPlayerNotes.Text = "";
            }
        }

        /// <summary>
        /// Writes a number with at most two decimals and no trailing zeros ("0.##"): 1.5 shows
        /// "1.5", 2 shows "2", -3.456 shows "-3.46". Colour is green above zero, red below and
        /// black at zero. With hasData false, the label reads "n/a" in black and value is ignored.
        /// </summary>
        private void FormatValueLabel(System.Windows.Forms.Label thisLabel, bool hasData, decimal value)
        {
            if (hasData)
            {
                if (value > 0)
                {
                    thisLabel.Text = String.Format("{0:0.##}", value); ;
                    thisLabel.ForeColor = System.Drawing.Color.Green;
                }
                else if (value < 0)
                {
                    thisLabel.Text = String.Format("{0:0.##}", value); ;
                    thisLabel.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    thisLabel.Text = String.Format("{0:0.##}", value); ;
                    thisLabel.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                thisLabel.Text = "n/a";
                thisLabel.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Same as FormatValueLabel, but with a dollar sign. Because of "0.##", 12.50 shows
        /// "$12.5", not "$12.50".
        /// </summary>
        private void FormatCashValueLabel(System.Windows.Forms.Label thisLabel, bool hasData, decimal value)
        {
            if (hasData)
            {
                if (value > 0)
                {
                    thisLabel.Text = "$" + String.Format("{0:0.##}", value);
                    thisLabel.ForeColor = System.Drawing.Color.Green;
                }
                else if (value < 0)
                {
                    // The sign goes before the $: -12.5 becomes "-$12.5", using the absolute value
                    // inside the format.
                    thisLabel.Text = "-$" + String.Format("{0:0.##}", Math.Abs(value));
                    thisLabel.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    thisLabel.Text = "$" + String.Format("{0:0.##}", value);
                    thisLabel.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                thisLabel.Text = "n/a";
                thisLabel.ForeColor = System.Drawing.Color.Black;
            }
        }

        #endregion

        #region Cards Page Code
        /// <summary>
        /// The grouping radio buttons pick the factory and also rebind the first column, so one
        /// column shows either the card text or the group name. If neither button is checked,
        /// nothing is reloaded and myHoleCardsStats keeps its previous rows.
        /// </summary>
        private void PopulateCardsTypeList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (rbStandardGrouping.Checked)
            {
                // The stored collection is the one the hands drill-down reads its keys from, so
                // the grouping here and in PopulateHandTypesHandsList must agree.
                myHoleCardsStats = HoleCardsStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
                olvColHands.Text = "Hand";
                olvColHands.AspectName = "Cards";
                olvHands.SetObjects(myHoleCardsStats);
            }
            else if (rbSklanskyGrouping.Checked)
            {
                myHoleCardsStats = HoleCardsStatsCollection.CreateBySklansky(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
                olvColHands.Text = "Group";
                olvColHands.AspectName = "SklanskyName";
                olvHands.SetObjects(myHoleCardsStats);
            }
        }

        #endregion

        #region Positions Page Code
        /// <summary>
        /// Chooses per-position or per-position-type rows; both fill the same list. If neither
        /// button is checked, the previous rows stay.
        /// </summary>
        private void PopulatePositionList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            if (rbPosition.Checked)
            {
                myPositionStats = PositionStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
                olvPositions.SetObjects(myPositionStats);
            }
            else if (rbPositionType.Checked)
            {
                myPositionStats = PositionStatsCollection.CreateByType(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
                olvPositions.SetObjects(myPositionStats);
            }
        }

        #endregion

        #region Opponents Page Code

        /// <summary>
        /// Times the data load and writes the time to the console; the timing has no effect on what
        /// is shown.
        /// </summary>
        private void PopulateOpponentsList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            myOpponentStats = OpponentStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            stopWatch.Stop();
            System.Console.WriteLine("OpponentStats Data Access : {0}ms", stopWatch.ElapsedMilliseconds);
            olvOpponents.SetObjects(myOpponentStats);
        }

        #endregion

        #region Sessions Page Code

        /// <summary>
        /// Besides filling the list, this sets mySessionStats, the data PopulateSummaryPage totals.
        /// </summary>
        private void PopulateSessionList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            mySessionStats = SessionStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            olvSessions.SetObjects(mySessionStats);
        }

        #endregion

        #region Stakes Tab Code

        /// <summary>
        /// Loads per-stake rows for the filter and binds them to the stakes list.
        /// </summary>
        private void PopulateStakeList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            myStakeStats = StakeStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            olvStakes.SetObjects(myStakeStats);
        }

        #endregion

        #region Sites Tab Code

        /// <summary>
        /// Loads per-site rows for the filter and binds them to the sites list.
        /// </summary>
        private void PopulateSiteList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            mySiteStats = SiteStatsCollection.Create(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            olvSites.SetObjects(mySiteStats);
        }

        #endregion

        #region Tournaments Page Code

        /// <summary>
        /// Loads the player's tournament entries for the filter and binds them to the tournaments
        /// list.
        /// </summary>
        private void PopulateTournamentList(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID)
        {
            myTournamentPlayerCollection = TournamentPlayerCollection.CreateByPlayer(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            olvTournaments.SetObjects(myTournamentPlayerCollection);
        }

        #endregion

        #region Winnings Page Code
        /// <summary>
        /// Builds four series (total, showdown, non-showdown and tournaments) and plots each
        /// through AddCurveToGraph.
        /// </summary>
        private void LoadWinningsGraph(DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID, Options.XAxisType xAxisType, Options.YAxisType yAxisType)
        {
            // gameTypeID is tested as a bit flag: -1 means all types, and bit 1 selects cash
            // games; only then are cash hands loaded, always with game type 1. Otherwise there
            // are none.
            if (gameTypeID == -1 || (gameTypeID & 1) > 0)
            {
                // Passes 1 as the game type whatever the filter held, so only cash hands come
                // back.
                myProfitCol = HandPlayerCollection.CreateByPlayer(myPlayer.PlayerID, startDate, endDate, siteID, 1, ringTypeID, opponentID);
            }
            else myProfitCol = null;
            // Tournaments use the filter's game type as given, unlike the cash query above.
            TournamentPlayerCollection tournyProfitCol = TournamentPlayerCollection.CreateByPlayer(myPlayer.PlayerID, startDate, endDate, siteID, gameTypeID, ringTypeID, opponentID);
            // The returned pane receives every curve and is attached to the graph control at the
            // end.
            GraphPane graphPane = InitialiseWinningsGraph(xAxisType, yAxisType);

            
            // With the box checked, rake is added back to cash profit (-5.00 with 0.50 rake
            // becomes -4.50) and left out of tournament cost.
            bool ignoreRake = chkExcludeRake.Checked;


            // Needed for cash game
            TotalProfitCollection tpcTotalProfit = new TotalProfitCollection();
            // The total series gets both cash hands and tournaments; the showdown and non-showdown
            // series get cash hands only.
            TotalProfitCollection tpcWSDProfit = new TotalProfitCollection();
            TotalProfitCollection tpcWOSDProfit = new TotalProfitCollection();

            // Calculate Cash Game Totals
            if (myProfitCol != null && myProfitCol.Count > 0)
            {
                // An index loop lets each hand look at the next row, so the session-end test
                // depends on the rows of one session being next to each other.
                for (int i = 0; i < myProfitCol.Count; i++)
                {
                    HandPlayer handPlayer = (HandPlayer)myProfitCol[i];

                    // Hands of any other game type add no point to any series.
                    if (handPlayer.GameTypeID == 1) // cash
                    {
                        // A hand ends a session when the next row's session differs, and the last
                        // hand of the whole list ends one too.
                        bool endOfSessionProfit = (i == myProfitCol.Count - 1 || ((HandPlayer)myProfitCol[i + 1]).SessionID != handPlayer.SessionID) ? true : false;
                        // This text goes on each point as its tag, together with the blinds of
                        // that hand.
                        string cgDetails = "Cash Game\n";
                        cgDetails = cgDetails + "SB : $" + handPlayer.SmallBlindAmount.ToString("n2");
                        cgDetails = cgDetails + " BB : $" + handPlayer.BigBlindAmount.ToString("n2");

                        // Create session total
                        TotalProfit tp = new TotalProfit();
                        tp.PlayerName = handPlayer.PlayerName;
                        tp.Date = handPlayer.StartTime;
                        // Big-blind profit divides by that hand's big blind: 3.00 won at a 0.50
                        // big blind is 6 big blinds.
                        tp.Profit = ignoreRake ? handPlayer.Profit+handPlayer.Rake : handPlayer.Profit;
                        tp.BBProfit = ignoreRake ? (handPlayer.Profit + handPlayer.Rake)/handPlayer.BigBlindAmount : handPlayer.Profit/handPlayer.BigBlindAmount;
                        // Each cash entry stands for one hand, so the hands axis advances by one
                        // per entry.
                        tp.NumHands = 1;
                        tp.Details = cgDetails;
                        tp.IsEndOfSession = endOfSessionProfit;
                        tpcTotalProfit.Add(tp);

                        // WSD Profit Calcs
                        TotalProfit wsdProfit = new TotalProfit();
                        wsdProfit.PlayerName = handPlayer.PlayerName;
                        wsdProfit.Date = handPlayer.StartTime;
                        // Every hand adds an entry to both showdown series, with zero profit on
                        // the side it doesn't belong to. This keeps both series' hand counts, and
                        // so their x positions, matched to the total series.
                        if (handPlayer.WentToShowdown == true)
                        {
                            wsdProfit.Profit = ignoreRake ? handPlayer.Profit + handPlayer.Rake : handPlayer.Profit;
                            wsdProfit.BBProfit = ignoreRake ? (handPlayer.Profit + handPlayer.Rake)/handPlayer.BigBlindAmount : handPlayer.Profit/handPlayer.BigBlindAmount;
                        }
                        else
                        {
                            wsdProfit.Profit = 0;
                            wsdProfit.BBProfit = 0;
                        }
                        wsdProfit.NumHands = 1;
                        wsdProfit.Details = cgDetails;
                        wsdProfit.IsEndOfSession = endOfSessionProfit;
                        tpcWSDProfit.Add(wsdProfit);

                        // WOSD Profit Calcs
                        TotalProfit wosdProfit = new TotalProfit();
                        wosdProfit.PlayerName = handPlayer.PlayerName;
                        wosdProfit.Date = handPlayer.StartTime;
                        // The mirror of the showdown series: only hands that didn't reach showdown
                        // carry profit.
                        if (handPlayer.WentToShowdown == true)
                        {
                            wosdProfit.Profit = 0;
                            wosdProfit.BBProfit = 0;
                        }
                        else
                        {
                            wosdProfit.Profit = ignoreRake ? handPlayer.Profit + handPlayer.Rake : handPlayer.Profit;
                            wosdProfit.BBProfit = ignoreRake ? (handPlayer.Profit + handPlayer.Rake)/handPlayer.BigBlindAmount : handPlayer.Profit/handPlayer.BigBlindAmount;
                        }
                        wosdProfit.NumHands = 1;
                        wosdProfit.Details = cgDetails;
                        wosdProfit.IsEndOfSession = endOfSessionProfit;
                        tpcWOSDProfit.Add(wosdProfit);
                    }
                }
            }

            // Calculate Tournament Totals
            TotalProfitCollection tpcTourneyProfit = new TotalProfitCollection();
            // One entry per tournament, dated at its finish, counting all its hands at once and
            // always marked as a session end, so each tournament gets a marker.
            foreach (TournamentPlayer tournamentPlayer in tournyProfitCol)
            {
                // Reads, for example, "Tournament ($10.00 + $1.00 + $5.00)\nPlaced : 3"; the
                // bounty part and the place only appear when present.
                string tDetails = "Tournament ($" + tournamentPlayer.Stake.ToString("n2");
                tDetails = tDetails + " + $" + tournamentPlayer.Rake.ToString("n2");
                if (tournamentPlayer.BountyAmt.HasValue) tDetails = tDetails + " + $" + tournamentPlayer.BountyAmt.Value.ToString("n2") + ")\n"; else tDetails += ")\n";
                if (tournamentPlayer.Placed.HasValue)
                {
                    tDetails = tDetails + "Placed : " + tournamentPlayer.Placed.Value.ToString();
                }

                TotalProfit tp = new TotalProfit();
                tp.PlayerName = tournamentPlayer.PlayerName;
                tp.Date = tournamentPlayer.Finish;
                tp.NumHands = tournamentPlayer.NumHands;
                tp.IsEndOfSession = true;
                tp.Details = tDetails;
                // With winnings 50, stake 10 and rake 1, profit is 39, or 40 when rake is
                // excluded. With no winnings, it is -11 or -10. A collected bounty is added
                // afterwards.
                if (tournamentPlayer.Winnings.HasValue) tp.Profit = (ignoreRake ? tournamentPlayer.Winnings.Value - tournamentPlayer.Stake : tournamentPlayer.Winnings.Value - (tournamentPlayer.Stake + tournamentPlayer.Rake));
                else tp.Profit = (ignoreRake ? - tournamentPlayer.Stake : - (tournamentPlayer.Stake + tournamentPlayer.Rake));

                if (tournamentPlayer.BountyCollected.HasValue)
                {
                    tp.Profit = tp.Profit + tournamentPlayer.BountyCollected.Value;
                }
                tpcTotalProfit.Add(tp);

                // A second object with the same values is built for the tournament-only series, so
                // each collection holds its own entry.
                TotalProfit tp3 = new TotalProfit();
                tp3.PlayerName = tournamentPlayer.PlayerName;
                tp3.Date = tournamentPlayer.Finish;
                tp3.NumHands = tournamentPlayer.NumHands;
                tp3.IsEndOfSession = true;
                tp3.Details = tDetails;
                if (tournamentPlayer.Winnings.HasValue) tp3.Profit = (ignoreRake ? tournamentPlayer.Winnings.Value - tournamentPlayer.Stake : tournamentPlayer.Winnings.Value - (tournamentPlayer.Stake + tournamentPlayer.Rake));
                else tp3.Profit = (ignoreRake ? - tournamentPlayer.Stake : - (tournamentPlayer.Stake + tournamentPlayer.Rake));


                if (tournamentPlayer.BountyCollected.HasValue)
                {
                    tp3.Profit = tp3.Profit + tournamentPlayer.BountyCollected.Value;
                }
                tpcTourneyProfit.Add(tp3);
            }

            // The total series was filled with all cash hands first and all tournaments after, and
            // AddCurveToGraph totals entries in collection order, so each collection is sorted
            // before plotting.
            tpcTotalProfit.Sort();
            tpcWOSDProfit.Sort();
            tpcWSDProfit.Sort();
            tpcTourneyProfit.Sort();

            // The call order fixes the curve order on the pane: each call adds a pair, so total,
            // showdown, non-showdown and tournaments sit at fixed pair places.
            AddCurveToGraph(graphPane,xAxisType,yAxisType,tpcTotalProfit,System.Drawing.Color.Green, "Total",chkTotalProfit.Checked);
            AddCurveToGraph(graphPane, xAxisType, yAxisType, tpcWSDProfit, System.Drawing.Color.Blue, "WSD", chkWSDProfit.Checked);
            AddCurveToGraph(graphPane, xAxisType, yAxisType, tpcWOSDProfit, System.Drawing.Color.Red, "WOSD", chkWOSDProfit.Checked);
            AddCurveToGraph(graphPane, xAxisType, yAxisType, tpcTourneyProfit, System.Drawing.Color.Purple, "Tournaments",chkTournyProfit.Checked);
            // AxisChange rescales the axes to the new points, and Invalidate repaints the control.
            graphWinnings.GraphPane = graphPane;
            graphWinnings.AxisChange();
            graphWinnings.PerformLayout();
            graphWinnings.Invalidate();
        }

        /// <summary>
        /// Adds a curveItem to the specified graphPane.
        /// </summary>
        private void AddCurveToGraph(GraphPane graphPane, Options.XAxisType xAxisType, Options.YAxisType yAxisType, TotalProfitCollection tpCol, System.Drawing.Color curveColour, string curveType, bool isVisible)
        {
            // Walks the collection once, keeping a running hand count and a running profit (money
            // or big blinds, by yAxisType). Each step adds one point to the line list, and session
            // ends also go to a marker list, each with the entry's details as tag.
            if (tpCol.Count > 0)
            {
                // Curve
                string curveName = tpCol[0].PlayerName + " " + curveType;
                // Name for the marker curve; its label is hidden later, so it never shows in the
                // legend.
                string curveNameSym = curveName + "(sym only)";
                // The first list holds every point and draws the line; the second holds only
                // session-end points and draws markers.
                PointPairList ppoints = new PointPairList();
                PointPairList ppoints2 = new PointPairList();
                int totalNumHands = 0;
                decimal totalProfitTemp = 0;
                // The line starts at zero profit: one day before the first entry on a date axis,
                // or at hand 0 on a hands axis.
                if (xAxisType == Options.XAxisType.DateTime && tpCol.Count > 0)
                {
                    DateTime st = tpCol[0].Date.Subtract(new TimeSpan(1, 0, 0, 0));
                    // XDate turns the date and time into the double ZedGraph uses on date axes.
                    double x5 = new XDate(st.Year, st.Month, st.Day, st.Hour, st.Minute, st.Second);
                    ppoints.Add(x5, (double)totalProfitTemp);
                }
                else ppoints.Add((double)totalNumHands, (double)totalProfitTemp);
                foreach (TotalProfit myProfit in tpCol)
                {
                    // Hands accumulate across entries: a 1-hand cash entry then a 250-hand
                    // tournament puts the second point at x = 251.
                    totalNumHands = totalNumHands + myProfit.NumHands;
                    if (yAxisType == Options.YAxisType.Profit) totalProfitTemp = totalProfitTemp + myProfit.Profit; else totalProfitTemp = totalProfitTemp + myProfit.BBProfit;
                    if (xAxisType == Options.XAxisType.NumHands)
                    {
                        if (myProfit.IsEndOfSession)
                        {
                            ppoints.Add((double)totalNumHands, (double)totalProfitTemp, myProfit.Details);
                            ppoints2.Add((double)totalNumHands, (double)totalProfitTemp, myProfit.Details);
                        }
                        else
                        {
                            ppoints.Add((double)totalNumHands, (double)totalProfitTemp);
                        }
                    }
                    else
                    {
                        // Milliseconds are dropped; entries in the same second land on the same x.
                        double x2 = new XDate(myProfit.Date.Year, myProfit.Date.Month, myProfit.Date.Day, myProfit.Date.Hour, myProfit.Date.Minute, myProfit.Date.Second);
                        if (myProfit.IsEndOfSession)
                        {
                            ppoints.Add(x2, (double)totalProfitTemp, myProfit.Details);
                            ppoints2.Add(x2, (double)totalProfitTemp, myProfit.Details);
                        }
                        else
                        {
                            ppoints.Add(x2, (double)totalProfitTemp);
                        }
                    }
                }

                // Both curves take the series colour; the first carries the legend label and the
                // second only shows markers.
                LineItem curve = graphPane.AddCurve(curveName, ppoints, curveColour);
                LineItem curveForSym = graphPane.AddCurve(curveNameSym, ppoints2, curveColour);

                //Line Item                
                curve.IsVisible = isVisible;

                // Don't show Sym
                curve.Symbol.Type = SymbolType.None;
                curve.Symbol.Border.IsVisible = false;
                // The tag stores the full name even when the label text is blanked below.
                curve.Tag = curveName;
                // A hidden curve's label is emptied so its legend entry doesn't show.
                if (!isVisible) curve.Label.Text = "";

                // Sym Only Curve
                curveForSym.IsVisible = isVisible;
                // The marker curve shows no line and no legend entry, only solid red circles at
                // session ends, whatever the series colour.
                curveForSym.Label.IsVisible = false;
                curveForSym.Line.IsVisible = false;
                curveForSym.Symbol.Type = SymbolType.Circle;
                curveForSym.Symbol.Border.IsVisible = true;
                curveForSym.Symbol.Fill = new Fill(System.Drawing.Color.Red);
                curveForSym.Symbol.Fill.Type = FillType.Solid;
            }
            else
            {
                // An empty collection still takes its pair of places, as the check boxes find each
                // pair by its place; the two curves have no points and no legend entry.
                graphPane.AddCurve("", new PointPairList(), curveColour).Tag = "";
                // The second empty curve is added without a tag.
                graphPane.AddCurve("", new PointPairList(), curveColour);
            }
         
        }
        #endregion

        #region Hands Handling
        /// <summary>
        /// Loads the hands behind a selected hole-card row, using the saved filter in myOptions
        /// rather than the arguments the page was built from. The key taken from the row depends on
        /// the grouping button. If neither button is checked, the hand list is left as it was.
        /// </summary>
        private void PopulateHandTypesHandsList(HoleCardsStats holeCardStats)
        {
            HandPlayerCollection hCol;
            if (rbSklanskyGrouping.Checked)
            {
                hCol = HandPlayerCollection.CreateBySklansky(myOptions.FltPlayerID, holeCardStats.SklanskyID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
                holeCardsHandDisplayList.HandObjects = hCol;
            }
            else if (rbStandardGrouping.Checked)
            {
                hCol = HandPlayerCollection.CreateByHoleCards(myOptions.FltPlayerID, holeCardStats.HoleCardsTypeID, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
                holeCardsHandDisplayList.HandObjects = hCol;
            }
        }

        /// <summary>
        /// Loads the hands behind a selected position row, by position or position type to match
        /// the radio buttons. Both branches pass the row's Position value as the key, with the
        /// filter taken from myOptions.
        /// </summary>
        private void PopulatePositionsHandsList(PositionStats positionStats)
        {
            HandPlayerCollection hCol;
            if (rbPosition.Checked)
            {
                hCol = HandPlayerCollection.CreateByPosition(myOptions.FltPlayerID, positionStats.Position, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
                positionHandsDisplayList.HandObjects = hCol;
            }
            else if (rbPositionType.Checked)
            {
                hCol = HandPlayerCollection.CreateByPositionType(myOptions.FltPlayerID, positionStats.Position, myOptions.FltStartDate, myOptions.FltEndDate, myOptions.FltSiteID, myOptions.FltGameTypeID, myOptions.FltRingTypeID, myOptions.FltOpponentID);
                positionHandsDisplayList.HandObjects = hCol;
            }
        }

        #endregion
    }
}
