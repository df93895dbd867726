using System;

namespace RennoRex
{
    using BrightIdeasSoftware;

    using JacksonSoft;

    using Tracker.BLL;
    using System.Windows.Forms;

    public partial class DataWindow : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void InitializeComponentPart2()
        {
            this.olvPositions.AllColumns.Add(this.olvColPosVPIP);
            this.olvPositions.AllColumns.Add(this.olvColPosRPF);
            this.olvPositions.AllColumns.Add(this.olvColPosPFAgg);
            this.olvPositions.AllColumns.Add(this.olvColPosPFAggFreq);
            this.olvPositions.AllColumns.Add(this.olvColPosWSD);
            this.olvPositions.AllColumns.Add(this.olvColPosWonWSD);
            this.olvPositions.AllColumns.Add(this.olvColPosWSDCash);
            this.olvPositions.AllColumns.Add(this.olvColPosWSDChip);
            this.olvPositions.AllColumns.Add(this.olvColPosWonWOSD);
            this.olvPositions.AllColumns.Add(this.olvColPosWOSDCash);
            this.olvPositions.AllColumns.Add(this.olvColPosWOSDChip);
            this.olvPositions.AllColumns.Add(this.olvColPosSawFlop);
            this.olvPositions.AllColumns.Add(this.olvColPos3Bet);
            this.olvPositions.AllColumns.Add(this.olvColPos3BetFold);
            this.olvPositions.AllColumns.Add(this.olvColPos4Bet);
            this.olvPositions.AllColumns.Add(this.olvColPos4BetFold);
            this.olvPositions.AllColumns.Add(this.olvColPosStealAtt);
            this.olvPositions.AllColumns.Add(this.olvColPosStealWin);
            this.olvPositions.AllColumns.Add(this.olvColPosAllIn);
            this.olvPositions.AllColumns.Add(this.olvColPosAllInWin);
            this.olvPositions.AllColumns.Add(this.olvColPosCR);
            this.olvPositions.AllColumns.Add(this.olvColPosColdCall);
            this.olvPositions.AllColumns.Add(this.olvColPosPFLimp);
            this.olvPositions.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.olvPositions.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.olvPositions.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this.olvColPosition, this.olvColPosNumHands, this.olvColPosProfit, this.olvColPosChipProfit, this.olvColPosRake, this.olvColPosBBProfit, this.olvColPosVPIP, this.olvColPosRPF, this.olvColPosPFAgg, this.olvColPosPFAggFreq, this.olvColPosWSD, this.olvColPosWonWSD, this.olvColPosWSDCash, this.olvColPosWSDChip, this.olvColPosWonWOSD, this.olvColPosWOSDCash, this.olvColPosWOSDChip, this.olvColPosSawFlop, this.olvColPos3Bet, this.olvColPos4Bet, this.olvColPosStealAtt, this.olvColPosStealWin, this.olvColPosAllIn, this.olvColPosAllInWin });
            this.olvPositions.DataType = OLVBaseObject.OLVDataType.Positions;
            this.olvPositions.EmptyListMsg = "Error : No data found!";
            this.olvPositions.EndDate = new global::System.DateTime(((long)(0L)));
            this.olvPositions.FullRowSelect = true;
            this.olvPositions.GameTypeID = 0;
            this.olvPositions.HasCollapsibleGroups = false;
            this.olvPositions.HeaderWordWrap = true;
            this.olvPositions.HotTracking = true;
            this.olvPositions.HoverSelection = true;
            this.olvPositions.IconsList = null;
            this.olvPositions.Location = new global::System.Drawing.Point(17, 69);
            this.olvPositions.MultiSelect = false;
            this.olvPositions.Name = "olvPositions";
            this.olvPositions.OpponentID = 0;
            this.olvPositions.OwnerDraw = true;
            this.olvPositions.PlayerID = 0;
            this.olvPositions.RingTypeID = 0;
            this.olvPositions.SelectColumnsOnRightClickBehaviour = global::BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvPositions.ShowCommandMenuOnRightClick = true;
            this.olvPositions.ShowGroups = false;
            this.olvPositions.ShowImagesOnSubItems = true;
            this.olvPositions.SiteID = 0;
            this.olvPositions.Size = new global::System.Drawing.Size(853, 178);
            this.olvPositions.StartDate = new global::System.DateTime(((long)(0L)));
            this.olvPositions.TabIndex = 3;
            this.olvPositions.TintSortColumn = true;
            this.olvPositions.Title = "Position Data";
            this.olvPositions.UseCellFormatEvents = true;
            this.olvPositions.UseCompatibleStateImageBehavior = false;
            this.olvPositions.View = global::System.Windows.Forms.View.Details;
            // 
            // olvColPosition
            // 
            this.olvColPosition.AspectName = "Position";
            this.olvColPosition.AutoCompleteEditor = false;
            this.olvColPosition.AutoCompleteEditorMode = global::System.Windows.Forms.AutoCompleteMode.None;
            this.olvColPosition.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosition.IsEditable = false;
            this.olvColPosition.Text = "Position";
            this.olvColPosition.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosition.ToolTipText = "HoldEm Starting Hands";
            // 
            // olvColPosNumHands
            // 
            this.olvColPosNumHands.AspectName = "NumHands";
            this.olvColPosNumHands.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosNumHands.IsEditable = false;
            this.olvColPosNumHands.Text = "Num Hands";
            this.olvColPosNumHands.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosNumHands.ToolTipText = "Number of Hands Played";
            this.olvColPosNumHands.Width = 70;
            // 
            // olvColPosProfit
            // 
            this.olvColPosProfit.AspectName = "CashProfit";
            this.olvColPosProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColPosProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosProfit.IsEditable = false;
            this.olvColPosProfit.Text = "Profit ($)";
            this.olvColPosProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosProfit.ToolTipText = "Total Profit";
            // 
            // olvColPosChipProfit
            // 
            this.olvColPosChipProfit.AspectName = "ChipProfit";
            this.olvColPosChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColPosChipProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosChipProfit.Text = "Profit (Chips)";
            this.olvColPosChipProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosChipProfit.Width = 72;
            // 
            // olvColPosRake
            // 
            this.olvColPosRake.AspectName = "Rake";
            this.olvColPosRake.AspectToStringFormat = "{0:0.##}";
            this.olvColPosRake.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosRake.IsEditable = false;
            this.olvColPosRake.Text = "Rake";
            this.olvColPosRake.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosRake.ToolTipText = "Rake Paid";
            // 
            // olvColPosBBProfit
            // 
            this.olvColPosBBProfit.AspectName = "BBProfit";
            this.olvColPosBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColPosBBProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosBBProfit.IsEditable = false;
            this.olvColPosBBProfit.Text = "BBProfit";
            this.olvColPosBBProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColPosBBProfit.Width = 73;
            // 
            // olvColPosVPIP
            // 
            this.olvColPosVPIP.AspectName = "VPIP";
            this.olvColPosVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosVPIP.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosVPIP.IsEditable = false;
            this.olvColPosVPIP.Text = "VPIP";
            this.olvColPosVPIP.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColPosVPIP.Width = 50;
            // 
            // olvColPosRPF
            // 
            this.olvColPosRPF.AspectName = "RPF";
            this.olvColPosRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosRPF.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosRPF.IsEditable = false;
            this.olvColPosRPF.Text = "RPF";
            this.olvColPosRPF.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosRPF.ToolTipText = "Raised PreFlop %";
            this.olvColPosRPF.Width = 50;
            // 
            // olvColPosPFAgg
            // 
            this.olvColPosPFAgg.AspectName = "PostFlopAggression";
            this.olvColPosPFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColPosPFAgg.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFAgg.IsEditable = false;
            this.olvColPosPFAgg.Text = "PF Agg";
            this.olvColPosPFAgg.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColPosPFAgg.Width = 55;
            // 
            // olvColPosPFAggFreq
            // 
            this.olvColPosPFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColPosPFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosPFAggFreq.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFAggFreq.IsEditable = false;
            this.olvColPosPFAggFreq.Text = "PF Agg Freq";
            this.olvColPosPFAggFreq.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColPosPFAggFreq.Width = 55;
            // 
            // olvColPosWSD
            // 
            this.olvColPosWSD.AspectName = "WSD";
            this.olvColPosWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosWSD.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSD.Text = "WSD";
            this.olvColPosWSD.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSD.ToolTipText = "Went To Showdown";
            this.olvColPosWSD.Width = 50;
            // 
            // olvColPosWonWSD
            // 
            this.olvColPosWonWSD.AspectName = "WSDWon";
            this.olvColPosWonWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosWonWSD.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWonWSD.Text = "%Won at SD";
            this.olvColPosWonWSD.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWonWSD.ToolTipText = "% Won at SD";
            this.olvColPosWonWSD.Width = 55;
            // 
            // olvColPosWSDCash
            // 
            this.olvColPosWSDCash.AspectName = "WSDCashProfit";
            this.olvColPosWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColPosWSDCash.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSDCash.IsEditable = false;
            this.olvColPosWSDCash.Text = "WSD Profit ($)";
            this.olvColPosWSDCash.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColPosWSDChip
            // 
            this.olvColPosWSDChip.AspectName = "WSDChipProfit";
            this.olvColPosWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColPosWSDChip.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSDChip.IsEditable = false;
            this.olvColPosWSDChip.Text = "WSD Profit (Chips)";
            this.olvColPosWSDChip.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColPosWonWOSD
            // 
            this.olvColPosWonWOSD.AspectName = "WOSDWon";
            this.olvColPosWonWOSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosWonWOSD.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWonWOSD.Text = "%Won w/o SD";
            this.olvColPosWonWOSD.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWonWOSD.ToolTipText = "% Won without Showdown";
            this.olvColPosWonWOSD.Width = 55;
            // 
            // olvColPosWOSDCash
            // 
            this.olvColPosWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColPosWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColPosWOSDCash.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWOSDCash.IsEditable = false;
            this.olvColPosWOSDCash.Text = "WOSD Profit ($)";
            this.olvColPosWOSDCash.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWOSDCash.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColPosWOSDChip
            // 
            this.olvColPosWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColPosWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColPosWOSDChip.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWOSDChip.IsEditable = false;
            this.olvColPosWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColPosWOSDChip.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosWOSDChip.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColPosSawFlop
            // 
            this.olvColPosSawFlop.AspectName = "SawFlop";
            this.olvColPosSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosSawFlop.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosSawFlop.IsEditable = false;
            this.olvColPosSawFlop.Text = "Saw Flop";
            this.olvColPosSawFlop.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosSawFlop.ToolTipText = "Saw Flop %";
            this.olvColPosSawFlop.Width = 55;
            // 
            // olvColPos3Bet
            // 
            this.olvColPos3Bet.AspectName = "ThreeBet";
            this.olvColPos3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColPos3Bet.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos3Bet.IsEditable = false;
            this.olvColPos3Bet.Text = "3Bet";
            this.olvColPos3Bet.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos3Bet.ToolTipText = "Three Bet %";
            this.olvColPos3Bet.Width = 50;
            // 
            // olvColPos3BetFold
            // 
            this.olvColPos3BetFold.AspectName = "ThreeBetFold";
            this.olvColPos3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColPos3BetFold.DisplayIndex = 15;
            this.olvColPos3BetFold.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos3BetFold.IsEditable = false;
            this.olvColPos3BetFold.IsVisible = false;
            this.olvColPos3BetFold.Text = "Fold to 3Bet";
            this.olvColPos3BetFold.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvColPos3BetFold.Width = 55;
            // 
            // olvColPos4Bet
            // 
            this.olvColPos4Bet.AspectName = "FourBet";
            this.olvColPos4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColPos4Bet.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos4Bet.IsEditable = false;
            this.olvColPos4Bet.Text = "4Bet";
            this.olvColPos4Bet.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos4Bet.ToolTipText = "Four Bet %";
            this.olvColPos4Bet.Width = 50;
            // 
            // olvColPos4BetFold
            // 
            this.olvColPos4BetFold.AspectName = "FourBetFold";
            this.olvColPos4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColPos4BetFold.DisplayIndex = 17;
            this.olvColPos4BetFold.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos4BetFold.IsEditable = false;
            this.olvColPos4BetFold.IsVisible = false;
            this.olvColPos4BetFold.Text = "Fold to 4Bet";
            this.olvColPos4BetFold.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPos4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvColPos4BetFold.Width = 55;
            // 
            // olvColPosStealAtt
            // 
            this.olvColPosStealAtt.AspectName = "StealAttempt";
            this.olvColPosStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosStealAtt.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosStealAtt.IsEditable = false;
            this.olvColPosStealAtt.Text = "Steal Attempt";
            this.olvColPosStealAtt.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColPosStealAtt.Width = 55;
            // 
            // olvColPosStealWin
            // 
            this.olvColPosStealWin.AspectName = "StealSuccess";
            this.olvColPosStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosStealWin.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosStealWin.IsEditable = false;
            this.olvColPosStealWin.Text = "Steal Win";
            this.olvColPosStealWin.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColPosStealWin.Width = 55;
            // 
            // olvColPosAllIn
            // 
            this.olvColPosAllIn.AspectName = "AllIn";
            this.olvColPosAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosAllIn.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosAllIn.IsEditable = false;
            this.olvColPosAllIn.Text = "All-In";
            this.olvColPosAllIn.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosAllIn.ToolTipText = "All In %";
            this.olvColPosAllIn.Width = 50;
            // 
            // olvColPosAllInWin
            // 
            this.olvColPosAllInWin.AspectName = "AllInSuccess";
            this.olvColPosAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosAllInWin.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosAllInWin.IsEditable = false;
            this.olvColPosAllInWin.Text = "All-In Win";
            this.olvColPosAllInWin.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosAllInWin.ToolTipText = "All-In Win %";
            this.olvColPosAllInWin.Width = 50;
            // 
            // olvColPosCR
            // 
            this.olvColPosCR.AspectName = "CheckRaise";
            this.olvColPosCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosCR.DisplayIndex = 22;
            this.olvColPosCR.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosCR.IsEditable = false;
            this.olvColPosCR.IsVisible = false;
            this.olvColPosCR.Text = "CR";
            this.olvColPosCR.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosCR.ToolTipText = "Check Raise %";
            this.olvColPosCR.Width = 50;
            // 
            // olvColPosColdCall
            // 
            this.olvColPosColdCall.AspectName = "ColdCall";
            this.olvColPosColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosColdCall.DisplayIndex = 23;
            this.olvColPosColdCall.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosColdCall.IsEditable = false;
            this.olvColPosColdCall.IsVisible = false;
            this.olvColPosColdCall.Text = "ColdCall";
            this.olvColPosColdCall.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosColdCall.ToolTipText = "Cold Call %";
            this.olvColPosColdCall.Width = 55;
            // 
            // olvColPosPFLimp
            // 
            this.olvColPosPFLimp.AspectName = "Limp";
            this.olvColPosPFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColPosPFLimp.DisplayIndex = 24;
            this.olvColPosPFLimp.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFLimp.IsEditable = false;
            this.olvColPosPFLimp.IsVisible = false;
            this.olvColPosPFLimp.Text = "Limp";
            this.olvColPosPFLimp.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColPosPFLimp.ToolTipText = "Limp %";
            this.olvColPosPFLimp.Width = 55;
            // 
            // positionHandsDisplayList
            // 
            this.positionHandsDisplayList.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.positionHandsDisplayList.HandObjects = null;
            this.positionHandsDisplayList.Location = new global::System.Drawing.Point(17, 16);
            this.positionHandsDisplayList.Name = "positionHandsDisplayList";
            this.positionHandsDisplayList.OLVName = null;
            this.positionHandsDisplayList.Size = new global::System.Drawing.Size(853, 230);
            this.positionHandsDisplayList.TabIndex = 2;
            // 
            // tabSessions
            // 
            this.tabSessions.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabSessions.Controls.Add(this.scSession);
            this.tabSessions.Location = new global::System.Drawing.Point(4, 23);
            this.tabSessions.Name = "tabSessions";
            this.tabSessions.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabSessions.Size = new global::System.Drawing.Size(889, 533);
            this.tabSessions.TabIndex = 4;
            this.tabSessions.Text = "Sessions";
            // 
            // scSession
            // 
            this.scSession.BackColor = global::System.Drawing.Color.Transparent;
            this.scSession.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.scSession.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.scSession.Location = new global::System.Drawing.Point(3, 3);
            this.scSession.Name = "scSession";
            this.scSession.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSession.Panel1
            // 
            this.scSession.Panel1.Controls.Add(this.olvSessions);
            // 
            // scSession.Panel2
            // 
            this.scSession.Panel2.Controls.Add(this.sessionHandsDisplayList);
            this.scSession.Size = new global::System.Drawing.Size(883, 527);
            this.scSession.SplitterDistance = 262;
            this.scSession.TabIndex = 6;
            // 
            // olvSessions
            // 
            this.olvSessions.Activation = global::System.Windows.Forms.ItemActivation.OneClick;
            // 
            // 
            // 
            this.olvSessions.AllColumns.Add(this.olvColSessionNotes);
            this.olvSessions.AllColumns.Add(this.olvColSessionID);
            this.olvSessions.AllColumns.Add(this.olvColSessionSB);
            this.olvSessions.AllColumns.Add(this.olvColSessionBB);
            this.olvSessions.AllColumns.Add(this.olvColSessionNumHands);
            this.olvSessions.AllColumns.Add(this.olvColSessionProfit);
            this.olvSessions.AllColumns.Add(this.olvColSessionChipProfit);
            this.olvSessions.AllColumns.Add(this.olvColSessionRake);
            this.olvSessions.AllColumns.Add(this.olvColSessionBBProfit);
            this.olvSessions.AllColumns.Add(this.olvColSessionVPIP);
            this.olvSessions.AllColumns.Add(this.olvColSessionRPF);
            this.olvSessions.AllColumns.Add(this.olvColSessionPFAgg);
            this.olvSessions.AllColumns.Add(this.olvColSessionPFAggFreq);
            this.olvSessions.AllColumns.Add(this.olvColSessionWSD);
            this.olvSessions.AllColumns.Add(this.olvColSessionWSDWon);
            this.olvSessions.AllColumns.Add(this.olvColSessionWSDCash);
            this.olvSessions.AllColumns.Add(this.olvColSessionWSDChip);
            this.olvSessions.AllColumns.Add(this.olvColSessionWOSDWon);
            this.olvSessions.AllColumns.Add(this.olvColSessionWOSDCash);
            this.olvSessions.AllColumns.Add(this.olvColSessionWOSDChip);
            this.olvSessions.AllColumns.Add(this.olvColSessionSawFlop);
            this.olvSessions.AllColumns.Add(this.olvColSession3Bet);
            this.olvSessions.AllColumns.Add(this.olvColSession3BetFold);
            this.olvSessions.AllColumns.Add(this.olvColSession4Bet);
            this.olvSessions.AllColumns.Add(this.olvColSession4BetFold);
            this.olvSessions.AllColumns.Add(this.olvColSessionStealAtt);
            this.olvSessions.AllColumns.Add(this.olvColSessionStealWin);
            this.olvSessions.AllColumns.Add(this.olvColSessionAllIn);
            this.olvSessions.AllColumns.Add(this.olvColSessionAllInWin);
            this.olvSessions.AllColumns.Add(this.olvColSessionCR);
            this.olvSessions.AllColumns.Add(this.olvColSessionColdCall);
            this.olvSessions.AllColumns.Add(this.olvColSessionPFLimp);
            this.olvSessions.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.olvSessions.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.olvSessions.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this.olvColSessionNotes, this.olvColSessionID, this.olvColSessionSB, this.olvColSessionBB, this.olvColSessionNumHands, this.olvColSessionProfit, this.olvColSessionChipProfit, this.olvColSessionRake, this.olvColSessionBBProfit, this.olvColSessionVPIP, this.olvColSessionRPF, this.olvColSessionPFAgg, this.olvColSessionPFAggFreq, this.olvColSessionWSD, this.olvColSessionWSDWon, this.olvColSessionWSDCash, this.olvColSessionWSDChip, this.olvColSessionWOSDWon, this.olvColSessionWOSDCash, this.olvColSessionWOSDChip, this.olvColSessionSawFlop, this.olvColSession3Bet, this.olvColSession4Bet, this.olvColSessionStealAtt, this.olvColSessionStealWin, this.olvColSessionAllIn, this.olvColSessionAllInWin });
            this.olvSessions.DataType = OLVBaseObject.OLVDataType.Sessions;
            this.olvSessions.EmptyListMsg = "Error : No data found!";
            this.olvSessions.EndDate = new global::System.DateTime(((long)(0L)));
            this.olvSessions.FullRowSelect = true;
            this.olvSessions.GameTypeID = 0;
            this.olvSessions.HasCollapsibleGroups = false;
            this.olvSessions.HeaderWordWrap = true;
            this.olvSessions.HotTracking = true;
            this.olvSessions.HoverSelection = true;
            this.olvSessions.IconsList = null;
            this.olvSessions.Location = new global::System.Drawing.Point(17, 14);
            this.olvSessions.MultiSelect = false;
            this.olvSessions.Name = "olvSessions";
            this.olvSessions.OpponentID = 0;
            this.olvSessions.OwnerDraw = true;
            this.olvSessions.PlayerID = 0;
            this.olvSessions.RingTypeID = 0;
            this.olvSessions.SelectColumnsOnRightClickBehaviour = global::BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvSessions.ShowCommandMenuOnRightClick = true;
            this.olvSessions.ShowGroups = false;
            this.olvSessions.ShowImagesOnSubItems = true;
            this.olvSessions.SiteID = 0;
            this.olvSessions.Size = new global::System.Drawing.Size(853, 231);
            this.olvSessions.StartDate = new global::System.DateTime(((long)(0L)));
            this.olvSessions.TabIndex = 4;
            this.olvSessions.TintSortColumn = true;
            this.olvSessions.Title = "Sessions Data";
            this.olvSessions.UseCellFormatEvents = true;
            this.olvSessions.UseCompatibleStateImageBehavior = false;
            this.olvSessions.View = global::System.Windows.Forms.View.Details;
            // 
            // olvColSessionNotes
            // 
            this.olvColSessionNotes.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionNotes.Text = "";
            this.olvColSessionNotes.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionNotes.ToolTipText = "Session Notes";
            this.olvColSessionNotes.Width = 25;
            // 
            // olvColSessionID
            // 
            this.olvColSessionID.AspectName = "SessionID";
            this.olvColSessionID.AutoCompleteEditor = false;
            this.olvColSessionID.AutoCompleteEditorMode = global::System.Windows.Forms.AutoCompleteMode.None;
            this.olvColSessionID.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionID.IsEditable = false;
            this.olvColSessionID.Text = "Session";
            this.olvColSessionID.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionID.ToolTipText = "HoldEm Starting Hands";
            // 
            // olvColSessionSB
            // 
            this.olvColSessionSB.AspectName = "SmallBlind";
            this.olvColSessionSB.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionSB.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionSB.Text = "SB";
            this.olvColSessionSB.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionSB.Width = 50;
            // 
            // olvColSessionBB
            // 
            this.olvColSessionBB.AspectName = "BigBlind";
            this.olvColSessionBB.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionBB.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionBB.Text = "BB";
            this.olvColSessionBB.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionBB.Width = 50;
            // 
            // olvColSessionNumHands
            // 
            this.olvColSessionNumHands.AspectName = "NumHands";
            this.olvColSessionNumHands.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionNumHands.IsEditable = false;
            this.olvColSessionNumHands.Text = "Hands";
            this.olvColSessionNumHands.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionNumHands.ToolTipText = "Number of Hands Played";
            this.olvColSessionNumHands.Width = 50;
            // 
            // olvColSessionProfit
            // 
            this.olvColSessionProfit.AspectName = "CashProfit";
            this.olvColSessionProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionProfit.IsEditable = false;
            this.olvColSessionProfit.Text = "Profit ($)";
            this.olvColSessionProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionProfit.ToolTipText = "Total Profit";
            // 
            // olvColSessionChipProfit
            // 
            this.olvColSessionChipProfit.AspectName = "ChipProfit";
            this.olvColSessionChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionChipProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionChipProfit.Text = "Profit (Chips)";
            this.olvColSessionChipProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionChipProfit.Width = 72;
            // 
            // olvColSessionRake
            // 
            this.olvColSessionRake.AspectName = "Rake";
            this.olvColSessionRake.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionRake.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionRake.IsEditable = false;
            this.olvColSessionRake.Text = "Rake";
            this.olvColSessionRake.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionRake.ToolTipText = "Rake Paid";
            this.olvColSessionRake.Width = 50;
            // 
            // olvColSessionBBProfit
            // 
            this.olvColSessionBBProfit.AspectName = "BBProfit";
            this.olvColSessionBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionBBProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionBBProfit.IsEditable = false;
            this.olvColSessionBBProfit.Text = "BBProfit";
            this.olvColSessionBBProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColSessionBBProfit.Width = 70;
            // 
            // olvColSessionVPIP
            // 
            this.olvColSessionVPIP.AspectName = "VPIP";
            this.olvColSessionVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionVPIP.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionVPIP.IsEditable = false;
            this.olvColSessionVPIP.Text = "VPIP";
            this.olvColSessionVPIP.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColSessionVPIP.Width = 50;
            // 
            // olvColSessionRPF
            // 
            this.olvColSessionRPF.AspectName = "RPF";
            this.olvColSessionRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionRPF.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionRPF.IsEditable = false;
            this.olvColSessionRPF.Text = "RPF";
            this.olvColSessionRPF.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionRPF.ToolTipText = "Raised PreFlop %";
            this.olvColSessionRPF.Width = 50;
            // 
            // olvColSessionPFAgg
            // 
            this.olvColSessionPFAgg.AspectName = "PostFlopAggression";
            this.olvColSessionPFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionPFAgg.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFAgg.IsEditable = false;
            this.olvColSessionPFAgg.Text = "PF Agg";
            this.olvColSessionPFAgg.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColSessionPFAgg.Width = 50;
            // 
            // olvColSessionPFAggFreq
            // 
            this.olvColSessionPFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColSessionPFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionPFAggFreq.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFAggFreq.IsEditable = false;
            this.olvColSessionPFAggFreq.Text = "PF Agg Freq";
            this.olvColSessionPFAggFreq.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColSessionPFAggFreq.Width = 50;
            // 
            // olvColSessionWSD
            // 
            this.olvColSessionWSD.AspectName = "WSD";
            this.olvColSessionWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionWSD.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSD.Text = "WSD";
            this.olvColSessionWSD.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSD.ToolTipText = "Went To Showdown";
            this.olvColSessionWSD.Width = 50;
            // 
            // olvColSessionWSDWon
            // 
            this.olvColSessionWSDWon.AspectName = "WSDWon";
            this.olvColSessionWSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionWSDWon.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDWon.Text = "%Won at SD";
            this.olvColSessionWSDWon.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDWon.ToolTipText = "% Won at Showdown";
            this.olvColSessionWSDWon.Width = 50;
            // 
            // olvColSessionWSDCash
            // 
            this.olvColSessionWSDCash.AspectName = "WSDCashProfit";
            this.olvColSessionWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionWSDCash.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDCash.IsEditable = false;
            this.olvColSessionWSDCash.Text = "WSD Profit ($)";
            this.olvColSessionWSDCash.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColSessionWSDChip
            // 
            this.olvColSessionWSDChip.AspectName = "WSDChipProfit";
            this.olvColSessionWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionWSDChip.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDChip.IsEditable = false;
            this.olvColSessionWSDChip.Text = "WSD Profit (Chips)";
            this.olvColSessionWSDChip.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColSessionWOSDWon
            // 
            this.olvColSessionWOSDWon.AspectName = "WOSDWon";
            this.olvColSessionWOSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionWOSDWon.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDWon.Text = "%Won w/o SD";
            this.olvColSessionWOSDWon.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDWon.ToolTipText = "% Won without Showdown";
            this.olvColSessionWOSDWon.Width = 50;
            // 
            // olvColSessionWOSDCash
            // 
            this.olvColSessionWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColSessionWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionWOSDCash.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDCash.IsEditable = false;
            this.olvColSessionWOSDCash.Text = "WOSD Profit ($)";
            this.olvColSessionWOSDCash.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDCash.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColSessionWOSDChip
            // 
            this.olvColSessionWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColSessionWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColSessionWOSDChip.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDChip.IsEditable = false;
            this.olvColSessionWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColSessionWOSDChip.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionWOSDChip.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            // 
            // olvColSessionSawFlop
            // 
            this.olvColSessionSawFlop.AspectName = "SawFlop";
            this.olvColSessionSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionSawFlop.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionSawFlop.IsEditable = false;
            this.olvColSessionSawFlop.Text = "Saw Flop";
            this.olvColSessionSawFlop.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionSawFlop.ToolTipText = "Saw Flop %";
            this.olvColSessionSawFlop.Width = 50;
            // 
            // olvColSession3Bet
            // 
            this.olvColSession3Bet.AspectName = "ThreeBet";
            this.olvColSession3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColSession3Bet.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession3Bet.IsEditable = false;
            this.olvColSession3Bet.Text = "3Bet";
            this.olvColSession3Bet.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession3Bet.ToolTipText = "Three Bet %";
            this.olvColSession3Bet.Width = 50;
            // 
            // olvColSession3BetFold
            // 
            this.olvColSession3BetFold.AspectName = "ThreeBetFold";
            this.olvColSession3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColSession3BetFold.DisplayIndex = 18;
            this.olvColSession3BetFold.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession3BetFold.IsEditable = false;
            this.olvColSession3BetFold.IsVisible = false;
            this.olvColSession3BetFold.Text = "Fold to 3Bet";
            this.olvColSession3BetFold.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvColSession3BetFold.Width = 50;
            // 
            // olvColSession4Bet
            // 
            this.olvColSession4Bet.AspectName = "FourBet";
            this.olvColSession4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColSession4Bet.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession4Bet.IsEditable = false;
            this.olvColSession4Bet.Text = "4Bet";
            this.olvColSession4Bet.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession4Bet.ToolTipText = "Four Bet %";
            this.olvColSession4Bet.Width = 50;
            // 
            // olvColSession4BetFold
            // 
            this.olvColSession4BetFold.AspectName = "FourBetFold";
            this.olvColSession4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColSession4BetFold.DisplayIndex = 20;
            this.olvColSession4BetFold.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession4BetFold.IsEditable = false;
            this.olvColSession4BetFold.IsVisible = false;
            this.olvColSession4BetFold.Text = "Fold to 4Bet";
            this.olvColSession4BetFold.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSession4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvColSession4BetFold.Width = 50;
            // 
            // olvColSessionStealAtt
            // 
            this.olvColSessionStealAtt.AspectName = "StealAttempt";
            this.olvColSessionStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionStealAtt.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionStealAtt.IsEditable = false;
            this.olvColSessionStealAtt.Text = "Steal Attempt";
            this.olvColSessionStealAtt.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColSessionStealAtt.Width = 50;
            // 
            // olvColSessionStealWin
            // 
            this.olvColSessionStealWin.AspectName = "StealSuccess";
            this.olvColSessionStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionStealWin.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionStealWin.IsEditable = false;
            this.olvColSessionStealWin.Text = "Steal Win";
            this.olvColSessionStealWin.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColSessionStealWin.Width = 50;
            // 
            // olvColSessionAllIn
            // 
            this.olvColSessionAllIn.AspectName = "AllIn";
            this.olvColSessionAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionAllIn.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionAllIn.IsEditable = false;
            this.olvColSessionAllIn.Text = "All-In";
            this.olvColSessionAllIn.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionAllIn.ToolTipText = "All In %";
            this.olvColSessionAllIn.Width = 50;
            // 
            // olvColSessionAllInWin
            // 
            this.olvColSessionAllInWin.AspectName = "AllInSuccess";
            this.olvColSessionAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionAllInWin.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionAllInWin.IsEditable = false;
            this.olvColSessionAllInWin.Text = "All-In Win";
            this.olvColSessionAllInWin.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionAllInWin.ToolTipText = "All-In Win %";
            this.olvColSessionAllInWin.Width = 50;
            // 
            // olvColSessionCR
            // 
            this.olvColSessionCR.AspectName = "CheckRaise";
            this.olvColSessionCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionCR.DisplayIndex = 25;
            this.olvColSessionCR.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionCR.IsEditable = false;
            this.olvColSessionCR.IsVisible = false;
            this.olvColSessionCR.Text = "CR";
            this.olvColSessionCR.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionCR.ToolTipText = "Check Raise %";
            this.olvColSessionCR.Width = 50;
            // 
            // olvColSessionColdCall
            // 
            this.olvColSessionColdCall.AspectName = "ColdCall";
            this.olvColSessionColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionColdCall.DisplayIndex = 26;
            this.olvColSessionColdCall.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionColdCall.IsEditable = false;
            this.olvColSessionColdCall.IsVisible = false;
            this.olvColSessionColdCall.Text = "ColdCall";
            this.olvColSessionColdCall.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionColdCall.ToolTipText = "Cold Call %";
            this.olvColSessionColdCall.Width = 50;
            // 
            // olvColSessionPFLimp
            // 
            this.olvColSessionPFLimp.AspectName = "Limp";
            this.olvColSessionPFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColSessionPFLimp.DisplayIndex = 27;
            this.olvColSessionPFLimp.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFLimp.IsEditable = false;
            this.olvColSessionPFLimp.IsVisible = false;
            this.olvColSessionPFLimp.Text = "Limp";
            this.olvColSessionPFLimp.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSessionPFLimp.ToolTipText = "Limp %";
            this.olvColSessionPFLimp.Width = 50;
            // 
            // sessionHandsDisplayList
            // 
            this.sessionHandsDisplayList.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.sessionHandsDisplayList.HandObjects = null;
            this.sessionHandsDisplayList.Location = new global::System.Drawing.Point(17, 12);
            this.sessionHandsDisplayList.Name = "sessionHandsDisplayList";
            this.sessionHandsDisplayList.OLVName = null;
            this.sessionHandsDisplayList.Size = new global::System.Drawing.Size(853, 233);
            this.sessionHandsDisplayList.TabIndex = 3;
            // 
            // tabStakes
            // 
            this.tabStakes.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabStakes.Controls.Add(this.scStake);
            this.tabStakes.Location = new global::System.Drawing.Point(4, 23);
            this.tabStakes.Name = "tabStakes";
            this.tabStakes.Size = new global::System.Drawing.Size(889, 533);
            this.tabStakes.TabIndex = 5;
            this.tabStakes.Text = "Stakes";
            // 
            // scStake
            // 
            this.scStake.BackColor = global::System.Drawing.Color.Transparent;
            this.scStake.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.scStake.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.scStake.Location = new global::System.Drawing.Point(0, 0);
            this.scStake.Name = "scStake";
            this.scStake.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // scStake.Panel1
            // 
            this.scStake.Panel1.Controls.Add(this.olvStakes);
            // 
            // scStake.Panel2
            // 
            this.scStake.Panel2.Controls.Add(this.stakesHandsDisplayList);
            this.scStake.Size = new global::System.Drawing.Size(889, 533);
            this.scStake.SplitterDistance = 263;
            this.scStake.TabIndex = 6;
            // 
            // olvStakes
            // 
            this.olvStakes.Activation = global::System.Windows.Forms.ItemActivation.OneClick;
            // 
            // 
            // 
            this.olvStakes.AllColumns.Add(this.olvColStakesSB);
            this.olvStakes.AllColumns.Add(this.olvColStakesBB);
            this.olvStakes.AllColumns.Add(this.olvColStakesNumHands);
            this.olvStakes.AllColumns.Add(this.olvColStakesProfit);
            this.olvStakes.AllColumns.Add(this.olvColStakesChipProfit);
            this.olvStakes.AllColumns.Add(this.olvColStakesRake);
            this.olvStakes.AllColumns.Add(this.olvColStakesBBProfit);
            this.olvStakes.AllColumns.Add(this.olvColStakesVPIP);
            this.olvStakes.AllColumns.Add(this.olvColStakesRPF);
            this.olvStakes.AllColumns.Add(this.olvColStakesPFAgg);
            this.olvStakes.AllColumns.Add(this.olvColStakesPFAggFreq);
            this.olvStakes.AllColumns.Add(this.olvColStakesWSD);
            this.olvStakes.AllColumns.Add(this.olvColStakesWSDWon);
            this.olvStakes.AllColumns.Add(this.olvColStakeWSDCash);
            this.olvStakes.AllColumns.Add(this.olvColStakeWSDChip);
            this.olvStakes.AllColumns.Add(this.olvColStakesWOSDWon);
            this.olvStakes.AllColumns.Add(this.olvColStakeWOSDCash);
            this.olvStakes.AllColumns.Add(this.olvColStakeWOSDChip);
            this.olvStakes.AllColumns.Add(this.olvColStakesSawFlop);
            this.olvStakes.AllColumns.Add(this.olvColStakes3Bet);
            this.olvStakes.AllColumns.Add(this.olvColStakes3BetFold);
            this.olvStakes.AllColumns.Add(this.olvColStakes4Bet);
            this.olvStakes.AllColumns.Add(this.olvColStakes4BetFold);
            this.olvStakes.AllColumns.Add(this.olvColStakesStealAtt);
            this.olvStakes.AllColumns.Add(this.olvColStakesStealWin);
            this.olvStakes.AllColumns.Add(this.olvColStakesAllIn);
            this.olvStakes.AllColumns.Add(this.olvColStakesAllInWin);
            this.olvStakes.AllColumns.Add(this.olvColStakesCR);
            this.olvStakes.AllColumns.Add(this.olvColStakesColdCall);
            this.olvStakes.AllColumns.Add(this.olvColStakesPFLimp);
            this.olvStakes.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.olvStakes.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.olvStakes.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this.olvColStakesSB, this.olvColStakesBB, this.olvColStakesNumHands, this.olvColStakesProfit, this.olvColStakesChipProfit, this.olvColStakesRake, this.olvColStakesBBProfit, this.olvColStakesVPIP, this.olvColStakesRPF, this.olvColStakesPFAgg, this.olvColStakesPFAggFreq, this.olvColStakesWSD, this.olvColStakesWSDWon, this.olvColStakeWSDCash, this.olvColStakeWSDChip, this.olvColStakesWOSDWon, this.olvColStakeWOSDCash, this.olvColStakeWOSDChip, this.olvColStakesSawFlop, this.olvColStakes3Bet, this.olvColStakes4Bet, this.olvColStakesStealAtt, this.olvColStakesStealWin, this.olvColStakesAllIn, this.olvColStakesAllInWin });
            this.olvStakes.DataType = OLVBaseObject.OLVDataType.Stakes;
            this.olvStakes.EmptyListMsg = "Error : No data found!";
            this.olvStakes.EndDate = new global::System.DateTime(((long)(0L)));
            this.olvStakes.FullRowSelect = true;
            this.olvStakes.GameTypeID = 0;
            this.olvStakes.HasCollapsibleGroups = false;
            this.olvStakes.HeaderWordWrap = true;
            this.olvStakes.HotTracking = true;
            this.olvStakes.HoverSelection = true;
            this.olvStakes.IconsList = null;
            this.olvStakes.Location = new global::System.Drawing.Point(19, 14);
            this.olvStakes.MultiSelect = false;
            this.olvStakes.Name = "olvStakes";
            this.olvStakes.OpponentID = 0;
            this.olvStakes.OwnerDraw = true;
            this.olvStakes.PlayerID = 0;
            this.olvStakes.RingTypeID = 0;
            this.olvStakes.SelectColumnsOnRightClickBehaviour = global::BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvStakes.ShowCommandMenuOnRightClick = true;
            this.olvStakes.ShowGroups = false;
            this.olvStakes.ShowImagesOnSubItems = true;
            this.olvStakes.SiteID = 0;
            this.olvStakes.Size = new global::System.Drawing.Size(856, 231);
            this.olvStakes.StartDate = new global::System.DateTime(((long)(0L)));
            this.olvStakes.TabIndex = 5;
            this.olvStakes.TintSortColumn = true;
            this.olvStakes.Title = "Stakes Stats";
            this.olvStakes.UseCellFormatEvents = true;
            this.olvStakes.UseCompatibleStateImageBehavior = false;
            this.olvStakes.View = global::System.Windows.Forms.View.Details;
            // 
            // olvColStakesSB
            // 
            this.olvColStakesSB.AspectName = "SmallBlind";
            this.olvColStakesSB.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesSB.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesSB.Text = "SB";
            this.olvColStakesSB.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesSB.Width = 50;
            // 
            // olvColStakesBB
            // 
            this.olvColStakesBB.AspectName = "BigBlind";
            this.olvColStakesBB.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesBB.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesBB.Text = "BB";
            this.olvColStakesBB.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesBB.Width = 50;
            // 
            // olvColStakesNumHands
            // 
            this.olvColStakesNumHands.AspectName = "NumHands";
            this.olvColStakesNumHands.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesNumHands.IsEditable = false;
            this.olvColStakesNumHands.Text = "Hands";
            this.olvColStakesNumHands.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesNumHands.ToolTipText = "Number of Hands Played";
            this.olvColStakesNumHands.Width = 50;
            // 
            // olvColStakesProfit
            // 
            this.olvColStakesProfit.AspectName = "CashProfit";
            this.olvColStakesProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesProfit.IsEditable = false;
            this.olvColStakesProfit.Text = "Profit ($)";
            this.olvColStakesProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesProfit.ToolTipText = "Total Profit";
            // 
            // olvColStakesChipProfit
            // 
            this.olvColStakesChipProfit.AspectName = "ChipProfit";
            this.olvColStakesChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesChipProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesChipProfit.Text = "Profit (Chips)";
            this.olvColStakesChipProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesChipProfit.Width = 72;
            // 
            // olvColStakesRake
            // 
            this.olvColStakesRake.AspectName = "Rake";
            this.olvColStakesRake.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesRake.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesRake.IsEditable = false;
            this.olvColStakesRake.Text = "Rake";
            this.olvColStakesRake.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesRake.ToolTipText = "Rake Paid";
            this.olvColStakesRake.Width = 50;
            // 
            // olvColStakesBBProfit
            // 
            this.olvColStakesBBProfit.AspectName = "BBProfit";
            this.olvColStakesBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesBBProfit.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesBBProfit.IsEditable = false;
            this.olvColStakesBBProfit.Text = "BBProfit";
            this.olvColStakesBBProfit.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColStakesBBProfit.Width = 73;
            // 
            // olvColStakesVPIP
            // 
            this.olvColStakesVPIP.AspectName = "VPIP";
            this.olvColStakesVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesVPIP.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesVPIP.IsEditable = false;
            this.olvColStakesVPIP.Text = "VPIP";
            this.olvColStakesVPIP.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColStakesVPIP.Width = 50;
            // 
            // olvColStakesRPF
            // 
            this.olvColStakesRPF.AspectName = "RPF";
            this.olvColStakesRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesRPF.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesRPF.IsEditable = false;
            this.olvColStakesRPF.Text = "RPF";
            this.olvColStakesRPF.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesRPF.ToolTipText = "Raised PreFlop %";
            this.olvColStakesRPF.Width = 50;
            // 
            // olvColStakesPFAgg
            // 
            this.olvColStakesPFAgg.AspectName = "PostFlopAggression";
            this.olvColStakesPFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColStakesPFAgg.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFAgg.IsEditable = false;
            this.olvColStakesPFAgg.Text = "PF Agg";
            this.olvColStakesPFAgg.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColStakesPFAgg.Width = 50;
            // 
            // olvColStakesPFAggFreq
            // 
            this.olvColStakesPFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColStakesPFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesPFAggFreq.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFAggFreq.IsEditable = false;
            this.olvColStakesPFAggFreq.Text = "PF Agg Freq";
            this.olvColStakesPFAggFreq.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColStakesPFAggFreq.Width = 50;
            // 
            // olvColStakesWSD
            // 
            this.olvColStakesWSD.AspectName = "WSD";
            this.olvColStakesWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesWSD.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWSD.Text = "WSD";
            this.olvColStakesWSD.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWSD.ToolTipText = "Went To Showdown";
            this.olvColStakesWSD.Width = 50;
            // 
            // olvColStakesWSDWon
            // 
            this.olvColStakesWSDWon.AspectName = "WSDWon";
            this.olvColStakesWSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesWSDWon.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWSDWon.Text = "%Won at SD";
            this.olvColStakesWSDWon.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWSDWon.ToolTipText = "% Won at Showdown";
            this.olvColStakesWSDWon.Width = 50;
            // 
            // olvColStakeWSDCash
            // 
            this.olvColStakeWSDCash.AspectName = "WSDCashProfit";
            this.olvColStakeWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColStakeWSDCash.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWSDCash.IsEditable = false;
            this.olvColStakeWSDCash.Text = "WSD Profit ($)";
            this.olvColStakeWSDCash.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColStakeWSDChip
            // 
            this.olvColStakeWSDChip.AspectName = "WSDChipProfit";
            this.olvColStakeWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColStakeWSDChip.HeaderTextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWSDChip.IsEditable = false;
            this.olvColStakeWSDChip.Text = "WSD Profit (Chips)";
            this.olvColStakeWSDChip.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColStakesWOSDWon
            // 
            this.olvColStakesWOSDWon.AspectName = "WOSDWon";
            this.olvColStakesWOSDWon.AspectToStringFormat = "{0:0.##}%";
        }
    }
}
