using UnityEngine;

/// <summary>
/// PlayerPrefs whose values are stored encrypted with EncDec. A missing key gives the default.
/// </summary>
public static class PlayerPrefsEncrypted
{
	const string pass = "prefs-pass-91c2";

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, EncDec.Encrypt(value, pass));
	}

	public static string GetString(string key)
	{
		string v = PlayerPrefs.GetString(key);
		return string.IsNullOrEmpty(v) ? string.Empty : EncDec.Decrypt(v, pass);
	}

	public static void SetInt(string key, int value)
	{
		SetString(key, value.ToString());
	}

	public static int GetInt(string key, int defaultValue)
	{
		string v = GetString(key);
		return v.Length == 0 ? defaultValue : int.Parse(v);
	}
}
