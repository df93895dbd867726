/*
 * Enforces a 30-day trial and a machine-bound activation through one encrypted, hidden, XML-like
 * file in the user's application data folder. InitTrialVersion creates that file, or copies it
 * from an older shared location, with install and last-run tick counts and empty key elements.
 * IsTrialVersionStillValid reads those ticks, checks the 30-day window and that the clock has not
 * gone back, then rewrites the last-run value and sets numDaysRemaining. RegisterApplication sends
 * the product key and a disk serial number to the activation web service and stores the decrypted
 * reply beside the key. IsApplicationAuthorised later rebuilds the expected reply from the stored
 * key and the current serial and compares them. Every reader and writer finds values by searching
 * for these exact tag strings rather than parsing XML, so the tags must match what
 * GenerateNewLicenceFile writes.
 */
using System;
using System.IO;
using System.Management;
using System.Web;
using System.Web.Services.Protocols;

namespace RennoRex
{
	/// <summary>
	///NEVER RENAME THIS CLASS! - It is hard coded into class directory!
	/// </summary>
	public class CopyProtection
	{
		/// <summary>
		/// Each close tag ends in a newline, and the parsers search for that exact text, so
		/// changing the tag strings or the line endings breaks every read and in-place edit.
		/// </summary>
		const string RootOpenTag = "<?xml version=\"1.0\"?>\n<ROOT xmlns=\"TELTANOR Product Framework\">\n";
		const string InstallDateOpenTag = "<InstalledDate>";
		const string InstallDateCloseTag = "</InstalledDate>\n";
		const string LastRunDateOpenTag = "<LastRunDate>";
		const string LastRunDateCloseTag = "</LastRunDate>\n";
		const string ProductKeyOpenTag = "<ProductKey>";
		const string ProductKeyCloseTag = "</ProductKey>\n";
		const string ActivationCodeOpenTag = "<ActivationCode>";
		const string ActivationCodeCloseTag = "</ActivationCode>\n";
		const string RootCloseTag = "</ROOT>";
		/// <summary>
		/// 86,400 seconds; the 30-day trial window is therefore 2,592,000 seconds.
		/// </summary>
		const int NumSecondsPerDay = 24*3600;
		
		/// <summary>
		/// Holds the last result of IsTrialVersionStillValid: whole days left, at least 1 while the
		/// trial is valid, and 0 once it has expired or the clock has gone back. It stays at 30
		/// until that method runs.
		/// </summary>
		public static int numDaysRemaining = 30;
		
		public static bool IsApplicationAuthorised()
		{
			string productKey = string.Empty;
			string activationCode = string.Empty;

			string filename = GetTrialVersionFilename();
			bool result = RetrieveLicenceKeyData(filename, ref productKey, ref activationCode);
			// A fresh trial file has empty key elements, so RetrieveLicenceKeyData returns false
			// and the application counts as unauthorised until RegisterApplication has filled
			// them.
			if(result == true)
			{
				string machineID = ObtainHardDriveSerialNumber();
				string machineLicenceKey = GenerateMachineLicenceKey(activationCode, machineID);
				// The stored ActivationCode text (the server reply) must equal the stored
				// ProductKey text with its dashes removed and the current disk serial interleaved.
				// The comparison ignores case.
				result = (productKey.ToUpper() == machineLicenceKey.ToUpper());
			}
			return result;
		}

		public static string GetRegistrationCode()
		{
			string registrationCode = string.Empty;
			string activationCode  = string.Empty;

			string filename = GetTrialVersionFilename();
			// registrationCode receives the ProductKey element's text. It is empty when the file
			// is missing, unreadable or still holds an empty element.
			RetrieveLicenceKeyData(filename, ref activationCode, ref registrationCode);
			return registrationCode;
		}

		public static bool IsTrialVersionStillValid()
		{					
			DateTime currentDateTime = DateTime.Now;
			long installedDateTimeTicks, lastRunDateTimeTicks;
			string filename = GetTrialVersionFilename();
			bool result = GetDateTimeInstalled(filename, out installedDateTimeTicks, out lastRunDateTimeTicks);
			if(result == true)
			{
				// DateTime ticks are 100-nanosecond units, so 10,000,000 ticks make one second.
				long deltaDateTimeTicks = currentDateTime.Ticks - installedDateTimeTicks;			
				// Seconds since installed = number of ticks / 10 M
				long deltaSeconds = deltaDateTimeTicks / (long)10000000;

				// For example, an install 10.5 days ago gives 907,200 seconds, which is under
				// 2,592,000 and so still valid.
				result = result && deltaSeconds < Convert.ToInt32(30 * NumSecondsPerDay); 
				// Rejects a current time earlier than the saved last-run time, so setting the
				// clock back does not extend the trial.
				result = result && currentDateTime.Ticks >= lastRunDateTimeTicks;
				
				if(result == true)
				{
					// Save the time and date of this last run
					File.SetAttributes(filename, FileAttributes.Normal);	// ensure not read only
					// The install ticks are written back unchanged; only the last-run value
					// advances to now.
					WriteOutTrialVersionDateTimes(filename, installedDateTimeTicks, currentDateTime.Ticks);
					File.SetAttributes(filename, FileAttributes.Hidden);

					// Integer division rounds down: (2,592,000 − 907,200) / 86,400 = 19.5 gives 19
					// days. Less than one full day left would give 0, so it is raised to 1 while
					// the trial is still valid.
					numDaysRemaining = (int)((30 * NumSecondsPerDay - deltaSeconds) / NumSecondsPerDay);
					if(numDaysRemaining <= 0)
						numDaysRemaining = 1;
				}
				else
					numDaysRemaining = 0;
			}
			return result;
		}
		public static void InitTrialVersion()
		{
			// Only creates a file when none exists at the current path, so calling this on every
			// start never resets the install date.
			string CAATrialVersionFile = GetTrialVersionFilename();
			string oldCaaTrialVersionFile = GetOldTrialVersionFilename();
			DateTime currentDateTime = DateTime.Now;

			if(!File.Exists(CAATrialVersionFile))
			{
				if(File.Exists(oldCaaTrialVersionFile))
				{
					// Copying keeps the old file's install and last-run ticks, so the trial period
					// carries over from the older location.
					File.Copy(oldCaaTrialVersionFile, CAATrialVersionFile);
				}
				else
				{
					// Generate the new licence file for trial version
					GenerateNewLicenceFile(CAATrialVersionFile, currentDateTime, currentDateTime);
						
					// Hidden replaces all other attributes. The write paths set Normal first so
					// the file can be rewritten, then set it back to Hidden.
					File.SetAttributes(CAATrialVersionFile, FileAttributes.Hidden);
				}
			}
		}
		public static string RegisterApplication(string appGUID, string version, string productKey)
		{
			// Send this data to the webserver to generate a valid licence key
			// Include appGUID as a partial key for another level of encryption
			// Need this licencing key to prove connectivity of app guid and server so you can't create your own client
			// that won't generate the activation code
			
			string machineID = ObtainHardDriveSerialNumber();
			// The machine ID sent here is the same value that IsApplicationAuthorised recomputes
			// later, so activation is tied to this disk.
			ActivationWebservice.Activation ws = new RennoRex.ActivationWebservice.Activation();

			// Set the proxy values
			System.Net.WebProxy myProxy = System.Net.WebProxy.GetDefaultProxy();
			ws.Proxy = myProxy;
			ws.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
			
			// The reply is either text containing "Error" or an encrypted licence key.
			string result = ws.ActivateProduct(appGUID, version, machineID, productKey);
			// Error replies are returned as received and nothing is written; any other reply is
			// decrypted, saved to the licence file and returned in decrypted form. The file must
			// already exist, as created by InitTrialVersion.
			if(result.Contains("Error") == false)
			{
				string filename = GetTrialVersionFilename();
				result = Encryption.Decrypt(Constants.DecryptionGuid, result);
				WriteValidLicenceInfo(filename, result, productKey, appGUID);
			}
			return result;
		}

		/// <summary>
		/// Get a string that represents the x64 serial number of the hard drive this 
		/// program is being run on that will remain constant while you're running the program on that
		/// machine. This is as close to the x64 serial number of the motherboard as you can get via C#.
		/// </summary>
		private static string ObtainHardDriveSerialNumber()
		{
			// Formerly getting the volume serial number - instead get the serial number of the physical disk - it's more consistent
			ManagementObjectSearcher physical_media_searcher = new
			ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
			// Stays empty if the query returns no physical media, so callers then receive an empty
			// machine ID.
			string serialNumber = string.Empty;

			// Not all machines have physical drives to query - in this case - query the volume serial number
			foreach(ManagementObject physical_media_info in physical_media_searcher.Get())
			{
				// could be null - so default to second alternative
				if(physical_media_info["SerialNumber"] == null)
				{
					// A first entry whose SerialNumber is null falls back to the logical disk's
					// volume serial number.
					serialNumber = ObtainHardDriveVolumeSerialNumber();
				}
				else
				{
					serialNumber = physical_media_info["SerialNumber"].ToString();
				}
				// Only the first physical media entry is ever read, whether or not it has a serial
				// number.
				break;	// Just us the first one
			}
			// Trim matters because the comparison in IsApplicationAuthorised uses the characters
			// exactly as returned.
			return serialNumber.Trim();
		}
		private static string ObtainHardDriveVolumeSerialNumber()
		{			
			// Returned unchanged when no logical disk reports a VolumeSerialNumber.
			string volumeSerialNumber = "6958";	// in case
			ManagementObjectSearcher logicalDisk_searcher = new
			ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
			
			if(logicalDisk_searcher != null)
			{
				foreach(ManagementObject logicalDisk_info in logicalDisk_searcher.Get())
				{
					if(logicalDisk_info["VolumeSerialNumber"] != null)
					{
						volumeSerialNumber = logicalDisk_info["VolumeSerialNumber"].ToString();
						break;	// Just us the first one
					}
				}
			}
			return volumeSerialNumber;
		}
		/// <summary>
		/// Removes dashes, then puts one machine ID character after every four key characters.
		/// "AAAABBBBCCCC…" with machine ID "12345678" becomes "AAAA1BBBB2CCCC3…". Each insert
		/// lengthens the string by one, which is why the offsets step by 5. The dash-free key needs
		/// at least 32 characters and the machine ID at least 8, otherwise Insert or the indexer
		/// throws.
		/// </summary>
		private static string GenerateMachineLicenceKey(string productKey, string machineID)
		{
			/// The serial number of the machine is thoroughly mixed in with the licencing key.
		
			string result = productKey;
			result = result.Replace("-","");
			result = result.Insert(4, machineID[0].ToString());
			result = result.Insert(9, machineID[1].ToString());
			result = result.Insert(14, machineID[2].ToString());
			result = result.Insert(19, machineID[3].ToString());
			result = result.Insert(24, machineID[4].ToString());
			result = result.Insert(29, machineID[5].ToString());
			result = result.Insert(34, machineID[6].ToString());
			result = result.Insert(39, machineID[7].ToString());
			return result;
		}
		/// <summary>
		/// productKey receives the ActivationCode element's text and activationCode receives the
		/// ProductKey element's text. Returns true only when both are non-empty; any exception,
		/// such as a missing file or a missing tag, clears both and returns false.
		/// </summary>
		private static bool RetrieveLicenceKeyData(string filename, ref string productKey, ref string activationCode)
		{
			bool result = false;
			TextReader readFileStream = null;
			try
			{			
				//Read the file directly from its location
				readFileStream = new StreamReader(filename);				
				string fileContents = readFileStream.ReadToEnd();
				if(fileContents.Length > 0)
				{
					fileContents = Encryption.Decrypt(Constants.DecryptionGuid, fileContents);
					// IndexOf finds the first occurrence of each tag. A missing close tag gives
					// −1, a negative length, and Substring throws into the catch below.
					int startingValue = fileContents.IndexOf(ActivationCodeOpenTag) + ActivationCodeOpenTag.Length;
					int endingValue = fileContents.IndexOf(ActivationCodeCloseTag);
					productKey = fileContents.Substring(startingValue, endingValue-startingValue);

					// This retrieves the registration code
					startingValue = fileContents.IndexOf(ProductKeyOpenTag) + ProductKeyOpenTag.Length;
					endingValue = fileContents.IndexOf(ProductKeyCloseTag);
					activationCode = fileContents.Substring(startingValue, endingValue-startingValue);
				}
				readFileStream.Close();
				
				result = productKey.Length > 0 && activationCode.Length > 0;
			}
			catch
			{
				productKey = "";
				activationCode = "";
				result = false;
				if(readFileStream != null)
					readFileStream.Close();
			}
			return result;
		}
		private static string GetTrialVersionFilename()
		{
			string filename = string.Empty;
			filename = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
			// The data file sits in a subfolder of the per-user roaming application data folder.
			filename += "\\RalroZo";
			filename += "\\TLKOAPCE";
			return filename;
		}
		private static string GetOldTrialVersionFilename()
		{
			string filename = string.Empty;
			// The older location is the machine-wide common application data folder, which
			// InitTrialVersion reads only for migration.
			filename = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData );
			filename += "\\TLKOAPCE";
			return filename;
		}
		/// <summary>
		/// Both outputs are DateTime tick counts, and both are 0 whenever false is returned. An
		/// empty file gives false without an exception.
		/// </summary>
		private static bool GetDateTimeInstalled(string filename, out long installedDateTime, out long lastRunDateTime)
		{
			bool result = false;
			TextReader readFileStream = null;
			installedDateTime = 0;
			lastRunDateTime = 0;
			try
			{			
				//Read the file directly from its location
				readFileStream = new StreamReader(filename);				
				string fileContents = readFileStream.ReadToEnd();
				if(fileContents.Length > 0)
				{
					fileContents = Encryption.Decrypt(Constants.DecryptionGuid, fileContents);
					int startingValue = fileContents.IndexOf(InstallDateOpenTag) + InstallDateOpenTag.Length;
					int endingValue = fileContents.IndexOf(InstallDateCloseTag);
					// Convert.ToInt64 throws on non-numeric text, which the catch turns into
					// false.
					installedDateTime = Convert.ToInt64(fileContents.Substring(startingValue, endingValue-startingValue));

					startingValue = fileContents.IndexOf(LastRunDateOpenTag) + LastRunDateOpenTag.Length;
					endingValue = fileContents.IndexOf(LastRunDateCloseTag);
					lastRunDateTime = Convert.ToInt64(fileContents.Substring(startingValue, endingValue-startingValue));
					result = true;
				}
				readFileStream.Close();
			}
			catch
			{
				installedDateTime = 0;
				lastRunDateTime = 0;
				result = false;
				if(readFileStream != null)
					readFileStream.Close();
			}
			return result;
		}

		private static bool WriteOutTrialVersionDateTimes(string filename, long installedDateTime, long currentDateTime)
		{
			bool result = false;
			TextReader readFileStream = null;
			TextWriter writeFileStream = null;
			try
			{			
				readFileStream = new StreamReader(filename);				
				string fileContents = readFileStream.ReadToEnd();
				fileContents = Encryption.Decrypt(Constants.DecryptionGuid, fileContents);
				readFileStream.Close();

				// The writer is opened before the edits, and opening it truncates the file.
				writeFileStream = new StreamWriter(filename);

				// Install Date
				int startingValue = fileContents.IndexOf(InstallDateOpenTag) + InstallDateOpenTag.Length;
				int endingValue = fileContents.IndexOf(InstallDateCloseTag);
				// Each value is replaced by removing the old text between the tags and inserting
				// the new text at the same offset. The close tag's offset is always found again
				// after earlier edits have shifted it.
				fileContents = fileContents.Remove(startingValue, endingValue - startingValue);
				fileContents = fileContents.Insert(startingValue, installedDateTime.ToString());

				// Last Run Date
				startingValue = fileContents.IndexOf(LastRunDateOpenTag) + LastRunDateOpenTag.Length;
				endingValue = fileContents.IndexOf(LastRunDateCloseTag);
				fileContents = fileContents.Remove(startingValue, endingValue - startingValue);
				fileContents = fileContents.Insert(startingValue, currentDateTime.ToString());

				fileContents = Encryption.Encrypt(Constants.DecryptionGuid, fileContents);	
				writeFileStream.Write(fileContents);

				writeFileStream.Close();
			}
			catch
			{
				if(readFileStream != null)
					readFileStream.Close();
				if(writeFileStream != null)
					writeFileStream.Close();
			}
			return result;
		}
		private static bool GenerateNewLicenceFile(string licenceFile, DateTime installedDateTime, DateTime currentDateTime)
		{
			bool result = false;
			// Overwrites any existing file at this path with a fresh trial record.
			TextWriter writeFile = new StreamWriter(licenceFile);
			if(writeFile != null)
			{
				string fileContents = RootOpenTag;
				fileContents += InstallDateOpenTag;
				fileContents += installedDateTime.Ticks;
				fileContents += InstallDateCloseTag;

				fileContents += LastRunDateOpenTag;
				fileContents += currentDateTime.Ticks;
				fileContents += LastRunDateCloseTag;
				
				// Both key elements are written empty, which RetrieveLicenceKeyData reports as no
				// licence.
				fileContents += ProductKeyOpenTag;
				fileContents += ProductKeyCloseTag;
				fileContents += ActivationCodeOpenTag;
				fileContents += ActivationCodeCloseTag;
				fileContents += RootCloseTag;
				fileContents = Encryption.Encrypt(Constants.DecryptionGuid, fileContents);
				writeFile.Write(fileContents);
				writeFile.Close();
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Reads, decrypts, fills both key elements, re-encrypts and rewrites the whole file. appID
		/// is not written. Any failure returns false and leaves the file as the catch finds it.
		/// </summary>
		private static bool WriteValidLicenceInfo(string licenceFile, string licenceKey, string productKey, string appID)
		{
			bool result = false;
			TextReader readFileStream = null;
			TextWriter writeFileStream = null;
			try
			{			
				readFileStream = new StreamReader(licenceFile);				
				string fileContents = readFileStream.ReadToEnd();
				readFileStream.Close();
				// Setting the reader to null stops the catch from closing it a second time.
				readFileStream = null;
				fileContents = Encryption.Decrypt(Constants.DecryptionGuid, fileContents);

				// First save the product key
				int startingValue = fileContents.IndexOf(ProductKeyOpenTag) + ProductKeyOpenTag.Length;
				int endingValue = fileContents.IndexOf(ProductKeyCloseTag);
				fileContents = fileContents.Remove(startingValue, endingValue - startingValue);
				// The product key the user supplied goes in ProductKey, and the decrypted server
				// reply goes in ActivationCode, matching how RetrieveLicenceKeyData reads them
				// back.
				fileContents = fileContents.Insert(startingValue, productKey);

				// Now save the activation code
				startingValue = fileContents.IndexOf(ActivationCodeOpenTag) + ActivationCodeOpenTag.Length;
				endingValue = fileContents.IndexOf(ActivationCodeCloseTag);
				fileContents = fileContents.Remove(startingValue, endingValue - startingValue);
				fileContents = fileContents.Insert(startingValue, licenceKey);
				fileContents = Encryption.Encrypt(Constants.DecryptionGuid, fileContents);

				// Open to save
				File.SetAttributes(licenceFile, FileAttributes.Normal);	
				writeFileStream = new StreamWriter(licenceFile);
				writeFileStream.Write(fileContents);
				writeFileStream.Close();
				File.SetAttributes(licenceFile, FileAttributes.Hidden);

				result = true;
			}
			catch
			{
				if(readFileStream != null)
					readFileStream.Close();
				if(writeFileStream != null)
					writeFileStream.Close();
			}
			return result;
		}
	}
}
