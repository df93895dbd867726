/*
 * Finishes the window's designer setup: opponent stat columns, icons and docking options, then
 * resumes container layouts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
    /// <summary>
    /// Handles on-screen display of gathered statistics
    /// </summary>
    public partial class DataWindow : DockContent
    {
        /// <summary>
        /// Layout is resumed only at the end, after every property above has been set.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataWindow));
            this.olvColOppWSD.ToolTipText = "Went To Showdown";
            this.olvColOppWSD.Width = 50;
            // 
            // olvColOppWSDWon
            // 
            this.olvColOppWSDWon.AspectName = "WSDWon";
            this.olvColOppWSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppWSDWon.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDWon.Text = "%Won at SD";
            this.olvColOppWSDWon.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDWon.ToolTipText = "% Won at SD";
            this.olvColOppWSDWon.Width = 50;
            // 
            // olvColOppWSDCash
            // 
            this.olvColOppWSDCash.AspectName = "WSDCashProfit";
            this.olvColOppWSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColOppWSDCash.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDCash.IsEditable = false;
            this.olvColOppWSDCash.Text = "WSD Profit ($)";
            this.olvColOppWSDCash.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDCash.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColOppWSDChip
            // 
            this.olvColOppWSDChip.AspectName = "WSDChipProfit";
            this.olvColOppWSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColOppWSDChip.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDChip.IsEditable = false;
            this.olvColOppWSDChip.Text = "WSD Profit (Chips)";
            this.olvColOppWSDChip.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWSDChip.ToolTipText = "Profit when hand goes to a showdown";
            // 
            // olvColOppWOSDWon
            // 
            this.olvColOppWOSDWon.AspectName = "WOSDWon";
            this.olvColOppWOSDWon.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppWOSDWon.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDWon.Text = "%Won w/o SD";
            this.olvColOppWOSDWon.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDWon.ToolTipText = "% Won without Showdown";
            this.olvColOppWOSDWon.Width = 50;
            // 
            // olvColOppWOSDCash
            // 
            this.olvColOppWOSDCash.AspectName = "WOSDCashProfit";
            this.olvColOppWOSDCash.AspectToStringFormat = "{0:0.##}";
            this.olvColOppWOSDCash.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDCash.IsEditable = false;
            this.olvColOppWOSDCash.Text = "WOSD Profit ($)";
            this.olvColOppWOSDCash.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDCash.ToolTipText = "Profit when hand doesn't go to a showdown";
            // 
            // olvColOppWOSDChip
            // 
            this.olvColOppWOSDChip.AspectName = "WOSDChipProfit";
            this.olvColOppWOSDChip.AspectToStringFormat = "{0:0.##}";
            this.olvColOppWOSDChip.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDChip.IsEditable = false;
            this.olvColOppWOSDChip.Text = "WOSD Profit (Chips)";
            this.olvColOppWOSDChip.TextAlign = HorizontalAlignment.Center;
            this.olvColOppWOSDChip.ToolTipText = "Profit when hand doesn't go to a showdown";
            // 
            // olvColOppSawFlop
            // 
            this.olvColOppSawFlop.AspectName = "SawFlop";
            this.olvColOppSawFlop.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppSawFlop.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppSawFlop.IsEditable = false;
            this.olvColOppSawFlop.Text = "Saw Flop";
            this.olvColOppSawFlop.TextAlign = HorizontalAlignment.Center;
            this.olvColOppSawFlop.ToolTipText = "Saw Flop %";
            this.olvColOppSawFlop.Width = 50;
            // 
            // olvColOpp3Bet
            // 
            this.olvColOpp3Bet.AspectName = "ThreeBet";
            this.olvColOpp3Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColOpp3Bet.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOpp3Bet.IsEditable = false;
            this.olvColOpp3Bet.Text = "3Bet";
            this.olvColOpp3Bet.TextAlign = HorizontalAlignment.Center;
            this.olvColOpp3Bet.ToolTipText = "Three Bet %";
            this.olvColOpp3Bet.Width = 50;
            // 
            // olvColOpp3BetFold
            // 
            this.olvColOpp3BetFold.AspectName = "ThreeBetFold";
            this.olvColOpp3BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColOpp3BetFold.DisplayIndex = 16;
            this.olvColOpp3BetFold.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOpp3BetFold.IsEditable = false;
            this.olvColOpp3BetFold.IsVisible = false;
            this.olvColOpp3BetFold.Text = "Fold to 3Bet";
            this.olvColOpp3BetFold.TextAlign = HorizontalAlignment.Center;
            this.olvColOpp3BetFold.ToolTipText = "Fold to 3 Bet %";
            this.olvColOpp3BetFold.Width = 50;
            this.olvColOpp4Bet.AspectName = "FourBet";
            this.olvColOpp4Bet.AspectToStringFormat = "{0:0.##}%";
            this.olvColOpp4Bet.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOpp4Bet.IsEditable = false;
            this.olvColOpp4Bet.Text = "4Bet";
            this.olvColOpp4Bet.TextAlign = HorizontalAlignment.Center;
            this.olvColOpp4Bet.ToolTipText = "Four Bet %";
            this.olvColOpp4Bet.Width = 50;
            // 
            // olvColOpp4BetFold
            // 
            this.olvColOpp4BetFold.AspectName = "FourBetFold";
            this.olvColOpp4BetFold.AspectToStringFormat = "{0:0.##}%";
            this.olvColOpp4BetFold.DisplayIndex = 18;
            this.olvColOpp4BetFold.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOpp4BetFold.IsEditable = false;
            this.olvColOpp4BetFold.IsVisible = false;
            this.olvColOpp4BetFold.Text = "Fold to 4Bet";
            this.olvColOpp4BetFold.TextAlign = HorizontalAlignment.Center;
            this.olvColOpp4BetFold.ToolTipText = "Fold to 4 Bet %";
            this.olvColOpp4BetFold.Width = 50;
            // 
            // olvColOppStealAtt
            // 
            this.olvColOppStealAtt.AspectName = "StealAttempt";
            this.olvColOppStealAtt.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppStealAtt.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppStealAtt.IsEditable = false;
            this.olvColOppStealAtt.Text = "Steal Attempt";
            this.olvColOppStealAtt.TextAlign = HorizontalAlignment.Center;
            this.olvColOppStealAtt.ToolTipText = "Steal Blinds Attempts %";
            this.olvColOppStealAtt.Width = 50;
            // 
            // olvColOppStealWin
            // 
            this.olvColOppStealWin.AspectName = "StealSuccess";
            this.olvColOppStealWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppStealWin.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppStealWin.IsEditable = false;
            this.olvColOppStealWin.Text = "Steal Win";
            this.olvColOppStealWin.TextAlign = HorizontalAlignment.Center;
            this.olvColOppStealWin.ToolTipText = "Steal Blinds Success %";
            this.olvColOppStealWin.Width = 50;
            // 
            // olvColOppAllIn
            // 
            this.olvColOppAllIn.AspectName = "AllIn";
            this.olvColOppAllIn.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppAllIn.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppAllIn.IsEditable = false;
            this.olvColOppAllIn.Text = "All-In";
            this.olvColOppAllIn.TextAlign = HorizontalAlignment.Center;
            this.olvColOppAllIn.ToolTipText = "All In %";
            this.olvColOppAllIn.Width = 50;
            // 
            // olvColOppAllInWin
            // 
            this.olvColOppAllInWin.AspectName = "AllInSuccess";
            this.olvColOppAllInWin.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppAllInWin.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppAllInWin.IsEditable = false;
            this.olvColOppAllInWin.Text = "All-In Win";
            this.olvColOppAllInWin.TextAlign = HorizontalAlignment.Center;
            this.olvColOppAllInWin.ToolTipText = "All-In Win %";
            this.olvColOppAllInWin.Width = 50;
            // 
            // olvColOppCR
            // 
            this.olvColOppCR.AspectName = "CheckRaise";
            this.olvColOppCR.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppCR.DisplayIndex = 23;
            this.olvColOppCR.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppCR.IsEditable = false;
            this.olvColOppCR.IsVisible = false;
            this.olvColOppCR.Text = "CR";
            this.olvColOppCR.TextAlign = HorizontalAlignment.Center;
            this.olvColOppCR.ToolTipText = "Check Raise %";
            this.olvColOppCR.Width = 50;
            // 
            // olvColOppColdCall
            // 
            this.olvColOppColdCall.AspectName = "ColdCall";
            this.olvColOppColdCall.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppColdCall.DisplayIndex = 24;
            this.olvColOppColdCall.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppColdCall.IsEditable = false;
            this.olvColOppColdCall.IsVisible = false;
            this.olvColOppColdCall.Text = "ColdCall";
            this.olvColOppColdCall.TextAlign = HorizontalAlignment.Center;
            this.olvColOppColdCall.ToolTipText = "Cold Call %";
            this.olvColOppColdCall.Width = 50;
            // 
            // olvColOppPFLimp
            // 
            this.olvColOppPFLimp.AspectName = "Limp";
            this.olvColOppPFLimp.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppPFLimp.DisplayIndex = 25;
            this.olvColOppPFLimp.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvColOppPFLimp.IsEditable = false;
            this.olvColOppPFLimp.IsVisible = false;
            this.olvColOppPFLimp.Text = "Limp";
            this.olvColOppPFLimp.TextAlign = HorizontalAlignment.Center;
            this.olvColOppPFLimp.ToolTipText = "Limp %";
            this.olvColOppPFLimp.Width = 50;
            // 
            // opponentsHandsDisplayList
            // 
            this.opponentsHandsDisplayList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.opponentsHandsDisplayList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opponentsHandsDisplayList.HandObjects = null;
            this.opponentsHandsDisplayList.Location = new System.Drawing.Point(14, 14);
            this.opponentsHandsDisplayList.Name = "opponentsHandsDisplayList";
            this.opponentsHandsDisplayList.OLVName = null;
            this.opponentsHandsDisplayList.Size = new System.Drawing.Size(855, 227);
            this.opponentsHandsDisplayList.TabIndex = 5;
            // 
            // miniIcons
            // 
            this.miniIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("miniIcons.ImageStream")));
            this.miniIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.miniIcons.Images.SetKeyName(0, "Replay");
            this.miniIcons.Images.SetKeyName(1, "Notes");
            this.miniIcons.Images.SetKeyName(2, "PageSetup");
            this.miniIcons.Images.SetKeyName(3, "PrintPreview");
            this.miniIcons.Images.SetKeyName(4, "DeleteNotes");
            this.miniIcons.Images.SetKeyName(5, "Print");
            this.miniIcons.Images.SetKeyName(6, "Luckometer");
            // 
            // DataWindow
            // 
            this.AllowEndUserDocking = false;
            this.ClientSize = new System.Drawing.Size(897, 564);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.ControlBox = false;
            this.Controls.Add(this.tabMain);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(WeifenLuo.WinFormsUI.Docking.DockAreas.Document));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataWindow";
            this.Padding = new Padding(0, 4, 0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabMain.ResumeLayout(false);
            this.tabWinnings.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.gbGraphs.ResumeLayout(false);
            this.gbGraphs.PerformLayout();
            this.gbTimeMeasure.ResumeLayout(false);
            this.gbTimeMeasure.PerformLayout();
            this.gbYAxis.ResumeLayout(false);
            this.gbYAxis.PerformLayout();
            this.tabHands.ResumeLayout(false);
            this.scHC.Panel1.ResumeLayout(false);
            this.scHC.Panel2.ResumeLayout(false);
            this.scHC.ResumeLayout(false);
            this.gbHandsGroupingType.ResumeLayout(false);
            this.gbHandsGroupingType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvHands)).EndInit();
            this.tabPosition.ResumeLayout(false);
            this.scPos.Panel1.ResumeLayout(false);
            this.scPos.Panel2.ResumeLayout(false);
            this.scPos.ResumeLayout(false);
            this.gbPositionGroupingType.ResumeLayout(false);
            this.gbPositionGroupingType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPositions)).EndInit();
            this.tabSessions.ResumeLayout(false);
            this.scSession.Panel1.ResumeLayout(false);
            this.scSession.Panel2.ResumeLayout(false);
            this.scSession.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSessions)).EndInit();
            this.tabStakes.ResumeLayout(false);
            this.scStake.Panel1.ResumeLayout(false);
            this.scStake.Panel2.ResumeLayout(false);
            this.scStake.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvStakes)).EndInit();
            this.tabSites.ResumeLayout(false);
            this.scSite.Panel1.ResumeLayout(false);
            this.scSite.Panel2.ResumeLayout(false);
            this.scSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSites)).EndInit();
            this.tabSummary.ResumeLayout(false);
            this.tabSummary.PerformLayout();
            this.tabTournaments.ResumeLayout(false);
            this.scTournament.Panel1.ResumeLayout(false);
            this.scTournament.Panel2.ResumeLayout(false);
            this.scTournament.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTournaments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTournyPositions)).EndInit();
            this.tabOpponents.ResumeLayout(false);
            this.scOpp.Panel1.ResumeLayout(false);
            this.scOpp.Panel2.ResumeLayout(false);
            this.scOpp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOpponents)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
