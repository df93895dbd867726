/*
 * Dialog that imports hand-history files chosen by the user on a BackgroundWorker and lists a
 * per-file summary. The worker creates a fresh ImportSummaryCollection and runs one HandImporter
 * per file. Each importer's ProcessFileImported event adds entries under summaryLock, and progress
 * reports rebind the list from that collection under the same lock. A running hand count is passed
 * by reference through every import, so the trial cap covers all files of one run. Setting
 * IsAutoImportSummary hides the file buttons so that a summary supplied through SummaryCollection
 * can be shown.
 */
using Controllers;
using Tracker.BLL;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace RennoRex
{
    public partial class HandImportDlg : Form
    {
        ImportSummaryCollection mySummaryCollection;
        /// <summary>
        /// Guards mySummaryCollection while the worker adds entries and the list is rebound from
        /// it.
        /// </summary>
        readonly object summaryLock = new object();
        bool _isAutoImportSummary;

        Cursor prevCursor;
        Options myOptions;

        public HandImportDlg(Options options)
        {
            InitializeComponent();

            myProgressBar.Visible = true;
            myProgressBar.Minimum = 0;
            myProgressBar.Maximum = 100;
            myProgressBar.Value = 0;
            lblStatus.Text = "Ready";

            _isAutoImportSummary = false;
            // A null argument falls back to the options record with DefaultOptionsID.
            if (options != null) myOptions = options;
            else myOptions = Options.Create(Constants.DefaultOptionsID);   // default ID = 1
        }

        public bool IsAutoImportSummary
        {
            get { return _isAutoImportSummary; }
            // The setter also relayouts the form, hiding or showing the buttons and changing the
            // title.
            set { _isAutoImportSummary = value; UpdateGUILayout(_isAutoImportSummary); }
        }

        public ImportSummaryCollection SummaryCollection
        {
            get { return mySummaryCollection; }
            set { mySummaryCollection = value; olvSummary.SetObjects(mySummaryCollection); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImportOptions_Click(object sender, EventArgs e)
        {
            OptionsDlg myOptionsDlg = new OptionsDlg();

            myOptionsDlg.StartOnImportOptions = true;
            myOptionsDlg.ShowDialog();
        }

        private void btnSelectParseFile_Click(object sender, EventArgs e)
        {
            // A second selection during an import is ignored, because RunWorkerAsync throws on a
            // worker that is already busy.
            if (myBackgroundWorker.IsBusy) return;
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The cursor saved here is restored in RunWorkerCompleted.
                prevCursor = Cursor;
                Cursor = Cursors.WaitCursor;

                myProgressBar.Visible = true;
                myProgressBar.Minimum = 0;
                myProgressBar.Maximum = 100;
                lblStatus.Text = "Importing...";

                myBackgroundWorker.RunWorkerAsync();
            }
        }

        private void myBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The collection is replaced at the start of every run, so the summary starts empty
            // each time.
            mySummaryCollection = new ImportSummaryCollection();
            double iFileCount = 0.0;

            // Hands already counted against the cap. Each PerformImport takes this by ref, so the
            // count carries over from file to file.
            int numHandsImported = DBUtils.GetNumHandsImported(Constants.TrialMaxImportHands);

            Stopwatch timer = Stopwatch.StartNew();
            foreach (string filename in openFileDialog.FileNames)
            {
                if (File.Exists(filename))
                {
                    HandImporter importer = new HandImporter(myOptions);
                    importer.ProcessFileImported += new HandImporter.ImportSummaryHandler(ImportSummary_Update);
                    importer.PerformImport(filename, CopyProtection.IsApplicationAuthorised(), Constants.TrialMaxImportHands, ref numHandsImported);
                    iFileCount++;
                    // iFileCount is a double, which avoids integer division; with 4 files, the
                    // third finished file reports 3/4*100 = 75.
                    myBackgroundWorker.ReportProgress((int)((iFileCount / openFileDialog.FileNames.Length) * 100.0));
                }
                else
                {
                    MessageBox.Show("The file " + filename + " doesn't exist.", "File load error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A missing file ends the loop, so the files after it are not imported.
                    break;
                }
            }
            timer.Stop();
            Console.WriteLine("Import Process : {0}ms", timer.ElapsedMilliseconds);
        }

        private void myBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            myProgressBar.Value = e.ProgressPercentage;

            // The rebind happens under summaryLock, so the worker cannot add to the collection
            // while it is handed to the list.
            olvSummary.Invoke((MethodInvoker)delegate { lock (summaryLock) { olvSummary.SetObjects(mySummaryCollection); } });
        }

        private void myBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This final rebind picks up entries added after the last progress report.
            olvSummary.SetObjects(mySummaryCollection);

            Cursor = prevCursor;

            myProgressBar.Visible = true;
            myProgressBar.Value = 0;
            // e.Error is set when DoWork threw, and its message is shown in place of the success
            // text.
            lblStatus.Text = e.Error == null ? "Import completed." : "Import failed: " + e.Error.Message;
        }

        public void ImportSummary_Update(ImportSummaryObject newSummary)
        {
            // Raised by each importer on the worker thread, hence the lock.
            lock (summaryLock) { mySummaryCollection.Add(newSummary); }
        }

        private void UpdateGUILayout(bool _isAutoImportSummary)
        {
            btnImportOptions.Visible = !_isAutoImportSummary;
            btnSelectParseFile.Visible = !_isAutoImportSummary;

            if (_isAutoImportSummary) this.Text = "Automatic Import Summary";
            else this.Text = "Import Hand History";
        }

        private void UpdateStatus(string status)
        {
            lblStatus.Text = status;
        }
    }
}
