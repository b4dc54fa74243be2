/*
 * An ID-issue screen whose button calls the stored callback once until ResetSettings re-arms it.
 * Hide, Back and Destroy toggle or remove the object.
 */
using UnityEngine;

// ID発行(コード認証)画面
public class PanelIssueID : MonoBehaviour
{
	private System.Action _callback;
	private bool _sent;

	public void SetCallBack(System.Action callback)
	{
		_callback = callback;
	}

	// 発行ボタン(ResetSettings までは一度だけ)
	public void OnClickIssue()
	{
		if (_sent) return;
		_sent = true;
		_callback();
	}

	public void ResetSettings()
	{
		_sent = false;
	}

	public void Hide(bool hide)
	{
		gameObject.SetActive(!hide);
	}

	public void Back()
	{
		Hide(true);
	}

	public void Destroy()
	{
		Object.Destroy(gameObject);
	}
}
