/*
 * Plays the object's UITweener in the requested direction and calls the stored callback once when
 * it ends.
 */
using UnityEngine;

// 本の表紙のトゥイーン: 再生し終わったらコールバックを呼ぶ
public class CoverTween : MonoBehaviour
{
	private System.Action _onFinish;

	public void SetFinishCallback(System.Action callback)
	{
		_onFinish = callback;
	}

	// toCover: 表紙へ閉じる(true)/開く(false)
	public void Play(bool toCover)
	{
		UITweener tween = GetComponent<UITweener>();
		tween.SetOnFinished(OnFinished);
		tween.Play(toCover);
	}

	private void OnFinished()
	{
		// The callback is cleared before it runs, so it fires only once per SetFinishCallback,
		// even if it starts another play.
		System.Action callback = _onFinish;
		_onFinish = null;
		if (callback != null) callback();
	}
}
