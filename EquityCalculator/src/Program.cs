using System;
using System.Windows.Forms;

namespace EquityCalculator
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application. The range selector reads its lookup tables
		/// from the Tracker.GDB in the working folder (DatabaseInitialisation.GetDatabaseFilename).
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
			// The pooled connections are closed before the process ends: the client's own clean-up at
			// exit would detach them on thread-pool threads (see DataAccessBase.ClosePooledConnections).
			Tracker.DAL.DataAccessBase.ClosePooledConnections(DatabaseInitialisation.GetDatabaseFilename());
		}
	}
}
