/*
 * Plays every UITweener under this object, inactive ones included, in the given direction and
 * waits for the one that ends last. When a reverse play ends, it hides the object and sends the
 * stored message to the receiver. A forward play only runs the tweens.
 */
using UnityEngine;

// パネルのトゥイーンで出し入れし、しまい終わったら隠して受け手にメッセージを送る
public class CommonTween : MonoBehaviour
{
	private GameObject _receiver;
	private string _message;
	private bool _forward;

	public void SetEventReceiver(GameObject receiver, string message)
	{
		_receiver = receiver;
		_message = message;
	}

	public void Play(bool forward)
	{
		_forward = forward;
		UITweener[] tweens = GetComponentsInChildren<UITweener>(true);
		UITweener last = null;
		foreach (UITweener tw in tweens)
			if (last == null || tw.delay + tw.duration > last.delay + last.duration) last = tw;
		// With no tweeners, the finish step runs at once.
		if (last == null)
		{
			OnFinished();
			return;
		}
		last.SetOnFinished(OnFinished);
		foreach (UITweener tw in tweens)
			tw.Play(forward);
	}

	private void OnFinished()
	{
		if (_forward) return;
		gameObject.SetActive(false);
		// SetEventReceiver must have been called before a reverse play ends, because _receiver is
		// used directly here.
		_receiver.SendMessage(_message, SendMessageOptions.DontRequireReceiver);
	}
}
