/*
 * Exercises the game's modal message window and the UI pieces built on it. These are the request
 * queue, captions, sizing, auto-close, the MessageBox and PanelCommonDialog wrappers, the
 * LoadingTransition fader and icons, and FadeObject's material fade. Each test queues work through
 * the public calls and then advances the engine with the base class's Run or Step. It reads
 * results from the window's fields, or from private state through reflection with Get. Because the
 * window's queue and shown flag are static, every test depends on the constructor clearing them
 * first.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SystemWindowTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each one and every
	/// test starts with nothing shown and nothing queued.
	/// </summary>
	public SystemWindowTests()
	{
		// SystemWindow's queue and flag are static and outlive EngineHost.Reset.
		typeof(SystemWindow).GetField("_onShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		typeof(SystemWindow).GetField("_windowList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	/// <summary>
	/// Returns null once the window has been destroyed, which is how the tests check that a window
	/// has closed.
	/// </summary>
	static SystemWindow Win() => AppMain.Instance.PanelManager.GetComponentInChildren<SystemWindow>();
	static bool OnShow => (bool)Get(typeof(SystemWindow), "_onShow");

	/// <summary>
	/// Sends the same OnClick message a tap would, then runs half a second so the closing window
	/// goes away and the next queued one can appear.
	/// </summary>
	static void Click(UIButton button)
	{
		button.gameObject.SendMessage("OnClick");
		Run(0.5f);
	}

	[Fact]
	public void SystemWindowShowsQueuedRequestsOneAfterAnotherAsModal()
	{
		// A collider under an object named BaseUI_Modal stands for the screen behind the window;
		// the tests expect it disabled while any window is up.
		Collider modal = new GameObject("Button").AddComponent<BoxCollider>();
		modal.transform.parent = new GameObject("BaseUI_Modal").transform;
		string got = "";
		// Both requests are queued before any frame runs, yet only one window exists; each
		// callback appends its tag and result, so a first OK gives "1True".
		SystemWindow.SetErrorWindow(ok => got += "1" + ok, "first", "OK", null);
		SystemWindow.SetErrorWindow(ok => got += "2" + ok, "second", "OK", null);
		Run(0.5f);
		Assert.Single(AppMain.Instance.PanelManager.GetComponentsInChildren<SystemWindow>());
		Assert.Equal("first\n", Win()._message.text);
		Assert.False(modal.enabled);

		Click(Win()._btnOK);
		Assert.Equal("1True", got);
		Assert.Equal("second\n", Win()._message.text);
		// The shown flag stays set between queued windows, and the modal collider is not
		// re-enabled until the last one closes.
		Assert.True(OnShow);
		Assert.False(modal.enabled);

		Click(Win()._btnOK);
		Assert.Equal("1True2True", got);
		Assert.Null(Win());
		Assert.False(OnShow);
		Assert.True(modal.enabled);
	}

	/// <summary>
	/// A null cancel caption still sets the default "Cancel" text but hides the button, as the
	/// second case shows.
	/// </summary>
	[Theory]
	[InlineData("YES", "NO", "YES", "NO")]
	[InlineData("Go", null, "Go", "Cancel")]
	public void CaptionsAreTheCallersOrDefault(string ok, string cancel, string okText, string cancelText)
	{
		SystemWindow.SetErrorWindow(null, "msg", ok, cancel);
		Run(0.5f);
		SystemWindow w = Win();
		Assert.Equal(okText, w._okMsg.text);
		Assert.Equal(cancelText, w._cancelMsg.text);
		Assert.True(w._btnOK.gameObject.activeInHierarchy);
		Assert.Equal(cancel != null, w._btnCancel.gameObject.activeInHierarchy);
		Assert.False(w._nullItems.gameObject.activeInHierarchy);
	}

	/// <summary>
	/// No Run is needed because the window is built during SetErrorWindow when nothing else is
	/// showing. A trailing newline is added only when missing, so the seven-line text stays
	/// unchanged. The base is 200 high for one line and grows to 220 for seven.
	/// </summary>
	[Theory]
	[InlineData("Error", "Error\n", 200f)]
	[InlineData("a\nb\nc\nd\ne\nf\ng\n", "a\nb\nc\nd\ne\nf\ng\n", 220f)]
	public void MessageEndsInNewlineAndBaseGrowsToText(string msg, string text, float baseHeight)
	{
		SystemWindow.SetErrorWindow(null, msg, "OK", null);
		Assert.Equal(text, Win()._message.text);
		Assert.Equal(baseHeight, Win()._base.transform.localScale.y);
	}

	/// <summary>
	/// With no OK caption the window has no buttons and its base collider is off. It closes itself
	/// after three seconds: it is still present at 2.9 and closed at 3.1. A callback, when given,
	/// receives true.
	/// </summary>
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void WithoutOkCaptionNoButtonsAndExecuteAfterThreeSeconds(bool withCallback)
	{
		bool? got = null;
		Collider modal = new GameObject("Button").AddComponent<BoxCollider>();
		modal.transform.parent = new GameObject("BaseUI_Modal").transform;
		SystemWindow.SetErrorWindow(withCallback ? ok => got = ok : null, "wait", null, null);
		SystemWindow w = Win();
		Assert.False(w._btnOK.gameObject.activeInHierarchy);
		Assert.False(w._btnCancel.gameObject.activeInHierarchy);
		Assert.True(w._nullItems.gameObject.activeInHierarchy);
		Assert.False(w._base.GetComponent<BoxCollider>().enabled);
		Run(2.9f);
		Assert.Null(got);
		Assert.True(w);
		Run(0.2f);
		Assert.Equal(withCallback ? true : null, got);
		// The asserts show the split: with a callback the window object and shown flag remain and
		// the modal collider stays off; without one the window is destroyed and input behind it
		// returns.
		Assert.Equal(withCallback, (bool)w);
		Assert.Equal(!withCallback, modal.enabled);
		Assert.Equal(withCallback, OnShow);
	}

	[Fact]
	public void MessageBoxOkAndYesNoShowThroughSystemWindow()
	{
		bool done = false;
		bool? answer = null;
		// OK puts the title and the text on separate lines and shows no cancel button; YES_NO
		// turns a cancel press into false.
		MessageBox.OK("Title", "text", () => done = true);
		Run(0.5f);
		Assert.Equal("Title\ntext\n", Win()._message.text);
		Assert.False(Win()._btnCancel.gameObject.activeInHierarchy);
		Click(Win()._btnOK);
		Assert.True(done);
		Assert.Null(Win());

		MessageBox.YES_NO("Q", "sure?", yes => answer = yes);
		Run(0.5f);
		Assert.Equal("YES", Win()._okMsg.text);
		Assert.Equal("NO", Win()._cancelMsg.text);
		Click(Win()._btnCancel);
		Assert.False(answer);
		Assert.Null(Win());
	}

	[Fact]
	public void CommonDialogPassesThePlayersChoice()
	{
		bool? got = null;
		// A null second argument still shows a cancel button. The callback set after the call
		// still receives the result of the click.
		PanelCommonDialog dialog = SystemUI.ShowCommonDialog("Saved", null);
		dialog.SetCallback(ok => got = ok);
		Run(0.5f);
		Assert.Equal("Saved\n", Win()._message.text);
		Assert.True(Win()._btnCancel.gameObject.activeInHierarchy);
		Click(Win()._btnOK);
		Assert.True(got);

		// The same dialog object is reused for a second question; the TWO window type gives it a
		// cancel button.
		dialog.show(PanelCommonDialog.EImageType.NONE, "Quit?", null, PanelCommonDialog.EWindowType.TWO).setUIEvent(ok => got = ok);
		Run(0.5f);
		Click(Win()._btnCancel);
		Assert.False(got);
		Assert.Null(Win());
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void CommonDialogUnloadAndHidePanelClose(bool unload)
	{
		PanelCommonDialog dialog = SystemUI.ShowCommonDialog("Wait", null);
		// Unloaded before it ever shows, this request must not appear once the first dialog
		// closes.
		SystemUI.ShowCommonDialog("Queued", null).unload();
		Run(0.5f);
		if (unload) dialog.unload(); else dialog.HidePanel();
		Run(0.5f);
		Assert.Null(Win());
		Assert.False(OnShow);
		// Unity's overloaded equality makes a destroyed dialog compare equal to null, so unload
		// destroys the dialog while HidePanel only deactivates it.
		Assert.Equal(unload, dialog == null);
		Assert.False(dialog && dialog.gameObject.activeSelf);
	}

	/// <summary>
	/// The object stays inactive while its fields are filled, so Awake is deferred until activation
	/// and already sees every reference.
	/// </summary>
	static LoadingTransition Transition()
	{
		GameObject go = new GameObject("LoadingTransition");
		go.SetActive(false);
		LoadingTransition lt = go.AddComponent<LoadingTransition>();
		lt._fader = new GameObject("Fader").AddComponent<UISprite>();
		lt._loadingIcon = new GameObject("Loading");
		lt._connectingIcon = new GameObject("Connecting");
		lt._touchPleaseIcon = new GameObject("TouchPlease");
		lt._touchBlock = new GameObject("TouchBlock").AddComponent<BoxCollider>();
		lt._nullPanel = new GameObject("NullPanel");
		go.SetActive(true);
		return lt;
	}

	[Fact]
	public void LoadingTransitionFadesInCallsActOnceAndFadesOut()
	{
		LoadingTransition lt = Transition();
		Assert.Equal(CommonDefine.SYS_FADER_DEPTH, lt._fader.depth);
		Assert.False(lt._loadingIcon.activeSelf || lt._connectingIcon.activeSelf || lt._touchPleaseIcon.activeSelf || lt._nullPanel.activeSelf);
		int acts = 0;
		// The action must run exactly once, at the moment the fader is fully opaque; after that
		// the fader fades back to zero and the state ends at Max.
		lt.ShowTransition(TransitionType.Normal, () => { acts++; Assert.Equal(1f, lt._fader.alpha); });
		Run(0.25f);
		Assert.InRange(lt._fader.alpha, 0.4f, 0.6f);
		Assert.Equal(0, acts);
		Run(0.3f);
		Assert.Equal(1, acts);
		Run(0.3f);
		Assert.InRange(lt._fader.alpha, 0.1f, 0.5f);
		Run(1f);
		Assert.Equal(1, acts);
		Assert.Equal(0f, lt._fader.alpha);
		Assert.Equal(LoadingTransition.TransitionState.Max, Get(lt, "_transitionState"));
	}

	[Theory]
	[InlineData(TransitionType.Normal, CommonDefine.TRANSITION_TIME_NORMAL)]
	[InlineData(TransitionType.Forced, CommonDefine.TRANSITION_TIME_QUICK)]
	[InlineData(TransitionType.Quick, CommonDefine.TRANSITION_TIME_QUICK)]
	public void TransitionTimeByTypeCountedWithCappedDeltaTime(TransitionType type, float time)
	{
		LoadingTransition lt = Transition();
		lt.ShowTransition(type, () => { });
		Assert.Equal(time, Get(lt, "_counterMax"));
		// One 1-second step raises alpha by LoadTime.DeltaTime over the duration, not 1 over the
		// duration, so the counter advances by that clamped delta rather than the raw step.
		EngineHost.Step(1f);
		Assert.Equal(LoadTime.DeltaTime / time, lt._fader.alpha, 4);
	}

	[Fact]
	public void LoadingTransitionIconsAndInputPanelFollowTheLastCall()
	{
		LoadingTransition lt = Transition();
		// The input-blocking panel follows whichever call came last, ShowConnecting's second
		// argument or the inverse of EnableInput's.
		lt.ShowConnecting(true, true);
		Assert.True(lt._connectingIcon.activeSelf && lt._nullPanel.activeSelf);
		lt.EnableInput(true);
		Assert.False(lt._nullPanel.activeSelf);
		lt.EnableInput(false);
		Assert.True(lt._nullPanel.activeSelf);
		lt.ShowConnecting(true, false);
		Assert.False(lt._nullPanel.activeSelf);
		lt.ShowLoading(true);
		lt.ShowTouchPlease(true);
		Assert.True(lt._loadingIcon.activeSelf && lt._touchPleaseIcon.activeSelf);
		lt.ShowLoading(false);
		lt.ShowTouchPlease(false);
		Assert.False(lt._loadingIcon.activeSelf || lt._touchPleaseIcon.activeSelf);
	}

	[Fact]
	public void FadeObjectFadesItsOwnMaterialsAndDiesAfterTenSecondsWhenAsked()
	{
		Material shared = new Material((Shader)null);
		GameObject go = new GameObject("Fade");
		go.SetActive(false);
		Renderer[] rs = { new GameObject("A").AddComponent<MeshRenderer>(), new GameObject("B").AddComponent<MeshRenderer>() };
		foreach (Renderer r in rs)
		{
			r.sharedMaterial = shared;
			r.transform.parent = go.transform;
		}
		FadeObject fade = go.AddComponent<FadeObject>();
		go.SetActive(true);
		go.transform.localPosition = new Vector3(1f, 2f, 3f);
		GameObject parent = new GameObject("Parent");
		// SetParent keeps the local x and y and replaces z with the given value, here 3 becoming
		// 5.
		fade.SetParent(parent, 5f);
		Assert.Same(parent.transform, go.transform.parent);
		Assert.Equal(new Vector3(1f, 2f, 5f), go.transform.localPosition);

		Run(5f);
		fade.FadeStart(1f, Color.red, Color.white, false);
		// FadeStart gives each renderer its own copy of the material, so the shared material keeps
		// its white.
		Assert.NotSame(rs[0].sharedMaterial, rs[1].sharedMaterial);
		Assert.All(rs, r => Assert.Equal(Color.red, r.sharedMaterial.color));
		Assert.Equal(Color.white, shared.color);
		Run(0.5f);
		// Halfway from red to white the green channel is near 0.5, because it rises from 0 to 1.
		Assert.InRange(rs[0].sharedMaterial.color.g, 0.4f, 0.6f);
		Run(11f);
		Assert.All(rs, r => Assert.Equal(Color.white, r.sharedMaterial.color));
		Assert.True(fade);

		// Asking for destruction removes the object about ten seconds after the fade starts: it is
		// still alive at 9.9 and gone at 10.2.
		fade.FadeStart(1f, Color.red, Color.white, true);
		Run(9.9f);
		Assert.True(fade);
		Run(0.3f);
		Assert.False(fade);
	}
}
