using System;
using System.IO;
using System.Windows.Forms;
using Tracker.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace RennoRex
{
	/// <summary>
	/// The main window: a dock panel with the statistics window as its document and the data
	/// filters docked beside it, both sharing one Options object.
	/// </summary>
	public partial class MainForm : Form
	{
		private Options myOptions;
		private DataWindow dataWindow;
		private FiltersPanel filtersPanel;

		public MainForm()
		{
			InitializeComponent();
			dockPanel.Theme = new DockTheme.PlainTheme();

			myOptions = Options.Create(Constants.DefaultOptionsID);
			dataWindow = new DataWindow();
			filtersPanel = new FiltersPanel();
			filtersPanel.ProcessUpdateFilters += new FiltersPanel.FiltersUpdatedHandler(dataWindow.UpdateDisplayedData);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			string layoutFile = Constants.GetDockLayoutFile();
			if (File.Exists(layoutFile))
			{
				dockPanel.LoadFromXml(layoutFile, new DeserializeDockContent(GetContentFromPersistString));
			}
			if (dataWindow.DockPanel == null)
			{
				dataWindow.Show(dockPanel, DockState.Document);
			}
			if (filtersPanel.DockPanel == null)
			{
				filtersPanel.Show(dockPanel, DockState.DockLeft);
			}

			filtersPanel.Options = myOptions;
			dataWindow.Options = myOptions;
		}

		private IDockContent GetContentFromPersistString(string persistString)
		{
			if (persistString == typeof(DataWindow).ToString())
				return dataWindow;
			if (persistString == typeof(FiltersPanel).ToString())
				return filtersPanel;
			return null;
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			dataWindow.LoadUIState();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			dataWindow.SaveUIState();
			dataWindow.SaveOLVStates();
			dockPanel.SaveAsXml(Constants.GetDockLayoutFile());
		}
	}
}
