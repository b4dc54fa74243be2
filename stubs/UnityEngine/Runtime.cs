// Stand-in for the Unity engine: Time, Debug, Application, Screen, Input, PlayerPrefs, LayerMask, Physics, SceneManager
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }
	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, ChineseSimplified, ChineseTraditional, Unknown }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float realtimeSinceStartup => unscaledTime;
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message, Object context = null) => Emit(message, LogType.Log, null);
		public static void LogWarning(object message, Object context = null) => Emit(message, LogType.Warning, null);
		public static void LogError(object message, Object context = null) => Emit(message, LogType.Error, null);
		public static void LogException(Exception exception, Object context = null) => Emit(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? "", exception);
		static void Emit(object message, LogType type, string stackTrace, Exception e = null)
		{
			var s = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? s : type + ": " + (e != null ? e.ToString() : s));
			Application.Raise(s, stackTrace ?? Environment.StackTrace, type);
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Raise(string m, string st, LogType t) => logMessageReceived?.Invoke(m, st, t);
		static string dataPath;
		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null) Directory.CreateDirectory(dataPath = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")));
				return dataPath;
			}
		}
		public static RuntimePlatform platform => EngineHost.Platform;
		public static SystemLanguage systemLanguage => EngineHost.SystemLanguage;
		public static string productName => "Game";
		public static int targetFrameRate { get; set; } = -1;
		public static bool isPlaying { get; private set; } = true;
		public static bool isEditor => false;
		public static void OpenURL(string url) => EngineHost.OpenedUrls.Add(url);
		public static void Quit() => isPlaying = false;
		internal static void Reset() { dataPath = null; isPlaying = true; targetFrameRate = -1; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 1136;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount => 0;
		public static bool GetMouseButton(int button) => false;
		public static bool GetMouseButtonDown(int button) => false;
		public static bool GetMouseButtonUp(int button) => false;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
		public static void Save() { }
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform => collider ? collider.transform : null;
	}

	// No physics here: rays and points hit nothing.
	public static class Physics
	{
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = -5) => false;
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -5) { hitInfo = default; return false; }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point) => null;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static string active = "";
		public static Scene GetActiveScene() { return new Scene { name = active }; }
		// Unity finishes the load at the end of the frame; outside the frame loop it happens at once.
		public static void LoadScene(string sceneName)
		{
			if (EngineHost.inFrame) EngineHost.nextScene = sceneName;
			else EngineHost.Load(sceneName);
		}
	}
}
