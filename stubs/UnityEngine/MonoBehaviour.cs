// Stand-in for the Unity engine: MonoBehaviour (messages by name, Invoke)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal override void Wake() => Msg.Run(this, "Awake");
		internal override void Enable() { live = true; Msg.Run(this, "OnEnable"); }
		internal override void Disable() { live = false; Msg.Run(this, "OnDisable"); }
		internal override void Dying() { if (awoken) Msg.Run(this, "OnDestroy"); }

		/// <summary>
		/// Unlike Unity's MonoBehaviour, this stub has no CancelInvoke, InvokeRepeating or
		/// coroutines; Invoke only queues a call for EngineHost.Step to run once Time.time reaches
		/// its time.
		/// </summary>
		public void Invoke(string methodName, float time) { EngineHost.invokes.Add(new Invocation { b = this, m = methodName, at = Time.time + time }); }
	}

	sealed class Invocation
	{
		public MonoBehaviour b;
		public string m;
		public float at;
	}

	// Finds and calls the methods Unity calls by name (private or public, zero or one argument).
	static class Msg
	{
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo Find(Type t, string n)
		{
			if (cache.TryGetValue((t, n), out var m)) return m;
			for (var b = t; m == null && b != null && b != typeof(MonoBehaviour); b = b.BaseType)
				m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == n && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition);
			return cache[(t, n)] = m;
		}
		internal static void Call(Object o, MethodInfo m, object arg)
		{
			try
			{
				var ps = m.GetParameters();
				if (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType) arg = Activator.CreateInstance(ps[0].ParameterType);
				m.Invoke(o, ps.Length == 0 ? null : new[] { arg });
			}
			catch (Exception x)
			{
				Debug.LogException(x is TargetInvocationException t ? t.InnerException : x);
			}
		}
		internal static void Run(Object o, string n)
		{
			var m = Find(o.GetType(), n);
			if (m != null) Call(o, m, null);
		}
		internal static bool Send(GameObject g, string n, object arg)
		{
			bool hit = false;
			if (!g.activeInHierarchy) return false;
			foreach (var c in g.comps.ToArray())
			{
				var m = c is MonoBehaviour ? Find(c.GetType(), n) : null;
				if (m != null) { hit = true; Call(c, m, arg); }
			}
			return hit;
		}
	}
}
