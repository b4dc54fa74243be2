// Stand-in for the Unity engine: AudioSource, AudioClip, AudioListener, Animation, AnimationClip, AnimationState
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	// Plays on the frame loop: stops by itself when a clip that does not loop has run its length.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time;
		public bool loop, playOnAwake = true;
		bool playing, paused;
		float delay, oneShot;
		public bool isPlaying => playing && !paused || oneShot > 0f;
		public void Play() => PlayDelayed(0f);
		public void PlayDelayed(float delay)
		{
			if (!live || clip == null) return;
			playing = true;
			paused = false;
			time = 0f;
			this.delay = delay;
		}
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { if (live && clip != null) oneShot = Mathf.Max(oneShot, clip.length); }
		public void Stop() { playing = paused = false; time = oneShot = 0f; }
		public void Pause() => paused = true;
		public void UnPause() => paused = false;
		internal override void Enable() { base.Enable(); if (playOnAwake && clip != null) Play(); }
		internal override void Disable() { base.Disable(); Stop(); }
		internal override void Tick()
		{
			float dt = Time.unscaledDeltaTime;
			oneShot -= dt;
			if (!playing || paused) return;
			if (delay > 0f) { delay -= dt; return; }
			time += dt;
			if (clip == null || time >= clip.length && !loop) Stop();
			else if (time >= clip.length && clip.length > 0f) time %= clip.length;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode;
		public AnimationClip() { }
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float time, speed = 1f;
		public bool enabled;
		public WrapMode wrapMode;
		public float length => clip.length;
		public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }
	}

	// Plays its clips for their length on the frame loop.
	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		List<AnimationState> states = new List<AnimationState>();
		public AnimationState this[string name] => State(name);
		AnimationState State(string name)
		{
			var s = states.Find(x => x.name == name);
			if (s == null && clip != null && clip.name == name) states.Add(s = new AnimationState { clip = clip, name = name, wrapMode = clip.wrapMode });
			return s;
		}
		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(x => x.name == newName);
			states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip.wrapMode });
		}
		public bool isPlaying => states.Exists(s => s.enabled);
		public bool IsPlaying(string name) => State(name)?.enabled == true;
		public bool Play() => clip != null && Play(clip.name);
		// As in Unity: the others stop; a state already playing does not rewind.
		public bool Play(string animation)
		{
			var s = State(animation);
			if (s == null) return false;
			foreach (var o in states) if (o != s) Halt(o);
			s.enabled = true;
			return true;
		}
		public void Stop() { foreach (var s in states) Halt(s); }
		public void Stop(string name) { var s = State(name); if (s != null) Halt(s); }
		static void Halt(AnimationState s) { s.enabled = false; s.time = 0f; }
		public IEnumerator GetEnumerator() { if (clip != null) State(clip.name); return states.ToArray().GetEnumerator(); }
		internal override void Enable() { base.Enable(); if (playAutomatically && clip != null) Play(); }
		internal override void Tick()
		{
			foreach (var s in states)
			{
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				var w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if ((w == WrapMode.Default || w == WrapMode.Once) && (s.time >= s.length || s.time < 0f)) Halt(s);
			}
		}
	}
}
