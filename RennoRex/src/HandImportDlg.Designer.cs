namespace RennoRex
{
    partial class HandImportDlg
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelectParseFile = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.myBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.olvSummary = new RennoRex.ImportSummaryCtrl();
            this.myProgressBar = new System.Windows.Forms.ProgressBar();
            this.btnImportOptions = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(409, 265);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectParseFile
            // 
            this.btnSelectParseFile.Location = new System.Drawing.Point(12, 12);
            this.btnSelectParseFile.Name = "btnSelectParseFile";
            this.btnSelectParseFile.Size = new System.Drawing.Size(86, 29);
            this.btnSelectParseFile.TabIndex = 5;
            this.btnSelectParseFile.Text = "Select Files...";
            this.btnSelectParseFile.UseVisualStyleBackColor = true;
            this.btnSelectParseFile.Click += new System.EventHandler(this.btnSelectParseFile_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "txt";
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "Hand History Files|*.txt|All files|*.*";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.SupportMultiDottedExtensions = true;
            this.openFileDialog.Title = "Select Hand History file";
            // 
            // myBackgroundWorker
            // 
            this.myBackgroundWorker.WorkerReportsProgress = true;
            this.myBackgroundWorker.WorkerSupportsCancellation = true;
            this.myBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.myBackgroundWorker_DoWork);
            this.myBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.myBackgroundWorker_RunWorkerCompleted);
            this.myBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.myBackgroundWorker_ProgressChanged);
            // 
            // olvSummary
            // 
            this.olvSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.olvSummary.Location = new System.Drawing.Point(12, 47);
            this.olvSummary.Name = "olvSummary";
            this.olvSummary.Size = new System.Drawing.Size(476, 210);
            this.olvSummary.TabIndex = 6;
            // 
            // myProgressBar
            // 
            this.myProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.myProgressBar.Location = new System.Drawing.Point(12, 265);
            this.myProgressBar.Name = "myProgressBar";
            this.myProgressBar.Size = new System.Drawing.Size(172, 16);
            this.myProgressBar.TabIndex = 7;
            // 
            // btnImportOptions
            // 
            this.btnImportOptions.Location = new System.Drawing.Point(104, 12);
            this.btnImportOptions.Name = "btnImportOptions";
            this.btnImportOptions.Size = new System.Drawing.Size(92, 29);
            this.btnImportOptions.TabIndex = 8;
            this.btnImportOptions.Text = "Import Options...";
            this.btnImportOptions.UseVisualStyleBackColor = true;
            this.btnImportOptions.Click += new System.EventHandler(this.btnImportOptions_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(190, 266);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 13);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "Ready";
            // 
            // HandImportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 293);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnImportOptions);
            this.Controls.Add(this.myProgressBar);
            this.Controls.Add(this.olvSummary);
            this.Controls.Add(this.btnSelectParseFile);
            this.Controls.Add(this.btnClose);
            this.Name = "HandImportDlg";
            this.Text = "Import Hand History";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSelectParseFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ImportSummaryCtrl olvSummary;
        private System.ComponentModel.BackgroundWorker myBackgroundWorker;
        private System.Windows.Forms.ProgressBar myProgressBar;
        private System.Windows.Forms.Button btnImportOptions;
        private System.Windows.Forms.Label lblStatus;
    }
}
