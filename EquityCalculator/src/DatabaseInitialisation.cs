using System;
using System.IO;
using Tracker.BLL;

namespace EquityCalculator
{
    public class DatabaseInitialisation
    {
        /// <summary>
        /// Make sure the database file exists and is up to date
        /// </summary>
        public static void InitDatabase()
        {
            string databaseFile = GetDatabaseFilename();

            // A freshly copied file returns at once and never goes through the version upgrade
            // below.
            if (!File.Exists(databaseFile))
            {
                // create the database file from a copy we have of an empty database file
                // so that we don't have to worry about initialising any tables...
                File.Copy(Tracker.DAL.Constants.DatabaseName, databaseFile);
                return;
            }

            // this is the version in the client's database file
            Application app = Application.Create();

            // try and get the table version
            if (app == null)
            {
                throw (new Exception("InitDatabase : Can't open the application information"));
            }

            // The version rises one step at a time, and each update runs with the new number. A
            // file at 0 gets exactly one call, with 1, and Save runs even when no step was needed.
            while (app.DBVersion < 1)
            {
                app.DBVersion++;

                // execute the sql to bring the database files up to date...
                UpdateDatabaseVersion(app.DBVersion);
            }

            // set the version in the database
            app.Save();
        }

        public static void ResetDatabase()
        {
            string databaseFile = GetDatabaseFilename();
            // Overwrite is allowed here, so whatever the existing file holds is replaced by the
            // template.
            File.Copy(Tracker.DAL.Constants.DatabaseName, databaseFile, true);
        }

        public static string GetDatabaseFilename()
        {
            return Tracker.DAL.Constants.DatabaseName;
        }

        #region Database Version Control - Update methods

        private static void UpdateDatabaseVersion(int databaseVersion)
        {
            int tempVersion = databaseVersion;
        }

        private static string ReadFromFile(string filename)
        {
            // The file is opened read-only and must already exist. Closing the reader also closes
            // the stream.
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fileStream);
            string fileContents = sr.ReadToEnd();
            sr.Close();
            fileStream.Close();
            return fileContents;
        }

        #endregion
    }
}
