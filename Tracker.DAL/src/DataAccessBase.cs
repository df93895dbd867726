using System;
using System.IO;
using System.Runtime.InteropServices;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Base class of the data access classes: builds the connection string to the Firebird
	/// embedded database and converts the flag columns.
	/// </summary>
	public abstract class DataAccessBase
	{
		private string altDatabaseName = string.Empty;

		/// <summary>
		/// A database file to use instead of the default one in the application-data folder.
		/// </summary>
		public string AltDatabaseName
		{
			get { return altDatabaseName; }
			set { altDatabaseName = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// The default database: the application-data folder's copy of the template.
		/// </summary>
		public static string GetDefaultDatabaseFilename()
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Constants.AppDataFolder), Constants.DatabaseName);
		}

		/// <summary>
		/// Connection string of the embedded server, on AltDatabaseName when it is set.
		/// </summary>
		protected string ConnectionString
		{
			get { return GetConnectionString(AltDatabaseName); }
		}

		private static string GetConnectionString(string databaseName)
		{
			string database = databaseName == string.Empty ? GetDefaultDatabaseFilename() : Path.GetFullPath(databaseName);
			return "ServerType=1;User=SYSDBA;Dialect=3;Charset=UTF8;ClientLibrary="
				+ (Environment.OSVersion.Platform == PlatformID.Unix ? "libfbclient.so.2" : "fbclient.dll")
				+ ";Database=" + database;
		}

		[DllImport("libc")]
		private static extern IntPtr __errno_location();

		/// <summary>
		/// Closes the pooled connections to a database (the default one when the name is empty), so
		/// that its file is released. Firebird 3.0's embedded engine never returns from the last
		/// detach of a database when errno reads EINTR as it starts (it loops on fstat while errno
		/// is EINTR), and under Mono FbConnection.ClearPool detaches on thread-pool threads, whose
		/// errno an interrupted wait often leaves at EINTR. So the pool is cleared while an unpooled
		/// connection keeps the database open, and that connection detaches last, on this thread,
		/// with errno cleared.
		/// </summary>
		public static void ClosePooledConnections(string databaseName)
		{
			using (FbConnection last = new FbConnection(GetConnectionString(databaseName) + ";Pooling=false"))
			{
				last.Open();
				FbConnection.ClearPool(new FbConnection(GetConnectionString(databaseName)));
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					Marshal.WriteInt32(__errno_location(), 0);
				}
			}
		}

		/// <summary>
		/// Reads a flag column (BOOLEAN) as a bool; NULL is false.
		/// </summary>
		public static bool ConvertBool(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				return false;
			}
			return Convert.ToBoolean(value);
		}

		/// <summary>
		/// The value written to a flag column for the given bool.
		/// </summary>
		public static string ConvertToBoolString(bool value)
		{
			return value ? "True" : "False";
		}
	}
}
