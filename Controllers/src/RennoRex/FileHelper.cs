using System.IO;
using System.Collections.Generic;

namespace RennoRex
{
    /// <summary>
    /// For dealing with files and folders
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Retrieves all the files in the given folder and all sub folders within the one given.
        /// </summary>
        /// <param name="folder">The folder to start processing.</param>
        /// <returns>Collection of strings representing all files based at given path.</returns>
        public static List<string> GetFilesRecursive(string folder)
        {
            // The order is not sorted. A stack gives depth-first order, and the subfolder pushed
            // last is listed first.
            List<string> result = new List<string>();

            // A stack is used to avoid using recursive calls.
            Stack<string> stack = new Stack<string>();
            stack.Push(folder);

            while (stack.Count > 0)
            {
                string thisFolder = stack.Pop();

                try
                {
                    // Files are added before subfolders are listed. If listing subfolders fails,
                    // this folder's files are kept; if GetFiles fails, nothing below this folder
                    // is visited. A bad or null start folder gives an empty list, not an
                    // exception.
                    result.AddRange(Directory.GetFiles(thisFolder, "*.*"));
                    foreach (string thisFolders in Directory.GetDirectories(thisFolder))
                        stack.Push(thisFolders);
                }
                // something exists within folder that we're not allowed to see.
                catch
                {
                }
            }

            return result;
        }

    }
}
