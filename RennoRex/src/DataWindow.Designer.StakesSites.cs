using System.Windows.Forms;
using System.Drawing;
using BrightIdeasSoftware;
using Tracker.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
    public partial class DataWindow : DockContent
    {
        /// <summary>
        /// Third part of the designer code, run between Part2 and Part4: the rest of the Stakes
        /// columns, the Sites tab and the Summary tab's labels and notes box. Event handlers are
        /// wired in the constructor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.olvColStakesWOSDWon.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWOSDWon.Text = "%Won w/o SD";
            this.olvColStakesWOSDWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesWOSDWon.ToolTipText = "% Won without Showdown";
            this.olvColStakesWOSDWon.Width = 50;
            //
            // olvColStakeWOSDCash
            //
            this.olvColStakeWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColStakeWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColStakeWOSDCash.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWOSDCash.IsEditable = false;
            this.olvColStakeWOSDCash.Text = "WOSD Profit ($)";
            this.olvColStakeWOSDCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWOSDCash.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            //
            // olvColStakeWOSDChip
            //
            this.olvColStakeWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColStakeWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColStakeWOSDChip.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWOSDChip.IsEditable = false;
            this.olvColStakeWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColStakeWOSDChip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakeWOSDChip.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            //
            // olvColStakesSawFlop
            //
            this.olvColStakesSawFlop.AspectName = "SawFlop";
            this.olvColStakesSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesSawFlop.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesSawFlop.IsEditable = false;
            this.olvColStakesSawFlop.Text = "Saw Flop";
            this.olvColStakesSawFlop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesSawFlop.ToolTipText = "Saw Flop %";
            this.olvColStakesSawFlop.Width = 50;
            //
            // olvColStakes3Bet
            //
            this.olvColStakes3Bet.AspectName = "ThreeBet";
            this.olvColStakes3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakes3Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes3Bet.IsEditable = false;
            this.olvColStakes3Bet.Text = "3Bet";
            this.olvColStakes3Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes3Bet.ToolTipText = "Three Bet %";
            this.olvColStakes3Bet.Width = 50;
            //
            // olvColStakes3BetFold
            //
            this.olvColStakes3BetFold.AspectName = "ThreeBetFold";
            this.olvColStakes3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakes3BetFold.DisplayIndex = 20;
            this.olvColStakes3BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes3BetFold.IsEditable = false;
            this.olvColStakes3BetFold.IsVisible = false;
            this.olvColStakes3BetFold.Text = "Fold to 3Bet";
            this.olvColStakes3BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvColStakes3BetFold.Width = 50;
            //
            // olvColStakes4Bet
            //
            this.olvColStakes4Bet.AspectName = "FourBet";
            this.olvColStakes4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakes4Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes4Bet.IsEditable = false;
            this.olvColStakes4Bet.Text = "4Bet";
            this.olvColStakes4Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes4Bet.ToolTipText = "Four Bet %";
            this.olvColStakes4Bet.Width = 50;
            //
            // olvColStakes4BetFold
            //
            this.olvColStakes4BetFold.AspectName = "FourBetFold";
            this.olvColStakes4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakes4BetFold.DisplayIndex = 22;
            this.olvColStakes4BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes4BetFold.IsEditable = false;
            this.olvColStakes4BetFold.IsVisible = false;
            this.olvColStakes4BetFold.Text = "Fold to 4Bet";
            this.olvColStakes4BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakes4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvColStakes4BetFold.Width = 50;
            //
            // olvColStakesStealAtt
            //
            this.olvColStakesStealAtt.AspectName = "StealAttempt";
            this.olvColStakesStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesStealAtt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesStealAtt.IsEditable = false;
            this.olvColStakesStealAtt.Text = "Steal Attempt";
            this.olvColStakesStealAtt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColStakesStealAtt.Width = 50;
            //
            // olvColStakesStealWin
            //
            this.olvColStakesStealWin.AspectName = "StealSuccess";
            this.olvColStakesStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesStealWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesStealWin.IsEditable = false;
            this.olvColStakesStealWin.Text = "Steal Win";
            this.olvColStakesStealWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColStakesStealWin.Width = 50;
            //
            // olvColStakesAllIn
            //
            this.olvColStakesAllIn.AspectName = "AllIn";
            this.olvColStakesAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesAllIn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesAllIn.IsEditable = false;
            this.olvColStakesAllIn.Text = "All-In";
            this.olvColStakesAllIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesAllIn.ToolTipText = "All In %";
            this.olvColStakesAllIn.Width = 50;
            //
            // olvColStakesAllInWin
            //
            this.olvColStakesAllInWin.AspectName = "AllInSuccess";
            this.olvColStakesAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesAllInWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesAllInWin.IsEditable = false;
            this.olvColStakesAllInWin.Text = "All-In Win";
            this.olvColStakesAllInWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesAllInWin.ToolTipText = "All-In Win %";
            this.olvColStakesAllInWin.Width = 50;
            //
            // olvColStakesCR
            //
            this.olvColStakesCR.AspectName = "CheckRaise";
            this.olvColStakesCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesCR.DisplayIndex = 27;
            this.olvColStakesCR.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesCR.IsEditable = false;
            this.olvColStakesCR.IsVisible = false;
            this.olvColStakesCR.Text = "CR";
            this.olvColStakesCR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesCR.ToolTipText = "Check Raise %";
            this.olvColStakesCR.Width = 50;
            //
            // olvColStakesColdCall
            //
            this.olvColStakesColdCall.AspectName = "ColdCall";
            this.olvColStakesColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesColdCall.DisplayIndex = 28;
            this.olvColStakesColdCall.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesColdCall.IsEditable = false;
            this.olvColStakesColdCall.IsVisible = false;
            this.olvColStakesColdCall.Text = "ColdCall";
            this.olvColStakesColdCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesColdCall.ToolTipText = "Cold Call %";
            this.olvColStakesColdCall.Width = 50;
            //
            // olvColStakesPFLimp
            //
            this.olvColStakesPFLimp.AspectName = "Limp";
            this.olvColStakesPFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColStakesPFLimp.DisplayIndex = 29;
            this.olvColStakesPFLimp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFLimp.IsEditable = false;
            this.olvColStakesPFLimp.IsVisible = false;
            this.olvColStakesPFLimp.Text = "Limp";
            this.olvColStakesPFLimp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStakesPFLimp.ToolTipText = "Limp %";
            this.olvColStakesPFLimp.Width = 50;
            //
            // stakesHandsDisplayList
            //
            this.stakesHandsDisplayList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stakesHandsDisplayList.HandObjects = null;
            this.stakesHandsDisplayList.Location = new System.Drawing.Point(19, 12);
            this.stakesHandsDisplayList.Name = "stakesHandsDisplayList";
            this.stakesHandsDisplayList.OLVName = null;
            this.stakesHandsDisplayList.Size = new System.Drawing.Size(856, 233);
            this.stakesHandsDisplayList.TabIndex = 4;
            //
            // tabSites
            //
            this.tabSites.BackColor = System.Drawing.SystemColors.Control;
            this.tabSites.Controls.Add(this.scSite);
            this.tabSites.Location = new System.Drawing.Point(4, 23);
            this.tabSites.Name = "tabSites";
            this.tabSites.Size = new System.Drawing.Size(889, 533);
            this.tabSites.TabIndex = 6;
            this.tabSites.Text = "Sites";
            //
            // scSite
            //
            this.scSite.BackColor = System.Drawing.Color.Transparent;
            this.scSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSite.Location = new System.Drawing.Point(0, 0);
            this.scSite.Name = "scSite";
            this.scSite.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // scSite.Panel1
            //
            this.scSite.Panel1.Controls.Add(this.olvSites);
            //
            // scSite.Panel2
            //
            this.scSite.Panel2.Controls.Add(this.siteHandsDisplayList);
            this.scSite.Size = new System.Drawing.Size(889, 533);
            this.scSite.SplitterDistance = 263;
            this.scSite.TabIndex = 6;
            //
            // olvSites
            //
            this.olvSites.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvSites.AllColumns.Add(this.olvColSiteNotes);
            this.olvSites.AllColumns.Add(this.olvColSiteName);
            this.olvSites.AllColumns.Add(this.olvColSiteNumHands);
            this.olvSites.AllColumns.Add(this.olvColSiteProfit);
            this.olvSites.AllColumns.Add(this.olvColSiteChipProfit);
            this.olvSites.AllColumns.Add(this.olvColSiteRake);
            this.olvSites.AllColumns.Add(this.olvColSiteBBProfit);
            this.olvSites.AllColumns.Add(this.olvColSiteVPIP);
            this.olvSites.AllColumns.Add(this.olvColSiteRPF);
            this.olvSites.AllColumns.Add(this.olvColSitePFAgg);
            this.olvSites.AllColumns.Add(this.olvColSitePFAggFreq);
            this.olvSites.AllColumns.Add(this.olvColSiteWSD);
            this.olvSites.AllColumns.Add(this.olvColSiteWSDWon);
            this.olvSites.AllColumns.Add(this.olvColSiteWSDCash);
            this.olvSites.AllColumns.Add(this.olvColSiteWSDChip);
            this.olvSites.AllColumns.Add(this.olvColSiteWOSDWon);
            this.olvSites.AllColumns.Add(this.olvColSiteWOSDCash);
            this.olvSites.AllColumns.Add(this.olvColSiteWOSDChip);
            this.olvSites.AllColumns.Add(this.olvColSiteSawFlop);
            this.olvSites.AllColumns.Add(this.olvColSite3Bet);
            this.olvSites.AllColumns.Add(this.olvColSite3BetFold);
            this.olvSites.AllColumns.Add(this.olvColSite4Bet);
            this.olvSites.AllColumns.Add(this.olvColSite4BetFold);
            this.olvSites.AllColumns.Add(this.olvColSiteStealAtt);
            this.olvSites.AllColumns.Add(this.olvColSiteStealWin);
            this.olvSites.AllColumns.Add(this.olvColSiteAllIn);
            this.olvSites.AllColumns.Add(this.olvColSiteAllInWin);
            this.olvSites.AllColumns.Add(this.olvColSiteCR);
            this.olvSites.AllColumns.Add(this.olvColSiteColdCall);
            this.olvSites.AllColumns.Add(this.olvColSitePFLimp);
            this.olvSites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvSites.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvSites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColSiteNotes,
            this.olvColSiteName,
            this.olvColSiteNumHands,
            this.olvColSiteProfit,
            this.olvColSiteChipProfit,
            this.olvColSiteRake,
            this.olvColSiteBBProfit,
            this.olvColSiteVPIP,
            this.olvColSiteRPF,
            this.olvColSitePFAgg,
            this.olvColSitePFAggFreq,
            this.olvColSiteWSD,
            this.olvColSiteWSDWon,
            this.olvColSiteWSDCash,
            this.olvColSiteWSDChip,
            this.olvColSiteWOSDWon,
            this.olvColSiteWOSDCash,
            this.olvColSiteWOSDChip,
            this.olvColSiteSawFlop,
            this.olvColSite3Bet,
            this.olvColSite4Bet,
            this.olvColSiteStealAtt,
            this.olvColSiteStealWin,
            this.olvColSiteAllIn,
            this.olvColSiteAllInWin});
            this.olvSites.DataType = OLVBaseObject.OLVDataType.Sites;
            this.olvSites.EmptyListMsg = "Error : No data found!";
            this.olvSites.EndDate = new System.DateTime(((long)(0)));
            this.olvSites.FullRowSelect = true;
            this.olvSites.GameTypeID = 0;
            this.olvSites.HasCollapsibleGroups = false;
            this.olvSites.HeaderWordWrap = true;
            this.olvSites.HotTracking = true;
            this.olvSites.HoverSelection = true;
            this.olvSites.IconsList = null;
            this.olvSites.Location = new System.Drawing.Point(19, 14);
            this.olvSites.MultiSelect = false;
            this.olvSites.Name = "olvSites";
            this.olvSites.OpponentID = 0;
            this.olvSites.OwnerDraw = true;
            this.olvSites.PlayerID = 0;
            this.olvSites.RingTypeID = 0;
            this.olvSites.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.olvSites.ShowCommandMenuOnRightClick = true;
            this.olvSites.ShowGroups = false;
            this.olvSites.ShowImagesOnSubItems = true;
            this.olvSites.SiteID = 0;
            this.olvSites.Size = new System.Drawing.Size(856, 231);
            this.olvSites.StartDate = new System.DateTime(((long)(0)));
            this.olvSites.TabIndex = 5;
            this.olvSites.TintSortColumn = true;
            this.olvSites.Title = "Sites Stats";
            this.olvSites.UseCellFormatEvents = true;
            this.olvSites.UseCompatibleStateImageBehavior = false;
            this.olvSites.View = System.Windows.Forms.View.Details;
            //
            // olvColSiteNotes
            //
            this.olvColSiteNotes.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteNotes.Text = "";
            this.olvColSiteNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteNotes.ToolTipText = "Site Notes";
            this.olvColSiteNotes.Width = 25;
            //
            // olvColSiteName
            //
            this.olvColSiteName.AspectName = "SiteName";
            this.olvColSiteName.AutoCompleteEditor = false;
            this.olvColSiteName.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvColSiteName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteName.IsEditable = false;
            this.olvColSiteName.Text = "Site";
            this.olvColSiteName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteName.ToolTipText = "Poker Site";
            this.olvColSiteName.Width = 80;
            //
            // olvColSiteNumHands
            //
            this.olvColSiteNumHands.AspectName = "NumHands";
            this.olvColSiteNumHands.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteNumHands.IsEditable = false;
            this.olvColSiteNumHands.Text = "Hands";
            this.olvColSiteNumHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteNumHands.ToolTipText = "Number of Hands Played";
            this.olvColSiteNumHands.Width = 50;
            //
            // olvColSiteProfit
            //
            this.olvColSiteProfit.AspectName = "CashProfit";
            this.olvColSiteProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteProfit.IsEditable = false;
            this.olvColSiteProfit.Text = "Profit ($)";
            this.olvColSiteProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteProfit.ToolTipText = "Total Profit";
            //
            // olvColSiteChipProfit
            //
            this.olvColSiteChipProfit.AspectName = "ChipProfit";
            this.olvColSiteChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteChipProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteChipProfit.Text = "Profit (Chips)";
            this.olvColSiteChipProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteChipProfit.Width = 72;
            //
            // olvColSiteRake
            //
            this.olvColSiteRake.AspectName = "Rake";
            this.olvColSiteRake.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteRake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteRake.IsEditable = false;
            this.olvColSiteRake.Text = "Rake";
            this.olvColSiteRake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteRake.ToolTipText = "Rake Paid";
            this.olvColSiteRake.Width = 50;
            //
            // olvColSiteBBProfit
            //
            this.olvColSiteBBProfit.AspectName = "BBProfit";
            this.olvColSiteBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteBBProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteBBProfit.IsEditable = false;
            this.olvColSiteBBProfit.Text = "BBProfit";
            this.olvColSiteBBProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColSiteBBProfit.Width = 73;
            //
            // olvColSiteVPIP
            //
            this.olvColSiteVPIP.AspectName = "VPIP";
            this.olvColSiteVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteVPIP.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteVPIP.IsEditable = false;
            this.olvColSiteVPIP.Text = "VPIP";
            this.olvColSiteVPIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColSiteVPIP.Width = 50;
            //
            // olvColSiteRPF
            //
            this.olvColSiteRPF.AspectName = "RPF";
            this.olvColSiteRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteRPF.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteRPF.IsEditable = false;
            this.olvColSiteRPF.Text = "RPF";
            this.olvColSiteRPF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteRPF.ToolTipText = "Raised PreFlop %";
            this.olvColSiteRPF.Width = 50;
            //
            // olvColSitePFAgg
            //
            this.olvColSitePFAgg.AspectName = "PostFlopAggression";
            this.olvColSitePFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColSitePFAgg.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFAgg.IsEditable = false;
            this.olvColSitePFAgg.Text = "PF Agg";
            this.olvColSitePFAgg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColSitePFAgg.Width = 50;
            //
            // olvColSitePFAggFreq
            //
            this.olvColSitePFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColSitePFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColSitePFAggFreq.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFAggFreq.IsEditable = false;
            this.olvColSitePFAggFreq.Text = "PF Agg Freq";
            this.olvColSitePFAggFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColSitePFAggFreq.Width = 50;
            //
            // olvColSiteWSD
            //
            this.olvColSiteWSD.AspectName = "WSD";
            this.olvColSiteWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteWSD.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSD.Text = "WSD";
            this.olvColSiteWSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSD.ToolTipText = "Went To Showdown";
            this.olvColSiteWSD.Width = 50;
            //
            // olvColSiteWSDWon
            //
            this.olvColSiteWSDWon.AspectName = "WSDWon";
            this.olvColSiteWSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteWSDWon.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDWon.Text = "%Won at SD";
            this.olvColSiteWSDWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDWon.ToolTipText = "% Won at Showdown";
            this.olvColSiteWSDWon.Width = 50;
            //
            // olvColSiteWSDCash
            //
            this.olvColSiteWSDCash.AspectName = "WSDCashProfit";
            this.olvColSiteWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteWSDCash.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDCash.IsEditable = false;
            this.olvColSiteWSDCash.Text = "WSD Profit ($)";
            this.olvColSiteWSDCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            //
            // olvColSiteWSDChip
            //
            this.olvColSiteWSDChip.AspectName = "WSDChipProfit";
            this.olvColSiteWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteWSDChip.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDChip.IsEditable = false;
            this.olvColSiteWSDChip.Text = "WSD Profit (Chips)";
            this.olvColSiteWSDChip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            //
            // olvColSiteWOSDWon
            //
            this.olvColSiteWOSDWon.AspectName = "WOSDWon";
            this.olvColSiteWOSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteWOSDWon.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDWon.Text = "%Won w/o SD";
            this.olvColSiteWOSDWon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDWon.ToolTipText = "% Won without Showdown";
            this.olvColSiteWOSDWon.Width = 50;
            //
            // olvColSiteWOSDCash
            //
            this.olvColSiteWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColSiteWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteWOSDCash.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDCash.IsEditable = false;
            this.olvColSiteWOSDCash.Text = "WOSD Profit ($)";
            this.olvColSiteWOSDCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDCash.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            //
            // olvColSiteWOSDChip
            //
            this.olvColSiteWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColSiteWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColSiteWOSDChip.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDChip.IsEditable = false;
            this.olvColSiteWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColSiteWOSDChip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteWOSDChip.ToolTipText = "Profit when hand doesn\'t go to a showdown";
            //
            // olvColSiteSawFlop
            //
            this.olvColSiteSawFlop.AspectName = "SawFlop";
            this.olvColSiteSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteSawFlop.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteSawFlop.IsEditable = false;
            this.olvColSiteSawFlop.Text = "Saw Flop";
            this.olvColSiteSawFlop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteSawFlop.ToolTipText = "Saw Flop %";
            this.olvColSiteSawFlop.Width = 50;
            //
            // olvColSite3Bet
            //
            this.olvColSite3Bet.AspectName = "ThreeBet";
            this.olvColSite3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColSite3Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite3Bet.IsEditable = false;
            this.olvColSite3Bet.Text = "3Bet";
            this.olvColSite3Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite3Bet.ToolTipText = "Three Bet %";
            this.olvColSite3Bet.Width = 50;
            //
            // olvColSite3BetFold
            //
            this.olvColSite3BetFold.AspectName = "ThreeBetFold";
            this.olvColSite3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColSite3BetFold.DisplayIndex = 20;
            this.olvColSite3BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite3BetFold.IsEditable = false;
            this.olvColSite3BetFold.IsVisible = false;
            this.olvColSite3BetFold.Text = "Fold to 3Bet";
            this.olvColSite3BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvColSite3BetFold.Width = 50;
            //
            // olvColSite4Bet
            //
            this.olvColSite4Bet.AspectName = "FourBet";
            this.olvColSite4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColSite4Bet.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite4Bet.IsEditable = false;
            this.olvColSite4Bet.Text = "4Bet";
            this.olvColSite4Bet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite4Bet.ToolTipText = "Four Bet %";
            this.olvColSite4Bet.Width = 50;
            //
            // olvColSite4BetFold
            //
            this.olvColSite4BetFold.AspectName = "FourBetFold";
            this.olvColSite4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColSite4BetFold.DisplayIndex = 22;
            this.olvColSite4BetFold.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite4BetFold.IsEditable = false;
            this.olvColSite4BetFold.IsVisible = false;
            this.olvColSite4BetFold.Text = "Fold to 4Bet";
            this.olvColSite4BetFold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSite4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvColSite4BetFold.Width = 50;
            //
            // olvColSiteStealAtt
            //
            this.olvColSiteStealAtt.AspectName = "StealAttempt";
            this.olvColSiteStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteStealAtt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteStealAtt.IsEditable = false;
            this.olvColSiteStealAtt.Text = "Steal Attempt";
            this.olvColSiteStealAtt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColSiteStealAtt.Width = 50;
            //
            // olvColSiteStealWin
            //
            this.olvColSiteStealWin.AspectName = "StealSuccess";
            this.olvColSiteStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteStealWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteStealWin.IsEditable = false;
            this.olvColSiteStealWin.Text = "Steal Win";
            this.olvColSiteStealWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColSiteStealWin.Width = 50;
            //
            // olvColSiteAllIn
            //
            this.olvColSiteAllIn.AspectName = "AllIn";
            this.olvColSiteAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteAllIn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteAllIn.IsEditable = false;
            this.olvColSiteAllIn.Text = "All-In";
            this.olvColSiteAllIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteAllIn.ToolTipText = "All In %";
            this.olvColSiteAllIn.Width = 50;
            //
            // olvColSiteAllInWin
            //
            this.olvColSiteAllInWin.AspectName = "AllInSuccess";
            this.olvColSiteAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteAllInWin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteAllInWin.IsEditable = false;
            this.olvColSiteAllInWin.Text = "All-In Win";
            this.olvColSiteAllInWin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteAllInWin.ToolTipText = "All-In Win %";
            this.olvColSiteAllInWin.Width = 50;
            //
            // olvColSiteCR
            //
            this.olvColSiteCR.AspectName = "CheckRaise";
            this.olvColSiteCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteCR.DisplayIndex = 27;
            this.olvColSiteCR.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteCR.IsEditable = false;
            this.olvColSiteCR.IsVisible = false;
            this.olvColSiteCR.Text = "CR";
            this.olvColSiteCR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteCR.ToolTipText = "Check Raise %";
            this.olvColSiteCR.Width = 50;
            //
            // olvColSiteColdCall
            //
            this.olvColSiteColdCall.AspectName = "ColdCall";
            this.olvColSiteColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColSiteColdCall.DisplayIndex = 28;
            this.olvColSiteColdCall.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteColdCall.IsEditable = false;
            this.olvColSiteColdCall.IsVisible = false;
            this.olvColSiteColdCall.Text = "ColdCall";
            this.olvColSiteColdCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSiteColdCall.ToolTipText = "Cold Call %";
            this.olvColSiteColdCall.Width = 50;
            //
            // olvColSitePFLimp
            //
            this.olvColSitePFLimp.AspectName = "Limp";
            this.olvColSitePFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColSitePFLimp.DisplayIndex = 29;
            this.olvColSitePFLimp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFLimp.IsEditable = false;
            this.olvColSitePFLimp.IsVisible = false;
            this.olvColSitePFLimp.Text = "Limp";
            this.olvColSitePFLimp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSitePFLimp.ToolTipText = "Limp %";
            this.olvColSitePFLimp.Width = 50;
            //
            // siteHandsDisplayList
            //
            this.siteHandsDisplayList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.siteHandsDisplayList.HandObjects = null;
            this.siteHandsDisplayList.Location = new System.Drawing.Point(19, 12);
            this.siteHandsDisplayList.Name = "siteHandsDisplayList";
            this.siteHandsDisplayList.OLVName = null;
            this.siteHandsDisplayList.Size = new System.Drawing.Size(856, 233);
            this.siteHandsDisplayList.TabIndex = 4;
            //
            // tabSummary
            //
            this.tabSummary.AutoScroll = true;
            this.tabSummary.BackColor = System.Drawing.SystemColors.Control;
            this.tabSummary.Controls.Add(this.lblHSWOSDChipProfit);
            this.tabSummary.Controls.Add(this.lblHSWOSDCashProfit);
            this.tabSummary.Controls.Add(this.lblHSWSDChipProfitWin);
            this.tabSummary.Controls.Add(this.lblHSWSDCashProfitWin);
            this.tabSummary.Controls.Add(this.lblTotalProfit);
            this.tabSummary.Controls.Add(this.lblTotalProfitHeading);
            this.tabSummary.Controls.Add(this.lblTProfit);
            this.tabSummary.Controls.Add(this.lblTProfitHeading);
            this.tabSummary.Controls.Add(this.lblHS4Bet);
            this.tabSummary.Controls.Add(this.lblHSStealSuccess);
            this.tabSummary.Controls.Add(this.lblHSAllInWin);
            this.tabSummary.Controls.Add(this.lblHSAllIn);
            this.tabSummary.Controls.Add(this.lblHSWWOSD);
            this.tabSummary.Controls.Add(this.lblHSStealAttempt);
            this.tabSummary.Controls.Add(this.lblHSColdCall);
            this.tabSummary.Controls.Add(this.lblHSLimp);
            this.tabSummary.Controls.Add(this.lblHSWinSD);
            this.tabSummary.Controls.Add(this.lblHSWSD);
            this.tabSummary.Controls.Add(this.lblHSPFAggFreq);
            this.tabSummary.Controls.Add(this.lblHSPFAgg);
            this.tabSummary.Controls.Add(this.lblHS3Bet);
            this.tabSummary.Controls.Add(this.lblHSSawFlop);
            this.tabSummary.Controls.Add(this.lblNotes);
            this.tabSummary.Controls.Add(this.lblHSRPF);
            this.tabSummary.Controls.Add(this.lblTBounties);
            this.tabSummary.Controls.Add(this.lblTBountiesHeading);
            this.tabSummary.Controls.Add(this.lblTNumBounties);
            this.tabSummary.Controls.Add(this.lblTNumBountiesHeading);
            this.tabSummary.Controls.Add(this.lblCGRake);
            this.tabSummary.Controls.Add(this.lblCGRakeHeading);
            this.tabSummary.Controls.Add(this.lblTournamentStatsNotCompleteWarning);
            this.tabSummary.Controls.Add(this.lblTWinnings);
            this.tabSummary.Controls.Add(this.lblTWinningsHeading);
            this.tabSummary.Controls.Add(this.lblTRakePaid);
            this.tabSummary.Controls.Add(this.lblTRakePaidHeading);
            this.tabSummary.Controls.Add(this.lblTStakePaid);
            this.tabSummary.Controls.Add(this.lblTStakePaidHeading);
            this.tabSummary.Controls.Add(this.lblTBestFinish);
            this.tabSummary.Controls.Add(this.lblTBestFinishHeading);
            this.tabSummary.Controls.Add(this.lblTNumWon);
            this.tabSummary.Controls.Add(this.lblTNumWonHeading);
            this.tabSummary.Controls.Add(this.lblTNumEntered);
            this.tabSummary.Controls.Add(this.lblTNumEnteredHeading);
            this.tabSummary.Controls.Add(this.lblTournamentHeading);
            this.tabSummary.Controls.Add(this.lblHSVPIP);
            this.tabSummary.Controls.Add(this.lblHandStats);
            this.tabSummary.Controls.Add(this.txtPlayerNotes);
            this.tabSummary.Controls.Add(this.lblCGWorstSession);
            this.tabSummary.Controls.Add(this.lblCGWorstSessionHeading);
            this.tabSummary.Controls.Add(this.lblCGBestSession);
            this.tabSummary.Controls.Add(this.lblCGBestSessionHeading);
            this.tabSummary.Controls.Add(this.lblCGBBProfit100);
            this.tabSummary.Controls.Add(this.lblCGBBProfit100Heading);
            this.tabSummary.Controls.Add(this.lblCGProfit100);
            this.tabSummary.Controls.Add(this.lblCGProfit);
            this.tabSummary.Controls.Add(this.lblCGNumHands);
            this.tabSummary.Controls.Add(this.lblCGProfitHeading);
            this.tabSummary.Controls.Add(this.lblCGProfit100Heading);
            this.tabSummary.Controls.Add(this.lblCGNumHandsHeader);
            this.tabSummary.Controls.Add(this.lblHeadWinnings);
            this.tabSummary.Controls.Add(this.lblAliases);
            this.tabSummary.Controls.Add(this.lblGenSite);
            this.tabSummary.Controls.Add(this.lblName);
            this.tabSummary.Controls.Add(this.lblSiteHeader);
            this.tabSummary.Controls.Add(this.lblAliasesHeader);
            this.tabSummary.Controls.Add(this.lblNameHeader);
            this.tabSummary.Controls.Add(this.lblHeadGeneral);
            this.tabSummary.Controls.Add(this.lblHSWOSDChipWinHeading);
            this.tabSummary.Controls.Add(this.lblHSWOSDCashWinHeading);
            this.tabSummary.Controls.Add(this.lblHSWSDChipWinHeading);
            this.tabSummary.Controls.Add(this.lblHSWSDCashWinHeading);
            this.tabSummary.Controls.Add(this.lblHS4BetHeading);
            this.tabSummary.Controls.Add(this.lblHSStealSuccessHeading);
            this.tabSummary.Controls.Add(this.lblHSAIWinHeading);
            this.tabSummary.Controls.Add(this.lblHSAIHeading);
            this.tabSummary.Controls.Add(this.lblHSWWOSDHeading);
            this.tabSummary.Controls.Add(this.lblHSStealAttemptHeading);
            this.tabSummary.Controls.Add(this.lblHSCCHeading);
            this.tabSummary.Controls.Add(this.lblHSLimpHeading);
            this.tabSummary.Controls.Add(this.lblHSWatSDHeading);
            this.tabSummary.Controls.Add(this.lblHSWSDHeading);
            this.tabSummary.Controls.Add(this.lblHSPFAggFreqHeading);
            this.tabSummary.Controls.Add(this.lblHSPFAggHeading);
            this.tabSummary.Controls.Add(this.lblHS3BetHeading);
            this.tabSummary.Controls.Add(this.lblHSSawFlopHeading);
            this.tabSummary.Controls.Add(this.lblHSRPFHeading);
            this.tabSummary.Controls.Add(this.lblHSVPIPHeading);
            this.tabSummary.Location = new System.Drawing.Point(4, 23);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(889, 533);
            this.tabSummary.TabIndex = 7;
            this.tabSummary.Text = "Summary";
            //
            // lblHSWOSDChipProfit
            //
            this.lblHSWOSDChipProfit.AutoSize = true;
            this.lblHSWOSDChipProfit.Location = new System.Drawing.Point(422, 518);
            this.lblHSWOSDChipProfit.Name = "lblHSWOSDChipProfit";
            this.lblHSWOSDChipProfit.Size = new System.Drawing.Size(20, 13);
            this.lblHSWOSDChipProfit.TabIndex = 88;
            this.lblHSWOSDChipProfit.Text = "n/a";
            //
            // lblHSWOSDCashProfit
            //
            this.lblHSWOSDCashProfit.AutoSize = true;
            this.lblHSWOSDCashProfit.Location = new System.Drawing.Point(422, 497);
            this.lblHSWOSDCashProfit.Name = "lblHSWOSDCashProfit";
            this.lblHSWOSDCashProfit.Size = new System.Drawing.Size(20, 13);
            this.lblHSWOSDCashProfit.TabIndex = 86;
            this.lblHSWOSDCashProfit.Text = "n/a";
            //
            // lblHSWSDChipProfitWin
            //
            this.lblHSWSDChipProfitWin.AutoSize = true;
            this.lblHSWSDChipProfitWin.Location = new System.Drawing.Point(165, 518);
            this.lblHSWSDChipProfitWin.Name = "lblHSWSDChipProfitWin";
            this.lblHSWSDChipProfitWin.Size = new System.Drawing.Size(20, 13);
            this.lblHSWSDChipProfitWin.TabIndex = 84;
            this.lblHSWSDChipProfitWin.Text = "n/a";
            //
            // lblHSWSDCashProfitWin
            //
            this.lblHSWSDCashProfitWin.AutoSize = true;
            this.lblHSWSDCashProfitWin.Location = new System.Drawing.Point(165, 497);
            this.lblHSWSDCashProfitWin.Name = "lblHSWSDCashProfitWin";
            this.lblHSWSDCashProfitWin.Size = new System.Drawing.Size(20, 13);
            this.lblHSWSDCashProfitWin.TabIndex = 82;
            this.lblHSWSDCashProfitWin.Text = "n/a";
            //
            // lblTotalProfit
            //
            this.lblTotalProfit.AutoSize = true;
            this.lblTotalProfit.Location = new System.Drawing.Point(165, 124);
            this.lblTotalProfit.Name = "lblTotalProfit";
            this.lblTotalProfit.Size = new System.Drawing.Size(20, 13);
            this.lblTotalProfit.TabIndex = 26;
            this.lblTotalProfit.Text = "n/a";
            //
            // lblTotalProfitHeading
            //
            this.lblTotalProfitHeading.AutoSize = true;
            this.lblTotalProfitHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProfitHeading.Location = new System.Drawing.Point(33, 124);
            this.lblTotalProfitHeading.Name = "lblTotalProfitHeading";
            this.lblTotalProfitHeading.Size = new System.Drawing.Size(96, 13);
            this.lblTotalProfitHeading.TabIndex = 25;
            this.lblTotalProfitHeading.Text = "Total Profit :";
            //
            // lblTProfit
            //
            this.lblTProfit.AutoSize = true;
            this.lblTProfit.Location = new System.Drawing.Point(639, 217);
            this.lblTProfit.Name = "lblTProfit";
            this.lblTProfit.Size = new System.Drawing.Size(20, 13);
            this.lblTProfit.TabIndex = 45;
            this.lblTProfit.Text = "n/a";
            //
            // lblTProfitHeading
            //
            this.lblTProfitHeading.AutoSize = true;
            this.lblTProfitHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTProfitHeading.Location = new System.Drawing.Point(500, 217);
            this.lblTProfitHeading.Name = "lblTProfitHeading";
            this.lblTProfitHeading.Size = new System.Drawing.Size(56, 13);
            this.lblTProfitHeading.TabIndex = 44;
            this.lblTProfitHeading.Text = "Profit :";
            //
            // lblHS4Bet
            //
            this.lblHS4Bet.AutoSize = true;
            this.lblHS4Bet.Location = new System.Drawing.Point(422, 477);
            this.lblHS4Bet.Name = "lblHS4Bet";
            this.lblHS4Bet.Size = new System.Drawing.Size(20, 13);
            this.lblHS4Bet.TabIndex = 76;
            this.lblHS4Bet.Text = "n/a";
            //
            // lblHSStealSuccess
            //
            this.lblHSStealSuccess.AutoSize = true;
            this.lblHSStealSuccess.Location = new System.Drawing.Point(422, 456);
            this.lblHSStealSuccess.Name = "lblHSStealSuccess";
            this.lblHSStealSuccess.Size = new System.Drawing.Size(20, 13);
            this.lblHSStealSuccess.TabIndex = 74;
            this.lblHSStealSuccess.Text = "n/a";
            //
            // lblHSAllInWin
            //
            this.lblHSAllInWin.AutoSize = true;
            this.lblHSAllInWin.Location = new System.Drawing.Point(165, 477);
            this.lblHSAllInWin.Name = "lblHSAllInWin";
            this.lblHSAllInWin.Size = new System.Drawing.Size(20, 13);
            this.lblHSAllInWin.TabIndex = 72;
            this.lblHSAllInWin.Text = "n/a";
            //
            // lblHSAllIn
            //
            this.lblHSAllIn.AutoSize = true;
            this.lblHSAllIn.Location = new System.Drawing.Point(165, 456);
            this.lblHSAllIn.Name = "lblHSAllIn";
            this.lblHSAllIn.Size = new System.Drawing.Size(20, 13);
            this.lblHSAllIn.TabIndex = 70;
            this.lblHSAllIn.Text = "n/a";
            //
            // lblHSWWOSD
            //
            this.lblHSWWOSD.AutoSize = true;
            this.lblHSWWOSD.Location = new System.Drawing.Point(422, 414);
            this.lblHSWWOSD.Name = "lblHSWWOSD";
            this.lblHSWWOSD.Size = new System.Drawing.Size(20, 13);
            this.lblHSWWOSD.TabIndex = 68;
            this.lblHSWWOSD.Text = "n/a";
            //
            // lblHSStealAttempt
            //
            this.lblHSStealAttempt.AutoSize = true;
            this.lblHSStealAttempt.Location = new System.Drawing.Point(422, 435);
            this.lblHSStealAttempt.Name = "lblHSStealAttempt";
            this.lblHSStealAttempt.Size = new System.Drawing.Size(20, 13);
            this.lblHSStealAttempt.TabIndex = 66;
            this.lblHSStealAttempt.Text = "n/a";
            //
            // lblHSColdCall
            //
            this.lblHSColdCall.AutoSize = true;
            this.lblHSColdCall.Location = new System.Drawing.Point(165, 435);
            this.lblHSColdCall.Name = "lblHSColdCall";
            this.lblHSColdCall.Size = new System.Drawing.Size(20, 13);
            this.lblHSColdCall.TabIndex = 64;
            this.lblHSColdCall.Text = "n/a";
            //
            // lblHSLimp
            //
            this.lblHSLimp.AutoSize = true;
            this.lblHSLimp.Location = new System.Drawing.Point(165, 414);
            this.lblHSLimp.Name = "lblHSLimp";
            this.lblHSLimp.Size = new System.Drawing.Size(20, 13);
            this.lblHSLimp.TabIndex = 62;
            this.lblHSLimp.Text = "n/a";
            //
            // lblHSWinSD
            //
            this.lblHSWinSD.AutoSize = true;
            this.lblHSWinSD.Location = new System.Drawing.Point(422, 393);
            this.lblHSWinSD.Name = "lblHSWinSD";
            this.lblHSWinSD.Size = new System.Drawing.Size(20, 13);
            this.lblHSWinSD.TabIndex = 60;
            this.lblHSWinSD.Text = "n/a";
            //
            // lblHSWSD
            //
            this.lblHSWSD.AutoSize = true;
            this.lblHSWSD.Location = new System.Drawing.Point(422, 372);
            this.lblHSWSD.Name = "lblHSWSD";
            this.lblHSWSD.Size = new System.Drawing.Size(20, 13);
            this.lblHSWSD.TabIndex = 58;
            this.lblHSWSD.Text = "n/a";
            //
            // lblHSPFAggFreq
            //
            this.lblHSPFAggFreq.AutoSize = true;
            this.lblHSPFAggFreq.Location = new System.Drawing.Point(165, 393);
            this.lblHSPFAggFreq.Name = "lblHSPFAggFreq";
            this.lblHSPFAggFreq.Size = new System.Drawing.Size(20, 13);
            this.lblHSPFAggFreq.TabIndex = 56;
            this.lblHSPFAggFreq.Text = "n/a";
            //
            // lblHSPFAgg
            //
            this.lblHSPFAgg.AutoSize = true;
            this.lblHSPFAgg.Location = new System.Drawing.Point(165, 372);
            this.lblHSPFAgg.Name = "lblHSPFAgg";
            this.lblHSPFAgg.Size = new System.Drawing.Size(20, 13);
            this.lblHSPFAgg.TabIndex = 54;
            this.lblHSPFAgg.Text = "n/a";
            //
            // lblHS3Bet
            //
            this.lblHS3Bet.AutoSize = true;
            this.lblHS3Bet.Location = new System.Drawing.Point(422, 350);
            this.lblHS3Bet.Name = "lblHS3Bet";
            this.lblHS3Bet.Size = new System.Drawing.Size(20, 13);
            this.lblHS3Bet.TabIndex = 52;
            this.lblHS3Bet.Text = "n/a";
            //
            // lblHSSawFlop
            //
            this.lblHSSawFlop.AutoSize = true;
            this.lblHSSawFlop.Location = new System.Drawing.Point(422, 329);
            this.lblHSSawFlop.Name = "lblHSSawFlop";
            this.lblHSSawFlop.Size = new System.Drawing.Size(20, 13);
            this.lblHSSawFlop.TabIndex = 50;
            this.lblHSSawFlop.Text = "n/a";
            //
            // lblNotes
            //
            this.lblNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.ForeColor = System.Drawing.Color.Red;
            this.lblNotes.Location = new System.Drawing.Point(500, 290);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(356, 20);
            this.lblNotes.TabIndex = 77;
            this.lblNotes.Text = "Notes";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHSRPF
            //
            this.lblHSRPF.AutoSize = true;
            this.lblHSRPF.Location = new System.Drawing.Point(165, 350);
            this.lblHSRPF.Name = "lblHSRPF";
            this.lblHSRPF.Size = new System.Drawing.Size(20, 13);
            this.lblHSRPF.TabIndex = 47;
            this.lblHSRPF.Text = "n/a";
            //
            // lblTBounties
            //
            this.lblTBounties.AutoSize = true;
            this.lblTBounties.Location = new System.Drawing.Point(639, 199);
            this.lblTBounties.Name = "lblTBounties";
            this.lblTBounties.Size = new System.Drawing.Size(20, 13);
            this.lblTBounties.TabIndex = 43;
            this.lblTBounties.Text = "n/a";
            //
            // lblTBountiesHeading
            //
            this.lblTBountiesHeading.AutoSize = true;
            this.lblTBountiesHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTBountiesHeading.Location = new System.Drawing.Point(500, 199);
            this.lblTBountiesHeading.Name = "lblTBountiesHeading";
            this.lblTBountiesHeading.Size = new System.Drawing.Size(116, 13);
            this.lblTBountiesHeading.TabIndex = 42;
            this.lblTBountiesHeading.Text = "Bounty Winnings :";
            //
            // lblTNumBounties
            //
            this.lblTNumBounties.AutoSize = true;
            this.lblTNumBounties.Location = new System.Drawing.Point(639, 180);
            this.lblTNumBounties.Name = "lblTNumBounties";
            this.lblTNumBounties.Size = new System.Drawing.Size(20, 13);
            this.lblTNumBounties.TabIndex = 41;
            this.lblTNumBounties.Text = "n/a";
            //
            // lblTNumBountiesHeading
            //
            this.lblTNumBountiesHeading.AutoSize = true;
            this.lblTNumBountiesHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTNumBountiesHeading.Location = new System.Drawing.Point(500, 180);
            this.lblTNumBountiesHeading.Name = "lblTNumBountiesHeading";
            this.lblTNumBountiesHeading.Size = new System.Drawing.Size(70, 13);
            this.lblTNumBountiesHeading.TabIndex = 40;
            this.lblTNumBountiesHeading.Text = "Bounties :";
            //
            // lblCGRake
            //
            this.lblCGRake.AutoSize = true;
            this.lblCGRake.Location = new System.Drawing.Point(165, 256);
            this.lblCGRake.Name = "lblCGRake";
            this.lblCGRake.Size = new System.Drawing.Size(20, 13);
            this.lblCGRake.TabIndex = 21;
            this.lblCGRake.Text = "n/a";
            //
            // lblCGRakeHeading
            //
            this.lblCGRakeHeading.AutoSize = true;
            this.lblCGRakeHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGRakeHeading.Location = new System.Drawing.Point(33, 256);
            this.lblCGRakeHeading.Name = "lblCGRakeHeading";
            this.lblCGRakeHeading.Size = new System.Drawing.Size(76, 13);
            this.lblCGRakeHeading.TabIndex = 20;
            this.lblCGRakeHeading.Text = "Rake Paid :";
            //
            // lblTournamentStatsNotCompleteWarning
            //
            this.lblTournamentStatsNotCompleteWarning.ForeColor = System.Drawing.Color.Red;
            this.lblTournamentStatsNotCompleteWarning.Location = new System.Drawing.Point(500, 238);
            this.lblTournamentStatsNotCompleteWarning.Name = "lblTournamentStatsNotCompleteWarning";
            this.lblTournamentStatsNotCompleteWarning.Size = new System.Drawing.Size(356, 30);
            this.lblTournamentStatsNotCompleteWarning.TabIndex = 48;
            this.lblTournamentStatsNotCompleteWarning.Text = "Some tournaments have no imported summary, so these totals are incomplete.";
            this.lblTournamentStatsNotCompleteWarning.Visible = false;
            //
            // lblTWinnings
            //
            this.lblTWinnings.AutoSize = true;
            this.lblTWinnings.Location = new System.Drawing.Point(639, 162);
            this.lblTWinnings.Name = "lblTWinnings";
            this.lblTWinnings.Size = new System.Drawing.Size(20, 13);
            this.lblTWinnings.TabIndex = 39;
            this.lblTWinnings.Text = "n/a";
            //
            // lblTWinningsHeading
            //
            this.lblTWinningsHeading.AutoSize = true;
            this.lblTWinningsHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWinningsHeading.Location = new System.Drawing.Point(500, 162);
            this.lblTWinningsHeading.Name = "lblTWinningsHeading";
            this.lblTWinningsHeading.Size = new System.Drawing.Size(70, 13);
            this.lblTWinningsHeading.TabIndex = 38;
            this.lblTWinningsHeading.Text = "Winnings :";
            //
            // lblTRakePaid
            //
            this.lblTRakePaid.AutoSize = true;
            this.lblTRakePaid.Location = new System.Drawing.Point(639, 143);
            this.lblTRakePaid.Name = "lblTRakePaid";
            this.lblTRakePaid.Size = new System.Drawing.Size(20, 13);
            this.lblTRakePaid.TabIndex = 37;
            this.lblTRakePaid.Text = "n/a";
            //
            // lblTRakePaidHeading
            //
            this.lblTRakePaidHeading.AutoSize = true;
            this.lblTRakePaidHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTRakePaidHeading.Location = new System.Drawing.Point(500, 143);
            this.lblTRakePaidHeading.Name = "lblTRakePaidHeading";
            this.lblTRakePaidHeading.Size = new System.Drawing.Size(76, 13);
            this.lblTRakePaidHeading.TabIndex = 36;
            this.lblTRakePaidHeading.Text = "Rake Paid :";
            //
            // lblTStakePaid
            //
            this.lblTStakePaid.AutoSize = true;
            this.lblTStakePaid.Location = new System.Drawing.Point(639, 125);
            this.lblTStakePaid.Name = "lblTStakePaid";
            this.lblTStakePaid.Size = new System.Drawing.Size(20, 13);
            this.lblTStakePaid.TabIndex = 35;
            this.lblTStakePaid.Text = "n/a";
            //
            // lblTStakePaidHeading
            //
            this.lblTStakePaidHeading.AutoSize = true;
            this.lblTStakePaidHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTStakePaidHeading.Location = new System.Drawing.Point(500, 125);
            this.lblTStakePaidHeading.Name = "lblTStakePaidHeading";
            this.lblTStakePaidHeading.Size = new System.Drawing.Size(89, 13);
            this.lblTStakePaidHeading.TabIndex = 34;
            this.lblTStakePaidHeading.Text = "Stakes Paid :";
            //
            // lblTBestFinish
            //
            this.lblTBestFinish.AutoSize = true;
            this.lblTBestFinish.Location = new System.Drawing.Point(639, 106);
            this.lblTBestFinish.Name = "lblTBestFinish";
            this.lblTBestFinish.Size = new System.Drawing.Size(20, 13);
            this.lblTBestFinish.TabIndex = 33;
            this.lblTBestFinish.Text = "n/a";
            //
            // lblTBestFinishHeading
            //
            this.lblTBestFinishHeading.AutoSize = true;
            this.lblTBestFinishHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTBestFinishHeading.Location = new System.Drawing.Point(500, 106);
            this.lblTBestFinishHeading.Name = "lblTBestFinishHeading";
            this.lblTBestFinishHeading.Size = new System.Drawing.Size(89, 13);
            this.lblTBestFinishHeading.TabIndex = 32;
            this.lblTBestFinishHeading.Text = "Best Finish :";
            //
            // lblTNumWon
            //
            this.lblTNumWon.AutoSize = true;
            this.lblTNumWon.Location = new System.Drawing.Point(639, 88);
            this.lblTNumWon.Name = "lblTNumWon";
            this.lblTNumWon.Size = new System.Drawing.Size(9, 13);
            this.lblTNumWon.TabIndex = 31;
            this.lblTNumWon.Text = "0";
            //
            // lblTNumWonHeading
            //
            this.lblTNumWonHeading.AutoSize = true;
            this.lblTNumWonHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTNumWonHeading.Location = new System.Drawing.Point(500, 88);
            this.lblTNumWonHeading.Name = "lblTNumWonHeading";
            this.lblTNumWonHeading.Size = new System.Drawing.Size(37, 13);
            this.lblTNumWonHeading.TabIndex = 30;
            this.lblTNumWonHeading.Text = "Won :";
            //
            // lblTNumEntered
            //
            this.lblTNumEntered.AutoSize = true;
            this.lblTNumEntered.Location = new System.Drawing.Point(639, 69);
            this.lblTNumEntered.Name = "lblTNumEntered";
            this.lblTNumEntered.Size = new System.Drawing.Size(9, 13);
            this.lblTNumEntered.TabIndex = 29;
            this.lblTNumEntered.Text = "0";
            //
            // lblTNumEnteredHeading
            //
            this.lblTNumEnteredHeading.AutoSize = true;
            this.lblTNumEnteredHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTNumEnteredHeading.Location = new System.Drawing.Point(500, 69);
            this.lblTNumEnteredHeading.Name = "lblTNumEnteredHeading";
            this.lblTNumEnteredHeading.Size = new System.Drawing.Size(63, 13);
            this.lblTNumEnteredHeading.TabIndex = 28;
            this.lblTNumEnteredHeading.Text = "Entered :";
            //
            // lblTournamentHeading
            //
            this.lblTournamentHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTournamentHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTournamentHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTournamentHeading.ForeColor = System.Drawing.Color.Red;
            this.lblTournamentHeading.Location = new System.Drawing.Point(500, 33);
            this.lblTournamentHeading.Name = "lblTournamentHeading";
            this.lblTournamentHeading.Size = new System.Drawing.Size(356, 20);
            this.lblTournamentHeading.TabIndex = 27;
            this.lblTournamentHeading.Text = "Tournaments";
            this.lblTournamentHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHSVPIP
            //
            this.lblHSVPIP.AutoSize = true;
            this.lblHSVPIP.Location = new System.Drawing.Point(165, 329);
            this.lblHSVPIP.Name = "lblHSVPIP";
            this.lblHSVPIP.Size = new System.Drawing.Size(20, 13);
            this.lblHSVPIP.TabIndex = 23;
            this.lblHSVPIP.Text = "n/a";
            //
            // lblHandStats
            //
            this.lblHandStats.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblHandStats.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHandStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHandStats.ForeColor = System.Drawing.Color.Red;
            this.lblHandStats.Location = new System.Drawing.Point(33, 290);
            this.lblHandStats.Name = "lblHandStats";
            this.lblHandStats.Size = new System.Drawing.Size(437, 20);
            this.lblHandStats.TabIndex = 24;
            this.lblHandStats.Text = "Hand Statistics";
            this.lblHandStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtPlayerNotes
            //
            this.txtPlayerNotes.Location = new System.Drawing.Point(500, 318);
            this.txtPlayerNotes.Multiline = true;
            this.txtPlayerNotes.Name = "txtPlayerNotes";
            this.txtPlayerNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPlayerNotes.Size = new System.Drawing.Size(356, 213);
            this.txtPlayerNotes.TabIndex = 78;
            //
            // lblCGWorstSession
            //
            this.lblCGWorstSession.AutoSize = true;
            this.lblCGWorstSession.Location = new System.Drawing.Point(425, 238);
            this.lblCGWorstSession.Name = "lblCGWorstSession";
            this.lblCGWorstSession.Size = new System.Drawing.Size(20, 13);
            this.lblCGWorstSession.TabIndex = 19;
            this.lblCGWorstSession.Text = "n/a";
        }
    }
}
