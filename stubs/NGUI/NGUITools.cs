// Stand-in for NGUI: NGUITools (children, layers, activation, sound) and Localization (language, Get).
using UnityEngine;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent) { return AddChild(parent, null); }

	// A clone of prefab (or a new empty object) under parent, on the parent's layer, at local zero with scale one.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject("GameObject");
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform t in go.transform) SetLayer(t.gameObject, layer);
	}

	// Activation reaches the children too; deactivation only the object.
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
		if (state)
			foreach (Transform t in go.transform) SetActive(t.gameObject, true);
	}

	// A game object leaves its parent at once; Object.Destroy takes it at the end of the frame.
	public static void Destroy(Object obj)
	{
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static T FindActive<T>() where T : Component
	{
		return Object.FindObjectOfType<T>();
	}

	// Plays the clip once on an AudioSource of the listener's object (or the main camera's).
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip == null) return null;
		AudioListener listener = Object.FindObjectOfType<AudioListener>();
		GameObject go = listener != null ? listener.gameObject : Camera.main != null ? Camera.main.gameObject : null;
		if (go == null) return null;
		AudioSource source = go.GetComponent<AudioSource>();
		if (source == null) source = go.AddComponent<AudioSource>();
		source.PlayOneShot(clip, volume);
		return source;
	}
}

public class Localization : MonoBehaviour
{
	static Localization mInstance;

	public UTLanguageType currentLanguage;

	// The one instance, on its own object kept across scene loads; made anew when it was destroyed.
	public static Localization instance
	{
		get
		{
			if (mInstance == null)
			{
				GameObject go = new GameObject("Localization");
				DontDestroyOnLoad(go);
				mInstance = go.AddComponent<Localization>();
			}
			return mInstance;
		}
	}

	// Starts again from the first language.
	public void Initialize()
	{
		currentLanguage = default(UTLanguageType);
	}

	// No string table ships with the game's scripts, so the key stands for its text.
	public static string Get(string key)
	{
		return key;
	}
}
