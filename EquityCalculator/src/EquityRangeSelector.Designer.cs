namespace EquityCalculator {
    partial class EquityRangeSelector {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpCards = new System.Windows.Forms.TabPage();
            this.selectedCards = new GUIComponents.CardsDisplay();
            this.btnClear = new System.Windows.Forms.Button();
            this.cardsSelector = new GUIComponents.CardsDisplay();
            this.tpRange = new System.Windows.Forms.TabPage();
            this.gbSklanskyGroups = new System.Windows.Forms.GroupBox();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnAllBroadway = new System.Windows.Forms.Button();
            this.btnAllSuited = new System.Windows.Forms.Button();
            this.btnAllNonSuited = new System.Windows.Forms.Button();
            this.btnAllPairs = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.tpCards.SuspendLayout();
            this.tpRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Controls.Add(this.tpCards);
            this.tcMain.Controls.Add(this.tpRange);
            this.tcMain.Location = new System.Drawing.Point(-1, 1);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(605, 379);
            this.tcMain.TabIndex = 0;
            // 
            // tpCards
            // 
            this.tpCards.Controls.Add(this.selectedCards);
            this.tpCards.Controls.Add(this.btnClear);
            this.tpCards.Controls.Add(this.cardsSelector);
            this.tpCards.Location = new System.Drawing.Point(4, 22);
            this.tpCards.Name = "tpCards";
            this.tpCards.Padding = new System.Windows.Forms.Padding(3);
            this.tpCards.Size = new System.Drawing.Size(597, 341);
            this.tpCards.TabIndex = 0;
            this.tpCards.Text = "Cards";
            this.tpCards.UseVisualStyleBackColor = true;
            // 
            // selectedCards
            // 
            this.selectedCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedCards.DisplayType = GUIComponents.CardsDisplay.CardDisplayType.RemovableCards;
            this.selectedCards.GapBetweenCards = new System.Drawing.Size(5, 0);
            this.selectedCards.Location = new System.Drawing.Point(205, 269);
            this.selectedCards.Name = "selectedCards";
            this.selectedCards.NumCards = 0;
            this.selectedCards.Size = new System.Drawing.Size(105, 62);
            this.selectedCards.TabIndex = 2;
            this.selectedCards.CardSelected += new GUIComponents.CardsDisplay.CardSelectedHandler(this.selectedCards_CardSelected);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(316, 288);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cardsSelector
            // 
            this.cardsSelector.DisplayType = GUIComponents.CardsDisplay.CardDisplayType.SelectionControl;
            this.cardsSelector.GapBetweenCards = new System.Drawing.Size(0, 0);
            this.cardsSelector.Location = new System.Drawing.Point(6, 4);
            this.cardsSelector.Name = "cardsSelector";
            this.cardsSelector.NumCards = 52;
            this.cardsSelector.Size = new System.Drawing.Size(585, 252);
            this.cardsSelector.TabIndex = 0;
            this.cardsSelector.CardSelected += new GUIComponents.CardsDisplay.CardSelectedHandler(this.cardsSel_CardSelected);
            // 
            // tpRange
            // 
            this.tpRange.Controls.Add(this.btnClearAll);
            this.tpRange.Controls.Add(this.gbSklanskyGroups);
            this.tpRange.Controls.Add(this.btnAll);
            this.tpRange.Controls.Add(this.btnAllBroadway);
            this.tpRange.Controls.Add(this.btnAllSuited);
            this.tpRange.Controls.Add(this.btnAllNonSuited);
            this.tpRange.Controls.Add(this.btnAllPairs);
            this.tpRange.Location = new System.Drawing.Point(4, 22);
            this.tpRange.Name = "tpRange";
            this.tpRange.Padding = new System.Windows.Forms.Padding(3);
            this.tpRange.Size = new System.Drawing.Size(597, 353);
            this.tpRange.TabIndex = 1;
            this.tpRange.Text = "Range";
            this.tpRange.UseVisualStyleBackColor = true;
            this.tpRange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tpRange_MouseMove);
            this.tpRange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tpRange_MouseDown);
            this.tpRange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tpRange_MouseUp);
            // 
            // gbSklanskyGroups
            // 
            this.gbSklanskyGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSklanskyGroups.Location = new System.Drawing.Point(479, 165);
            this.gbSklanskyGroups.Name = "gbSklanskyGroups";
            this.gbSklanskyGroups.Size = new System.Drawing.Size(109, 182);
            this.gbSklanskyGroups.TabIndex = 5;
            this.gbSklanskyGroups.TabStop = false;
            this.gbSklanskyGroups.Text = "Sklansky Groups";
            // 
            // btnAll
            // 
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAll.Location = new System.Drawing.Point(479, 110);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(109, 23);
            this.btnAll.TabIndex = 4;
            this.btnAll.Tag = "On";
            this.btnAll.Text = "&All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnAllBroadway
            // 
            this.btnAllBroadway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllBroadway.Location = new System.Drawing.Point(479, 85);
            this.btnAllBroadway.Name = "btnAllBroadway";
            this.btnAllBroadway.Size = new System.Drawing.Size(109, 23);
            this.btnAllBroadway.TabIndex = 3;
            this.btnAllBroadway.Tag = "On";
            this.btnAllBroadway.Text = "All &Broadway";
            this.btnAllBroadway.UseVisualStyleBackColor = true;
            this.btnAllBroadway.Click += new System.EventHandler(this.btnAllBroadway_Click);
            // 
            // btnAllSuited
            // 
            this.btnAllSuited.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllSuited.Location = new System.Drawing.Point(479, 35);
            this.btnAllSuited.Name = "btnAllSuited";
            this.btnAllSuited.Size = new System.Drawing.Size(109, 23);
            this.btnAllSuited.TabIndex = 2;
            this.btnAllSuited.Tag = "On";
            this.btnAllSuited.Text = "All &Suited";
            this.btnAllSuited.UseVisualStyleBackColor = true;
            this.btnAllSuited.Click += new System.EventHandler(this.btnAllSuited_Click);
            // 
            // btnAllNonSuited
            // 
            this.btnAllNonSuited.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllNonSuited.Location = new System.Drawing.Point(479, 60);
            this.btnAllNonSuited.Name = "btnAllNonSuited";
            this.btnAllNonSuited.Size = new System.Drawing.Size(109, 23);
            this.btnAllNonSuited.TabIndex = 1;
            this.btnAllNonSuited.Tag = "On";
            this.btnAllNonSuited.Text = "All &Non-Suited";
            this.btnAllNonSuited.UseVisualStyleBackColor = true;
            this.btnAllNonSuited.Click += new System.EventHandler(this.btnAllNonSuited_Click);
            // 
            // btnAllPairs
            // 
            this.btnAllPairs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllPairs.Location = new System.Drawing.Point(479, 10);
            this.btnAllPairs.Name = "btnAllPairs";
            this.btnAllPairs.Size = new System.Drawing.Size(109, 23);
            this.btnAllPairs.TabIndex = 0;
            this.btnAllPairs.Tag = "On";
            this.btnAllPairs.Text = "All &Pairs";
            this.btnAllPairs.UseVisualStyleBackColor = true;
            this.btnAllPairs.Click += new System.EventHandler(this.btnAllPairs_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(264, 388);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearAll.Location = new System.Drawing.Point(479, 136);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(109, 23);
            this.btnClearAll.TabIndex = 6;
            this.btnClearAll.Tag = "On";
            this.btnClearAll.Text = "&Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // EquityRangeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 424);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcMain);
            this.Name = "EquityRangeSelector";
            this.Text = "Select Cards/Range";
            this.tcMain.ResumeLayout(false);
            this.tpCards.ResumeLayout(false);
            this.tpRange.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpCards;
        private System.Windows.Forms.TabPage tpRange;
        private GUIComponents.CardsDisplay cardsSelector;
        private System.Windows.Forms.Button btnClear;
        private GUIComponents.CardsDisplay selectedCards;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.GroupBox gbSklanskyGroups;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnAllBroadway;
        private System.Windows.Forms.Button btnAllSuited;
        private System.Windows.Forms.Button btnAllNonSuited;
        private System.Windows.Forms.Button btnAllPairs;
    }
}
