/*
 * Hosts the statistics window and the filters panel in a dock panel whose layout is restored from
 * an XML file at start and written back on close, and routes menu commands to dialogs, imports,
 * reports and database tools. Filter changes flow from the panel straight into the data window.
 * Both windows share one Options object, and RefreshWindows reloads it and hands it to both after
 * any command that may change data or settings. Auto import runs on a BackgroundWorker; its
 * per-file summaries are collected and shown once it completes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Controllers;
using Tracker.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
	/// <summary>
	/// The main window: a dock panel with the statistics window as its document and the data
	/// filters docked beside it, both sharing one Options object, and the menus that start the
	/// program's dialogs and commands.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Shared by both windows; RefreshWindows replaces it with a fresh object rather than
		/// changing it.
		/// </summary>
		private Options myOptions;
		private DataWindow dataWindow;
		private FiltersPanel filtersPanel;
		/// <summary>
		/// Rebuilt at each auto-import start, filled during the run through the importer's
		/// ProcessFileImported event, and read when the run completes.
		/// </summary>
		private ImportSummaryCollection autoImportSummary;

		public MainForm()
		{
			InitializeComponent();
			dockPanel.Theme = new DockTheme.PlainTheme();

			myOptions = Options.Create(Constants.DefaultOptionsID);
			dataWindow = new DataWindow();
			filtersPanel = new FiltersPanel();
			filtersPanel.ProcessUpdateFilters += new FiltersPanel.FiltersUpdatedHandler(dataWindow.UpdateDisplayedData);

			string layoutFile = Constants.GetDockLayoutFile();
			if (File.Exists(layoutFile))
			{
				// The callback maps each saved entry to the instances created above, so restoring
				// the layout creates no new windows.
				dockPanel.LoadFromXml(layoutFile, new DeserializeDockContent(GetContentFromPersistString));
			}
			// A window that is still undocked was not in the layout file, or there was no file, so
			// it gets its default place.
			if (dataWindow.DockPanel == null)
			{
				dataWindow.Show(dockPanel, DockState.Document);
			}
			if (filtersPanel.DockPanel == null)
			{
				filtersPanel.Show(dockPanel, DockState.DockLeft);
			}

			if (!CopyProtection.IsApplicationAuthorised())
			{
				this.Text += " - Trial version: " + CopyProtection.numDaysRemaining + " days left";
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Handed over in Load, after both windows have been docked by the constructor.
			filtersPanel.Options = myOptions;
			dataWindow.Options = myOptions;
		}

		private IDockContent GetContentFromPersistString(string persistString)
		{
			// Matches the type names the dock panel wrote into the layout file; any other entry
			// gets null.
			if (persistString == typeof(DataWindow).ToString())
				return dataWindow;
			if (persistString == typeof(FiltersPanel).ToString())
				return filtersPanel;
			return null;
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Runs in Shown, so the saved UI state is applied to a window already on screen and
			// the tip appears over the visible main form.
			dataWindow.LoadUIState();
			ShowTip();
		}

		/// <summary>
		/// Shows the next tip when the options ask for tips at start-up, and moves on to the one
		/// after it.
		/// </summary>
		private void ShowTip()
		{
			TipsCollection tips = TipsCollection.Create();
			// The count check also keeps the modulo below from dividing by zero.
			if (myOptions.GenShowTips && tips.Count > 0)
			{
				// The modulo copes with a stored index beyond the list. With 5 tips and GenNextTip
				// 7, tip 2 is shown and 3 is saved; after tip 4, 0 is saved, so the tips wrap
				// around.
				int tipIndex = myOptions.GenNextTip % tips.Count;
				MessageBox.Show(this, ((Tips)tips[tipIndex]).TipDescription, "Tip of the Day", MessageBoxButtons.OK, MessageBoxIcon.Information);
				myOptions.GenNextTip = (tipIndex + 1) % tips.Count;
				// Saved straight away, so the next start shows the following tip.
				myOptions.Save();
			}
		}

		/// <summary>
		/// Reloads the shared options and hands them to both windows, which refills the filters
		/// (new players) and the statistics.
		/// </summary>
		private void RefreshWindows()
		{
			// A fresh copy is read, so settings saved by a dialog are picked up.
			myOptions = Options.Create(Constants.DefaultOptionsID);
			filtersPanel.Options = myOptions;
			dataWindow.Options = myOptions;
		}

		private void miImport_Click(object sender, EventArgs e)
		{
			new HandImportDlg(myOptions).ShowDialog(this);
			// Runs whatever the dialog returned, since its result is not checked.
			RefreshWindows();
		}

		private void miAutoImport_Click(object sender, EventArgs e)
		{
			// A click during a run does nothing; the item also stays disabled until
			// RunWorkerCompleted enables it again.
			if (autoImportWorker.IsBusy) return;
			miAutoImport.Enabled = false;
			// Created on the UI thread before the run starts, because DoWork subscribes its Add
			// method.
			autoImportSummary = new ImportSummaryCollection();
			autoImportWorker.RunWorkerAsync();
		}

		private void autoImportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			int numHandsImported = DBUtils.GetNumHandsImported(Constants.TrialMaxImportHands);
			HandImporter importer = new HandImporter(myOptions);
			importer.ProcessFileImported += new HandImporter.ImportSummaryHandler(autoImportSummary.Add);
			// Runs on a pool thread; progress text comes back only through the worker's
			// ProgressChanged event as UserState.
			importer.PerformAutoImport(autoImportWorker, CopyProtection.IsApplicationAuthorised(), Constants.TrialMaxImportHands, ref numHandsImported);
		}

		private void autoImportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Raised on the UI thread, so the label can be set directly.
			lblStatus.Text = "Auto import: " + e.UserState;
		}

		private void autoImportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			miAutoImport.Enabled = true;
			// The summary dialog still opens after a failure and shows the files recorded before
			// the error.
			lblStatus.Text = e.Error == null ? "Auto import completed." : "Auto import failed: " + e.Error.Message;
			HandImportDlg summaryDlg = new HandImportDlg(myOptions);
			summaryDlg.IsAutoImportSummary = true;
			summaryDlg.SummaryCollection = autoImportSummary;
			summaryDlg.ShowDialog(this);
			RefreshWindows();
		}

		private void miCreateReport_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Filter = "PDF files (*.pdf)|*.pdf";
			saveDlg.DefaultExt = "pdf";
			if (saveDlg.ShowDialog(this) == DialogResult.OK)
			{
				PDFReport report = new PDFReport();
				// The report uses the graph and the hole-cards and positions lists as the data
				// window currently holds them.
				report.WinningsGraph = dataWindow.GetWinningsGraph();
				report.HoleCardsList = dataWindow.GetOLVControl(DataWindow.OLVType.HoleCards);
				report.PositionsList = dataWindow.GetOLVControl(DataWindow.OLVType.Positions);
				report.CreatePDF(saveDlg.FileName);
			}
		}

		private void miPrint_Click(object sender, EventArgs e)
		{
			// Print, preview and page setup all act on the list selected in the data window; with
			// none selected they do nothing.
			OLVBaseObject olv = dataWindow.GetCurrentlySelectedOLV();
			if (olv != null) olv.Print();
		}

		private void miPrintPreview_Click(object sender, EventArgs e)
		{
			OLVBaseObject olv = dataWindow.GetCurrentlySelectedOLV();
			if (olv != null) olv.PrintPreview();
		}

		private void miPageSetup_Click(object sender, EventArgs e)
		{
			OLVBaseObject olv = dataWindow.GetCurrentlySelectedOLV();
			if (olv != null) olv.PageSetup();
		}

		private void miExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void miDataFilters_Click(object sender, EventArgs e)
		{
			filtersPanel.Show(dockPanel);
		}

		private void miOptions_Click(object sender, EventArgs e)
		{
			new OptionsDlg().ShowDialog(this);
			RefreshWindows();
		}

		private void miDeleteAllData_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "Delete all imported hands, sessions, tournaments and players?", "Delete All Data",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// The refresh that follows reloads both windows without the deleted data.
				DBUtils.DeleteAllUserData();
				RefreshWindows();
			}
		}

		private void miResetDatabase_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "Replace the database with a new, empty one?", "Reset Database",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// The pooled connections keep the database file open; they are closed before the
				// file is replaced.
				Tracker.DAL.DataAccessBase.ClosePooledConnections(string.Empty);
				// Both windows refresh afterwards against the new database.
				DatabaseInitialisation.ResetDatabase();
				RefreshWindows();
			}
		}

		private void miSendFeedback_Click(object sender, EventArgs e)
		{
			new FeedbackForm().ShowDialog(this);
		}

		private void miRegister_Click(object sender, EventArgs e)
		{
			new RegisterScreen().ShowDialog(this);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// States and layout are saved while the windows still exist; the layout file written
			// here is the one the constructor reads on the next start.
			dataWindow.SaveUIState();
			dataWindow.SaveOLVStates();
			dockPanel.SaveAsXml(Constants.GetDockLayoutFile());
		}
	}
}
