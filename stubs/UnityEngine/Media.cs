// Stand-in for the Unity engine: AudioSource, AudioClip, AudioListener, Animation, AnimationClip, AnimationState

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioListener : Behaviour { }

	// Plays on the frame loop: stops by itself when a clip that does not loop has run its length.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, time;
		public bool loop;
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
		// As in Unity, a one-shot plays at volume times volumeScale; the last such volume is kept.
		public float oneShotVolume { get; private set; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { if (live && clip != null) { oneShot = Mathf.Max(oneShot, clip.length); oneShotVolume = volume * volumeScale; } }
		public void Stop() { playing = paused = false; time = oneShot = 0f; }
		public void Pause() => paused = true;
		// Unity's playOnAwake: a clip set beforehand plays when the source is enabled.
		internal override void Enable() { base.Enable(); if (clip != null) Play(); }
		internal override void Disable() { base.Disable(); Stop(); }
		internal override void Tick()
		{
			float dt = Time.deltaTime;
			oneShot -= dt;
			if (!playing || paused) return;
			if (delay > 0f) { delay -= dt; return; }
			time += dt;
			if (clip == null || time >= clip.length && !loop) Stop();
			else if (time >= clip.length && clip.length > 0f) time %= clip.length;
		}
	}

	public class AnimationClip : Object
	{
		public float length { get; }
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState { }

	// Plays its clip for the clip's length on the frame loop; as in Unity, playing again does not rewind.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		float time;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying |= clip != null;
		// Unity's playAutomatically: the clip starts when the animation is enabled.
		internal override void Enable() { base.Enable(); Play(); }
		internal override void Tick()
		{
			if (isPlaying && (time += Time.deltaTime) >= clip.length) { isPlaying = false; time = 0f; }
		}
	}
}
