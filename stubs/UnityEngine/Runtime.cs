// Stand-in for the Unity engine: Time, Debug, Application, Screen, Input, PlayerPrefs, LayerMask, Physics, SceneManager
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Warning, Log, Exception }
	public enum RuntimePlatform { IPhonePlayer, Android }
	public enum SystemLanguage { Chinese, English, French, Japanese, Korean, ChineseSimplified, ChineseTraditional }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Emit(message, LogType.Log, null);
		public static void LogWarning(object message) => Emit(message, LogType.Warning, null);
		public static void LogError(object message) => Emit(message, LogType.Error, null);
		public static void LogException(Exception exception) => Emit(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? "", exception);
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
				// Unity's persistentDataPath stays the same from one run to the next. Here each
				// run, and each Reset, gets a new temporary folder, so files written under an
				// earlier path are not found.
				if (dataPath == null) Directory.CreateDirectory(dataPath = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")));
				return dataPath;
			}
		}
		public static RuntimePlatform platform => EngineHost.Platform;
		public static SystemLanguage systemLanguage => EngineHost.SystemLanguage;
		/// <summary>
		/// Unity returns the product name set for the build; this stub always returns "Game".
		/// </summary>
		public static string productName => "Game";
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Unity hands the URL to the device to open; this stub only records it.
		/// </summary>
		public static void OpenURL(string url) => EngineHost.OpenedUrls.Add(url);
		internal static void Reset() { dataPath = null; targetFrameRate = -1; }
	}

	public static class Screen
	{
		/// <summary>
		/// Unity reports the real screen size; this stub always gives 640 by 1136.
		/// </summary>
		public static int width => 640;
		public static int height => 1136;
	}

	// No pointing device here: the mouse stays at the screen's origin.
	public static class Input
	{
		public static Vector3 mousePosition { get; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// This stub keeps the values only in this in-memory dictionary, whereas Unity saves them
		/// to disk.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	// No physics here: rays and points hit nothing.
	public static class Physics
	{
		public static bool Raycast(Ray ray, float maxDistance) => false;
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
