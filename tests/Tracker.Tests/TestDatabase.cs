using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tracker.Tests
{
    /// <summary>
    /// Gives each test a fresh copy of the template database where the program keeps it:
    /// the application-data folder (XDG_CONFIG_HOME under Mono), folder RalroZo.
    /// Pooled connections to earlier copies are left open: FbConnection.ClearAllPools() can hang
    /// under Mono in the last detach of a database (see DataAccessBase.ClosePooledConnections).
    /// </summary>
    public static class TestDatabase
    {
        public static string Fresh()
        {
            string home = Path.Combine(Path.GetTempPath(), "tracker-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, Tracker.DAL.Constants.AppDataFolder));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            string file = Tracker.DAL.DataAccessBase.GetDefaultDatabaseFilename();
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestDatabase).Assembly.Location), Tracker.DAL.Constants.DatabaseName), file);
            return file;
        }
    }
}
