// Stand-in for the Unity engine: GameObject, Component, Behaviour
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool scene, keep, active = true;
		/// <summary>
		/// Any number is kept as the layer here; Unity accepts only layers 0 to 31 and logs an
		/// error otherwise.
		/// </summary>
		public int layer;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { go = this };
			comps.Add(transform);
			scene = inScene;
			if (scene) EngineHost.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && active && (transform.p is null || transform.p.go.activeInHierarchy);
		internal bool Live => scene && activeInHierarchy;
		public void SetActive(bool value)
		{
			if (value == active) return;
			bool was = Live;
			active = value;
			if (was != Live) Propagate(!was);
		}

		// Awake/OnEnable or OnDisable through the part of the hierarchy whose state changed.
		internal void Propagate(bool on)
		{
			foreach (var c in comps.ToArray())
			{
				if (Live != on) return;
				if (!c.destroyed) { if (on) c.Activate(); else c.Deactivate(); }
			}
			foreach (var t in transform.kids.ToArray()) if (t.go.Live == on && t.go.active) t.go.Propagate(on);
		}
		internal void Register()
		{
			scene = true;
			EngineHost.objects.Add(this);
			foreach (var t in transform.kids) t.go.Register();
		}
		internal void Kill()
		{
			bool was = Live;
			active = false;
			if (was) Propagate(false);
			transform.p?.kids.Remove(transform);
			Bury();
		}
		void Bury()
		{
			foreach (var c in comps.ToArray()) { c.Dying(); c.destroyed = true; }
			foreach (var t in transform.kids.ToArray()) t.go.Bury();
			destroyed = true;
			EngineHost.objects.Remove(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.go = this;
			Defaults(c);
			comps.Add(c);
			if (Live) c.Activate();
			return c;
		}
		public T GetComponent<T>() { foreach (var c in comps) if (c is T x) return x; return default; }
		public Component GetComponent(Type t) => comps.FirstOrDefault(t.IsInstanceOfType);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { var l = new List<T>(); Collect(l, includeInactive); return l.ToArray(); }
		void Collect<T>(List<T> l, bool all)
		{
			if (!all && !activeInHierarchy) return;
			l.AddRange(comps.OfType<T>());
			foreach (var t in transform.kids) t.go.Collect(l, all);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Msg.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		// Among live active objects, by name or by the end of its path ("A/B/C").
		public static GameObject Find(string name)
		{
			var p = name.Split('/');
			foreach (var g in EngineHost.objects)
			{
				if (!g.activeInHierarchy) continue;
				var t = g.transform;
				int i = p.Length - 1;
				for (; i >= 0 && t is not null && t.go.name == p[i]; i--) t = t.p;
				if (i < 0) return g;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		internal virtual void Activate() { }
		internal virtual void Deactivate() { }
		internal virtual void Dying() { }

		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>() => go.GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true, awoken, live;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (awoken && go.Live) { if (value) Enable(); else Disable(); }
			}
		}
		internal override void Activate()
		{
			if (!awoken) { awoken = true; Wake(); }
			if (_enabled && !live && go.Live) Enable();
		}
		internal override void Deactivate() { if (live) Disable(); }
		internal virtual void Wake() { }
		internal virtual void Enable() => live = true;
		internal virtual void Disable() => live = false;
		internal virtual void Tick() { }
	}
}
