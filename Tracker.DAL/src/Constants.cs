/*
 * Shared constants: a database version number, database file name and folder name.
 */
using System;

namespace Tracker.DAL
{
    public class Constants
    {
        public const Int32 DatabaseVersion = 1;

        public const string DatabaseName = "Tracker.GDB";

        public const string AppDataFolder = "RalroZo";
    }
}
