namespace RennoRex
{
	partial class OptionsDlg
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
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpImport = new System.Windows.Forms.TabPage();
			this.gbSiteOptions = new System.Windows.Forms.GroupBox();
			this.chkSiteTAutoImport = new System.Windows.Forms.CheckBox();
			this.lblTournamentSummariesLocation = new System.Windows.Forms.Label();
			this.btnTImportFolder = new System.Windows.Forms.Button();
			this.txtTImportFolder = new System.Windows.Forms.TextBox();
			this.lblHandHistoriesLocation = new System.Windows.Forms.Label();
			this.chkSiteAutoImport = new System.Windows.Forms.CheckBox();
			this.btnImportFolder = new System.Windows.Forms.Button();
			this.txtImportFolder = new System.Windows.Forms.TextBox();
			this.lblSite = new System.Windows.Forms.Label();
			this.cboSite = new System.Windows.Forms.ComboBox();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.chkShowTips = new System.Windows.Forms.CheckBox();
			this.chkBackupImportFiles = new System.Windows.Forms.CheckBox();
			this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.gbHandReplayer = new System.Windows.Forms.GroupBox();
			this.lblReplayTimeWarning = new System.Windows.Forms.Label();
			this.lblReplayTime = new System.Windows.Forms.Label();
			this.txtReplayTime = new System.Windows.Forms.TextBox();
			this.chkShowEquities = new System.Windows.Forms.CheckBox();
			this.chkShowOppCards = new System.Windows.Forms.CheckBox();
			this.chkShowHeroCards = new System.Windows.Forms.CheckBox();
			this.tcMain.SuspendLayout();
			this.tpImport.SuspendLayout();
			this.gbSiteOptions.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.gbHandReplayer.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(219, 270);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(300, 270);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpGeneral);
			this.tcMain.Controls.Add(this.tpImport);
			this.tcMain.Location = new System.Drawing.Point(-1, 0);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(391, 264);
			this.tcMain.TabIndex = 2;
			// 
			// tpImport
			// 
			this.tpImport.BackColor = System.Drawing.SystemColors.Control;
			this.tpImport.Controls.Add(this.gbSiteOptions);
			this.tpImport.Controls.Add(this.lblSite);
			this.tpImport.Controls.Add(this.cboSite);
			this.tpImport.Location = new System.Drawing.Point(4, 22);
			this.tpImport.Name = "tpImport";
			this.tpImport.Size = new System.Drawing.Size(383, 238);
			this.tpImport.TabIndex = 1;
			this.tpImport.Text = "Import";
			// 
			// gbSiteOptions
			// 
			this.gbSiteOptions.Controls.Add(this.chkSiteTAutoImport);
			this.gbSiteOptions.Controls.Add(this.lblTournamentSummariesLocation);
			this.gbSiteOptions.Controls.Add(this.btnTImportFolder);
			this.gbSiteOptions.Controls.Add(this.txtTImportFolder);
			this.gbSiteOptions.Controls.Add(this.lblHandHistoriesLocation);
			this.gbSiteOptions.Controls.Add(this.chkSiteAutoImport);
			this.gbSiteOptions.Controls.Add(this.btnImportFolder);
			this.gbSiteOptions.Controls.Add(this.txtImportFolder);
			this.gbSiteOptions.Location = new System.Drawing.Point(19, 68);
			this.gbSiteOptions.Name = "gbSiteOptions";
			this.gbSiteOptions.Size = new System.Drawing.Size(342, 153);
			this.gbSiteOptions.TabIndex = 2;
			this.gbSiteOptions.TabStop = false;
			this.gbSiteOptions.Text = "Site Options";
			// 
			// chkSiteTAutoImport
			// 
			this.chkSiteTAutoImport.AutoSize = true;
			this.chkSiteTAutoImport.Location = new System.Drawing.Point(185, 27);
			this.chkSiteTAutoImport.Name = "chkSiteTAutoImport";
			this.chkSiteTAutoImport.Size = new System.Drawing.Size(145, 17);
			this.chkSiteTAutoImport.TabIndex = 7;
			this.chkSiteTAutoImport.Text = "Auto-Import Tournaments";
			this.chkSiteTAutoImport.UseVisualStyleBackColor = true;
			this.chkSiteTAutoImport.CheckedChanged += new System.EventHandler(this.chkSiteTAutoImport_CheckedChanged);
			// 
			// lblTournamentSummariesLocation
			// 
			this.lblTournamentSummariesLocation.AutoSize = true;
			this.lblTournamentSummariesLocation.Location = new System.Drawing.Point(9, 98);
			this.lblTournamentSummariesLocation.Name = "lblTournamentSummariesLocation";
			this.lblTournamentSummariesLocation.Size = new System.Drawing.Size(162, 13);
			this.lblTournamentSummariesLocation.TabIndex = 6;
			this.lblTournamentSummariesLocation.Text = "Tournament Summaries Location";
			// 
			// btnTImportFolder
			// 
			this.btnTImportFolder.Location = new System.Drawing.Point(299, 117);
			this.btnTImportFolder.Name = "btnTImportFolder";
			this.btnTImportFolder.Size = new System.Drawing.Size(31, 20);
			this.btnTImportFolder.TabIndex = 5;
			this.btnTImportFolder.Text = "...";
			this.btnTImportFolder.UseVisualStyleBackColor = true;
			this.btnTImportFolder.Click += new System.EventHandler(this.btnTImportFolder_Click);
			// 
			// txtTImportFolder
			// 
			this.txtTImportFolder.Location = new System.Drawing.Point(9, 117);
			this.txtTImportFolder.Name = "txtTImportFolder";
			this.txtTImportFolder.Size = new System.Drawing.Size(281, 20);
			this.txtTImportFolder.TabIndex = 4;
			// 
			// lblHandHistoriesLocation
			// 
			this.lblHandHistoriesLocation.AutoSize = true;
			this.lblHandHistoriesLocation.Location = new System.Drawing.Point(9, 56);
			this.lblHandHistoriesLocation.Name = "lblHandHistoriesLocation";
			this.lblHandHistoriesLocation.Size = new System.Drawing.Size(120, 13);
			this.lblHandHistoriesLocation.TabIndex = 3;
			this.lblHandHistoriesLocation.Text = "Hand Histories Location";
			// 
			// chkSiteAutoImport
			// 
			this.chkSiteAutoImport.AutoSize = true;
			this.chkSiteAutoImport.Location = new System.Drawing.Point(9, 27);
			this.chkSiteAutoImport.Name = "chkSiteAutoImport";
			this.chkSiteAutoImport.Size = new System.Drawing.Size(152, 17);
			this.chkSiteAutoImport.TabIndex = 2;
			this.chkSiteAutoImport.Text = "Auto-Import Hand Histories";
			this.chkSiteAutoImport.UseVisualStyleBackColor = true;
			this.chkSiteAutoImport.CheckedChanged += new System.EventHandler(this.chkSiteAutoImport_CheckedChanged);
			// 
			// btnImportFolder
			// 
			this.btnImportFolder.Location = new System.Drawing.Point(299, 75);
			this.btnImportFolder.Name = "btnImportFolder";
			this.btnImportFolder.Size = new System.Drawing.Size(31, 20);
			this.btnImportFolder.TabIndex = 1;
			this.btnImportFolder.Text = "...";
			this.btnImportFolder.UseVisualStyleBackColor = true;
			this.btnImportFolder.Click += new System.EventHandler(this.btnImportFolder_Click);
			// 
			// txtImportFolder
			// 
			this.txtImportFolder.Location = new System.Drawing.Point(9, 75);
			this.txtImportFolder.Name = "txtImportFolder";
			this.txtImportFolder.Size = new System.Drawing.Size(281, 20);
			this.txtImportFolder.TabIndex = 0;
			// 
			// lblSite
			// 
			this.lblSite.AutoSize = true;
			this.lblSite.Location = new System.Drawing.Point(19, 14);
			this.lblSite.Name = "lblSite";
			this.lblSite.Size = new System.Drawing.Size(46, 13);
			this.lblSite.TabIndex = 1;
			this.lblSite.Text = "Website";
			// 
			// cboSite
			// 
			this.cboSite.FormattingEnabled = true;
			this.cboSite.Location = new System.Drawing.Point(19, 33);
			this.cboSite.Name = "cboSite";
			this.cboSite.Size = new System.Drawing.Size(161, 21);
			this.cboSite.TabIndex = 0;
			this.cboSite.SelectedValueChanged += new System.EventHandler(this.cboSite_SelectedValueChanged);
			// 
			// tpGeneral
			// 
			this.tpGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tpGeneral.Controls.Add(this.gbHandReplayer);
			this.tpGeneral.Controls.Add(this.chkShowTips);
			this.tpGeneral.Controls.Add(this.chkBackupImportFiles);
			this.tpGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpGeneral.Size = new System.Drawing.Size(383, 238);
			this.tpGeneral.TabIndex = 2;
			this.tpGeneral.Text = "General";
			// 
			// chkShowTips
			// 
			this.chkShowTips.AutoSize = true;
			this.chkShowTips.Location = new System.Drawing.Point(9, 50);
			this.chkShowTips.Name = "chkShowTips";
			this.chkShowTips.Size = new System.Drawing.Size(128, 17);
			this.chkShowTips.TabIndex = 1;
			this.chkShowTips.Text = "&Show Tips on Startup";
			this.chkShowTips.UseVisualStyleBackColor = true;
			// 
			// chkBackupImportFiles
			// 
			this.chkBackupImportFiles.AutoSize = true;
			this.chkBackupImportFiles.Location = new System.Drawing.Point(9, 27);
			this.chkBackupImportFiles.Name = "chkBackupImportFiles";
			this.chkBackupImportFiles.Size = new System.Drawing.Size(119, 17);
			this.chkBackupImportFiles.TabIndex = 0;
			this.chkBackupImportFiles.Text = "&Backup Import Files";
			this.chkBackupImportFiles.UseVisualStyleBackColor = true;
			// 
			// folderBrowserDlg
			// 
			this.folderBrowserDlg.ShowNewFolderButton = false;
			// 
			// gbHandReplayer
			// 
			this.gbHandReplayer.Controls.Add(this.lblReplayTimeWarning);
			this.gbHandReplayer.Controls.Add(this.lblReplayTime);
			this.gbHandReplayer.Controls.Add(this.txtReplayTime);
			this.gbHandReplayer.Controls.Add(this.chkShowEquities);
			this.gbHandReplayer.Controls.Add(this.chkShowOppCards);
			this.gbHandReplayer.Controls.Add(this.chkShowHeroCards);
			this.gbHandReplayer.Location = new System.Drawing.Point(157, 16);
			this.gbHandReplayer.Name = "gbHandReplayer";
			this.gbHandReplayer.Size = new System.Drawing.Size(215, 202);
			this.gbHandReplayer.TabIndex = 12;
			this.gbHandReplayer.TabStop = false;
			this.gbHandReplayer.Text = "Hand Replayer";
			// 
			// lblReplayTimeWarning
			// 
			this.lblReplayTimeWarning.ForeColor = System.Drawing.Color.Red;
			this.lblReplayTimeWarning.Location = new System.Drawing.Point(16, 151);
			this.lblReplayTimeWarning.Name = "lblReplayTimeWarning";
			this.lblReplayTimeWarning.Size = new System.Drawing.Size(156, 34);
			this.lblReplayTimeWarning.TabIndex = 17;
			this.lblReplayTimeWarning.Text = "Replay time must be between 100 and 20000";
			this.lblReplayTimeWarning.Visible = false;
			// 
			// lblReplayTime
			// 
			this.lblReplayTime.AutoSize = true;
			this.lblReplayTime.Location = new System.Drawing.Point(16, 112);
			this.lblReplayTime.Name = "lblReplayTime";
			this.lblReplayTime.Size = new System.Drawing.Size(88, 13);
			this.lblReplayTime.TabIndex = 16;
			this.lblReplayTime.Text = "Replay Time (ms)";
			// 
			// txtReplayTime
			// 
			this.txtReplayTime.Location = new System.Drawing.Point(19, 128);
			this.txtReplayTime.Name = "txtReplayTime";
			this.txtReplayTime.Size = new System.Drawing.Size(100, 20);
			this.txtReplayTime.TabIndex = 15;
			// 
			// chkShowEquities
			// 
			this.chkShowEquities.AutoSize = true;
			this.chkShowEquities.Location = new System.Drawing.Point(19, 80);
			this.chkShowEquities.Name = "chkShowEquities";
			this.chkShowEquities.Size = new System.Drawing.Size(93, 17);
			this.chkShowEquities.TabIndex = 14;
			this.chkShowEquities.Text = "Show Equities";
			this.chkShowEquities.UseVisualStyleBackColor = true;
			// 
			// chkShowOppCards
			// 
			this.chkShowOppCards.AutoSize = true;
			this.chkShowOppCards.Location = new System.Drawing.Point(19, 57);
			this.chkShowOppCards.Name = "chkShowOppCards";
			this.chkShowOppCards.Size = new System.Drawing.Size(136, 17);
			this.chkShowOppCards.TabIndex = 13;
			this.chkShowOppCards.Text = "Show Opposition Cards";
			this.chkShowOppCards.UseVisualStyleBackColor = true;
			// 
			// chkShowHeroCards
			// 
			this.chkShowHeroCards.AutoSize = true;
			this.chkShowHeroCards.Location = new System.Drawing.Point(19, 34);
			this.chkShowHeroCards.Name = "chkShowHeroCards";
			this.chkShowHeroCards.Size = new System.Drawing.Size(100, 17);
			this.chkShowHeroCards.TabIndex = 12;
			this.chkShowHeroCards.Text = "Show My Cards";
			this.chkShowHeroCards.UseVisualStyleBackColor = true;
			// 
			// OptionsDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(387, 300);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "OptionsDlg";
			this.Text = "Options";
			this.tcMain.ResumeLayout(false);
			this.tpImport.ResumeLayout(false);
			this.tpImport.PerformLayout();
			this.gbSiteOptions.ResumeLayout(false);
			this.gbSiteOptions.PerformLayout();
			this.tpGeneral.ResumeLayout(false);
			this.tpGeneral.PerformLayout();
			this.gbHandReplayer.ResumeLayout(false);
			this.gbHandReplayer.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tpImport;
		private System.Windows.Forms.Label lblSite;
		private System.Windows.Forms.ComboBox cboSite;
		private System.Windows.Forms.GroupBox gbSiteOptions;
		private System.Windows.Forms.CheckBox chkSiteAutoImport;
		private System.Windows.Forms.Button btnImportFolder;
		private System.Windows.Forms.TextBox txtImportFolder;
		private System.Windows.Forms.Label lblHandHistoriesLocation;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
		private System.Windows.Forms.Label lblTournamentSummariesLocation;
		private System.Windows.Forms.Button btnTImportFolder;
		private System.Windows.Forms.TextBox txtTImportFolder;
		private System.Windows.Forms.CheckBox chkSiteTAutoImport;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.CheckBox chkShowTips;
		private System.Windows.Forms.CheckBox chkBackupImportFiles;
		private System.Windows.Forms.GroupBox gbHandReplayer;
		private System.Windows.Forms.Label lblReplayTimeWarning;
		private System.Windows.Forms.Label lblReplayTime;
		private System.Windows.Forms.TextBox txtReplayTime;
		private System.Windows.Forms.CheckBox chkShowEquities;
		private System.Windows.Forms.CheckBox chkShowOppCards;
		private System.Windows.Forms.CheckBox chkShowHeroCards;


    }
}
