namespace EquityCalculator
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
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
			"1",
			"",
			"",
			"",
			"",
			""}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
			"2",
			"",
			"",
			"",
			"",
			""}, -1);
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.lvPlayers = new System.Windows.Forms.ListView();
			this.chPlayers = new System.Windows.Forms.ColumnHeader();
			this.chHandDistributions = new System.Windows.Forms.ColumnHeader();
			this.chWin = new System.Windows.Forms.ColumnHeader();
			this.chTie = new System.Windows.Forms.ColumnHeader();
			this.chLose = new System.Windows.Forms.ColumnHeader();
			this.chEquity = new System.Windows.Forms.ColumnHeader();
			this.btnTableCards = new System.Windows.Forms.Button();
			this.txtTableCards = new System.Windows.Forms.TextBox();
			this.btnDeadCards = new System.Windows.Forms.Button();
			this.txtDeadCards = new System.Windows.Forms.TextBox();
			this.btnCalculate = new System.Windows.Forms.Button();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miFile,
			this.miHelp});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(440, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miExit});
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(37, 20);
			this.miFile.Text = "&File";
			// 
			// miExit
			// 
			this.miExit.Name = "miExit";
			this.miExit.Size = new System.Drawing.Size(92, 22);
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miAbout});
			this.miHelp.Name = "miHelp";
			this.miHelp.Size = new System.Drawing.Size(44, 20);
			this.miHelp.Text = "&Help";
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size(107, 22);
			this.miAbout.Text = "&About";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// lvPlayers
			// 
			this.lvPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chPlayers,
			this.chHandDistributions,
			this.chWin,
			this.chTie,
			this.chLose,
			this.chEquity});
			this.lvPlayers.FullRowSelect = true;
			this.lvPlayers.GridLines = true;
			this.lvPlayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvPlayers.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem1,
			listViewItem2});
			this.lvPlayers.Location = new System.Drawing.Point(12, 36);
			this.lvPlayers.MultiSelect = false;
			this.lvPlayers.Name = "lvPlayers";
			this.lvPlayers.Size = new System.Drawing.Size(416, 80);
			this.lvPlayers.TabIndex = 1;
			this.lvPlayers.UseCompatibleStateImageBehavior = false;
			this.lvPlayers.View = System.Windows.Forms.View.Details;
			this.lvPlayers.ItemActivate += new System.EventHandler(this.lvPlayers_ItemActivate);
			// 
			// chPlayers
			// 
			this.chPlayers.Text = "Players";
			this.chPlayers.Width = 60;
			// 
			// chHandDistributions
			// 
			this.chHandDistributions.Text = "Hand distributions";
			this.chHandDistributions.Width = 140;
			// 
			// chWin
			// 
			this.chWin.Text = "Win";
			this.chWin.Width = 52;
			// 
			// chTie
			// 
			this.chTie.Text = "Tie";
			this.chTie.Width = 52;
			// 
			// chLose
			// 
			this.chLose.Text = "Lose";
			this.chLose.Width = 52;
			// 
			// chEquity
			// 
			this.chEquity.Text = "Equity";
			this.chEquity.Width = 56;
			// 
			// btnTableCards
			// 
			this.btnTableCards.Location = new System.Drawing.Point(12, 126);
			this.btnTableCards.Name = "btnTableCards";
			this.btnTableCards.Size = new System.Drawing.Size(75, 23);
			this.btnTableCards.TabIndex = 2;
			this.btnTableCards.Text = "Table";
			this.btnTableCards.UseVisualStyleBackColor = true;
			this.btnTableCards.Click += new System.EventHandler(this.btnTableCards_Click);
			// 
			// txtTableCards
			// 
			this.txtTableCards.Location = new System.Drawing.Point(93, 128);
			this.txtTableCards.Name = "txtTableCards";
			this.txtTableCards.ReadOnly = true;
			this.txtTableCards.Size = new System.Drawing.Size(150, 20);
			this.txtTableCards.TabIndex = 3;
			// 
			// btnDeadCards
			// 
			this.btnDeadCards.Location = new System.Drawing.Point(12, 155);
			this.btnDeadCards.Name = "btnDeadCards";
			this.btnDeadCards.Size = new System.Drawing.Size(75, 23);
			this.btnDeadCards.TabIndex = 4;
			this.btnDeadCards.Text = "Dead";
			this.btnDeadCards.UseVisualStyleBackColor = true;
			this.btnDeadCards.Click += new System.EventHandler(this.btnDeadCards_Click);
			// 
			// txtDeadCards
			// 
			this.txtDeadCards.Location = new System.Drawing.Point(93, 157);
			this.txtDeadCards.Name = "txtDeadCards";
			this.txtDeadCards.ReadOnly = true;
			this.txtDeadCards.Size = new System.Drawing.Size(150, 20);
			this.txtDeadCards.TabIndex = 5;
			// 
			// btnCalculate
			// 
			this.btnCalculate.Location = new System.Drawing.Point(353, 155);
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.Size = new System.Drawing.Size(75, 23);
			this.btnCalculate.TabIndex = 6;
			this.btnCalculate.Text = "Calculate";
			this.btnCalculate.UseVisualStyleBackColor = true;
			this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 190);
			this.Controls.Add(this.btnCalculate);
			this.Controls.Add(this.txtDeadCards);
			this.Controls.Add(this.btnDeadCards);
			this.Controls.Add(this.txtTableCards);
			this.Controls.Add(this.btnTableCards);
			this.Controls.Add(this.lvPlayers);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Poker Equity Calculator";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.ListView lvPlayers;
		private System.Windows.Forms.ColumnHeader chPlayers;
		private System.Windows.Forms.ColumnHeader chHandDistributions;
		private System.Windows.Forms.ColumnHeader chWin;
		private System.Windows.Forms.ColumnHeader chTie;
		private System.Windows.Forms.ColumnHeader chLose;
		private System.Windows.Forms.ColumnHeader chEquity;
		private System.Windows.Forms.Button btnTableCards;
		private System.Windows.Forms.TextBox txtTableCards;
		private System.Windows.Forms.Button btnDeadCards;
		private System.Windows.Forms.TextBox txtDeadCards;
		private System.Windows.Forms.Button btnCalculate;
	}
}
