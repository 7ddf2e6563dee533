/*
 * Saved values with a check. Each value stays readable in PlayerPrefs under its own key, and a check
 * value beside it (the key plus "_check") holds a hash of the key, the type and the value. A getter
 * answers false, with a default value, when the key is missing or the value was changed outside
 * Prefs. Init prepares the hash; it runs again harmlessly.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class Prefs
{
	const string CheckSuffix = "_check";
	static SHA256 hasher;

	public static void Init()
	{
		if (hasher == null)
			hasher = SHA256.Create();
	}

	static string Check(string key, char type, string value)
	{
		Init();
		byte[] hash = hasher.ComputeHash(Encoding.UTF8.GetBytes("Prefs|" + key + "|" + type + "|" + value));
		return Convert.ToHexString(hash, 0, 8);
	}

	static bool Checked(string key, char type, string value)
	{
		return PlayerPrefs.HasKey(key) && PlayerPrefs.GetString(key + CheckSuffix, null) == Check(key, type, value);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetString(key + CheckSuffix, Check(key, 'i', value.ToString(CultureInfo.InvariantCulture)));
	}

	public static void SetFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(key, value);
		PlayerPrefs.SetString(key + CheckSuffix, Check(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)));
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.SetString(key + CheckSuffix, Check(key, 's', value));
	}

	public static bool GetInt(string key, out int value)
	{
		value = PlayerPrefs.GetInt(key);
		if (Checked(key, 'i', value.ToString(CultureInfo.InvariantCulture)))
			return true;
		value = 0;
		return false;
	}

	public static bool GetFloat(string key, out float value)
	{
		value = PlayerPrefs.GetFloat(key);
		if (Checked(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)))
			return true;
		value = 0f;
		return false;
	}

	public static bool GetString(string key, out string value)
	{
		value = PlayerPrefs.GetString(key);
		if (Checked(key, 's', value))
			return true;
		value = string.Empty;
		return false;
	}

	public static void Save()
	{
		PlayerPrefs.Save();
	}
}
