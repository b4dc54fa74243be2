// Stand-in for the Unity engine: MonoBehaviour (messages by name, Invoke, coroutines)
using System;
using System.Collections;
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
		internal override void Deactivate() { base.Deactivate(); StopAllCoroutines(); }
		internal override void Dying() { if (awoken) Msg.Run(this, "OnDestroy"); }

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.invokes.Add(new Invocation { b = this, m = methodName, at = Time.time + time, rate = repeatRate }); }
		public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => ReferenceEquals(i.b, this));
		public void CancelInvoke(string methodName) => EngineHost.invokes.RemoveAll(i => ReferenceEquals(i.b, this) && i.m == methodName);
		public bool IsInvoking() => EngineHost.invokes.Exists(i => ReferenceEquals(i.b, this));
		public bool IsInvoking(string methodName) => EngineHost.invokes.Exists(i => ReferenceEquals(i.b, this) && i.m == methodName);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!go.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { b = this, root = routine };
			c.stack.Push(routine);
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
		public void StopCoroutine(IEnumerator routine) => Stop(c => c.root == routine);
		public void StopAllCoroutines() => Stop(c => true);
		void Stop(Func<Coroutine, bool> which) { foreach (var c in EngineHost.coroutines) if (ReferenceEquals(c.b, this) && which(c)) c.done = true; }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public class AsyncOperation : YieldInstruction { public bool isDone => true; }

	// A running coroutine: a stack of nested IEnumerators, resumed by the frame loop.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour b;
		internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal Coroutine wait;
		internal float wake;
		internal int frame;
		internal bool done, endOfFrame;
		internal bool Ready => !done && !endOfFrame && frame < Time.frameCount && (wait == null || wait.done) && Time.time >= wake;
		internal void Step()
		{
			frame = Time.frameCount;
			wait = null;
			while (!done && stack.Count > 0)
			{
				var e = stack.Peek();
				try
				{
					if (!e.MoveNext()) { stack.Pop(); continue; }
				}
				catch (Exception x)
				{
					Debug.LogException(x);
					break;
				}
				var y = e.Current;
				if (y is IEnumerator n) { stack.Push(n); continue; }
				if (y is WaitForSeconds w) wake = Time.time + w.seconds;
				else if (y is Coroutine c) wait = c;
				else if (y is WaitForEndOfFrame) endOfFrame = true;
				return;
			}
			done = true;
		}
	}

	sealed class Invocation
	{
		public MonoBehaviour b;
		public string m;
		public float at, rate;
	}

	// Finds and calls the methods Unity calls by name (private or public, zero or one argument).
	static class Msg
	{
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo Find(Type t, string n)
		{
			if (cache.TryGetValue((t, n), out var m)) return m;
			for (var b = t; m == null && b != null && b != typeof(MonoBehaviour) && b != typeof(ScriptableObject); b = b.BaseType)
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
				var r = m.Invoke(o, ps.Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e && o is MonoBehaviour b) b.StartCoroutine(e);
			}
			catch (Exception x)
			{
				Debug.LogException(x is TargetInvocationException t ? t.InnerException : x);
			}
		}
		internal static bool Run(Object o, string n)
		{
			var m = Find(o.GetType(), n);
			if (m != null) Call(o, m, null);
			return m != null;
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
