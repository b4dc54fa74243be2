// Stand-in for NGUI: EventDelegate, a call of a method by name on a target (with parameters) or of a callback.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[Serializable]
	public class Parameter
	{
		public UnityEngine.Object obj;

		public Parameter(UnityEngine.Object obj) { this.obj = obj; }
	}

	const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public MonoBehaviour target;
	[SerializeField] string mMethodName;
	[SerializeField] Parameter[] mParameters;
	public bool oneShot;
	[NonSerialized] Callback mCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call) { mCallback = call; }
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; mMethodName = methodName; }
	public EventDelegate(MonoBehaviour target, string methodName, List<Parameter> parameters) : this(target, methodName) { mParameters = parameters.ToArray(); }

	public string methodName { get { return mMethodName; } set { mMethodName = value; } }

	// Runs the callback, or the target's method (private ones too) with the parameters' objects.
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (target == null || string.IsNullOrEmpty(mMethodName)) return false;
		int n = mParameters != null ? mParameters.Length : 0;
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
			{
				if (m.Name != mMethodName || m.GetParameters().Length != n) continue;
				object[] args = new object[n];
				for (int i = 0; i < n; i++) args[i] = mParameters[i].obj;
				m.Invoke(target, args);
				return true;
			}
		}
		Debug.LogError("EventDelegate: no method " + target.GetType() + "." + mMethodName + " with " + n + " parameters");
		return false;
	}

	bool Same(EventDelegate d)
	{
		if (mCallback != null || d.mCallback != null) return mCallback == d.mCallback;
		return target == d.target && mMethodName == d.mMethodName;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, new EventDelegate(callback), false); }

	// Adds ev unless an equal delegate is already in the list (that one is returned).
	public static EventDelegate Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		foreach (EventDelegate d in list)
			if (d.Same(ev)) return d;
		ev.oneShot = oneShot;
		list.Add(ev);
		return ev;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	// Runs every delegate of the list in order; oneShot ones are removed after they ran.
	public static void Execute(List<EventDelegate> list)
	{
		for (int i = 0; i < list.Count; )
		{
			EventDelegate d = list[i];
			d.Execute();
			if (i < list.Count && list[i] == d)
			{
				if (d.oneShot) list.RemoveAt(i);
				else i++;
			}
		}
	}
}
