using System.IO;
using System.Collections.Generic;

namespace RennoRex
{
    public static class FileHelper
    {
        /// <summary>
        /// An explicit stack replaces recursion, so deep trees cannot overflow the call stack.
        /// Subfolders are visited last-pushed first, so results are not sorted.
        /// </summary>
        public static List<string> GetFilesRecursive(string rootDirectory)
        {
            // 1.
            // Store results in the file results list.
            List<string> result = new List<string>();
            
            // 2.
            // Store a stack for our directories.
            Stack<string> stack = new Stack<string>();

            // 3.
            // Add the initial directory
            stack.Push(rootDirectory);

            // 4.
            // Continue while there are directories to process
            while (stack.Count > 0)
            {
                // A.
                // Get top directory string
                string dir = stack.Pop();
                // A folder that cannot be read is skipped together with its whole subtree. An
                // unreadable root yields an empty list rather than an exception.
                try
                {
                    // B
                    // Add all files at this directory to the result List.
                    result.AddRange(Directory.GetFiles(dir, "*.*"));

                    // C
                    // Add all directories at this directory.
                    foreach (string dn in Directory.GetDirectories(dir))
                    {
                        stack.Push(dn);
                    }
                }
                catch
                {
                    // D
                    // Could not open the directory
                }
            }
            // 5.
            // Return the list
            return result;
        }
    }
}
