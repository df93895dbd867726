namespace RennoRex
{
	partial class MainForm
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
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miImport = new System.Windows.Forms.ToolStripMenuItem();
			this.miAutoImport = new System.Windows.Forms.ToolStripMenuItem();
			this.miCreateReport = new System.Windows.Forms.ToolStripMenuItem();
			this.miPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.miPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.miPageSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miView = new System.Windows.Forms.ToolStripMenuItem();
			this.miDataFilters = new System.Windows.Forms.ToolStripMenuItem();
			this.miTools = new System.Windows.Forms.ToolStripMenuItem();
			this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.miDeleteAllData = new System.Windows.Forms.ToolStripMenuItem();
			this.miResetDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miSendFeedback = new System.Windows.Forms.ToolStripMenuItem();
			this.miRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.autoImportWorker = new System.ComponentModel.BackgroundWorker();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockPanel
			// 
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.Location = new System.Drawing.Point(0, 0);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(1024, 720);
			this.dockPanel.TabIndex = 0;
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miFile,
			this.miView,
			this.miTools,
			this.miHelp});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1024, 24);
			this.menuStrip.TabIndex = 1;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miImport,
			this.miAutoImport,
			this.miCreateReport,
			this.miPrint,
			this.miPrintPreview,
			this.miPageSetup,
			this.miExit});
			this.miFile.Name = "miFile";
			this.miFile.Text = "&File";
			// 
			// miImport
			// 
			this.miImport.Name = "miImport";
			this.miImport.Text = "&Import Hand Histories...";
			this.miImport.Click += new System.EventHandler(this.miImport_Click);
			// 
			// miAutoImport
			// 
			this.miAutoImport.Name = "miAutoImport";
			this.miAutoImport.Text = "&Auto Import";
			this.miAutoImport.Click += new System.EventHandler(this.miAutoImport_Click);
			// 
			// miCreateReport
			// 
			this.miCreateReport.Name = "miCreateReport";
			this.miCreateReport.Text = "Create &Report (PDF)...";
			this.miCreateReport.Click += new System.EventHandler(this.miCreateReport_Click);
			// 
			// miPrint
			// 
			this.miPrint.Name = "miPrint";
			this.miPrint.Text = "&Print...";
			this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
			// 
			// miPrintPreview
			// 
			this.miPrintPreview.Name = "miPrintPreview";
			this.miPrintPreview.Text = "Print Pre&view...";
			this.miPrintPreview.Click += new System.EventHandler(this.miPrintPreview_Click);
			// 
			// miPageSetup
			// 
			this.miPageSetup.Name = "miPageSetup";
			this.miPageSetup.Text = "Page Set&up...";
			this.miPageSetup.Click += new System.EventHandler(this.miPageSetup_Click);
			// 
			// miExit
			// 
			this.miExit.Name = "miExit";
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miView
			// 
			this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miDataFilters});
			this.miView.Name = "miView";
			this.miView.Text = "&View";
			// 
			// miDataFilters
			// 
			this.miDataFilters.Name = "miDataFilters";
			this.miDataFilters.Text = "&Data Filters";
			this.miDataFilters.Click += new System.EventHandler(this.miDataFilters_Click);
			// 
			// miTools
			// 
			this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miOptions,
			this.miDeleteAllData,
			this.miResetDatabase});
			this.miTools.Name = "miTools";
			this.miTools.Text = "&Tools";
			// 
			// miOptions
			// 
			this.miOptions.Name = "miOptions";
			this.miOptions.Text = "&Options...";
			this.miOptions.Click += new System.EventHandler(this.miOptions_Click);
			// 
			// miDeleteAllData
			// 
			this.miDeleteAllData.Name = "miDeleteAllData";
			this.miDeleteAllData.Text = "&Delete All Data";
			this.miDeleteAllData.Click += new System.EventHandler(this.miDeleteAllData_Click);
			// 
			// miResetDatabase
			// 
			this.miResetDatabase.Name = "miResetDatabase";
			this.miResetDatabase.Text = "&Reset Database";
			this.miResetDatabase.Click += new System.EventHandler(this.miResetDatabase_Click);
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miSendFeedback,
			this.miRegister});
			this.miHelp.Name = "miHelp";
			this.miHelp.Text = "&Help";
			// 
			// miSendFeedback
			// 
			this.miSendFeedback.Name = "miSendFeedback";
			this.miSendFeedback.Text = "Send &Feedback...";
			this.miSendFeedback.Click += new System.EventHandler(this.miSendFeedback_Click);
			// 
			// miRegister
			// 
			this.miRegister.Name = "miRegister";
			this.miRegister.Text = "&Register...";
			this.miRegister.Click += new System.EventHandler(this.miRegister_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblStatus});
			this.statusStrip.Location = new System.Drawing.Point(0, 698);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1024, 22);
			this.statusStrip.TabIndex = 2;
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			// 
			// autoImportWorker
			// 
			this.autoImportWorker.WorkerReportsProgress = true;
			this.autoImportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.autoImportWorker_DoWork);
			this.autoImportWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.autoImportWorker_ProgressChanged);
			this.autoImportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.autoImportWorker_RunWorkerCompleted);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 720);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RennoRex";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem miImport;
		private System.Windows.Forms.ToolStripMenuItem miAutoImport;
		private System.Windows.Forms.ToolStripMenuItem miCreateReport;
		private System.Windows.Forms.ToolStripMenuItem miPrint;
		private System.Windows.Forms.ToolStripMenuItem miPrintPreview;
		private System.Windows.Forms.ToolStripMenuItem miPageSetup;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripMenuItem miView;
		private System.Windows.Forms.ToolStripMenuItem miDataFilters;
		private System.Windows.Forms.ToolStripMenuItem miTools;
		private System.Windows.Forms.ToolStripMenuItem miOptions;
		private System.Windows.Forms.ToolStripMenuItem miDeleteAllData;
		private System.Windows.Forms.ToolStripMenuItem miResetDatabase;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripMenuItem miSendFeedback;
		private System.Windows.Forms.ToolStripMenuItem miRegister;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.ComponentModel.BackgroundWorker autoImportWorker;
	}
}
