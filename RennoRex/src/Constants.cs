/*
 * Holds application-wide settings as constants and static fields, and builds per-user file paths
 * from them. GetAppDataPath joins the user's roaming application-data folder with AppDataFolder.
 * GetBackupFilesPath and GetDockLayoutFile each append a name to that result, so all three share
 * one base folder. GetDefaultAutoImportFolder picks a hand-history or tournament-summary folder
 * for a site, choosing by the site's ID and the operating system's major version. None of the path
 * methods create the folders they return.
 */
using System;
using System.Drawing;

using Tracker.BLL;
using Controllers;
using System.IO;
using System.Windows.Forms;

namespace RennoRex
{
    public class Constants
    {
        // constant to check that the database is appropriate for the software version
        public const int DatabaseVersion = 1;

        public const string DatabaseName = "Tracker.GDB";

        /// <summary>
        /// Folder name placed under the user's roaming application-data folder.
        /// Program.GetAppDataFolder appends it as well, so changing it moves every per-user file,
        /// the database folder checks and the temp files.
        /// </summary>
        public const string AppDataFolder = "RalroZo";

        /// <summary>
        /// Sub-folder of the app-data folder, returned by GetBackupFilesPath; Program creates it at
        /// start-up when it is missing.
        /// </summary>
        public const string BackupFilesFolder = "ImportBackups";

        public const string DockLayoutFilename = "DockLayout.xml";

        // Trial version constants
        public const int TrialPeriodTime = 2592000; // 30 days (in seconds)
        /// <summary>
        /// HandImportDlg passes this same cap both to DBUtils.GetNumHandsImported and to each
        /// HandImporter.PerformImport call.
        /// </summary>
        public const int TrialMaxImportHands = 500; // 500 hands allowed
        public const string SupportEmail = "support@vendor.example";
        public const string Version = "1.0.0";
        public const string TrialVersionFile = "TLKOAPCE";
        public const string PurchasePage = "http://vendor.example/Purchase.aspx";

        public const int DefaultOptionsID = 1;  // ID of our record containing the default options settings

        public static Guid AppGuid = new Guid("673633E8-E4EC-4542-B869-EE9B251378F7");
        public static Guid DecryptionGuid = new Guid("00000000-0000-0000-0000-000000000000");

        public static Color GraphBackColour = Color.Snow;
        public static Color OLVBackColor = Color.WhiteSmoke;

        /// <summary>
        /// Values start at 1 explicitly, so a default or zero value of this enum matches none of
        /// its members.
        /// </summary>
        public enum BettingFlags { Fold=1, Call=2, Raise=3 };
        
        /// <summary>
        /// GetDefaultAutoImportFolder treats HandHistory as one choice and any other value as the
        /// tournament-summary choice.
        /// </summary>
        public enum ImportType { HandHistory, Tournament };
        
        public const int MinReplayTime = 100;
        public const int MaxReplayTime = 20000;

        /// <summary>
        /// Constants that start with a backslash are tails appended to the local application-data
        /// folder. Those that start with a drive letter are used as-is.
        /// </summary>
        private const string PokerstarsXPHHFolder = @"c:\program files\pokerstars\HandHistory";
        private const string PokerstarsVistaHHFolder = @"\PokerStars\HandHistory";
        private const string PokerstarsXPTSFolder = @"c:\program files\pokerstars\TournSummary";
        private const string PokerstarsVistaTSFolder = @"\PokerStars\TournSummary";
        private const string FullTiltXPHHFolder = @"C:\program files\full tilt poker\handhistory";
        private const string FullTilt64VistaHHFolder = @"C:\Program Files (x86)\Full Tilt Poker\HandHistory";
        private const string FullTiltXPTSFolder = @"C:\program files\full tilt poker\handhistory";
        private const string FullTilt64VistaTSFolder = @"C:\Program Files (x86)\Full Tilt Poker\HandHistory";
        private const string PartyPokerXPHHFolder = @"C:\program files\partygaming\partypoker\handhistory";
        private const string PartyPokerVistaHHFolder = @"C:\program files\partygaming\partypoker\handhistory";
        private const string PartyPokerXPTSFolder = @"C:\program files\partygaming\partypoker\handhistory";
        private const string PartyPokerVistaTSFolder = @"C:\program files\partygaming\partypoker\handhistory";

        /// <summary>
        /// Joins with a backslash, giving &lt;roaming app data&gt;\RalroZo\ImportBackups.
        /// </summary>
        public static string GetBackupFilesPath()
        {
            // Get the data folder for the application
            string backupFilesPath = GetAppDataPath();

            // Append the folder name for our imported replay files
            backupFilesPath += "\\" + BackupFilesFolder;
                        
            return backupFilesPath;
        }

        /// <summary>
        /// The layout file sits directly in the app-data folder, not in the backup sub-folder.
        /// </summary>
        public static string GetDockLayoutFile()
        {
            string dockLayoutFile = GetAppDataPath();
            dockLayoutFile += "\\" + DockLayoutFilename;

            return dockLayoutFile;
        }

        /// <summary>
        /// Recomputed on every call; the string.Empty start value is overwritten at once.
        /// Program.GetAppDataFolder builds the same string separately, so the two must stay in
        /// step.
        /// </summary>
        public static string GetAppDataPath()
        {
            string appDataPath = string.Empty;

            appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appDataPath += @"\" + AppDataFolder;

            return appDataPath;
        }

        /// <summary>
        /// Returns an empty string when the site ID matches none of the three cases. SiteID is cast
        /// to Controllers.Site.SiteDefs, so the numeric IDs in Tracker.BLL.Site must line up with
        /// that enum's values.
        /// </summary>
        public static string GetDefaultAutoImportFolder(Tracker.BLL.Site mySite, Constants.ImportType importType)
        {
            string folder = "";

            OperatingSystem osInfo = Environment.OSVersion;

            switch ((Controllers.Site.SiteDefs)mySite.SiteID)
            {
                case Controllers.Site.SiteDefs.PokerStars:
                    switch (osInfo.Version.Major)
                    {   
                        // Only major version 5 takes the fixed drive-C paths. Every other major
                        // version, older or newer (for example 6), falls to default.
                        case 5:
                            if (importType == ImportType.HandHistory)
                                folder = Constants.PokerstarsXPHHFolder;
                            else
                                folder = Constants.PokerstarsXPTSFolder;
                            break;
                        default:
                            // Builds the path under the current user's local, non-roaming
                            // application-data folder, then appends the backslash-prefixed tail.
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                            if (importType == ImportType.HandHistory)
                                folder += Constants.PokerstarsVistaHHFolder;
                            else
                                folder += Constants.PokerstarsVistaTSFolder;
                            break;
                    }
                    break;
                case Controllers.Site.SiteDefs.FullTilt:
                    switch (osInfo.Version.Major)
                    {
                        case 5:
                            if (importType == ImportType.HandHistory)
                                folder = Constants.FullTiltXPHHFolder;
                            else
                                folder = Constants.FullTiltXPHHFolder;
                            break;
                        default:
                            if (importType == ImportType.HandHistory)
                            {
                                // An existing Program Files (x86) folder on drive C selects the
                                // x86 install path; without it the plain Program Files path is
                                // used.
                                if (Directory.Exists(@"C:\Program Files (x86)"))
                                    folder = Constants.FullTilt64VistaHHFolder;
                                else
                                    folder = Constants.FullTiltXPHHFolder;
                            }
                            else
                            {
                                if (Directory.Exists(@"C:\Program Files (x86)"))
                                    folder = Constants.FullTilt64VistaTSFolder;
                                else
                                    folder = Constants.FullTiltXPHHFolder;
                            }
                            break;
                    }
                    break;
                case Controllers.Site.SiteDefs.PartyPoker:
                    switch (osInfo.Version.Major)
                    {
                        case 5:
                            if (importType == ImportType.HandHistory)
                                folder = Constants.PartyPokerXPHHFolder;
                            else
                                folder = Constants.PartyPokerXPHHFolder;
                            break;
                        default:
                            if (importType == ImportType.HandHistory)
                                folder = Constants.PartyPokerXPHHFolder;
                            else
                                folder = Constants.PartyPokerXPHHFolder;
                            break;
                    }
                    break;
            }

            // Callers receive "" for an unmatched site and have to handle it.
            return folder;
        }
    }
}
