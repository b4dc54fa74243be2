// Stand-in for the Unity engine: Object (Unity null, Instantiate, Destroy), ScriptableObject, attributes
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";
		public virtual string name { get => _name; set => _name = value; }

		static bool IsNull(Object o) => o is null || o.destroyed;
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) { bool x = IsNull(a), y = IsNull(b); return x || y ? x && y : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => (o == null || o is Object) && this == o as Object;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";

		public static void Destroy(Object o)
		{
			if (IsNull(o)) return;
			// Unity always waits until the end of the current frame's update before destroying an
			// object. This stub waits only while a frame is running; outside the frame loop it
			// destroys the object at once.
			if (EngineHost.inFrame) EngineHost.doomed.Add(o);
			else DestroyImmediate(o);
		}
		public static void DestroyImmediate(Object o)
		{
			if (IsNull(o)) return;
			if (o is GameObject g) g.Kill();
			else if (o is Component c) { c.Deactivate(); c.Dying(); c.go.comps.Remove(c); c.destroyed = true; }
		}
		public static void DontDestroyOnLoad(Object o)
		{
			var g = o as GameObject ?? (o as Component)?.gameObject;
			if (g) g.transform.root.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object => EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<T>().FirstOrDefault();

		// Clones the whole hierarchy, copies the fields, points references inside it at the copies, then wakes the copy.
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			// Only a GameObject can be cloned here, because any other Object fails this cast.
			// Unity also accepts a Component: it clones that component's whole GameObject and
			// returns the copied component.
			var root = Build((GameObject)original, map);
			foreach (var kv in map.ToArray())
				if (kv.Key is Component c && !(c is Transform)) CopyFields(c, kv.Value, map);
			root.name = original.name + "(Clone)";
			root.Register();
			if (root.Live) root.Propagate(true);
			return root;
		}
		static GameObject Build(GameObject s, Dictionary<object, object> map)
		{
			var g = new GameObject(s.name, false) { layer = s.layer, tag = s.tag };
			g.active = s.active;
			Transform t = g.transform, st = s.transform;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			map[s] = g; map[st] = t;
			foreach (var c in s.comps)
			{
				if (c is Transform) continue;
				var d = (Component)Activator.CreateInstance(c.GetType(), true);
				d.go = g; g.comps.Add(d); map[c] = d;
			}
			foreach (var k in st.kids)
			{
				var kt = Build(k.go, map).transform;
				kt.p = t; t.kids.Add(kt);
			}
			return g;
		}
		static void CopyFields(object s, object d, Dictionary<object, object> map)
		{
			if (s is Behaviour b) ((Behaviour)d)._enabled = b._enabled;
			foreach (var f in Fields(s.GetType()))
				if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && Dup(f.GetValue(s), map, out var v)) f.SetValue(d, v);
		}
		// False for values Unity does not serialize (delegates, dictionaries...): the copy keeps its own.
		static bool Dup(object v, Dictionary<object, object> map, out object r)
		{
			r = v;
			if (v == null || v is string || v.GetType().IsValueType) return true;
			if (map.TryGetValue(v, out var m)) { r = m; return true; }
			if (v is Object) return true;
			var t = v.GetType();
			if (v is Array a)
			{
				var n = (Array)a.Clone();
				map[v] = r = n;
				for (int i = 0; i < a.Length; i++) if (Dup(a.GetValue(i), map, out var e)) n.SetValue(e, i);
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var l = (IList)Activator.CreateInstance(t);
				map[v] = r = l;
				foreach (var e in (IList)v) { Dup(e, map, out var x); l.Add(x); }
				return true;
			}
			if (v is Delegate || t.Assembly != typeof(Object).Assembly) return false;
			map[v] = r = New(t);
			CopyFields(v, r, map);
			return true;
		}
		internal static object New(Type t) => t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
			? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
		// Instance fields of a type and its bases, down to the engine's own base classes.
		internal static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) yield return f;
		}
		// Unity's serialized defaults: a null string becomes "", a null array or List an empty one.
		internal static void Defaults(object c)
		{
			foreach (var f in Fields(c.GetType()))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || f.GetValue(c) != null) continue;
				var t = f.FieldType;
				if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}

	public class ScriptableObject : Object { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class SerializeField : Attribute { }
	public sealed class HideInInspector : Attribute { }
	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
