// The engine's own part, for the host: the frame loop (Step), Reset and placeholder resources.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static SystemLanguage SystemLanguage = SystemLanguage.Japanese;
		public static readonly List<string> OpenedUrls = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static bool inFrame;
		internal static string nextScene;

		// A placeholder asset (AudioClip with a length, blank Texture2D) that Resources.Load(path) returns.
		public static void AddResource(string path, Object asset) => Resources.assets[path] = asset;

		// One frame: Start, Update, due Invokes, audio and animation, LateUpdate, then end-of-frame destroys and scene load.
		public static void Step(float deltaTime)
		{
			inFrame = true;
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var b in Behaviours())
				if (b is MonoBehaviour m && m.live && !m.started) { m.started = true; Msg.Run(m, "Start"); }
			Phase("Update");
			foreach (var i in invokes.ToArray())
			{
				if (!i.b.destroyed && Time.time < i.at) continue;
				invokes.Remove(i);
				if (!i.b.destroyed) Msg.Run(i.b, i.m);
			}
			foreach (var b in Behaviours()) if (b.live) b.Tick();
			Phase("LateUpdate");
			while (doomed.Count > 0)
			{
				var d = doomed.ToArray();
				doomed.Clear();
				foreach (var o in d) Object.DestroyImmediate(o);
			}
			inFrame = false;
			if (nextScene != null) { var n = nextScene; nextScene = null; Load(n); }
		}
		static List<Behaviour> Behaviours()
		{
			var l = new List<Behaviour>();
			foreach (var g in objects) foreach (var c in g.comps) if (c is Behaviour b) l.Add(b);
			return l;
		}
		static void Phase(string method)
		{
			foreach (var b in Behaviours()) if (b is MonoBehaviour m && m.live && m.started) Msg.Run(m, method);
		}
		// SceneManager.LoadScene: what was not marked DontDestroyOnLoad goes.
		internal static void Load(string scene)
		{
			foreach (var g in objects.ToArray()) if (!g.destroyed && g.transform.parent is null && !g.keep) Object.DestroyImmediate(g);
			SceneManager.active = scene;
		}

		// Destroys every object and starts afresh: time, resources, platform, language, prefs, a new empty persistentDataPath.
		public static void Reset()
		{
			inFrame = false;
			nextScene = null;
			objects.ForEach(g => g.keep = false);
			Load("");
			foreach (var g in objects) { g.destroyed = true; g.comps.ForEach(c => c.destroyed = true); }
			objects.Clear();
			doomed.Clear();
			invokes.Clear();
			Resources.assets.Clear();
			Resources.prefabs.Clear();
			OpenedUrls.Clear();
			Time.deltaTime = Time.time = 0f;
			Time.frameCount = 0;
			Platform = RuntimePlatform.Android;
			SystemLanguage = SystemLanguage.Japanese;
			Application.Reset();
			PlayerPrefs.DeleteAll();
		}
	}
}
