using System;
using System.IO;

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
			get
			{
				string database = AltDatabaseName == string.Empty ? GetDefaultDatabaseFilename() : Path.GetFullPath(AltDatabaseName);
				return "ServerType=1;User=SYSDBA;Dialect=3;Charset=UTF8;ClientLibrary="
					+ (Environment.OSVersion.Platform == PlatformID.Unix ? "libfbclient.so.2" : "fbclient.dll")
					+ ";Database=" + database;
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
