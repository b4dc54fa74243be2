using UnityEngine;

// System settings kept on the device (PlayerPrefs), read by key.
public static class SystemSaveManager
{
	// A flag never saved reads as set (the default).
	public static bool GetBool( string key )
	{
		return !PlayerPrefs.HasKey( key ) || PlayerPrefs.GetInt( key ) != 0;
	}

	public static int GetInt32( string key )
	{
		return PlayerPrefs.GetInt( key );
	}

	public static void SetInt32( string key, int value )
	{
		PlayerPrefs.SetInt( key, value );
	}
}
