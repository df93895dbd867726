namespace RennoRex
{
    partial class FiltersPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PresentationControls.CheckBoxProperties ringTypeCheckBoxProperties = new PresentationControls.CheckBoxProperties();
            PresentationControls.CheckBoxProperties gameTypeCheckBoxProperties = new PresentationControls.CheckBoxProperties();
            PresentationControls.CheckBoxProperties siteCheckBoxProperties = new PresentationControls.CheckBoxProperties();
            this.cbCboRingType = new PresentationControls.CheckBoxComboBox();
            this.cbCboGameType = new PresentationControls.CheckBoxComboBox();
            this.cbCboSite = new PresentationControls.CheckBoxComboBox();
            this.cboOpponent = new System.Windows.Forms.ComboBox();
            this.lblRingType = new System.Windows.Forms.Label();
            this.lblOpponent = new System.Windows.Forms.Label();
            this.lblGameType = new System.Windows.Forms.Label();
            this.lblPlayer = new System.Windows.Forms.Label();
            this.cboPlayers = new System.Windows.Forms.ComboBox();
            this.btnUpdateFilters = new System.Windows.Forms.Button();
            this.lblSite = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUntil = new System.Windows.Forms.Label();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbCboRingType
            // 
            this.cbCboRingType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ringTypeCheckBoxProperties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCboRingType.CheckBoxProperties = ringTypeCheckBoxProperties;
            this.cbCboRingType.DisplayMemberSingleItem = "";
            this.cbCboRingType.FormattingEnabled = true;
            this.cbCboRingType.Location = new System.Drawing.Point(12, 347);
            this.cbCboRingType.Name = "cbCboRingType";
            this.cbCboRingType.Size = new System.Drawing.Size(139, 21);
            this.cbCboRingType.TabIndex = 34;
            // 
            // cbCboGameType
            // 
            this.cbCboGameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            gameTypeCheckBoxProperties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCboGameType.CheckBoxProperties = gameTypeCheckBoxProperties;
            this.cbCboGameType.DisplayMemberSingleItem = "";
            this.cbCboGameType.FormattingEnabled = true;
            this.cbCboGameType.Location = new System.Drawing.Point(12, 245);
            this.cbCboGameType.Name = "cbCboGameType";
            this.cbCboGameType.Size = new System.Drawing.Size(139, 21);
            this.cbCboGameType.TabIndex = 33;
            // 
            // cbCboSite
            // 
            this.cbCboSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            siteCheckBoxProperties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCboSite.CheckBoxProperties = siteCheckBoxProperties;
            this.cbCboSite.DisplayMemberSingleItem = "";
            this.cbCboSite.FormattingEnabled = true;
            this.cbCboSite.Location = new System.Drawing.Point(12, 191);
            this.cbCboSite.Name = "cbCboSite";
            this.cbCboSite.Size = new System.Drawing.Size(139, 21);
            this.cbCboSite.TabIndex = 32;
            // 
            // cboOpponent
            // 
            this.cboOpponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOpponent.FormattingEnabled = true;
            this.cboOpponent.Location = new System.Drawing.Point(12, 297);
            this.cboOpponent.Name = "cboOpponent";
            this.cboOpponent.Size = new System.Drawing.Size(139, 21);
            this.cboOpponent.TabIndex = 31;
            // 
            // lblRingType
            // 
            this.lblRingType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRingType.AutoSize = true;
            this.lblRingType.Location = new System.Drawing.Point(12, 331);
            this.lblRingType.Name = "lblRingType";
            this.lblRingType.Size = new System.Drawing.Size(62, 13);
            this.lblRingType.TabIndex = 30;
            this.lblRingType.Text = "Ring Type :";
            // 
            // lblOpponent
            // 
            this.lblOpponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpponent.AutoSize = true;
            this.lblOpponent.Location = new System.Drawing.Point(12, 281);
            this.lblOpponent.Name = "lblOpponent";
            this.lblOpponent.Size = new System.Drawing.Size(48, 13);
            this.lblOpponent.TabIndex = 29;
            this.lblOpponent.Text = "Against :";
            // 
            // lblGameType
            // 
            this.lblGameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGameType.AutoSize = true;
            this.lblGameType.Location = new System.Drawing.Point(12, 229);
            this.lblGameType.Name = "lblGameType";
            this.lblGameType.Size = new System.Drawing.Size(68, 13);
            this.lblGameType.TabIndex = 28;
            this.lblGameType.Text = "Game Type :";
            // 
            // lblPlayer
            // 
            this.lblPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlayer.AutoSize = true;
            this.lblPlayer.Location = new System.Drawing.Point(12, 9);
            this.lblPlayer.Name = "lblPlayer";
            this.lblPlayer.Size = new System.Drawing.Size(42, 13);
            this.lblPlayer.TabIndex = 27;
            this.lblPlayer.Text = "Player :";
            // 
            // cboPlayers
            // 
            this.cboPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPlayers.FormattingEnabled = true;
            this.cboPlayers.Location = new System.Drawing.Point(12, 28);
            this.cboPlayers.Name = "cboPlayers";
            this.cboPlayers.Size = new System.Drawing.Size(139, 21);
            this.cboPlayers.TabIndex = 26;
            // 
            // btnUpdateFilters
            // 
            this.btnUpdateFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateFilters.Location = new System.Drawing.Point(12, 461);
            this.btnUpdateFilters.Name = "btnUpdateFilters";
            this.btnUpdateFilters.Size = new System.Drawing.Size(79, 30);
            this.btnUpdateFilters.TabIndex = 25;
            this.btnUpdateFilters.Text = "&Update";
            this.btnUpdateFilters.UseVisualStyleBackColor = true;
            this.btnUpdateFilters.Click += new System.EventHandler(this.btnUpdateFilters_Click);
            // 
            // lblSite
            // 
            this.lblSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(12, 175);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(57, 13);
            this.lblSite.TabIndex = 24;
            this.lblSite.Text = "Played at :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Show games from :";
            // 
            // lblUntil
            // 
            this.lblUntil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUntil.AutoSize = true;
            this.lblUntil.Location = new System.Drawing.Point(12, 111);
            this.lblUntil.Name = "lblUntil";
            this.lblUntil.Size = new System.Drawing.Size(26, 13);
            this.lblUntil.TabIndex = 22;
            this.lblUntil.Text = "until";
            // 
            // dtEndDate
            // 
            this.dtEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(12, 132);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(139, 20);
            this.dtEndDate.TabIndex = 21;
            // 
            // dtStartDate
            // 
            this.dtStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(12, 83);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(139, 20);
            this.dtStartDate.TabIndex = 20;
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblHelp.Location = new System.Drawing.Point(12, 380);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(136, 73);
            this.lblHelp.TabIndex = 35;
            this.lblHelp.Text = "Use these filters to specify the conditions you wish to view statistics for. Click Update to apply these changes.";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FiltersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(160, 506);
            this.CloseButtonVisible = false;
            this.ControlBox = false;
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.cbCboRingType);
            this.Controls.Add(this.cbCboGameType);
            this.Controls.Add(this.cbCboSite);
            this.Controls.Add(this.cboOpponent);
            this.Controls.Add(this.lblRingType);
            this.Controls.Add(this.lblOpponent);
            this.Controls.Add(this.lblGameType);
            this.Controls.Add(this.lblPlayer);
            this.Controls.Add(this.cboPlayers);
            this.Controls.Add(this.btnUpdateFilters);
            this.Controls.Add(this.lblSite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblUntil);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtStartDate);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltersPanel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "Data Filters";
            this.Text = "Filters";
            this.Shown += new System.EventHandler(this.FiltersPanel_Shown);
            this.Resize += new System.EventHandler(this.FiltersPanel_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PresentationControls.CheckBoxComboBox cbCboRingType;
        private PresentationControls.CheckBoxComboBox cbCboGameType;
        private PresentationControls.CheckBoxComboBox cbCboSite;
        private System.Windows.Forms.ComboBox cboOpponent;
        private System.Windows.Forms.Label lblRingType;
        private System.Windows.Forms.Label lblOpponent;
        private System.Windows.Forms.Label lblGameType;
        private System.Windows.Forms.Label lblPlayer;
        private System.Windows.Forms.ComboBox cboPlayers;
        private System.Windows.Forms.Button btnUpdateFilters;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUntil;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lblHelp;
    }
}
