/*
 * Simulates the book's animations with a single countdown. Every Play method sets _flipTime,
 * Update counts it down, and when it reaches zero the pending finish callbacks run once and are
 * cleared. SetPage hands over a function that shows or hides the left pages, and it is called
 * again whenever the base position changes. A drag moves a fraction between 0 and 1 that shortens
 * the finishing flip, and PlayEvent holds work back until a running flip ends.
 */
using UnityEngine;
using System.Collections.Generic;

// オプション画面の本: ページめくりなどの演出を再生し、終わったらコールバックを呼ぶ
public class PanelBook : MonoBehaviour
{
	public enum PageFilpBasePosition
	{
		Left,
		Center,
		Right,
	}

	/// <summary>
	/// Every animation lasts 0.5 s, except a finishing flip, which only takes the part not yet
	/// dragged.
	/// </summary>
	private const float FLIP_TIME = 0.5f;		// 1回の演出の時間
	private const float AUTO_FLIP_SPEED = 30f;	// これより速いドラッグは最後までめくる

	public CoverTween _coverTween;

	private readonly List<System.Action> _finishCallbacks = new List<System.Action>();
	private System.Action<bool> _hideLeftPages;
	private EventState _roadEventState;
	private float _flipTime;
	private float _flipFraction;
	private Vector2 _finishTop;
	private Vector2 _finishBottom;

	public PageFilpBasePosition FlipBasePosition { get; private set; } = PageFilpBasePosition.Center;
	public bool IsActiveCurverTag { get; private set; } = true;
	public bool IsDramaFilpped { get; private set; }
	public bool IsFlipping { get { return _flipTime > 0f; } }

	void Update()
	{
		if (!IsFlipping) return;
		_flipTime -= Time.deltaTime;
		if (_flipTime > 0f) return;
		_flipTime = 0f;
		// The drag fraction goes back to zero, so the next drag starts fresh.
		_flipFraction = 0f;
		// Set as each flip ends: true only when a road event is stored and it is a drama scenario.
		IsDramaFilpped = _roadEventState != null && _roadEventState.scenarioType == (int)PanelScenario.ScenarioType.Drama;
		// Copied and cleared before running, so a callback that starts a new flip and adds
		// callbacks keeps them for that new flip.
		List<System.Action> callbacks = new List<System.Action>(_finishCallbacks);
		_finishCallbacks.Clear();
		foreach (System.Action callback in callbacks)
			callback();
	}

	public void SetFinishCallback(System.Action callback)
	{
		// Drops any pending callbacks, unlike AddFinishCallback.
		_finishCallbacks.Clear();
		_finishCallbacks.Add(callback);
	}

	public void AddFinishCallback(System.Action callback)
	{
		_finishCallbacks.Add(callback);
	}

	// 表示するページ: 左ページの出し入れを任せる
	public void SetPage(System.Action<bool> hideLeftPages)
	{
		_hideLeftPages = hideLeftPages;
		// The new function is called at once with the current state, which is true only when the
		// base is Right.
		hideLeftPages(FlipBasePosition == PageFilpBasePosition.Right);
	}

	public void HidePageLeft()
	{
		FlipBasePosition = PageFilpBasePosition.Right;
		if (_hideLeftPages != null) _hideLeftPages(true);
	}

	public void SetRoadScenarioEventState(EventState state)
	{
		_roadEventState = state;
	}

	public void PlayOpenBook()
	{
		FlipBasePosition = PageFilpBasePosition.Center;
		if (_hideLeftPages != null) _hideLeftPages(false);
		Flip(FLIP_TIME);
	}

	public void PlayCloseOption() { Flip(FLIP_TIME); }
	public void PlayFlipToHome() { Flip(FLIP_TIME); }
	public void PlayFadeInPage() { Flip(FLIP_TIME); }
	public void PlayFadeOutPage() { Flip(FLIP_TIME); }

	public void PlayFillPage(System.Action callback)
	{
		AddFinishCallback(callback);
		Flip(FLIP_TIME);
	}

	public CoverTween PlayFlipToCover(bool toCover)
	{
		// Returns the cover tween, or null when none is set, so the caller can attach a finish
		// callback.
		if (_coverTween != null) _coverTween.Play(toCover);
		return _coverTween;
	}

	// 演出中なら終わってから、でなければすぐにイベントを再生する
	public void PlayEvent(System.Action playEvent)
	{
		if (IsFlipping) AddFinishCallback(playEvent);
		else playEvent();
	}

	public void DeactiveCurveTag()
	{
		IsActiveCurverTag = false;
	}

	// 指のドラッグでページをめくる(左へ動かすと進む)
	public void SetFlipFraction(Vector2 fingerPos, Vector2 delta)
	{
		// Moving left raises the fraction: a 108-pixel left drag on a 1080-pixel-wide screen adds
		// 0.1, kept within 0 to 1.
		_flipFraction = Mathf.Clamp(_flipFraction - delta.x / Screen.width, 0f, 1f);
	}

	public bool IsAutoFlip(Vector2 delta)
	{
		// Finishes on its own when one step moved more than 30 units sideways or the page is past
		// halfway.
		return Mathf.Abs(delta.x) > AUTO_FLIP_SPEED || _flipFraction > 0.5f;
	}

	public void FinishMousePosition(Vector2 top, Vector2 bottom)
	{
		_finishTop = top;
		_finishBottom = bottom;
	}

	// めくりかけのページを最後までめくる
	public void FlipFinishPage()
	{
		// With a fraction of 0.8, the remaining flip takes (1 - 0.8) × 0.5 = 0.1 s.
		Flip((1f - _flipFraction) * FLIP_TIME);
	}

	private void Flip(float time)
	{
		// The 0.01 s floor keeps IsFlipping true briefly, so even a fully dragged page still ends
		// through Update and runs its callbacks.
		_flipTime = Mathf.Max(time, 0.01f);
	}
}
