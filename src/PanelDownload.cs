/*
 * Holds a list of pending download file names and a download button that fires once.
 * OnClickDownload calls the stored callback only once until ResetSender clears the flag.
 * IsFinished is true while the list is empty. Destroy clears NebulaUtility's back and close hooks
 * before destroying the object.
 */
using UnityEngine;
using System.Collections.Generic;

// ストーリーBGMのダウンロード画面
public class PanelDownload : MonoBehaviour
{
	private System.Action _callback;
	private bool _sent;
	private readonly List<string> _files = new List<string>();

	public void SetCallBack(System.Action callback)
	{
		_callback = callback;
	}

	// ダウンロードボタン(ResetSender までは一度だけ)
	public void OnClickDownload()
	{
		if (_sent) return;
		_sent = true;
		_callback();
	}

	public void ResetSender()
	{
		_sent = false;
	}

	// ダウンロード待ちにする
	public void AddDownload(List<string> files)
	{
		_files.AddRange(files);
	}

	public bool IsFinished()
	{
		return _files.Count == 0;
	}

	public void Hide(bool hide)
	{
		gameObject.SetActive(!hide);
	}

	public void Back()
	{
		Hide(true);
	}

	// 画面と一緒にウェブビューからの戻り先も消す
	public void Destroy()
	{
		NebulaUtility.onPanelDownloadBack = null;
		NebulaUtility.onPanelDownloadCLose = null;
		Object.Destroy(gameObject);
	}
}
