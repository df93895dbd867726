using System;
using System.Drawing;

namespace RennoRex
{
    /// <summary>
    /// Global static values/arguments used within the application
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Database version to verify before import.
        /// </summary>
        public const int DatabaseVersion = 1;
        
        /// <summary>
        /// used for encoding and decoding the data
        /// </summary>
        public static Guid AppGuid = new Guid("00000000-0000-0000-0000-000000000000");

        public static Guid DecryptionGuid = new Guid("00000000-0000-0000-0000-000000000000");
        
        /// <summary>
        /// DatabaseName file of the GPS db.
        /// </summary>
        public const string DatabaseName = "Tracker.GDB";

        /// <summary>
        /// AppDataFolder file of the GPS db.
        /// </summary>
        public const string AppDataFolder = "RalroZo";

        /// <summary>
        /// BackupFilesFolder file of the GPS db.
        /// </summary>
        public const string BackupFilesFolder = "ImportBackups";

        /// <summary>
        /// GetBackupFilesPath file.
        /// </summary>
        public static string GetBackupFilesPath()
        {
            // Backups sit under the app data folder, e.g.
            // "<ApplicationData>\RalroZo\ImportBackups"; only the path is built here, and no
            // folder is created.
            string fullpath = GetAppDataPath();
            fullpath += @"\" + Constants.BackupFilesFolder;
            return fullpath;
        }

        /// <summary>
        /// GetAppDataPath file of the GPS db.
        /// </summary>
        public static string GetAppDataPath()
        {
            string fullpath = string.Empty;
            // ApplicationData is the per-user roaming folder, so each Windows user gets a separate
            // data folder.
            fullpath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            fullpath += @"\" + Constants.AppDataFolder;
            return fullpath;
        }

        public enum BettingFlags
        {
            /// <summary>
            /// Members start at 1, so a default or zeroed BettingFlags value matches no named
            /// member.
            /// </summary>
            Fold = 1,
            Call = 2,
            Raise = 3
        };

        /// <summary>
        /// The value is in seconds: 60*60*24*30 = 2,592,000, which is 30 days.
        /// </summary>
        public const int TrialPeriodTime = 60 * 60 * 24 * 30; // 1 month
        public const int TrialMaxNumRounds = 5;

        public const string SupportEmail = "support@stats-vendor.example";
        public const string Version = "1.0.0";
        public const string TrialVersionFile = "UEJCNDME";
        public const string PurchasePage = "http://www.stats-vendor.example/";

        public const int DefaultOptionsID = 1;

        public const int MinReplayTime = 100;
        public const int MaxReplayTime = 20000;

        /// <summary>
        /// These colours are static fields that are not readonly, so any code can reassign them at
        /// runtime.
        /// </summary>
        public static Color GraphBackColour = Color.PaleTurquoise;
        public static Color OLVBackColor = Color.PaleTurquoise;

    }
}
