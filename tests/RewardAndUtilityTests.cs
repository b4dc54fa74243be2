/*
 * Checks ATOMUtil.CheckReward end to end: a card touch and a code scan lead to ApolloService's
 * result, then to the SystemWindow message, then to the answer handed to the caller. It also
 * checks several battle GUI effects, ServerProvider, AotSafe, GZip and CharaInfo. Scan sets up the
 * touched card, the scanned code and the registered result in one call. Shown reads the message of
 * the window under the PanelManager, or null when there is none, and Press clicks one of its
 * buttons. xUnit disposes each test's instance afterwards, so Dispose clears the static state of
 * the Apollo classes and of SystemWindow between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ApolloReward;
using MiniJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RewardAndUtilityTests : GameTest, IDisposable
{
	/// <summary>
	/// Every registration uses Jan; shown messages end with a newline, so Err and the expected
	/// texts add one.
	/// </summary>
	const string Jan = "4901234567894", Err = CommonStrings.SV_ERR_REWARD + "\n";

	// Static state of the game and the Apollo stand-ins that outlives EngineHost.Reset.
	public void Dispose()
	{
		ApolloService.Clear();
		ApolloFelica.Touch(null);
		ApolloJanCode.Scan(null);
		// SystemWindow's _onShow flag and _windowList queue are static, so a window left shown or
		// queued by one test would carry into the next; the queue may not exist yet.
		typeof(SystemWindow).GetField("_onShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		((Queue)Get(typeof(SystemWindow), "_windowList"))?.Clear();
	}

	/// <summary>
	/// GetField with these flags finds private fields declared on the object's own type, not on its
	/// base classes.
	/// </summary>
	static void Set(object o, string field, object v) => o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

	static PanelCommonDialog Dialog() => new GameObject("Dialog").AddComponent<PanelCommonDialog>();

	static SystemWindow Window() => AppMain.Instance.PanelManager.GetComponentInChildren<SystemWindow>();

	static string Shown() => Window() == null ? null : ((UILabel)Get(Window(), "_message")).text;

	/// <summary>
	/// Buttons are private fields named _btn plus the button name, such as _btnOK.
	/// </summary>
	static void Press(string button) => ((UIButton)Get(Window(), "_btn" + button)).SendMessage("OnClick");

	/// <summary>
	/// A null card means no card was touched, and a code other than Jan has no result registered
	/// for it.
	/// </summary>
	static void Scan(string card, string code, DP_RESULT result, string message, int stock)
	{
		ApolloFelica.Touch(card);
		ApolloJanCode.Scan(code);
		ApolloService.Register(Jan, result, message, stock);
	}

	[Fact]
	public void CheckRewardTakesTheRewardShowsTheDialogAndThePressAnswersTheCaller()
	{
		// A completed result with one in stock: the reward is taken at once, so a second request
		// for Jan fails, and the window waits for OK before answering true.
		Scan("0101", Jan, DP_RESULT.COMPLATE, null, 1);
		List<bool> answers = new List<bool>();
		PanelCommonDialog dlg = Dialog();
		ATOMUtil.CheckReward(dlg, answers.Add);
		Assert.Equal(CommonStrings.SV_REWARD_RECEIVED + "\n", Shown());
		Assert.False(ApolloService.RequestReward(Jan));
		Press("OK");
		Assert.Equal(new[] { true }, answers);
		Run(1f);
		// Unity's == reports a destroyed object as null, so this shows the press unloaded the
		// dialog.
		Assert.True(dlg == null);
		Assert.Null(Window());
	}

	/// <summary>
	/// A completed result with no stock, a missing card or an unknown code shows Err, and an alert
	/// shows the registered message; accepted and disabled results show nothing and answer true
	/// straight away. While a window is open the caller gets no answer until a press.
	/// </summary>
	[Theory]
	[InlineData("0101", Jan, DP_RESULT.COMPLATE, 0, Err)]
	[InlineData("0101", Jan, DP_RESULT.Information_Alert, 0, "Closed\n")]
	[InlineData("0101", Jan, DP_RESULT.Information_Accepted, 0, null)]
	[InlineData("0101", Jan, DP_RESULT.Information_Disabled, 0, null)]
	[InlineData(null, Jan, DP_RESULT.Information_Accepted, 0, Err)]
	[InlineData("0101", "4901234567890", DP_RESULT.Information_Accepted, 0, Err)]
	public void CheckRewardAnswersEachResultFamily(string card, string code, DP_RESULT result, int stock, string shown)
	{
		Scan(card, code, result, "Closed", stock);
		List<bool> answers = new List<bool>();
		ATOMUtil.CheckReward(Dialog(), answers.Add);
		Assert.Equal(shown, Shown());
		Assert.Equal(shown == null ? new[] { true } : new bool[0], answers);
	}

	[Fact]
	public void APressUnloadsItsDialogAndHandsItsAnswerToItsOwnCallback()
	{
		Scan("0101", Jan, DP_RESULT.Information_Alert, "First", 0);
		List<bool> first = new List<bool>(), second = new List<bool>();
		PanelCommonDialog a = Dialog(), b = Dialog();
		ATOMUtil.CheckReward(a, first.Add);
		// The second call meets a new message, and its window waits behind the first.
		ApolloService.Register(Jan, DP_RESULT.Information_Alert, "Second", 0);
		ATOMUtil.CheckReward(b, second.Add);
		// Cancel answers false to the first callback only and unloads only the first dialog, and
		// the second window then takes its place.
		Press("Cancel");
		Run(1f);
		Assert.Equal(new[] { false }, first);
		Assert.Empty(second);
		Assert.True(a == null && b != null);
		Assert.Equal("Second\n", Shown());
	}

	[Theory]
	[InlineData(TxtDamage.eIconType.Fire, "skill_00_1")]
	[InlineData(TxtDamage.eIconType.Ice, "skill_01_0")]
	public void TxtDamageShowsUnderBattleGuiRisesShrinksAndGoes(TxtDamage.eIconType icon, string sprite)
	{
		// The root is scaled by half, so the world scale checked after Show includes that factor.
		GameObject gui = new GameObject("BattleGUI");
		gui.transform.parent = new GameObject(Config.UI_NAME_ROOT).transform;
		gui.transform.parent.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		GameObject go = new GameObject("TxtDamage");
		TxtDamage txt = go.AddComponent<TxtDamage>();
		txt._damageTxt = go.AddComponent<UILabel>();
		txt._iconSprite = new GameObject("Icon").AddComponent<UISprite>();
		txt._iconSprite.enabled = false;
		txt._dispTime = 1f;
		txt.SetDamageTxt("1234", Color.red, 2f, TxtDamage.eMoveType.Normal, icon);
		Assert.Equal(("1234", Color.red, 2f), (txt._damageTxt.text, txt._damageTxt.color, (float)Get(txt, "_scale")));
		Assert.True(txt._iconSprite.enabled);
		Assert.Equal(sprite, txt._iconSprite.spriteName);
		txt.Show(new Vector3(1f, 2f, 0f));
		// Show moves the text under the object named BattleGUI and keeps the given world position.
		Assert.Same(gui.transform, go.transform.parent);
		Assert.Equal(new Vector3(1f, 2f, 0f), go.transform.position);
		// A world scale of 0.1 under the 0.5 root means a local scale of 0.2 right after Show.
		Assert.Equal(0.1f, go.transform.lossyScale.x, 4);
		Run(0.45f, 0.1f);
		// After 0.45 seconds the text has risen to y = 24 and grown to a local scale of 2.6; by
		// 1.2 seconds, past _dispTime, it is destroyed.
		Assert.Equal(24f, go.transform.localPosition.y, 3);
		Assert.Equal(2.6f, go.transform.localScale.x, 3);
		Run(0.75f, 0.1f);
		Assert.True(go == null);
	}

	[Theory]
	[InlineData(true, "icon_treasure_gold")]
	[InlineData(false, Config.TREASURE_DEFAULT_ICON)]
	public void TreasureIconWaitsHiddenThenFliesToItsTargetAndGoes(bool raid, string sprite)
	{
		GameObject go = new GameObject("TreasureIcon");
		go.transform.parent = new GameObject("BattleGUI").transform;
		go.AddComponent<Animation>().clip = new AnimationClip("get", 2f);
		TreasureIcon icon = go.AddComponent<TreasureIcon>();
		icon._iconSprite = new GameObject("Icon").AddComponent<UISprite>();
		icon._iconSprite.transform.parent = go.transform;
		// With raid set the gold icon is used, otherwise Config.TREASURE_DEFAULT_ICON; either way
		// the sprite stays hidden for now.
		icon.SetIcon(new Vector3(3f, 4f, 0f), TreasureType.Gold, raid);
		Assert.Equal(sprite, icon._iconSprite.spriteName);
		Assert.False(icon._iconSprite.enabled);
		// The sprite is still hidden at 0.15 seconds; at 0.25, past the 0.2-second wait, it shows
		// and the get animation plays.
		icon.SetWaitTime(0.2f);
		Run(0.15f, 0.1f);
		Assert.False(icon._iconSprite.enabled);
		EngineHost.Step(0.1f);
		Assert.True(icon._iconSprite.enabled && go.GetComponent<Animation>().isPlaying);
		Vector3 target = new Vector3(-6f, 2f, 0f);
		icon.MoveTo(target);
		// Within 0.45 seconds the icon is within 1 unit of the target, scaled down to about 0.55
		// to 0.58 and turned about z; 0.45 seconds later it is gone.
		Run(0.45f, 0.1f);
		Assert.True(Vector3.Distance(go.transform.position, target) < 1f);
		Assert.InRange(go.transform.localScale.x, 0.55f, 0.58f);
		Assert.True(go.transform.eulerAngles.z > 0f);
		Run(0.45f, 0.1f);
		Assert.True(go == null);
	}

	[Fact]
	public void StatusMessageMovesUnderCameraFrontOnceItsAnimationStops()
	{
		GameObject front = new GameObject(Config.UI_NAME_CAMERA_FRONT) { layer = 9 };
		GameObject other = new GameObject("Other");
		other.transform.parent = front.transform;
		GameObject go = new GameObject("StatusMessage");
		Animation anim = go.AddComponent<Animation>();
		anim.clip = new AnimationClip("pop", 0.5f);
		anim.Play();
		go.AddComponent<StatusMessage>().Show(new Vector3(5f, 6f, 0f));
		Assert.Equal(new Vector3(5f, 6f, 0f), go.transform.localPosition);
		// At 0.35 seconds the 0.5-second clip is still running, the message has no parent and the
		// front's other child is still on layer 0. After the clip ends the message is destroyed
		// and that child has taken the front's layer 9.
		Run(0.35f, 0.1f);
		Assert.True(go != null && go.transform.parent == null && other.layer == 0);
		Run(0.25f, 0.1f);
		Assert.True(go == null);
		Assert.Equal(9, other.layer);
	}

	[Fact]
	public void ServerProviderRebuildsItsRootsAndOutlivesSceneLoadsAsDoesExceptionHandler()
	{
		ServerProvider sp = new GameObject("Clone").AddComponent<ServerProvider>();
		ExceptionHandler eh = new GameObject("ExceptionHandler").AddComponent<ExceptionHandler>();
		GameObject plain = new GameObject("Plain");
		// The trailing slash is trimmed so that each derived path has exactly one separator after
		// the root.
		string root = ((string)Get(sp, "strMockURL")).TrimEnd('/');
		Assert.Contains("#--ServerProvider_strContentsRoot:" + root + "/#", sp.Xdebug);
		Assert.Equal(root + "/" + CommonDefine.DELIVER_FILES_DIRECTORY, Get(sp, "strFilesPathRoot"));
		Assert.Equal(root + "/" + CommonDefine.SUMMARY_INFO_DIRECTORY, Get(sp, "strSumPathRoot"));
		Assert.Equal("ServerProvider", sp.name);
		EngineHost.Step(0.1f);
		// After another scene loads, both components survive but the plain object does not.
		SceneManager.LoadScene("Title");
		Assert.True(sp && eh);
		Assert.True(plain == null);
	}

	[Fact]
	public void ReleaseDownload2ThrowsOnAnEmptyListAndReleasesOnlyTheHead()
	{
		ServerProvider sp = new GameObject("SP").AddComponent<ServerProvider>();
		// An empty list throws instead of doing nothing.
		Assert.Throws<ArgumentOutOfRangeException>(() => sp.releaseDownload2(3));
		List<DownloadInfo> list = (List<DownloadInfo>)Get(sp, "DownloadList");
		list.Add(new DownloadInfo { index = 3 });
		list.Add(new DownloadInfo { index = 4 });
		// Index 4 is not at the head, so nothing is released; 3 is at the head, and only it is
		// removed.
		sp.releaseDownload2(4);
		Assert.Equal(2, list.Count);
		sp.releaseDownload2(3);
		Assert.Equal(new[] { 4 }, list.ConvertAll(d => d.index));
	}

	[Fact]
	public void AotSafeForEachCastsEachItemAndGZipKeepsTheArray()
	{
		List<string> seen = new List<string>();
		AotSafe.ForEach<string>(new ArrayList { "a", "b" }, seen.Add);
		Assert.Equal(new[] { "a", "b" }, seen);
		byte[] data = { 1, 2, 3 };
		// Compress then Decompress returns the same array instance, not an equal copy.
		Assert.Same(data, GZip.Decompress(GZip.Compress(data)));
	}

	[Fact]
	public void AotSafeForEachRejectsWrongItemsAndNonEnumerables()
	{
		// A boxed long cannot be unboxed as int, so the cast fails; null and a plain int are not
		// enumerable and throw InvalidOperationException.
		Assert.Throws<InvalidCastException>(() => AotSafe.ForEach<int>(new List<object> { 1L }, i => { }));
		Assert.Throws<InvalidOperationException>(() => AotSafe.ForEach<int>(null, i => { }));
		Assert.Throws<InvalidOperationException>(() => AotSafe.ForEach<int>(5, i => { }));
	}

	[Fact]
	public void CharaInfoTurnsTheLoadedModelOnlyWhileRotationIsOn()
	{
		CharaInfo info = new GameObject("CharaInfo").AddComponent<CharaInfo>();
		GameObject model = new GameObject("Model");
		Set(info, "_charaModel", model);
		Set(info, "_rotAngle", 90f);
		Set(info, "_rotDirection", -1);
		Set(info, "_rotateCharacter", true);
		Run(0.95f, 0.1f);
		// With angle 90 and direction -1, about a second of frames leaves the model at -90
		// degrees, which Unity reports as 270.
		Assert.Equal(270f, model.transform.eulerAngles.y, 1);
		Set(info, "_rotateCharacter", false);
		// With rotation off the model keeps its angle.
		Run(0.5f);
		Assert.Equal(270f, model.transform.eulerAngles.y, 1);
	}
}
