/*
 * Keeps a list of message-name and delegate pairs, and calls every delegate registered for a name
 * passed to SendListenerMessage. The string form of SetListenerMessage replaces earlier listeners
 * for the same message. The list form replaces the whole list and may hold several listeners per
 * message.
 */
using UnityEngine;
using System.Collections.Generic;

// UIカメラが受けた指の操作(OnFingerTap など)を登録されたリスナーへ渡す
public class UIEventReceiver : MonoBehaviour
{
	public class MessageData
	{
		public string message;
		public System.Delegate listener;

		public MessageData(string message, System.Delegate listener)
		{
			this.message = message;
			this.listener = listener;
		}
	}

	private readonly List<MessageData> _listeners = new List<MessageData>();

	public void SetListenerMessage(List<MessageData> listeners)
	{
		_listeners.Clear();
		_listeners.AddRange(listeners);
	}

	public void SetListenerMessage(string message, System.Delegate listener)
	{
		RemoveListenerMessage(message);
		_listeners.Add(new MessageData(message, listener));
	}

	public void RemoveListenerMessage()
	{
		_listeners.Clear();
	}

	public void RemoveListenerMessage(string message)
	{
		_listeners.RemoveAll(data => data.message == message);
	}

	// 指の操作を、その操作のリスナーへ送る
	public void SendListenerMessage(string message, params object[] args)
	{
		// FindAll copies the matches first, so a listener may change the list while it runs. The
		// args must fit each delegate's parameters, or DynamicInvoke throws.
		foreach (MessageData data in _listeners.FindAll(d => d.message == message))
			data.listener.DynamicInvoke(args);
	}
}
