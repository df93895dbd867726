namespace RennoRex
{
    public partial class DataWindow : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabMain = new System.Windows.Forms.CustomTabControl();
            this.tabWinnings = new System.Windows.Forms.TabPage();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.chkExcludeRake = new System.Windows.Forms.CheckBox();
            this.gbGraphs = new System.Windows.Forms.GroupBox();
            this.chkTournyProfit = new System.Windows.Forms.CheckBox();
            this.chkWOSDProfit = new System.Windows.Forms.CheckBox();
            this.chkWSDProfit = new System.Windows.Forms.CheckBox();
            this.chkTotalProfit = new System.Windows.Forms.CheckBox();
            this.gbTimeMeasure = new System.Windows.Forms.GroupBox();
            this.rbHandsPlayed = new System.Windows.Forms.RadioButton();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.gbYAxis = new System.Windows.Forms.GroupBox();
            this.rbBBProfit = new System.Windows.Forms.RadioButton();
            this.rbProfit = new System.Windows.Forms.RadioButton();
            this.graphWinnings = new ZedGraph.ZedGraphControl();
            this.tabHands = new System.Windows.Forms.TabPage();
            this.scHC = new System.Windows.Forms.SplitContainer();
            this.gbHandsGroupingType = new System.Windows.Forms.GroupBox();
            this.rbStandardGrouping = new System.Windows.Forms.RadioButton();
            this.rbSklanskyGrouping = new System.Windows.Forms.RadioButton();
            this.olvHands = new global::RennoRex.OLVBaseObject();
            this.olvColHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColPFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColPFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColWSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColWOSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvCol3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvCol3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvCol4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvCol4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColPFLimp = new BrightIdeasSoftware.OLVColumn();
            this.holeCardsHandDisplayList = new RennoRex.HandsDisplayList();
            this.tabPosition = new System.Windows.Forms.TabPage();
            this.scPos = new System.Windows.Forms.SplitContainer();
            this.gbPositionGroupingType = new System.Windows.Forms.GroupBox();
            this.rbPositionType = new System.Windows.Forms.RadioButton();
            this.rbPosition = new System.Windows.Forms.RadioButton();
            this.olvPositions = new global::RennoRex.OLVBaseObject();
            this.olvColPosition = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosPFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosPFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWonWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWonWOSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvColPos3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColPos3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColPos4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColPos4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosPFLimp = new BrightIdeasSoftware.OLVColumn();
            this.positionHandsDisplayList = new RennoRex.HandsDisplayList();
            this.tabSessions = new System.Windows.Forms.TabPage();
            this.scSession = new System.Windows.Forms.SplitContainer();
            this.olvSessions = new global::RennoRex.OLVBaseObject();
            this.olvColSessionNotes = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionID = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionSB = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionBB = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionPFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionPFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWOSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvColSession3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColSession3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColSession4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColSession4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColSessionPFLimp = new BrightIdeasSoftware.OLVColumn();
            this.sessionHandsDisplayList = new RennoRex.HandsDisplayList();
            this.tabStakes = new System.Windows.Forms.TabPage();
            this.scStake = new System.Windows.Forms.SplitContainer();
            this.olvStakes = new global::RennoRex.OLVBaseObject();
            this.olvColStakesSB = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesBB = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesPFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesPFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesWSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakeWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakeWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesWOSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakeWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakeWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakes3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakes3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakes4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakes4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColStakesPFLimp = new BrightIdeasSoftware.OLVColumn();
            this.stakesHandsDisplayList = new RennoRex.HandsDisplayList();
            this.tabSites = new System.Windows.Forms.TabPage();
            this.scSite = new System.Windows.Forms.SplitContainer();
            this.olvSites = new global::RennoRex.OLVBaseObject();
            this.olvColSiteNotes = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteName = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColSitePFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColSitePFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWOSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvColSite3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColSite3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColSite4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColSite4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColSiteColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColSitePFLimp = new BrightIdeasSoftware.OLVColumn();
            this.siteHandsDisplayList = new RennoRex.HandsDisplayList();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.lblHSWOSDChipProfit = new System.Windows.Forms.Label();
            this.lblHSWOSDCashProfit = new System.Windows.Forms.Label();
            this.lblHSWSDChipProfitWin = new System.Windows.Forms.Label();
            this.lblHSWSDCashProfitWin = new System.Windows.Forms.Label();
            this.lblTotalProfit = new System.Windows.Forms.Label();
            this.lblTotalProfitHeading = new System.Windows.Forms.Label();
            this.lblTProfit = new System.Windows.Forms.Label();
            this.lblTProfitHeading = new System.Windows.Forms.Label();
            this.lblHS4Bet = new System.Windows.Forms.Label();
            this.lblHSStealSuccess = new System.Windows.Forms.Label();
            this.lblHSAllInWin = new System.Windows.Forms.Label();
            this.lblHSAllIn = new System.Windows.Forms.Label();
            this.lblHSWWOSD = new System.Windows.Forms.Label();
            this.lblHSStealAttempt = new System.Windows.Forms.Label();
            this.lblHSColdCall = new System.Windows.Forms.Label();
            this.lblHSLimp = new System.Windows.Forms.Label();
            this.lblHSWinSD = new System.Windows.Forms.Label();
            this.lblHSWSD = new System.Windows.Forms.Label();
            this.lblHSPFAggFreq = new System.Windows.Forms.Label();
            this.lblHSPFAgg = new System.Windows.Forms.Label();
            this.lblHS3Bet = new System.Windows.Forms.Label();
            this.lblHSSawFlop = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblHSRPF = new System.Windows.Forms.Label();
            this.lblTBounties = new System.Windows.Forms.Label();
            this.lblTBountiesHeading = new System.Windows.Forms.Label();
            this.lblTNumBounties = new System.Windows.Forms.Label();
            this.lblTNumBountiesHeading = new System.Windows.Forms.Label();
            this.lblCGRake = new System.Windows.Forms.Label();
            this.lblCGRakeHeading = new System.Windows.Forms.Label();
            this.lblTournamentStatsNotCompleteWarning = new System.Windows.Forms.Label();
            this.lblTWinnings = new System.Windows.Forms.Label();
            this.lblTWinningsHeading = new System.Windows.Forms.Label();
            this.lblTRakePaid = new System.Windows.Forms.Label();
            this.lblTRakePaidHeading = new System.Windows.Forms.Label();
            this.lblTStakePaid = new System.Windows.Forms.Label();
            this.lblTStakePaidHeading = new System.Windows.Forms.Label();
            this.lblTBestFinish = new System.Windows.Forms.Label();
            this.lblTBestFinishHeading = new System.Windows.Forms.Label();
            this.lblTNumWon = new System.Windows.Forms.Label();
            this.lblTNumWonHeading = new System.Windows.Forms.Label();
            this.lblTNumEntered = new System.Windows.Forms.Label();
            this.lblTNumEnteredHeading = new System.Windows.Forms.Label();
            this.lblTournamentHeading = new System.Windows.Forms.Label();
            this.lblHSVPIP = new System.Windows.Forms.Label();
            this.lblHandStats = new System.Windows.Forms.Label();
            this.txtPlayerNotes = new System.Windows.Forms.TextBox();
            this.lblCGWorstSession = new System.Windows.Forms.Label();
            this.lblCGWorstSessionHeading = new System.Windows.Forms.Label();
            this.lblCGBestSession = new System.Windows.Forms.Label();
            this.lblCGBestSessionHeading = new System.Windows.Forms.Label();
            this.lblCGBBProfit100 = new System.Windows.Forms.Label();
            this.lblCGBBProfit100Heading = new System.Windows.Forms.Label();
            this.lblCGProfit100 = new System.Windows.Forms.Label();
            this.lblCGProfit = new System.Windows.Forms.Label();
            this.lblCGNumHands = new System.Windows.Forms.Label();
            this.lblCGProfitHeading = new System.Windows.Forms.Label();
            this.lblCGProfit100Heading = new System.Windows.Forms.Label();
            this.lblCGNumHandsHeader = new System.Windows.Forms.Label();
            this.lblHeadWinnings = new System.Windows.Forms.Label();
            this.lblAliases = new System.Windows.Forms.Label();
            this.lblGenSite = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSiteHeader = new System.Windows.Forms.Label();
            this.lblAliasesHeader = new System.Windows.Forms.Label();
            this.lblNameHeader = new System.Windows.Forms.Label();
            this.lblHeadGeneral = new System.Windows.Forms.Label();
            this.lblHSWOSDChipWinHeading = new RennoRex.StatsLabel();
            this.lblHSWOSDCashWinHeading = new RennoRex.StatsLabel();
            this.lblHSWSDChipWinHeading = new RennoRex.StatsLabel();
            this.lblHSWSDCashWinHeading = new RennoRex.StatsLabel();
            this.lblHS4BetHeading = new RennoRex.StatsLabel();
            this.lblHSStealSuccessHeading = new RennoRex.StatsLabel();
            this.lblHSAIWinHeading = new RennoRex.StatsLabel();
            this.lblHSAIHeading = new RennoRex.StatsLabel();
            this.lblHSWWOSDHeading = new RennoRex.StatsLabel();
            this.lblHSStealAttemptHeading = new RennoRex.StatsLabel();
            this.lblHSCCHeading = new RennoRex.StatsLabel();
            this.lblHSLimpHeading = new RennoRex.StatsLabel();
            this.lblHSWatSDHeading = new RennoRex.StatsLabel();
            this.lblHSWSDHeading = new RennoRex.StatsLabel();
            this.lblHSPFAggFreqHeading = new RennoRex.StatsLabel();
            this.lblHSPFAggHeading = new RennoRex.StatsLabel();
            this.lblHS3BetHeading = new RennoRex.StatsLabel();
            this.lblHSSawFlopHeading = new RennoRex.StatsLabel();
            this.lblHSRPFHeading = new RennoRex.StatsLabel();
            this.lblHSVPIPHeading = new RennoRex.StatsLabel();
            this.tabTournaments = new System.Windows.Forms.TabPage();
            this.scTournament = new System.Windows.Forms.SplitContainer();
            this.olvTournaments = new global::RennoRex.OLVBaseObject();
            this.olvColTournyNotes = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyDate = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyName = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyPlaced = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyStake = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyWinnings = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyBounties = new BrightIdeasSoftware.OLVColumn();
            this.olvColTournyNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvTournyPositions = new global::RennoRex.OLVBaseObject();
            this.olvColTPosRank = new BrightIdeasSoftware.OLVColumn();
            this.olvColTPosName = new BrightIdeasSoftware.OLVColumn();
            this.olvColTPosWinnings = new BrightIdeasSoftware.OLVColumn();
            this.tournyStageGraph = new RennoRex.TournamentStageGraph();
            this.tabOpponents = new System.Windows.Forms.TabPage();
            this.scOpp = new System.Windows.Forms.SplitContainer();
            this.olvOpponents = new global::RennoRex.OLVBaseObject();
            this.olvColOppNotes = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppName = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppCashProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppChipProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppRake = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppBBProfit = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppVPIP = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppRPF = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppPFAgg = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppPFAggFreq = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWSD = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWOSDWon = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWOSDCash = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppWOSDChip = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppSawFlop = new BrightIdeasSoftware.OLVColumn();
            this.olvColOpp3Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColOpp3BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColOpp4Bet = new BrightIdeasSoftware.OLVColumn();
            this.olvColOpp4BetFold = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppStealAtt = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppStealWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppAllIn = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppAllInWin = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppCR = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppColdCall = new BrightIdeasSoftware.OLVColumn();
            this.olvColOppPFLimp = new BrightIdeasSoftware.OLVColumn();
            this.opponentsHandsDisplayList = new RennoRex.HandsDisplayList();
            this.miniIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabMain.SuspendLayout();
            this.tabWinnings.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.gbGraphs.SuspendLayout();
            this.gbTimeMeasure.SuspendLayout();
            this.gbYAxis.SuspendLayout();
            this.tabHands.SuspendLayout();
            this.scHC.Panel1.SuspendLayout();
            this.scHC.Panel2.SuspendLayout();
            this.scHC.SuspendLayout();
            this.gbHandsGroupingType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvHands)).BeginInit();
            this.tabPosition.SuspendLayout();
            this.scPos.Panel1.SuspendLayout();
            this.scPos.Panel2.SuspendLayout();
            this.scPos.SuspendLayout();
            this.gbPositionGroupingType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPositions)).BeginInit();
            this.tabSessions.SuspendLayout();
            this.scSession.Panel1.SuspendLayout();
            this.scSession.Panel2.SuspendLayout();
            this.scSession.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSessions)).BeginInit();
            this.tabStakes.SuspendLayout();
            this.scStake.Panel1.SuspendLayout();
            this.scStake.Panel2.SuspendLayout();
            this.scStake.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvStakes)).BeginInit();
            this.tabSites.SuspendLayout();
            this.scSite.Panel1.SuspendLayout();
            this.scSite.Panel2.SuspendLayout();
            this.scSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSites)).BeginInit();
            this.tabSummary.SuspendLayout();
            this.tabTournaments.SuspendLayout();
            this.scTournament.Panel1.SuspendLayout();
            this.scTournament.Panel2.SuspendLayout();
            this.scTournament.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTournaments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTournyPositions)).BeginInit();
            this.tabOpponents.SuspendLayout();
            this.scOpp.Panel1.SuspendLayout();
            this.scOpp.Panel2.SuspendLayout();
            this.scOpp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOpponents)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabWinnings);
            this.tabMain.Controls.Add(this.tabHands);
            this.tabMain.Controls.Add(this.tabPosition);
            this.tabMain.Controls.Add(this.tabSessions);
            this.tabMain.Controls.Add(this.tabStakes);
            this.tabMain.Controls.Add(this.tabSites);
            this.tabMain.Controls.Add(this.tabSummary);
            this.tabMain.Controls.Add(this.tabTournaments);
            this.tabMain.Controls.Add(this.tabOpponents);
            this.tabMain.DisplayStyle = System.Windows.Forms.TabStyle.Angled;
            this.tabMain.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabMain.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tabMain.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabMain.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tabMain.DisplayStyleProvider.FocusTrack = false;
            this.tabMain.DisplayStyleProvider.HotTrack = true;
            this.tabMain.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMain.DisplayStyleProvider.Opacity = 1F;
            this.tabMain.DisplayStyleProvider.Overlap = 7;
            this.tabMain.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            this.tabMain.DisplayStyleProvider.Radius = 10;
            this.tabMain.DisplayStyleProvider.ShowTabCloser = false;
            this.tabMain.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabMain.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabMain.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.HotTrack = true;
            this.tabMain.Location = new System.Drawing.Point(0, 4);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.ShowToolTips = true;
            this.tabMain.Size = new System.Drawing.Size(897, 560);
            this.tabMain.TabIndex = 3;
            // 
            // tabWinnings
            // 
            this.tabWinnings.BackColor = System.Drawing.SystemColors.Control;
            this.tabWinnings.Controls.Add(this.gbOptions);
            this.tabWinnings.Controls.Add(this.gbGraphs);
            this.tabWinnings.Controls.Add(this.gbTimeMeasure);
            this.tabWinnings.Controls.Add(this.gbYAxis);
            this.tabWinnings.Controls.Add(this.graphWinnings);
            this.tabWinnings.Location = new System.Drawing.Point(4, 23);
            this.tabWinnings.Name = "tabWinnings";
            this.tabWinnings.Padding = new System.Windows.Forms.Padding(3);
            this.tabWinnings.Size = new System.Drawing.Size(889, 533);
            this.tabWinnings.TabIndex = 1;
            this.tabWinnings.Text = "Winnings";
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.chkExcludeRake);
            this.gbOptions.Location = new System.Drawing.Point(508, 14);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(130, 68);
            this.gbOptions.TabIndex = 4;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Options";
            // 
            // chkExcludeRake
            // 
            this.chkExcludeRake.AutoSize = true;
            this.chkExcludeRake.Location = new System.Drawing.Point(16, 19);
            this.chkExcludeRake.Name = "chkExcludeRake";
            this.chkExcludeRake.Size = new System.Drawing.Size(93, 17);
            this.chkExcludeRake.TabIndex = 4;
            this.chkExcludeRake.Text = "Exclude Rake";
            this.chkExcludeRake.UseVisualStyleBackColor = true;
            // 
            // gbGraphs
            // 
            this.gbGraphs.Controls.Add(this.chkTournyProfit);
            this.gbGraphs.Controls.Add(this.chkWOSDProfit);
            this.gbGraphs.Controls.Add(this.chkWSDProfit);
            this.gbGraphs.Controls.Add(this.chkTotalProfit);
            this.gbGraphs.Location = new System.Drawing.Point(276, 14);
            this.gbGraphs.Name = "gbGraphs";
            this.gbGraphs.Size = new System.Drawing.Size(226, 68);
            this.gbGraphs.TabIndex = 3;
            this.gbGraphs.TabStop = false;
            this.gbGraphs.Text = "Graphs";
            // 
            // chkTournyProfit
            // 
            this.chkTournyProfit.AutoSize = true;
            this.chkTournyProfit.Location = new System.Drawing.Point(110, 43);
            this.chkTournyProfit.Name = "chkTournyProfit";
            this.chkTournyProfit.Size = new System.Drawing.Size(110, 17);
            this.chkTournyProfit.TabIndex = 3;
            this.chkTournyProfit.Text = "Tournament Profit";
            this.chkTournyProfit.UseVisualStyleBackColor = true;
            // 
            // chkWOSDProfit
            // 
            this.chkWOSDProfit.AutoSize = true;
            this.chkWOSDProfit.Location = new System.Drawing.Point(110, 20);
            this.chkWOSDProfit.Name = "chkWOSDProfit";
            this.chkWOSDProfit.Size = new System.Drawing.Size(87, 17);
            this.chkWOSDProfit.TabIndex = 2;
            this.chkWOSDProfit.Text = "WOSD Profit";
            this.chkWOSDProfit.UseVisualStyleBackColor = true;
            // 
            // chkWSDProfit
            // 
            this.chkWSDProfit.AutoSize = true;
            this.chkWSDProfit.Location = new System.Drawing.Point(16, 43);
            this.chkWSDProfit.Name = "chkWSDProfit";
            this.chkWSDProfit.Size = new System.Drawing.Size(79, 17);
            this.chkWSDProfit.TabIndex = 1;
            this.chkWSDProfit.Text = "WSD Profit";
            this.chkWSDProfit.UseVisualStyleBackColor = true;
            // 
            // chkTotalProfit
            // 
            this.chkTotalProfit.AutoSize = true;
            this.chkTotalProfit.Location = new System.Drawing.Point(16, 20);
            this.chkTotalProfit.Name = "chkTotalProfit";
            this.chkTotalProfit.Size = new System.Drawing.Size(77, 17);
            this.chkTotalProfit.TabIndex = 0;
            this.chkTotalProfit.Text = "Total Profit";
            this.chkTotalProfit.UseVisualStyleBackColor = true;
            // 
            // gbTimeMeasure
            // 
            this.gbTimeMeasure.Controls.Add(this.rbHandsPlayed);
            this.gbTimeMeasure.Controls.Add(this.rbTime);
            this.gbTimeMeasure.Location = new System.Drawing.Point(146, 14);
            this.gbTimeMeasure.Name = "gbTimeMeasure";
            this.gbTimeMeasure.Size = new System.Drawing.Size(124, 68);
            this.gbTimeMeasure.TabIndex = 2;
            this.gbTimeMeasure.TabStop = false;
            this.gbTimeMeasure.Text = "Time Measure";
            // 
            // rbHandsPlayed
            // 
            this.rbHandsPlayed.AutoSize = true;
            this.rbHandsPlayed.Location = new System.Drawing.Point(6, 43);
            this.rbHandsPlayed.Name = "rbHandsPlayed";
            this.rbHandsPlayed.Size = new System.Drawing.Size(91, 17);
            this.rbHandsPlayed.TabIndex = 1;
            this.rbHandsPlayed.TabStop = true;
            this.rbHandsPlayed.Text = "Hands Played";
            this.rbHandsPlayed.UseVisualStyleBackColor = true;
            // 
            // rbTime
            // 
            this.rbTime.AutoSize = true;
            this.rbTime.Location = new System.Drawing.Point(6, 20);
            this.rbTime.Name = "rbTime";
            this.rbTime.Size = new System.Drawing.Size(48, 17);
            this.rbTime.TabIndex = 0;
            this.rbTime.TabStop = true;
            this.rbTime.Text = "Date";
            this.rbTime.UseVisualStyleBackColor = true;
            // 
            // gbYAxis
            // 
            this.gbYAxis.Controls.Add(this.rbBBProfit);
            this.gbYAxis.Controls.Add(this.rbProfit);
            this.gbYAxis.Location = new System.Drawing.Point(25, 14);
            this.gbYAxis.Name = "gbYAxis";
            this.gbYAxis.Size = new System.Drawing.Size(115, 68);
            this.gbYAxis.TabIndex = 1;
            this.gbYAxis.TabStop = false;
            this.gbYAxis.Text = "Profit Type";
            // 
            // rbBBProfit
            // 
            this.rbBBProfit.AutoSize = true;
            this.rbBBProfit.Location = new System.Drawing.Point(6, 43);
            this.rbBBProfit.Name = "rbBBProfit";
            this.rbBBProfit.Size = new System.Drawing.Size(66, 17);
            this.rbBBProfit.TabIndex = 1;
            this.rbBBProfit.TabStop = true;
            this.rbBBProfit.Text = "BB Profit";
            this.rbBBProfit.UseVisualStyleBackColor = true;
            // 
            // rbProfit
            // 
            this.rbProfit.AutoSize = true;
            this.rbProfit.Location = new System.Drawing.Point(6, 20);
            this.rbProfit.Name = "rbProfit";
            this.rbProfit.Size = new System.Drawing.Size(49, 17);
            this.rbProfit.TabIndex = 0;
            this.rbProfit.TabStop = true;
            this.rbProfit.Text = "Profit";
            this.rbProfit.UseVisualStyleBackColor = true;
            // 
            // graphWinnings
            // 
            this.graphWinnings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphWinnings.BackColor = System.Drawing.Color.Transparent;
            this.graphWinnings.IsShowPointValues = true;
            this.graphWinnings.IsZoomOnMouseCenter = true;
            this.graphWinnings.Location = new System.Drawing.Point(25, 100);
            this.graphWinnings.Name = "graphWinnings";
            this.graphWinnings.ScrollGrace = 0D;
            this.graphWinnings.ScrollMaxX = 0D;
            this.graphWinnings.ScrollMaxY = 0D;
            this.graphWinnings.ScrollMaxY2 = 0D;
            this.graphWinnings.ScrollMinX = 0D;
            this.graphWinnings.ScrollMinY = 0D;
            this.graphWinnings.ScrollMinY2 = 0D;
            this.graphWinnings.Size = new System.Drawing.Size(840, 412);
            this.graphWinnings.TabIndex = 0;
            // 
            // tabHands
            // 
            this.tabHands.BackColor = System.Drawing.SystemColors.Control;
            this.tabHands.Controls.Add(this.scHC);
            this.tabHands.Location = new System.Drawing.Point(4, 23);
            this.tabHands.Name = "tabHands";
            this.tabHands.Padding = new System.Windows.Forms.Padding(3);
            this.tabHands.Size = new System.Drawing.Size(889, 533);
            this.tabHands.TabIndex = 2;
            this.tabHands.Text = "Hands";
            // 
            // scHC
            // 
            this.scHC.BackColor = System.Drawing.Color.Transparent;
            this.scHC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scHC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scHC.Location = new System.Drawing.Point(3, 3);
            this.scHC.Name = "scHC";
            this.scHC.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scHC.Panel1
            // 
            this.scHC.Panel1.Controls.Add(this.gbHandsGroupingType);
            this.scHC.Panel1.Controls.Add(this.olvHands);
            // 
            // scHC.Panel2
            // 
            this.scHC.Panel2.Controls.Add(this.holeCardsHandDisplayList);
            this.scHC.Size = new System.Drawing.Size(883, 527);
            this.scHC.SplitterDistance = 262;
            this.scHC.TabIndex = 6;
            // 
            // gbHandsGroupingType
            // 
            this.gbHandsGroupingType.Controls.Add(this.rbStandardGrouping);
            this.gbHandsGroupingType.Controls.Add(this.rbSklanskyGrouping);
            this.gbHandsGroupingType.Location = new System.Drawing.Point(18, 14);
            this.gbHandsGroupingType.Name = "gbHandsGroupingType";
            this.gbHandsGroupingType.Size = new System.Drawing.Size(282, 45);
            this.gbHandsGroupingType.TabIndex = 3;
            this.gbHandsGroupingType.TabStop = false;
            this.gbHandsGroupingType.Text = "Hands Grouping Type";
            // 
            // rbStandardGrouping
            // 
            this.rbStandardGrouping.AutoSize = true;
            this.rbStandardGrouping.Location = new System.Drawing.Point(152, 19);
            this.rbStandardGrouping.Name = "rbStandardGrouping";
            this.rbStandardGrouping.Size = new System.Drawing.Size(94, 17);
            this.rbStandardGrouping.TabIndex = 1;
            this.rbStandardGrouping.TabStop = true;
            this.rbStandardGrouping.Text = "Standard Form";
            this.rbStandardGrouping.UseVisualStyleBackColor = true;
            // 
            // rbSklanskyGrouping
            // 
            this.rbSklanskyGrouping.AutoSize = true;
            this.rbSklanskyGrouping.Location = new System.Drawing.Point(18, 19);
            this.rbSklanskyGrouping.Name = "rbSklanskyGrouping";
            this.rbSklanskyGrouping.Size = new System.Drawing.Size(105, 17);
            this.rbSklanskyGrouping.TabIndex = 0;
            this.rbSklanskyGrouping.TabStop = true;
            this.rbSklanskyGrouping.Text = "Sklansky Groups";
            this.rbSklanskyGrouping.UseVisualStyleBackColor = true;
            // 
            // olvHands
            // 
            this.olvHands.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvHands.AllColumns.Add(this.olvColHands);
            this.olvHands.AllColumns.Add(this.olvColNumHands);
            this.olvHands.AllColumns.Add(this.olvColProfit);
            this.olvHands.AllColumns.Add(this.olvColChipProfit);
            this.olvHands.AllColumns.Add(this.olvColRake);
            this.olvHands.AllColumns.Add(this.olvColBBProfit);
            this.olvHands.AllColumns.Add(this.olvColVPIP);
            this.olvHands.AllColumns.Add(this.olvColRPF);
            this.olvHands.AllColumns.Add(this.olvColPFAgg);
            this.olvHands.AllColumns.Add(this.olvColPFAggFreq);
            this.olvHands.AllColumns.Add(this.olvColWSD);
            this.olvHands.AllColumns.Add(this.olvColWSDWon);
            this.olvHands.AllColumns.Add(this.olvColWSDCash);
            this.olvHands.AllColumns.Add(this.olvColWSDChip);
            this.olvHands.AllColumns.Add(this.olvColWOSDWon);
            this.olvHands.AllColumns.Add(this.olvColWOSDCash);
            this.olvHands.AllColumns.Add(this.olvColWOSDChip);
            this.olvHands.AllColumns.Add(this.olvColSawFlop);
            this.olvHands.AllColumns.Add(this.olvCol3Bet);
            this.olvHands.AllColumns.Add(this.olvCol3BetFold);
            this.olvHands.AllColumns.Add(this.olvCol4Bet);
            this.olvHands.AllColumns.Add(this.olvCol4BetFold);
            this.olvHands.AllColumns.Add(this.olvColStealAtt);
            this.olvHands.AllColumns.Add(this.olvColStealWin);
            this.olvHands.AllColumns.Add(this.olvColAllIn);
            this.olvHands.AllColumns.Add(this.olvColAllInWin);
            this.olvHands.AllColumns.Add(this.olvColCR);
            this.olvHands.AllColumns.Add(this.olvColColdCall);
            this.olvHands.AllColumns.Add(this.olvColPFLimp);
            this.olvHands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvHands.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvHands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColHands,
            this.olvColNumHands,
            this.olvColProfit,
            this.olvColChipProfit,
            this.olvColRake,
            this.olvColBBProfit,
            this.olvColVPIP,
            this.olvColRPF,
            this.olvColPFAgg,
            this.olvColPFAggFreq,
            this.olvColWSD,
            this.olvColWSDWon,
            this.olvColWSDCash,
            this.olvColWSDChip,
            this.olvColWOSDWon,
            this.olvColWOSDCash,
            this.olvColWOSDChip,
            this.olvColSawFlop,
            this.olvCol3Bet,
            this.olvCol4Bet,
            this.olvColStealAtt,
            this.olvColStealWin,
            this.olvColAllIn,
            this.olvColAllInWin});
            this.olvHands.DataType = RennoRex.OLVBaseObject.OLVDataType.HoleCards;
            this.olvHands.EmptyListMsg = "Error : No data found!";
            this.olvHands.EndDate = new System.DateTime(((long)(0)));
            this.olvHands.FullRowSelect = true;
            this.olvHands.GameTypeID = 0;
            this.olvHands.HasCollapsibleGroups = false;
            this.olvHands.HeaderWordWrap = true;
            this.olvHands.HotTracking = true;
            this.olvHands.HoverSelection = true;
            this.olvHands.IconsList = null;
            this.olvHands.Location = new System.Drawing.Point(18, 65);
            this.olvHands.MultiSelect = false;
            this.olvHands.Name = "olvHands";
            this.olvHands.OpponentID = 0;
            this.olvHands.OwnerDraw = true;
            this.olvHands.PlayerID = 0;
            this.olvHands.RingTypeID = 0;
            this.olvHands.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvHands.ShowCommandMenuOnRightClick = true;
            this.olvHands.ShowGroups = false;
            this.olvHands.ShowImagesOnSubItems = true;
            this.olvHands.SiteID = 0;
            this.olvHands.Size = new System.Drawing.Size(851, 182);
            this.olvHands.StartDate = new System.DateTime(((long)(0)));
            this.olvHands.TabIndex = 2;
            this.olvHands.TintSortColumn = true;
            this.olvHands.Title = "Hole Cards Data";
            this.olvHands.UseCellFormatEvents = true;
            this.olvHands.UseCompatibleStateImageBehavior = false;
            this.olvHands.View = System.Windows.Forms.View.Details;
            this.olvHands.BeforeSorting += new System.EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(this.olvHands_BeforeSorting);
            // 
            // olvColHands
            // 
            this.olvColHands.AspectName = "Cards";
            this.olvColHands.AutoCompleteEditor = false;
            this.olvColHands.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvColHands.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColHands.IsEditable = false;
            this.olvColHands.Text = "Hand";
            this.olvColHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColHands.ToolTipText = "HoldEm Starting Hands";
            this.olvColHands.Width = 52;
            // 
            // olvColNumHands
            // 
            this.olvColNumHands.AspectName = "NumHands";
            this.olvColNumHands.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColNumHands.IsEditable = false;
            this.olvColNumHands.Text = "Num Hands";
            this.olvColNumHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColNumHands.ToolTipText = "Number of Hands Played";
            this.olvColNumHands.Width = 69;
            // 
            // olvColProfit
            // 
            this.olvColProfit.AspectName = "CashProfit";
            this.olvColProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColProfit.IsEditable = false;
            this.olvColProfit.Text = "Profit ($)";
            this.olvColProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColProfit.ToolTipText = "Total Profit";
            this.olvColProfit.Width = 56;
            // 
            // olvColChipProfit
            // 
            this.olvColChipProfit.AspectName = "ChipProfit";
            this.olvColChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColChipProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColChipProfit.Text = "Profit (Chips)";
            this.olvColChipProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColChipProfit.Width = 72;
            // 
            // olvColRake
            // 
            this.olvColRake.AspectName = "Rake";
            this.olvColRake.AspectToStringFormat = "{0:0.##}";
            this.olvColRake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColRake.IsEditable = false;
            this.olvColRake.Text = "Rake";
            this.olvColRake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColRake.ToolTipText = "Rake Paid";
            this.olvColRake.Width = 50;
            // 
            // olvColBBProfit
            // 
            this.olvColBBProfit.AspectName = "BBProfit";
            this.olvColBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColBBProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColBBProfit.IsEditable = false;
            this.olvColBBProfit.Text = "BBProfit";
            this.olvColBBProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColBBProfit.Width = 67;
            // 
            // olvColVPIP
            // 
            this.olvColVPIP.AspectName = "VPIP";
            this.olvColVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColVPIP.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColVPIP.IsEditable = false;
            this.olvColVPIP.Text = "VPIP";
            this.olvColVPIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColVPIP.Width = 50;
            // 
            // olvColRPF
            // 
            this.olvColRPF.AspectName = "RPF";
            this.olvColRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColRPF.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColRPF.IsEditable = false;
            this.olvColRPF.Text = "RPF";
            this.olvColRPF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColRPF.ToolTipText = "Raised PreFlop %";
            this.olvColRPF.Width = 50;
            // 
            // olvColPFAgg
            // 
            this.olvColPFAgg.AspectName = "PostFlopAggression";
            this.olvColPFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColPFAgg.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFAgg.IsEditable = false;
            this.olvColPFAgg.Text = "PF Agg";
            this.olvColPFAgg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColPFAgg.Width = 50;
            // 
            // olvColPFAggFreq
            // 
            this.olvColPFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColPFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColPFAggFreq.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFAggFreq.IsEditable = false;
            this.olvColPFAggFreq.Text = "PF Agg Freq";
            this.olvColPFAggFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColPFAggFreq.Width = 50;
            // 
            // olvColWSD
            // 
            this.olvColWSD.AspectName = "WSD";
            this.olvColWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColWSD.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSD.Text = "WSD";
            this.olvColWSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSD.ToolTipText = "Went To Showdown";
            this.olvColWSD.Width = 50;
            // 
            // olvColWSDWon
            // 
            this.olvColWSDWon.AspectName = "WSDWon";
            this.olvColWSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColWSDWon.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDWon.Text = "%Won at SD";
            this.olvColWSDWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDWon.ToolTipText = "% Won at Showdown";
            this.olvColWSDWon.Width = 55;
            // 
            // olvColWSDCash
            // 
            this.olvColWSDCash.AspectName = "WSDCashProfit";
            this.olvColWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColWSDCash.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDCash.IsEditable = false;
            this.olvColWSDCash.Text = "WSD Profit ($)";
            this.olvColWSDCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColWSDChip
            // 
            this.olvColWSDChip.AspectName = "WSDChipProfit";
            this.olvColWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColWSDChip.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDChip.IsEditable = false;
            this.olvColWSDChip.Text = "WSD Profit (Chips)";
            this.olvColWSDChip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColWOSDWon
            // 
            this.olvColWOSDWon.AspectName = "WOSDWon";
            this.olvColWOSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColWOSDWon.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDWon.Text = "%Won w/o SD";
            this.olvColWOSDWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDWon.ToolTipText = "% Won without Showdown";
            this.olvColWOSDWon.Width = 55;
            // 
            // olvColWOSDCash
            // 
            this.olvColWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColWOSDCash.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDCash.IsEditable = false;
            this.olvColWOSDCash.Text = "WOSD Profit ($)";
            this.olvColWOSDCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDCash.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColWOSDChip
            // 
            this.olvColWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColWOSDChip.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDChip.IsEditable = false;
            this.olvColWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColWOSDChip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColWOSDChip.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColSawFlop
            // 
            this.olvColSawFlop.AspectName = "SawFlop";
            this.olvColSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColSawFlop.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSawFlop.IsEditable = false;
            this.olvColSawFlop.Text = "Saw Flop";
            this.olvColSawFlop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSawFlop.ToolTipText = "Saw Flop %";
            this.olvColSawFlop.Width = 55;
            // 
            // olvCol3Bet
            // 
            this.olvCol3Bet.AspectName = "ThreeBet";
            this.olvCol3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvCol3Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol3Bet.IsEditable = false;
            this.olvCol3Bet.Text = "3Bet";
            this.olvCol3Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol3Bet.ToolTipText = "Three Bet %";
            this.olvCol3Bet.Width = 50;
            // 
            // olvCol3BetFold
            // 
            this.olvCol3BetFold.AspectName = "ThreeBetFold";
            this.olvCol3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvCol3BetFold.DisplayIndex = 13;
            this.olvCol3BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol3BetFold.IsEditable = false;
            this.olvCol3BetFold.IsVisible = false;
            this.olvCol3BetFold.Text = "Fold to 3Bet";
            this.olvCol3BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvCol3BetFold.Width = 50;
            // 
            // olvCol4Bet
            // 
            this.olvCol4Bet.AspectName = "FourBet";
            this.olvCol4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvCol4Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol4Bet.IsEditable = false;
            this.olvCol4Bet.Text = "4Bet";
            this.olvCol4Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol4Bet.ToolTipText = "Four Bet %";
            this.olvCol4Bet.Width = 50;
            // 
            // olvCol4BetFold
            // 
            this.olvCol4BetFold.AspectName = "FourBetFold";
            this.olvCol4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvCol4BetFold.DisplayIndex = 15;
            this.olvCol4BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol4BetFold.IsEditable = false;
            this.olvCol4BetFold.IsVisible = false;
            this.olvCol4BetFold.Text = "Fold to 4Bet";
            this.olvCol4BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCol4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvCol4BetFold.Width = 50;
            // 
            // olvColStealAtt
            // 
            this.olvColStealAtt.AspectName = "StealAttempt";
            this.olvColStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColStealAtt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStealAtt.IsEditable = false;
            this.olvColStealAtt.Text = "Steal Attempt";
            this.olvColStealAtt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColStealAtt.Width = 50;
            // 
            // olvColStealWin
            // 
            this.olvColStealWin.AspectName = "StealSuccess";
            this.olvColStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColStealWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStealWin.IsEditable = false;
            this.olvColStealWin.Text = "Steal Win";
            this.olvColStealWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColStealWin.Width = 50;
            // 
            // olvColAllIn
            // 
            this.olvColAllIn.AspectName = "AllIn";
            this.olvColAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColAllIn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColAllIn.IsEditable = false;
            this.olvColAllIn.Text = "All-In";
            this.olvColAllIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColAllIn.ToolTipText = "All In %";
            this.olvColAllIn.Width = 50;
            // 
            // olvColAllInWin
            // 
            this.olvColAllInWin.AspectName = "AllInSuccess";
            this.olvColAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColAllInWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColAllInWin.IsEditable = false;
            this.olvColAllInWin.Text = "All-In Win";
            this.olvColAllInWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColAllInWin.ToolTipText = "All-In Win %";
            this.olvColAllInWin.Width = 50;
            // 
            // olvColCR
            // 
            this.olvColCR.AspectName = "CheckRaise";
            this.olvColCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColCR.DisplayIndex = 20;
            this.olvColCR.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColCR.IsEditable = false;
            this.olvColCR.IsVisible = false;
            this.olvColCR.Text = "CR";
            this.olvColCR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColCR.ToolTipText = "Check Raise %";
            this.olvColCR.Width = 50;
            // 
            // olvColColdCall
            // 
            this.olvColColdCall.AspectName = "ColdCall";
            this.olvColColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColColdCall.DisplayIndex = 23;
            this.olvColColdCall.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColColdCall.IsEditable = false;
            this.olvColColdCall.IsVisible = false;
            this.olvColColdCall.Text = "ColdCall";
            this.olvColColdCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColColdCall.ToolTipText = "Cold Call %";
            this.olvColColdCall.Width = 50;
            // 
            // olvColPFLimp
            // 
            this.olvColPFLimp.AspectName = "Limp";
            this.olvColPFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColPFLimp.DisplayIndex = 24;
            this.olvColPFLimp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFLimp.IsEditable = false;
            this.olvColPFLimp.IsVisible = false;
            this.olvColPFLimp.Text = "Limp";
            this.olvColPFLimp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPFLimp.ToolTipText = "Limp %";
            this.olvColPFLimp.Width = 50;
            // 
            // holeCardsHandDisplayList
            // 
            this.holeCardsHandDisplayList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.holeCardsHandDisplayList.HandObjects = null;
            this.holeCardsHandDisplayList.Location = new System.Drawing.Point(18, 14);
            this.holeCardsHandDisplayList.Name = "holeCardsHandDisplayList";
            this.holeCardsHandDisplayList.OLVName = null;
            this.holeCardsHandDisplayList.Size = new System.Drawing.Size(851, 232);
            this.holeCardsHandDisplayList.TabIndex = 1;
            // 
            // tabPosition
            // 
            this.tabPosition.BackColor = System.Drawing.SystemColors.Control;
            this.tabPosition.Controls.Add(this.scPos);
            this.tabPosition.Location = new System.Drawing.Point(4, 23);
            this.tabPosition.Name = "tabPosition";
            this.tabPosition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPosition.Size = new System.Drawing.Size(889, 533);
            this.tabPosition.TabIndex = 3;
            this.tabPosition.Text = "Position";
            // 
            // scPos
            // 
            this.scPos.BackColor = System.Drawing.Color.Transparent;
            this.scPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPos.Location = new System.Drawing.Point(3, 3);
            this.scPos.Name = "scPos";
            this.scPos.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scPos.Panel1
            // 
            this.scPos.Panel1.Controls.Add(this.gbPositionGroupingType);
            this.scPos.Panel1.Controls.Add(this.olvPositions);
            // 
            // scPos.Panel2
            // 
            this.scPos.Panel2.Controls.Add(this.positionHandsDisplayList);
            this.scPos.Size = new System.Drawing.Size(883, 527);
            this.scPos.SplitterDistance = 262;
            this.scPos.TabIndex = 6;
            // 
            // gbPositionGroupingType
            // 
            this.gbPositionGroupingType.Controls.Add(this.rbPositionType);
            this.gbPositionGroupingType.Controls.Add(this.rbPosition);
            this.gbPositionGroupingType.Location = new System.Drawing.Point(17, 14);
            this.gbPositionGroupingType.Name = "gbPositionGroupingType";
            this.gbPositionGroupingType.Size = new System.Drawing.Size(282, 45);
            this.gbPositionGroupingType.TabIndex = 4;
            this.gbPositionGroupingType.TabStop = false;
            this.gbPositionGroupingType.Text = "Position Grouping Type";
            // 
            // rbPositionType
            // 
            this.rbPositionType.AutoSize = true;
            this.rbPositionType.Location = new System.Drawing.Point(152, 19);
            this.rbPositionType.Name = "rbPositionType";
            this.rbPositionType.Size = new System.Drawing.Size(89, 17);
            this.rbPositionType.TabIndex = 1;
            this.rbPositionType.TabStop = true;
            this.rbPositionType.Text = "Position Type";
            this.rbPositionType.UseVisualStyleBackColor = true;
            // 
            // rbPosition
            // 
            this.rbPosition.AutoSize = true;
            this.rbPosition.Location = new System.Drawing.Point(18, 19);
            this.rbPosition.Name = "rbPosition";
            this.rbPosition.Size = new System.Drawing.Size(62, 17);
            this.rbPosition.TabIndex = 0;
            this.rbPosition.TabStop = true;
            this.rbPosition.Text = "Position";
            this.rbPosition.UseVisualStyleBackColor = true;
            // 
            // olvPositions
            // 
            this.olvPositions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvPositions.AllColumns.Add(this.olvColPosition);
            this.olvPositions.AllColumns.Add(this.olvColPosNumHands);
            this.olvPositions.AllColumns.Add(this.olvColPosProfit);
            this.olvPositions.AllColumns.Add(this.olvColPosChipProfit);
            this.olvPositions.AllColumns.Add(this.olvColPosRake);
            this.olvPositions.AllColumns.Add(this.olvColPosBBProfit);
 InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
