/*
 * Keeps a working copy of the database in the application data folder. A missing copy is made from
 * Constants.DatabaseName, and an existing one has its stored DBVersion raised to 1 one version at
 * a time, then saved. ResetDatabase overwrites the copy from the same source.
 */
using System;
using System.IO;
		
namespace RennoRex
{
	public class DatabaseInitialisation
	{
		public static void InitDatabase()
		{	
			string fileToRead = GetDatabaseFilename();
			bool check_file_exists = File.Exists(fileToRead);
			if(check_file_exists == false)
			{
				File.Copy(Constants.DatabaseName, fileToRead);
			}
			else
			{
				Tracker.BLL.Application app = Tracker.BLL.Application.Create();
				if(app == null)
				{
					throw new Exception("InitDatabase : Can't open the application information");
				}
				// Each pass raises the version by one and then applies that version's step. A copy
				// at version 0 runs case 1 once and ends at 1, while a copy already at 1 or above
				// skips the loop.
				while(app.DBVersion < 1)
					{
						app.DBVersion++;
						UpdateDatabaseVersion(app.DBVersion);
					}
				app.Save();
			}
		}
		public static void ResetDatabase()
		{	
			string fileToRead = GetDatabaseFilename();
			File.Copy(Constants.DatabaseName, fileToRead, true );
		}
		public static string GetDatabaseFilename()
		{
			string fileToRead = Constants.GetAppDataPath();
			fileToRead += "\\Tracker.GDB";
			return fileToRead;
		}
		///<summary> Get the contents of a file </summary>
		///<param name="filename"> full filename of the file to be read</param>
		///<returns> contents of the file</returns>
		private static string ReadFromFile(string filename)
		{
			//Read the file directly from its location
			FileStream readFileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);				
			StreamReader readStreamReader = new StreamReader(readFileStream);
			string fileContents = readStreamReader.ReadToEnd();
			readStreamReader.Close();
			readFileStream.Close();
			return fileContents;
		}
		private static void UpdateDatabaseVersion(int databaseVersion)
		{
			switch(databaseVersion)
			{
				case 1:
				{
					break;
				}
			}
		}
	}
}
