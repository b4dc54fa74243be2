// Stand-in for NGUI: UITweener and the position, colour and rotation tweens, played on the frame loop.
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	public Direction playDirection = Direction.Forward;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor;
	bool mStarted;
	float mWait;

	// A tween plays while it is enabled: the delay once per start, then duration seconds to its end.
	protected void Update()
	{
		float dt = Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mWait = delay;
		}
		if (mWait > 0f)
		{
			mWait -= dt;
			if (mWait > 0f) return;
			dt = -mWait;
		}
		// Each play ends after a single pass because this stub has no style setting, whereas
		// NGUI's Loop and PingPong styles keep the tween running.
		bool forward = playDirection != Direction.Reverse;
		float step = duration > 0f ? dt / duration : 1f;
		mFactor = Mathf.Clamp01(mFactor + (forward ? step : -step));
		bool done = forward ? mFactor >= 1f : mFactor <= 0f;
		Sample(mFactor, done);
		if (done)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	protected void OnDisable()
	{
		mStarted = false;
	}

	public void Sample(float factor, bool isFinished)
	{
		// The factor is used as it is, a straight line; NGUI's UITweener shapes it by its method
		// and animationCurve.
		mFactor = Mathf.Clamp01(factor);
		OnUpdate(mFactor, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void Play(bool forward)
	{
		playDirection = forward ? Direction.Forward : Direction.Reverse;
		enabled = true;
	}

	public void PlayTween(bool forward) { Play(forward); }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void ResetToBeginning()
	{
		mStarted = false;
		Sample(playDirection == Direction.Reverse ? 1f : 0f, false);
	}

	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor, bool isFinished) { GetComponent<UIWidget>().color = from * (1f - factor) + to * factor; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished) { transform.localRotation = Quaternion.Euler(from * (1f - factor) + to * factor); }
}
