/*
 * Deletes every key stored in Unity PlayerPrefs.
 */
using UnityEngine;

// 端末に保存した共有設定の共通処理.
public static class SharedUtility
{
	public static void AllClearSharedPreferences()
	{
		PlayerPrefs.DeleteAll();
	}
}
