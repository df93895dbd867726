using System.Windows.Forms;
using System.Drawing;
using BrightIdeasSoftware;
using Tracker.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
    public partial class DataWindow : DockContent
    {
        private void InitializeComponentPart4()
        {
            //
            // lblCGWorstSessionHeading
            //
            this.lblCGWorstSessionHeading.Location = new System.Drawing.Point(286, 238);
            this.lblCGWorstSessionHeading.Name = "lblCGWorstSessionHeading";
            this.lblCGWorstSessionHeading.Size = new System.Drawing.Size(130, 13);
            this.lblCGWorstSessionHeading.TabIndex = 18;
            this.lblCGWorstSessionHeading.Text = "Worst Session Profit :";
            //
            // lblCGBestSession
            //
            this.lblCGBestSession.AutoSize = true;
            this.lblCGBestSession.Location = new System.Drawing.Point(425, 220);
            this.lblCGBestSession.Name = "lblCGBestSession";
            this.lblCGBestSession.Size = new System.Drawing.Size(34, 13);
            this.lblCGBestSession.TabIndex = 17;
            this.lblCGBestSession.Text = "$2.53";
            //
            // lblCGBestSessionHeading
            //
            this.lblCGBestSessionHeading.AutoSize = true;
            this.lblCGBestSessionHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGBestSessionHeading.Location = new System.Drawing.Point(286, 220);
            this.lblCGBestSessionHeading.Name = "lblCGBestSessionHeading";
            this.lblCGBestSessionHeading.Size = new System.Drawing.Size(122, 13);
            this.lblCGBestSessionHeading.TabIndex = 16;
            this.lblCGBestSessionHeading.Text = "Best Session Profit :";
            //
            // lblCGBBProfit100
            //
            this.lblCGBBProfit100.AutoSize = true;
            this.lblCGBBProfit100.Location = new System.Drawing.Point(425, 201);
            this.lblCGBBProfit100.Name = "lblCGBBProfit100";
            this.lblCGBBProfit100.Size = new System.Drawing.Size(34, 13);
            this.lblCGBBProfit100.TabIndex = 15;
            this.lblCGBBProfit100.Text = "$2.53";
            //
            // lblCGBBProfit100Heading
            //
            this.lblCGBBProfit100Heading.AutoSize = true;
            this.lblCGBBProfit100Heading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGBBProfit100Heading.Location = new System.Drawing.Point(286, 201);
            this.lblCGBBProfit100Heading.Name = "lblCGBBProfit100Heading";
            this.lblCGBBProfit100Heading.Size = new System.Drawing.Size(140, 13);
            this.lblCGBBProfit100Heading.TabIndex = 14;
            this.lblCGBBProfit100Heading.Text = "BB Profit / 100 Hands :";
            //
            // lblCGProfit100
            //
            this.lblCGProfit100.AutoSize = true;
            this.lblCGProfit100.Location = new System.Drawing.Point(165, 238);
            this.lblCGProfit100.Name = "lblCGProfit100";
            this.lblCGProfit100.Size = new System.Drawing.Size(34, 13);
            this.lblCGProfit100.TabIndex = 13;
            this.lblCGProfit100.Text = "$2.53";
            //
            // lblCGProfit
            //
            this.lblCGProfit.AutoSize = true;
            this.lblCGProfit.Location = new System.Drawing.Point(165, 220);
            this.lblCGProfit.Name = "lblCGProfit";
            this.lblCGProfit.Size = new System.Drawing.Size(40, 13);
            this.lblCGProfit.TabIndex = 12;
            this.lblCGProfit.Text = "$19.23";
            //
            // lblCGNumHands
            //
            this.lblCGNumHands.AutoSize = true;
            this.lblCGNumHands.Location = new System.Drawing.Point(165, 201);
            this.lblCGNumHands.Name = "lblCGNumHands";
            this.lblCGNumHands.Size = new System.Drawing.Size(31, 13);
            this.lblCGNumHands.TabIndex = 11;
            this.lblCGNumHands.Text = "2800";
            //
            // lblCGProfitHeading
            //
            this.lblCGProfitHeading.AutoSize = true;
            this.lblCGProfitHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGProfitHeading.Location = new System.Drawing.Point(33, 220);
            this.lblCGProfitHeading.Name = "lblCGProfitHeading";
            this.lblCGProfitHeading.Size = new System.Drawing.Size(45, 13);
            this.lblCGProfitHeading.TabIndex = 10;
            this.lblCGProfitHeading.Text = "Profit :";
            //
            // lblCGProfit100Heading
            //
            this.lblCGProfit100Heading.AutoSize = true;
            this.lblCGProfit100Heading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGProfit100Heading.Location = new System.Drawing.Point(33, 238);
            this.lblCGProfit100Heading.Name = "lblCGProfit100Heading";
            this.lblCGProfit100Heading.Size = new System.Drawing.Size(120, 13);
            this.lblCGProfit100Heading.TabIndex = 9;
            this.lblCGProfit100Heading.Text = "Profit / 100 Hands :";
            //
            // lblCGNumHandsHeader
            //
            this.lblCGNumHandsHeader.AutoSize = true;
            this.lblCGNumHandsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCGNumHandsHeader.Location = new System.Drawing.Point(33, 201);
            this.lblCGNumHandsHeader.Name = "lblCGNumHandsHeader";
            this.lblCGNumHandsHeader.Size = new System.Drawing.Size(93, 13);
            this.lblCGNumHandsHeader.TabIndex = 8;
            this.lblCGNumHandsHeader.Text = "Hands Played :";
            //
            // lblHeadWinnings
            //
            this.lblHeadWinnings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblHeadWinnings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadWinnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadWinnings.ForeColor = System.Drawing.Color.Red;
            this.lblHeadWinnings.Location = new System.Drawing.Point(33, 158);
            this.lblHeadWinnings.Name = "lblHeadWinnings";
            this.lblHeadWinnings.Size = new System.Drawing.Size(437, 20);
            this.lblHeadWinnings.TabIndex = 7;
            this.lblHeadWinnings.Text = "Cash Game Winnings";
            this.lblHeadWinnings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblAliases
            //
            this.lblAliases.AutoSize = true;
            this.lblAliases.Location = new System.Drawing.Point(165, 106);
            this.lblAliases.Name = "lblAliases";
            this.lblAliases.Size = new System.Drawing.Size(40, 13);
            this.lblAliases.TabIndex = 6;
            this.lblAliases.Text = "Aliases";
            //
            // lblGenSite
            //
            this.lblGenSite.AutoSize = true;
            this.lblGenSite.Location = new System.Drawing.Point(165, 88);
            this.lblGenSite.Name = "lblGenSite";
            this.lblGenSite.Size = new System.Drawing.Size(25, 13);
            this.lblGenSite.TabIndex = 5;
            this.lblGenSite.Text = "Site";
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(165, 69);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name :";
            //
            // lblSiteHeader
            //
            this.lblSiteHeader.AutoSize = true;
            this.lblSiteHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteHeader.Location = new System.Drawing.Point(33, 88);
            this.lblSiteHeader.Name = "lblSiteHeader";
            this.lblSiteHeader.Size = new System.Drawing.Size(37, 13);
            this.lblSiteHeader.TabIndex = 3;
            this.lblSiteHeader.Text = "Site :";
            //
            // lblAliasesHeader
            //
            this.lblAliasesHeader.AutoSize = true;
            this.lblAliasesHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAliasesHeader.Location = new System.Drawing.Point(33, 106);
            this.lblAliasesHeader.Name = "lblAliasesHeader";
            this.lblAliasesHeader.Size = new System.Drawing.Size(55, 13);
            this.lblAliasesHeader.TabIndex = 2;
            this.lblAliasesHeader.Text = "Aliases :";
            //
            // lblNameHeader
            //
            this.lblNameHeader.AutoSize = true;
            this.lblNameHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameHeader.Location = new System.Drawing.Point(33, 69);
            this.lblNameHeader.Name = "lblNameHeader";
            this.lblNameHeader.Size = new System.Drawing.Size(47, 13);
            this.lblNameHeader.TabIndex = 1;
            this.lblNameHeader.Text = "Name :";
            //
            // lblHeadGeneral
            //
            this.lblHeadGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblHeadGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadGeneral.ForeColor = System.Drawing.Color.Red;
            this.lblHeadGeneral.Location = new System.Drawing.Point(33, 33);
            this.lblHeadGeneral.Name = "lblHeadGeneral";
            this.lblHeadGeneral.Size = new System.Drawing.Size(437, 21);
            this.lblHeadGeneral.TabIndex = 0;
            this.lblHeadGeneral.Text = "General";
            this.lblHeadGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHSWOSDChipWinHeading
            //
            this.lblHSWOSDChipWinHeading.AutoSize = true;
            this.lblHSWOSDChipWinHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWOSDChipWinHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWOSDChipWinHeading.Location = new System.Drawing.Point(283, 518);
            this.lblHSWOSDChipWinHeading.Name = "lblHSWOSDChipWinHeading";
            this.lblHSWOSDChipWinHeading.Size = new System.Drawing.Size(98, 13);
            this.lblHSWOSDChipWinHeading.TabIndex = 87;
            this.lblHSWOSDChipWinHeading.Tag = "WOSDChipProfit|Chip Profit w/o Showdown|Chip";
            this.lblHSWOSDChipWinHeading.Text = "WOSD Chip Profit :";
            this.lblHSWOSDChipWinHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWOSDCashWinHeading
            //
            this.lblHSWOSDCashWinHeading.AutoSize = true;
            this.lblHSWOSDCashWinHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWOSDCashWinHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWOSDCashWinHeading.Location = new System.Drawing.Point(283, 497);
            this.lblHSWOSDCashWinHeading.Name = "lblHSWOSDCashWinHeading";
            this.lblHSWOSDCashWinHeading.Size = new System.Drawing.Size(101, 13);
            this.lblHSWOSDCashWinHeading.TabIndex = 85;
            this.lblHSWOSDCashWinHeading.Tag = "WOSDCashProfit|Cash Profit w/o Showdown|Cash";
            this.lblHSWOSDCashWinHeading.Text = "WOSD Cash Profit :";
            this.lblHSWOSDCashWinHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWSDChipWinHeading
            //
            this.lblHSWSDChipWinHeading.AutoSize = true;
            this.lblHSWSDChipWinHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWSDChipWinHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWSDChipWinHeading.Location = new System.Drawing.Point(33, 518);
            this.lblHSWSDChipWinHeading.Name = "lblHSWSDChipWinHeading";
            this.lblHSWSDChipWinHeading.Size = new System.Drawing.Size(90, 13);
            this.lblHSWSDChipWinHeading.TabIndex = 83;
            this.lblHSWSDChipWinHeading.Tag = "WSDChipProfit|Chip Profit at Showdown|Chip";
            this.lblHSWSDChipWinHeading.Text = "WSD Chip Profit :";
            this.lblHSWSDChipWinHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWSDCashWinHeading
            //
            this.lblHSWSDCashWinHeading.AutoSize = true;
            this.lblHSWSDCashWinHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWSDCashWinHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWSDCashWinHeading.Location = new System.Drawing.Point(33, 497);
            this.lblHSWSDCashWinHeading.Name = "lblHSWSDCashWinHeading";
            this.lblHSWSDCashWinHeading.Size = new System.Drawing.Size(93, 13);
            this.lblHSWSDCashWinHeading.TabIndex = 81;
            this.lblHSWSDCashWinHeading.Tag = "WSDCashProfit|Cash Profit at Showdown|Cash";
            this.lblHSWSDCashWinHeading.Text = "WSD Cash Profit :";
            this.lblHSWSDCashWinHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHS4BetHeading
            //
            this.lblHS4BetHeading.AutoSize = true;
            this.lblHS4BetHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS4BetHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHS4BetHeading.Location = new System.Drawing.Point(283, 477);
            this.lblHS4BetHeading.Name = "lblHS4BetHeading";
            this.lblHS4BetHeading.Size = new System.Drawing.Size(38, 13);
            this.lblHS4BetHeading.TabIndex = 75;
            this.lblHS4BetHeading.Tag = "FourBet|Four Bet %|Percent";
            this.lblHS4BetHeading.Text = "4 Bet :";
            this.lblHS4BetHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSStealSuccessHeading
            //
            this.lblHSStealSuccessHeading.AutoSize = true;
            this.lblHSStealSuccessHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSStealSuccessHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSStealSuccessHeading.Location = new System.Drawing.Point(283, 456);
            this.lblHSStealSuccessHeading.Name = "lblHSStealSuccessHeading";
            this.lblHSStealSuccessHeading.Size = new System.Drawing.Size(81, 13);
            this.lblHSStealSuccessHeading.TabIndex = 73;
            this.lblHSStealSuccessHeading.Tag = "StealSuccess|Steal Success %|Percent";
            this.lblHSStealSuccessHeading.Text = "Steal Success :";
            this.lblHSStealSuccessHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSAIWinHeading
            //
            this.lblHSAIWinHeading.AutoSize = true;
            this.lblHSAIWinHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSAIWinHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSAIWinHeading.Location = new System.Drawing.Point(33, 477);
            this.lblHSAIWinHeading.Name = "lblHSAIWinHeading";
            this.lblHSAIWinHeading.Size = new System.Drawing.Size(58, 13);
            this.lblHSAIWinHeading.TabIndex = 71;
            this.lblHSAIWinHeading.Tag = "AllInSuccess|All In Success %|Percent";
            this.lblHSAIWinHeading.Text = "All In Win :";
            this.lblHSAIWinHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSAIHeading
            //
            this.lblHSAIHeading.AutoSize = true;
            this.lblHSAIHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSAIHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSAIHeading.Location = new System.Drawing.Point(33, 456);
            this.lblHSAIHeading.Name = "lblHSAIHeading";
            this.lblHSAIHeading.Size = new System.Drawing.Size(36, 13);
            this.lblHSAIHeading.TabIndex = 69;
            this.lblHSAIHeading.Tag = "AllIn|All In %|Percent";
            this.lblHSAIHeading.Text = "All In :";
            this.lblHSAIHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWWOSDHeading
            //
            this.lblHSWWOSDHeading.AutoSize = true;
            this.lblHSWWOSDHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWWOSDHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWWOSDHeading.Location = new System.Drawing.Point(283, 414);
            this.lblHSWWOSDHeading.Name = "lblHSWWOSDHeading";
            this.lblHSWWOSDHeading.Size = new System.Drawing.Size(110, 13);
            this.lblHSWWOSDHeading.TabIndex = 67;
            this.lblHSWWOSDHeading.Tag = "WOSDWon|Win w/o Showdown %|Percent";
            this.lblHSWWOSDHeading.Text = "Win w/o Showdown :";
            this.lblHSWWOSDHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSStealAttemptHeading
            //
            this.lblHSStealAttemptHeading.AutoSize = true;
            this.lblHSStealAttemptHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSStealAttemptHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSStealAttemptHeading.Location = new System.Drawing.Point(283, 435);
            this.lblHSStealAttemptHeading.Name = "lblHSStealAttemptHeading";
            this.lblHSStealAttemptHeading.Size = new System.Drawing.Size(76, 13);
            this.lblHSStealAttemptHeading.TabIndex = 65;
            this.lblHSStealAttemptHeading.Tag = "StealAttempt|Steal Attempt %|Percent";
            this.lblHSStealAttemptHeading.Text = "Steal Attempt :";
            this.lblHSStealAttemptHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSCCHeading
            //
            this.lblHSCCHeading.AutoSize = true;
            this.lblHSCCHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSCCHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSCCHeading.Location = new System.Drawing.Point(33, 435);
            this.lblHSCCHeading.Name = "lblHSCCHeading";
            this.lblHSCCHeading.Size = new System.Drawing.Size(54, 13);
            this.lblHSCCHeading.TabIndex = 63;
            this.lblHSCCHeading.Tag = "ColdCall|Cold Call %|Percent";
            this.lblHSCCHeading.Text = "Cold Call :";
            this.lblHSCCHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSLimpHeading
            //
            this.lblHSLimpHeading.AutoSize = true;
            this.lblHSLimpHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSLimpHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSLimpHeading.Location = new System.Drawing.Point(33, 414);
            this.lblHSLimpHeading.Name = "lblHSLimpHeading";
            this.lblHSLimpHeading.Size = new System.Drawing.Size(35, 13);
            this.lblHSLimpHeading.TabIndex = 61;
            this.lblHSLimpHeading.Tag = "Limp|Limp %|Percent";
            this.lblHSLimpHeading.Text = "Limp :";
            this.lblHSLimpHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWatSDHeading
            //
            this.lblHSWatSDHeading.AutoSize = true;
            this.lblHSWatSDHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWatSDHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWatSDHeading.Location = new System.Drawing.Point(283, 393);
            this.lblHSWatSDHeading.Name = "lblHSWatSDHeading";
            this.lblHSWatSDHeading.Size = new System.Drawing.Size(100, 13);
            this.lblHSWatSDHeading.TabIndex = 59;
            this.lblHSWatSDHeading.Tag = "WSDWon|Win at Showdown %|Percent";
            this.lblHSWatSDHeading.Text = "Win at Showdown :";
            this.lblHSWatSDHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSWSDHeading
            //
            this.lblHSWSDHeading.AutoSize = true;
            this.lblHSWSDHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSWSDHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSWSDHeading.Location = new System.Drawing.Point(283, 372);
            this.lblHSWSDHeading.Name = "lblHSWSDHeading";
            this.lblHSWSDHeading.Size = new System.Drawing.Size(39, 13);
            this.lblHSWSDHeading.TabIndex = 57;
            this.lblHSWSDHeading.Tag = "WSD|Went to Showdown %|Percent";
            this.lblHSWSDHeading.Text = "WSD :";
            this.lblHSWSDHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSPFAggFreqHeading
            //
            this.lblHSPFAggFreqHeading.AutoSize = true;
            this.lblHSPFAggFreqHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSPFAggFreqHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSPFAggFreqHeading.Location = new System.Drawing.Point(33, 393);
            this.lblHSPFAggFreqHeading.Name = "lblHSPFAggFreqHeading";
            this.lblHSPFAggFreqHeading.Size = new System.Drawing.Size(72, 13);
            this.lblHSPFAggFreqHeading.TabIndex = 55;
            this.lblHSPFAggFreqHeading.Tag = "PostFlopAggressionFreq|Post-Flop Aggression Frequency|Percent";
            this.lblHSPFAggFreqHeading.Text = "PF Agg Freq :";
            this.lblHSPFAggFreqHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSPFAggHeading
            //
            this.lblHSPFAggHeading.AutoSize = true;
            this.lblHSPFAggHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSPFAggHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSPFAggHeading.Location = new System.Drawing.Point(33, 372);
            this.lblHSPFAggHeading.Name = "lblHSPFAggHeading";
            this.lblHSPFAggHeading.Size = new System.Drawing.Size(48, 13);
            this.lblHSPFAggHeading.TabIndex = 53;
            this.lblHSPFAggHeading.Tag = "PostFlopAggression|Post-Flop Aggression|Other";
            this.lblHSPFAggHeading.Text = "PF Agg :";
            this.lblHSPFAggHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHS3BetHeading
            //
            this.lblHS3BetHeading.AutoSize = true;
            this.lblHS3BetHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHS3BetHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHS3BetHeading.Location = new System.Drawing.Point(283, 350);
            this.lblHS3BetHeading.Name = "lblHS3BetHeading";
            this.lblHS3BetHeading.Size = new System.Drawing.Size(38, 13);
            this.lblHS3BetHeading.TabIndex = 51;
            this.lblHS3BetHeading.Tag = "ThreeBet|Three Bet %|Percent";
            this.lblHS3BetHeading.Text = "3 Bet :";
            this.lblHS3BetHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSSawFlopHeading
            //
            this.lblHSSawFlopHeading.AutoSize = true;
            this.lblHSSawFlopHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSSawFlopHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSSawFlopHeading.Location = new System.Drawing.Point(283, 329);
            this.lblHSSawFlopHeading.Name = "lblHSSawFlopHeading";
            this.lblHSSawFlopHeading.Size = new System.Drawing.Size(57, 13);
            this.lblHSSawFlopHeading.TabIndex = 49;
            this.lblHSSawFlopHeading.Tag = "SawFlop|Saw Flop %|Percent";
            this.lblHSSawFlopHeading.Text = "Saw Flop :";
            this.lblHSSawFlopHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSRPFHeading
            //
            this.lblHSRPFHeading.AutoSize = true;
            this.lblHSRPFHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSRPFHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSRPFHeading.Location = new System.Drawing.Point(33, 350);
            this.lblHSRPFHeading.Name = "lblHSRPFHeading";
            this.lblHSRPFHeading.Size = new System.Drawing.Size(34, 13);
            this.lblHSRPFHeading.TabIndex = 46;
            this.lblHSRPFHeading.Tag = "RPF|Raise Pre-Flop %|Percent";
            this.lblHSRPFHeading.Text = "RPF :";
            this.lblHSRPFHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // lblHSVPIPHeading
            //
            this.lblHSVPIPHeading.AutoSize = true;
            this.lblHSVPIPHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSVPIPHeading.ForeColor = System.Drawing.Color.Blue;
            this.lblHSVPIPHeading.Location = new System.Drawing.Point(33, 329);
            this.lblHSVPIPHeading.Name = "lblHSVPIPHeading";
            this.lblHSVPIPHeading.Size = new System.Drawing.Size(37, 13);
            this.lblHSVPIPHeading.TabIndex = 22;
            this.lblHSVPIPHeading.Tag = "VPIP|Voluntarily Put in Pot %|Percent";
            this.lblHSVPIPHeading.Text = "VPIP :";
            this.lblHSVPIPHeading.Click += new System.EventHandler(this.statsLabel_Click);
            //
            // tabTournaments
            //
            this.tabTournaments.BackColor = System.Drawing.SystemColors.Control;
            this.tabTournaments.Controls.Add(this.scTournament);
            this.tabTournaments.Location = new System.Drawing.Point(4, 23);
            this.tabTournaments.Name = "tabTournaments";
            this.tabTournaments.Size = new System.Drawing.Size(889, 533);
            this.tabTournaments.TabIndex = 8;
            this.tabTournaments.Text = "Tournaments";
            //
            // scTournament
            //
            this.scTournament.BackColor = System.Drawing.Color.Transparent;
            this.scTournament.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scTournament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTournament.Location = new System.Drawing.Point(0, 0);
            this.scTournament.Name = "scTournament";
            this.scTournament.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // scTournament.Panel1
            //
            this.scTournament.Panel1.Controls.Add(this.olvTournaments);
            this.scTournament.Panel1.Controls.Add(this.olvTournyPositions);
            //
            // scTournament.Panel2
            //
            this.scTournament.Panel2.Controls.Add(this.tournyStageGraph);
            this.scTournament.Size = new System.Drawing.Size(889, 533);
            this.scTournament.SplitterDistance = 263;
            this.scTournament.TabIndex = 6;
            //
            // olvTournaments
            //
            this.olvTournaments.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvTournaments.AllColumns.Add(this.olvColTournyNotes);
            this.olvTournaments.AllColumns.Add(this.olvColTournyDate);
            this.olvTournaments.AllColumns.Add(this.olvColTournyName);
            this.olvTournaments.AllColumns.Add(this.olvColTournyPlaced);
            this.olvTournaments.AllColumns.Add(this.olvColTournyStake);
            this.olvTournaments.AllColumns.Add(this.olvColTournyRake);
            this.olvTournaments.AllColumns.Add(this.olvColTournyWinnings);
            this.olvTournaments.AllColumns.Add(this.olvColTournyBounties);
            this.olvTournaments.AllColumns.Add(this.olvColTournyNumHands);
            this.olvTournaments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.olvTournaments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvTournaments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColTournyNotes,
            this.olvColTournyDate,
            this.olvColTournyName,
            this.olvColTournyPlaced,
            this.olvColTournyStake,
            this.olvColTournyRake,
            this.olvColTournyWinnings,
            this.olvColTournyBounties,
            this.olvColTournyNumHands});
            this.olvTournaments.DataType = OLVBaseObject.OLVDataType.Tournaments;
            this.olvTournaments.EmptyListMsg = "Error : No data found!";
            this.olvTournaments.EndDate = new System.DateTime(((long)(0)));
            this.olvTournaments.FullRowSelect = true;
            this.olvTournaments.GameTypeID = 0;
            this.olvTournaments.HasCollapsibleGroups = false;
            this.olvTournaments.HeaderWordWrap = true;
            this.olvTournaments.HotTracking = true;
            this.olvTournaments.HoverSelection = true;
            this.olvTournaments.IconsList = null;
            this.olvTournaments.Location = new System.Drawing.Point(21, 14);
            this.olvTournaments.MultiSelect = false;
            this.olvTournaments.Name = "olvTournaments";
            this.olvTournaments.OpponentID = 0;
            this.olvTournaments.OwnerDraw = true;
            this.olvTournaments.PlayerID = 0;
            this.olvTournaments.RingTypeID = 0;
            this.olvTournaments.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvTournaments.ShowCommandMenuOnRightClick = true;
            this.olvTournaments.ShowGroups = false;
            this.olvTournaments.ShowImagesOnSubItems = true;
            this.olvTournaments.SiteID = 0;
            this.olvTournaments.Size = new System.Drawing.Size(606, 232);
            this.olvTournaments.StartDate = new System.DateTime(((long)(0)));
            this.olvTournaments.TabIndex = 0;
            this.olvTournaments.TintSortColumn = true;
            this.olvTournaments.Title = "Tournaments Data";
            this.olvTournaments.UseCellFormatEvents = true;
            this.olvTournaments.UseCompatibleStateImageBehavior = false;
            this.olvTournaments.View = System.Windows.Forms.View.Details;
            //
            // olvColTournyNotes
            //
            this.olvColTournyNotes.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyNotes.Text = "";
            this.olvColTournyNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyNotes.ToolTipText = "Tournament Notes";
            this.olvColTournyNotes.Width = 25;
            //
            // olvColTournyDate
            //
            this.olvColTournyDate.AspectName = "Started";
            this.olvColTournyDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyDate.IsEditable = false;
            this.olvColTournyDate.Text = "Date";
            this.olvColTournyDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyDate.ToolTipText = "Date";
            this.olvColTournyDate.Width = 70;
            //
            // olvColTournyName
            //
            this.olvColTournyName.AspectName = "TournamentName";
            this.olvColTournyName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyName.IsEditable = false;
            this.olvColTournyName.Text = "Name";
            this.olvColTournyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyName.ToolTipText = "Name";
            this.olvColTournyName.Width = 100;
            //
            // olvColTournyPlaced
            //
            this.olvColTournyPlaced.AspectName = "PlacementSummary";
            this.olvColTournyPlaced.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyPlaced.IsEditable = false;
            this.olvColTournyPlaced.Text = "Placed";
            this.olvColTournyPlaced.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyPlaced.Width = 85;
            //
            // olvColTournyStake
            //
            this.olvColTournyStake.AspectName = "Stake";
            this.olvColTournyStake.AspectToStringFormat = "{0:0.##}";
            this.olvColTournyStake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyStake.IsEditable = false;
            this.olvColTournyStake.Text = "Stake ($)";
            this.olvColTournyStake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // olvColTournyRake
            //
            this.olvColTournyRake.AspectName = "Rake";
            this.olvColTournyRake.AspectToStringFormat = "{0:0.##}";
            this.olvColTournyRake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyRake.IsEditable = false;
            this.olvColTournyRake.Text = "Rake ($)";
            this.olvColTournyRake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // olvColTournyWinnings
            //
            this.olvColTournyWinnings.AspectName = "Winnings";
            this.olvColTournyWinnings.AspectToStringFormat = "{0:0.##}";
            this.olvColTournyWinnings.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyWinnings.Text = "Winnings ($)";
            this.olvColTournyWinnings.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyWinnings.Width = 75;
            //
            // olvColTournyBounties
            //
            this.olvColTournyBounties.AspectName = "BountyData";
            this.olvColTournyBounties.AspectToStringFormat = "{0:0.##}";
            this.olvColTournyBounties.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyBounties.IsEditable = false;
            this.olvColTournyBounties.Text = "Bounties";
            this.olvColTournyBounties.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyBounties.ToolTipText = "Bounties Won";
            this.olvColTournyBounties.Width = 80;
            //
            // olvColTournyNumHands
            //
            this.olvColTournyNumHands.AspectName = "NumHands";
            this.olvColTournyNumHands.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyNumHands.IsEditable = false;
            this.olvColTournyNumHands.Text = "Num Hands";
            this.olvColTournyNumHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTournyNumHands.Width = 70;
            //
            // olvTournyPositions
            //
            this.olvTournyPositions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvTournyPositions.AllColumns.Add(this.olvColTPosRank);
            this.olvTournyPositions.AllColumns.Add(this.olvColTPosName);
            this.olvTournyPositions.AllColumns.Add(this.olvColTPosWinnings);
            this.olvTournyPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.olvTournyPositions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvTournyPositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColTPosRank,
            this.olvColTPosName,
            this.olvColTPosWinnings});
            this.olvTournyPositions.DataType = OLVBaseObject.OLVDataType.TournamentRankings;
            this.olvTournyPositions.EmptyListMsg = "Error : No data found!";
            this.olvTournyPositions.EndDate = new System.DateTime(((long)(0)));
            this.olvTournyPositions.FullRowSelect = true;
            this.olvTournyPositions.GameTypeID = 0;
            this.olvTournyPositions.HasCollapsibleGroups = false;
            this.olvTournyPositions.HeaderWordWrap = true;
            this.olvTournyPositions.HotTracking = true;
            this.olvTournyPositions.HoverSelection = true;
            this.olvTournyPositions.IconsList = null;
            this.olvTournyPositions.Location = new System.Drawing.Point(633, 14);
            this.olvTournyPositions.MultiSelect = false;
            this.olvTournyPositions.Name = "olvTournyPositions";
            this.olvTournyPositions.OpponentID = 0;
            this.olvTournyPositions.OwnerDraw = true;
            this.olvTournyPositions.PlayerID = 0;
            this.olvTournyPositions.RingTypeID = 0;
            this.olvTournyPositions.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvTournyPositions.ShowCommandMenuOnRightClick = true;
            this.olvTournyPositions.ShowGroups = false;
            this.olvTournyPositions.ShowImagesOnSubItems = true;
            this.olvTournyPositions.SiteID = 0;
            this.olvTournyPositions.Size = new System.Drawing.Size(236, 232);
            this.olvTournyPositions.StartDate = new System.DateTime(((long)(0)));
            this.olvTournyPositions.TabIndex = 2;
            this.olvTournyPositions.TintSortColumn = true;
            this.olvTournyPositions.Title = null;
            this.olvTournyPositions.UseCellFormatEvents = true;
            this.olvTournyPositions.UseCompatibleStateImageBehavior = false;
            this.olvTournyPositions.View = System.Windows.Forms.View.Details;
            //
            // olvColTPosRank
            //
            this.olvColTPosRank.AspectName = "Placed";
            this.olvColTPosRank.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTPosRank.Text = "Rank";
            this.olvColTPosRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // olvColTPosName
            //
            this.olvColTPosName.AspectName = "PlayerName";
            this.olvColTPosName.Text = "Name";
            //
            // olvColTPosWinnings
            //
            this.olvColTPosWinnings.AspectName = "Winnings";
            this.olvColTPosWinnings.AspectToStringFormat = "{0:0.##}";
            this.olvColTPosWinnings.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTPosWinnings.Text = "Winnings ($)";
            this.olvColTPosWinnings.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColTPosWinnings.Width = 80;
            //
            // tournyStageGraph
            //
            this.tournyStageGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tournyStageGraph.Location = new System.Drawing.Point(21, 12);
            this.tournyStageGraph.Name = "tournyStageGraph";
            this.tournyStageGraph.Size = new System.Drawing.Size(848, 239);
            this.tournyStageGraph.TabIndex = 1;
            //
            // tabOpponents
            //
            this.tabOpponents.BackColor = System.Drawing.SystemColors.Control;
            this.tabOpponents.Controls.Add(this.scOpp);
            this.tabOpponents.Location = new System.Drawing.Point(4, 23);
            this.tabOpponents.Name = "tabOpponents";
            this.tabOpponents.Padding = new System.Windows.Forms.Padding(3);
            this.tabOpponents.Size = new System.Drawing.Size(889, 533);
            this.tabOpponents.TabIndex = 9;
            this.tabOpponents.Text = "Opponents";
            //
            // scOpp
            //
            this.scOpp.BackColor = System.Drawing.Color.Transparent;
            this.scOpp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scOpp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scOpp.Location = new System.Drawing.Point(3, 3);
            this.scOpp.Name = "scOpp";
            this.scOpp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // scOpp.Panel1
            //
            this.scOpp.Panel1.Controls.Add(this.olvOpponents);
            //
            // scOpp.Panel2
            //
            this.scOpp.Panel2.Controls.Add(this.opponentsHandsDisplayList);
            this.scOpp.Size = new System.Drawing.Size(883, 527);
            this.scOpp.SplitterDistance = 262;
            this.scOpp.TabIndex = 6;
            //
            // olvOpponents
            //
            this.olvOpponents.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.olvOpponents.AllColumns.Add(this.olvColOppNotes);
            this.olvOpponents.AllColumns.Add(this.olvColOppName);
            this.olvOpponents.AllColumns.Add(this.olvColOppNumHands);
            this.olvOpponents.AllColumns.Add(this.olvColOppCashProfit);
            this.olvOpponents.AllColumns.Add(this.olvColOppChipProfit);
            this.olvOpponents.AllColumns.Add(this.olvColOppRake);
            this.olvOpponents.AllColumns.Add(this.olvColOppBBProfit);
            this.olvOpponents.AllColumns.Add(this.olvColOppVPIP);
            this.olvOpponents.AllColumns.Add(this.olvColOppRPF);
            this.olvOpponents.AllColumns.Add(this.olvColOppPFAgg);
            this.olvOpponents.AllColumns.Add(this.olvColOppPFAggFreq);
            this.olvOpponents.AllColumns.Add(this.olvColOppWSD);
            this.olvOpponents.AllColumns.Add(this.olvColOppWSDWon);
            this.olvOpponents.AllColumns.Add(this.olvColOppWSDCash);
            this.olvOpponents.AllColumns.Add(this.olvColOppWSDChip);
            this.olvOpponents.AllColumns.Add(this.olvColOppWOSDWon);
            this.olvOpponents.AllColumns.Add(this.olvColOppWOSDCash);
            this.olvOpponents.AllColumns.Add(this.olvColOppWOSDChip);
            this.olvOpponents.AllColumns.Add(this.olvColOppSawFlop);
            this.olvOpponents.AllColumns.Add(this.olvColOpp3Bet);
            this.olvOpponents.AllColumns.Add(this.olvColOpp3BetFold);
            this.olvOpponents.AllColumns.Add(this.olvColOpp4Bet);
            this.olvOpponents.AllColumns.Add(this.olvColOpp4BetFold);
            this.olvOpponents.AllColumns.Add(this.olvColOppStealAtt);
            this.olvOpponents.AllColumns.Add(this.olvColOppStealWin);
            this.olvOpponents.AllColumns.Add(this.olvColOppAllIn);
            this.olvOpponents.AllColumns.Add(this.olvColOppAllInWin);
            this.olvOpponents.AllColumns.Add(this.olvColOppCR);
            this.olvOpponents.AllColumns.Add(this.olvColOppColdCall);
            this.olvOpponents.AllColumns.Add(this.olvColOppPFLimp);
            this.olvOpponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.olvOpponents.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvOpponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColOppNotes,
            this.olvColOppName,
            this.olvColOppNumHands,
            this.olvColOppCashProfit,
            this.olvColOppChipProfit,
            this.olvColOppRake,
            this.olvColOppBBProfit,
            this.olvColOppVPIP,
            this.olvColOppRPF,
            this.olvColOppPFAgg,
            this.olvColOppPFAggFreq,
            this.olvColOppWSD,
            this.olvColOppWSDWon,
            this.olvColOppWSDCash,
            this.olvColOppWSDChip,
            this.olvColOppWOSDWon,
            this.olvColOppWOSDCash,
            this.olvColOppWOSDChip,
            this.olvColOppSawFlop,
            this.olvColOpp3Bet,
            this.olvColOpp4Bet,
            this.olvColOppStealAtt,
            this.olvColOppStealWin,
            this.olvColOppAllIn,
            this.olvColOppAllInWin});
            this.olvOpponents.DataType = OLVBaseObject.OLVDataType.Opponents;
            this.olvOpponents.EmptyListMsg = "Error : No data found!";
            this.olvOpponents.EndDate = new System.DateTime(((long)(0)));
            this.olvOpponents.FullRowSelect = true;
            this.olvOpponents.GameTypeID = 0;
            this.olvOpponents.HasCollapsibleGroups = false;
            this.olvOpponents.HeaderWordWrap = true;
            this.olvOpponents.HotTracking = true;
            this.olvOpponents.HoverSelection = true;
            this.olvOpponents.IconsList = null;
            this.olvOpponents.Location = new System.Drawing.Point(14, 7);
            this.olvOpponents.MultiSelect = false;
            this.olvOpponents.Name = "olvOpponents";
            this.olvOpponents.OpponentID = 0;
            this.olvOpponents.OwnerDraw = true;
            this.olvOpponents.PlayerID = 0;
            this.olvOpponents.RingTypeID = 0;
            this.olvOpponents.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvOpponents.ShowCommandMenuOnRightClick = true;
            this.olvOpponents.ShowGroups = false;
            this.olvOpponents.ShowImagesOnSubItems = true;
            this.olvOpponents.SiteID = 0;
            this.olvOpponents.Size = new System.Drawing.Size(855, 243);
            this.olvOpponents.StartDate = new System.DateTime(((long)(0)));
            this.olvOpponents.TabIndex = 6;
            this.olvOpponents.TintSortColumn = true;
            this.olvOpponents.Title = "Opponents Data";
            this.olvOpponents.UseCellFormatEvents = true;
            this.olvOpponents.UseCompatibleStateImageBehavior = false;
            this.olvOpponents.View = System.Windows.Forms.View.Details;
            //
            // olvColOppNotes
            //
            this.olvColOppNotes.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppNotes.Text = "";
            this.olvColOppNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppNotes.ToolTipText = "Opposition Notes";
            this.olvColOppNotes.Width = 25;
            //
            // olvColOppName
            //
            this.olvColOppName.AspectName = "OpponentName";
            this.olvColOppName.AutoCompleteEditor = false;
            this.olvColOppName.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvColOppName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppName.IsEditable = false;
            this.olvColOppName.Text = "Opponent";
            this.olvColOppName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppName.ToolTipText = "Opponent Name";
            this.olvColOppName.Width = 90;
            //
            // olvColOppNumHands
            //
            this.olvColOppNumHands.AspectName = "NumHands";
            this.olvColOppNumHands.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppNumHands.IsEditable = false;
            this.olvColOppNumHands.Text = "Num Hands";
            this.olvColOppNumHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppNumHands.ToolTipText = "Number of Hands Played";
            this.olvColOppNumHands.Width = 70;
            //
            // olvColOppCashProfit
            //
            this.olvColOppCashProfit.AspectName = "CashProfit";
            this.olvColOppCashProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColOppCashProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppCashProfit.IsEditable = false;
            this.olvColOppCashProfit.Text = "Profit ($)";
            this.olvColOppCashProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppCashProfit.ToolTipText = "Total Profit";
            //
            // olvColOppChipProfit
            //
            this.olvColOppChipProfit.AspectName = "ChipProfit";
            this.olvColOppChipProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColOppChipProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppChipProfit.Text = "Profit (Chips)";
            this.olvColOppChipProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppChipProfit.Width = 72;
            //
            // olvColOppRake
            //
            this.olvColOppRake.AspectName = "Rake";
            this.olvColOppRake.AspectToStringFormat = "{0:0.##}";
            this.olvColOppRake.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppRake.IsEditable = false;
            this.olvColOppRake.Text = "Rake";
            this.olvColOppRake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppRake.ToolTipText = "Rake Paid";
            this.olvColOppRake.Width = 50;
            //
            // olvColOppBBProfit
            //
            this.olvColOppBBProfit.AspectName = "BBProfit";
            this.olvColOppBBProfit.AspectToStringFormat = "{0:0.##}";
            this.olvColOppBBProfit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppBBProfit.IsEditable = false;
            this.olvColOppBBProfit.Text = "BBProfit";
            this.olvColOppBBProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppBBProfit.ToolTipText = "Big Blind Profit";
            this.olvColOppBBProfit.Width = 73;
            //
            // olvColOppVPIP
            //
            this.olvColOppVPIP.AspectName = "VPIP";
            this.olvColOppVPIP.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppVPIP.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppVPIP.IsEditable = false;
            this.olvColOppVPIP.Text = "VPIP";
            this.olvColOppVPIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppVPIP.ToolTipText = "Voluntarily Put In Pot %";
            this.olvColOppVPIP.Width = 50;
            //
            // olvColOppRPF
            //
            this.olvColOppRPF.AspectName = "RPF";
            this.olvColOppRPF.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppRPF.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppRPF.IsEditable = false;
            this.olvColOppRPF.Text = "RPF";
            this.olvColOppRPF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppRPF.ToolTipText = "Raised PreFlop %";
            this.olvColOppRPF.Width = 50;
            //
            // olvColOppPFAgg
            //
            this.olvColOppPFAgg.AspectName = "PostFlopAggression";
            this.olvColOppPFAgg.AspectToStringFormat = "{0:0.##}";
            this.olvColOppPFAgg.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppPFAgg.IsEditable = false;
            this.olvColOppPFAgg.Text = "PF Agg";
            this.olvColOppPFAgg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppPFAgg.ToolTipText = "Post Flop Aggression";
            this.olvColOppPFAgg.Width = 50;
            //
            // olvColOppPFAggFreq
            //
            this.olvColOppPFAggFreq.AspectName = "PostFlopAggressionFreq";
            this.olvColOppPFAggFreq.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppPFAggFreq.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppPFAggFreq.IsEditable = false;
            this.olvColOppPFAggFreq.Text = "PF Agg Freq";
            this.olvColOppPFAggFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppPFAggFreq.ToolTipText = "Post Flop Aggression Frequency";
            this.olvColOppPFAggFreq.Width = 50;
            //
            // olvColOppWSD
            //
            this.olvColOppWSD.AspectName = "WSD";
            this.olvColOppWSD.AspectToStringFormat = "{0:0.##}%";
            this.olvColOppWSD.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColOppWSD.Text = "WSD";
            this.olvColOppWSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        }
    }
}
