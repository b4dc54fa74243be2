// Stand-in for the Unity engine: Resources (placeholder assets, prefabs read from Resources/<path>.json)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(), prefabs = new Dictionary<string, Object>();
		public static Object Load(string path)
		{
			if (assets.TryGetValue(path, out var a) || prefabs.TryGetValue(path, out a)) return a;
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			// Unity loads assets from the Resources folders built into the game. This stub reads
			// only prefab JSON files in a Resources folder next to the program, apart from assets
			// already placed in its dictionaries.
			return File.Exists(file) ? prefabs[path] = Prefab.Build(file) : null;
		}
		/// <summary>
		/// Unity's Load&lt;T&gt; returns only an asset of type T found at the path. Here the object
		/// already loaded or built for the path is cast, which gives null when that object is not a
		/// T.
		/// </summary>
		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	// Builds a template GameObject (outside the scene: no Awake, not found by Find) from the prefab JSON.
	static class Prefab
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static Dictionary<string, Type> types;

		internal static GameObject Build(string file)
		{
			using var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
			var todo = new List<(Component, JsonElement)>();
			var root = Node(doc.RootElement, null, todo);
			foreach (var (c, fields) in todo)
				foreach (var p in fields.EnumerateObject()) Set(c, p.Name, p.Value, root);
			return root;
		}
		static Type Find(string name)
		{
			types ??= typeof(Object).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Component))).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
			if (types.TryGetValue(name, out var t)) return t;
			Debug.LogError("Prefab: unknown component type " + name);
			return null;
		}
		static GameObject Node(JsonElement e, Transform parent, List<(Component, JsonElement)> todo)
		{
			var g = new GameObject(e.TryGetProperty("name", out var v) ? v.GetString() : "GameObject", false);
			if (e.TryGetProperty("layer", out v)) g.layer = v.GetInt32();
			if (e.TryGetProperty("active", out v)) g.active = v.GetBoolean();
			if (e.TryGetProperty("position", out v)) g.transform.localPosition = (Vector3)Value(v, typeof(Vector3), g);
			if (e.TryGetProperty("scale", out v)) g.transform.localScale = (Vector3)Value(v, typeof(Vector3), g);
			g.transform.SetParent(parent, false);
			if (e.TryGetProperty("components", out v))
				foreach (var c in v.EnumerateArray())
				{
					var t = Find(c.GetProperty("type").GetString());
					if (t == null) continue;
					var comp = g.AddComponent(t);
					if (c.TryGetProperty("fields", out var f)) todo.Add((comp, f));
				}
			if (e.TryGetProperty("children", out v))
				foreach (var k in v.EnumerateArray()) Node(k, g.transform, todo);
			return g;
		}
		// A field, public or private, in the type or its bases.
		static void Set(object o, string key, JsonElement v, GameObject root)
		{
			for (var t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(key, All | BindingFlags.DeclaredOnly);
				if (f != null) { f.SetValue(o, Value(v, f.FieldType, root)); return; }
			}
			Debug.LogError("Prefab: " + o.GetType().Name + " has no field " + key);
		}
		static object Value(JsonElement v, Type t, GameObject root)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (t == typeof(string)) return v.GetString();
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt64());
			if (t == typeof(bool)) return v.GetBoolean();
			if (t.IsPrimitive) return Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
			if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.Object && v.TryGetProperty("ref", out var r))
			{
				var path = r.GetString();
				var tr = path == "" ? root.transform : root.transform.Find(path);
				if (tr is null) { Debug.LogError("Prefab: no object at " + path); return null; }
				bool named = v.TryGetProperty("component", out var c);
				if (!named && t.IsAssignableFrom(typeof(GameObject))) return tr.gameObject;
				return tr.gameObject.GetComponent(named ? Find(c.GetString()) : t);
			}
			if (t.IsArray)
			{
				var a = Array.CreateInstance(t.GetElementType(), v.GetArrayLength());
				int i = 0;
				foreach (var e in v.EnumerateArray()) a.SetValue(Value(e, t.GetElementType(), root), i++);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var l = (IList)Activator.CreateInstance(t);
				foreach (var e in v.EnumerateArray()) l.Add(Value(e, t.GetGenericArguments()[0], root));
				return l;
			}
			var o = t == typeof(Color) ? new Color(0f, 0f, 0f) : Object.New(t);
			if (v.ValueKind == JsonValueKind.Array)
			{
				// Vector3, Color...: the public fields in order.
				var fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
				int i = 0;
				foreach (var e in v.EnumerateArray()) { fs[i].SetValue(o, Value(e, fs[i].FieldType, root)); i++; }
			}
			else foreach (var p in v.EnumerateObject()) Set(o, p.Name, p.Value, root);
			return o;
		}
	}
}
