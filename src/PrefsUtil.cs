/*
 * Removes the saved user ID entry from Unity PlayerPrefs.
 */
using UnityEngine;

// PlayerPrefs に保存する値の共通処理.
public static class PrefsUtil
{
	//ユーザーIDのキー
	private const string ID_KEY = "ID";

	public static void IDDeleteKey()
	{
		PlayerPrefs.DeleteKey( ID_KEY );
	}
}
