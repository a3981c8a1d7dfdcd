/*
 * Builds the game's folders under Unity's persistent data path: a company/product folder with
 * invalid filename characters stripped, and Saves and Mods folders inside it. The getters create
 * missing folders when called and return the path as a string without a trailing slash.
 */
using System;
using UnityEngine;

using System.IO;

public class Paths {
	public static string getModsPath() {
		string location = getPersistentDataPath() + "/Mods";

		// The locales subfolder is created only together with Mods; if Mods already exists without
		// it, it is not created here.
		if (!Directory.Exists(location)) {
			Directory.CreateDirectory(location);
			Directory.CreateDirectory(location + "/locales");
		}

		return location;
	}

	static bool hasWriteAccessToFolder(string folderPath)
	{
		try
		{
			// Write access is probed by creating and then deleting a scratch subfolder; any
			// exception, access denied or otherwise, is logged and yields false.
			string testDir = "youtubers_life_tmp_folder";
			Directory.CreateDirectory(folderPath + "/" + testDir);
			Directory.Delete(folderPath + "/" + testDir);
			return true;
		}
		catch (UnauthorizedAccessException ex)
		{
			UDebug.LogWarning(ex.Message);
			return false;
		}
		catch (Exception e)
		{
			UDebug.LogWarning(e.Message);
			return false;
		}
	}



	public static string getValidFilename(string name) {
		// Strips every character that the platform rejects in file names or paths; on Windows,
		// "a:b?" becomes "ab".
		string ValidFileCharacters = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());
		char ch;
		foreach (var item in ValidFileCharacters)
		{
			ch = item;
			name = name.Replace(ch.ToString(), string.Empty);
		}
		return name;
	}


	public static string getValidFilenameSecure(string name) {
		name = name.ToLower();
		string val = string.Empty;

		char ch;
		foreach (var item in name)
		{
			ch = item;
			// After lowercasing, only letters and digits are kept, so "My Save-1!" becomes
			// "mysave1".
			if (char.IsLetterOrDigit(ch)) {
				val += ch;
			}
		}

		return val;
	}

	public static string getPersistentDataPath() {
		string applicationdir = Application.persistentDataPath;
		if (string.IsNullOrEmpty(applicationdir) || !hasWriteAccessToFolder(applicationdir)) {
			applicationdir = Application.persistentDataPath;
		}

		string company_path = applicationdir + "/"+ getValidFilename(Application.companyName) + "/" + getValidFilename(Application.productName);

		if (!Directory.Exists(company_path)) {
			// A failed create is logged and swallowed, so the path is returned even when the
			// folder does not exist.
			try {
				Directory.CreateDirectory(company_path);
			} catch (Exception e) {
				UDebug.LogWarning(e.Message);
			}
		}

		return company_path;
	}

	public static string getSavegamesPath() {
		string location = getPersistentDataPath() + "/Saves";

		if(!Directory.Exists(location)) {
			Directory.CreateDirectory(location);
		}

		return location;
	}

}
