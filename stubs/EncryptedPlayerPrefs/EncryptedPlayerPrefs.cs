// Stands in for EncryptedPlayerPrefs, the tamper-checked PlayerPrefs wrapper that keeps the money
// ("Sticker"). Small working replacement: the value is kept under its key in PlayerPrefs, and an MD5
// of key, value and the `keys` salt strings is kept beside it; a value whose check does not match
// (edited by hand, or written under other keys) is refused and read as 0.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	// The salt strings; callers set them before any read or write.
	public static string[] keys;

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetString(checkKey(key), check(key, value));
	}

	public static int GetInt(string key)
	{
		if(!HasKey(key))
			return 0;
		int value = PlayerPrefs.GetInt(key);
		if(PlayerPrefs.GetString(checkKey(key)) != check(key, value))
			return 0;
		return value;
	}

	public static bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(key) && PlayerPrefs.HasKey(checkKey(key));
	}

	static string checkKey(string key)
	{
		return key + ".check";
	}

	static string check(string key, int value)
	{
		if(keys == null)
			throw new InvalidOperationException("EncryptedPlayerPrefs.keys must be set before a read or write");
		string text = key + "|" + value + "|" + string.Join("|", keys);
		return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text)));
	}
}
