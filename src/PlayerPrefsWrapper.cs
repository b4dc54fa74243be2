/*
 * A single shared instance that reads integers from Unity PlayerPrefs by key.
 */
using UnityEngine;

// PlayerPrefs への読み書きの窓口.
public class PlayerPrefsWrapper
{
	public static readonly PlayerPrefsWrapper Instance = new PlayerPrefsWrapper();

	public int GetInt( string key )
	{
		return PlayerPrefs.GetInt( key );
	}
}
