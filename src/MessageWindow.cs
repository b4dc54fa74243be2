/*
 * Each enabled window adds itself to a static list and removes itself when disabled. ClearWindow
 * destroys every listed window's GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

// メッセージウィンドウ: 開いているものを覚え、まとめて閉じる
public class MessageWindow : MonoBehaviour
{
	private static readonly List<MessageWindow> _windows = new List<MessageWindow>();

	void OnEnable()
	{
		_windows.Add(this);
	}

	void OnDisable()
	{
		_windows.Remove(this);
	}

	public static void ClearWindow()
	{
		// Loops over a copy, so the list can change while windows are being torn down.
		foreach (MessageWindow window in _windows.ToArray())
			Destroy(window.gameObject);
	}
}
