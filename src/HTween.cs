/*
 * Moves a transform through a list of keys over a set duration. Start creates a separate Runner
 * object and applies the first key at once. Each Update then advances the time, interpolates, and
 * destroys the runner once the duration has passed. Only the "position" property is applied, and
 * it is written to localPosition.
 */
using UnityEngine;
using System.Collections.Generic;

// トランスフォームの値をキーの間で時間補間する簡易トゥイーン
public static class HTween
{
	public class Track
	{
		public string property;
		public List<Vector3> keys;
		public float duration;

		public Track(string property, List<Vector3> keys, float duration)
		{
			this.property = property;
			this.keys = keys;
			this.duration = duration;
		}
	}

	public class Runner : MonoBehaviour
	{
		public Track track;
		public Transform target;
		private float _time;

		void Update()
		{
			_time += Time.deltaTime;
			Apply(Mathf.Clamp01(_time / track.duration));
			// The Apply just before this used rate 1, so the last key stays set.
			if (_time >= track.duration) Destroy(gameObject);
		}

		public void Apply(float rate)
		{
			// The rate is spread over the segments: with 3 keys and rate 0.75, pos is 1.5, so the
			// value lies halfway between keys 1 and 2.
			float pos = rate * (track.keys.Count - 1);
			// Capping i at Count-2 makes rate 1 land on the last key; a track needs at least two
			// keys.
			int i = Mathf.Min((int)pos, track.keys.Count - 2);
			Vector3 value = Vector3.Lerp(track.keys[i], track.keys[i + 1], pos - i);
			if (track.property == "position") target.localPosition = value;
		}
	}

	public static void Start(Transform target, Track track)
	{
		// 対象が非アクティブでも進むよう専用オブジェクトで動かす
		Runner runner = new GameObject("HTween").AddComponent<Runner>();
		runner.target = target;
		runner.track = track;
		runner.Apply(0f);
	}
}
