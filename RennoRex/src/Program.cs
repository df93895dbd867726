using System;
using System.Windows.Forms;

using System.IO;
using Tracker.BLL;
using Application = System.Windows.Forms.Application;

namespace RennoRex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Ensure that our AppData folder has been created
            string appDataFolder = GetAppDataFolder();
            
            // The folders are created before the database and trial setup run.
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }

            // Ensure that our ImportBackups folder has been created
            string importBackupPath = Constants.GetBackupFilesPath();
            if (!Directory.Exists(importBackupPath))
            {
                Directory.CreateDirectory(importBackupPath);
            }

            // Check that we have a database installed and current
            DatabaseInitialisation.InitDatabase();
            
            // Check for Trial file
            CopyProtection.InitTrialVersion();
            bool isAuthorised = CopyProtection.IsApplicationAuthorised();
            bool isTrialVersionValid = CopyProtection.IsTrialVersionStillValid();
            
            // only show key block if Registration file is not present.
            if (!isAuthorised)
            {
                RegisterScreen myReg = new RegisterScreen();
                DialogResult result = myReg.ShowDialog();
                // Authorisation is re-read only on OK; a cancelled registration dialog leaves
                // isAuthorised false.
                if (result == DialogResult.OK) isAuthorised = CopyProtection.IsApplicationAuthorised();
            }
            
            // The trial is checked only when not authorised, so registered users start whatever
            // the trial state. If neither holds, Main returns and the program exits without a main
            // window.
            isTrialVersionValid = (isAuthorised || CopyProtection.IsTrialVersionStillValid());

            // User is registered or still within the trial period
            if (isTrialVersionValid)
                Application.Run(new MainForm());

            // The pooled connections are closed before the process ends, whether or not the main
            // window ran: the client's own clean-up at exit would detach them on thread-pool threads.
            Tracker.DAL.DataAccessBase.ClosePooledConnections(string.Empty);
        }

        /// <summary>
        /// This builds the same path as Constants.GetAppDataPath, with no trailing backslash.
        /// </summary>
        static private string GetAppDataFolder()
        {
            string appDataFolder = string.Empty;

            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string folderName = @"\" + Constants.AppDataFolder;
            appDataFolder += folderName;

            return appDataFolder;
        }
    }
}
