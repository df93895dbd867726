/*
 * Manages a tmpfiles folder under the app-data folder. GetTempFolder returns its path with a
 * trailing backslash, creating the folder if absent. EmptyTempFolder clears it, and
 * GetRandomFilename produces bare random names.
 */
using System.IO;

namespace RennoRex
{
    class TempFiles
    {
        private const string TempFolder = "tmpfiles";

        public static void EmptyTempFolder()
        {
            string tempFolder = GetTempFolder();

            if( Directory.Exists(tempFolder))
            {
                // Only top-level files are deleted; subfolders remain, and a file that fails to
                // delete is skipped silently.
                string[] files = Directory.GetFiles(tempFolder);

                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch{}
                }
            }
            
        }
        
        public static string GetTempFolder()
        {
            string datapath = Constants.GetAppDataPath();
            string tempFolder = datapath + @"\" + TempFolder + @"\";

            if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

            return tempFolder;
        }

        public static string GetRandomFilename(string ext)
        {
            // Returns a bare name, not a path. It can be concatenated directly with GetTempFolder,
            // thanks to that folder's trailing backslash.
            string tempFile = Path.ChangeExtension(Path.GetRandomFileName(), ext);

            return tempFile;
        }
    }
}
