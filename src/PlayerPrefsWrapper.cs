using UnityEngine;

// PlayerPrefs への読み書きの窓口.
public class PlayerPrefsWrapper
{
	private static PlayerPrefsWrapper _instance;

	public static PlayerPrefsWrapper Instance
	{
		get
		{
			if( _instance == null )
				_instance = new PlayerPrefsWrapper();
			return _instance;
		}
	}

	public int GetInt( string key )
	{
		return PlayerPrefs.GetInt( key );
	}
}
