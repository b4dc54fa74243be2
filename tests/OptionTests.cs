/*
 * Loads the option scene and drives SeqOption and its PanelOption through clicks. This covers
 * every menu entry, the back and map buttons, the sound page, name change, the download and ID
 * pages, the web links and the static scenario state of SeqOption. Option loads the scene and
 * steps one 0.1 s frame. Tests then click with Select or Click, confirm dialogs with Answer and
 * read results through Shown, Played, Panel and AssertEvent. Static state is reset by Dispose,
 * which the constructor also calls, so each test starts from it whatever an earlier test left.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OptionTests : GameTest, IDisposable
{
	/// <summary>
	/// Captured once for the class, before any test changes the host, so Dispose can restore it.
	/// </summary>
	static readonly string Host = GameServer.Host;
	GameObject _root;
	SeqOption _seq;
	PanelOption _opt;

	public OptionTests()
	{
		Dispose();
		EngineHost.AddResource(string.Format(ResourceName.UISE_PATH, 3), new AudioClip("se", 1f));
	}

	// Static state of the game and the stand-ins that outlives EngineHost.Reset.
	public void Dispose()
	{
		Set(typeof(SystemWindow), "_onShow", false);
		Set(typeof(SystemWindow), "_windowList", null);
		Set(typeof(AppInformation), "_paid", false);
		NebulaUtility.onPanelDownloadBack = NebulaUtility.onPanelDownloadCLose = null;
		// A web view left open is closed and the list of opened URLs emptied.
		if (WebView.IsOpen) WebView.Close(false);
		WebView.OpenedUrls.Clear();
		NebulaUtility.IsMaintenance = NebulaUtility.IsPostPurchaseProcessingDone = false;
		NebulaUtility.ResetHavePurchaseDataList();
		GameServer.Host = Host;
		// Remote URLs are rebuilt after the host is restored, since they follow the host in use
		// when loaded.
		pjBASE._inst.LoadRemoteUrls();
		SeqOption.EffectingInitialScenario = false;
		SeqOption.ClearStaticValues();
		typeof(SeqMyRoom).GetProperty("NeedRefresh").SetValue(null, false);
		GameSection.InitializeOnChangeAccount();
		DataStorage.BottomSceneStayData = null;
		ModalWindow.IsMaking = false;
		SystemUI.SetDisplayTag(0);
		// Full volume in the order BGM, SE, voice, the order in which the sound page's sliders
		// read.
		SoundManager.AudioSetting = new float[] { 1f, 1f, 1f };
	}

	static void Set(object target, string name, object value)
	{
		Type t = target as Type ?? target.GetType();
		// Unlike Get, this makes a single lookup on the type and leaves public fields out of the
		// flags.
		t.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).SetValue(target is Type ? null : target, value);
	}

	// The option scene as the host loads it (kept across scene changes); its first frame starts SeqOption.
	void Option()
	{
		_seq = OptionScene.Load();
		_root = _seq.transform.parent.gameObject;
		UnityEngine.Object.DontDestroyOnLoad(_root);
		EngineHost.Step(0.1f);
		_opt = _root.transform.GetComponentInChildren<PanelOption>();
	}

	// The player's click on a menu, a button.
	void Select(string menu) => Array.Find(_opt._objMenus, m => m.name == menu).SendMessage("OnClick");
	static void Click(Component button) => button.SendMessage("OnClick");

	T Panel<T>(string field) => (T)Get(_opt, field);

	// Whether a UI sound played since the last look.
	static bool Played()
	{
		// The UI sound plays on the AudioSource beside the AudioListener; stopping it makes the
		// next call report only sounds played since, and having no source yet means no sound.
		AudioSource s = UnityEngine.Object.FindObjectOfType<AudioListener>().GetComponent<AudioSource>();
		bool played = s != null && s.isPlaying;
		s?.Stop();
		return played;
	}

	static SystemWindow Win() => AppMain.Instance.PanelManager.GetComponentInChildren<SystemWindow>();
	static string Shown() => Win()?._message.text.TrimEnd();

	static void Answer(bool ok)
	{
		(ok ? Win()._btnOK : Win()._btnCancel).SendMessage("OnClick");
		Run(0.5f);
	}

	static void AssertEvent(object target, string method)
	{
		// The section's event data is the delegate GameSection.StayEvent runs, so its target and
		// method name identify which page handles back.
		Delegate d = (Delegate)GameSection.GetEventData();
		Assert.Same(target, d.Target);
		Assert.Equal(method, d.Method.Name);
	}

	static void Paid(NebulaUtility.NebulaCodeReson saved)
	{
		Set(typeof(AppInformation), "_paid", true);
		SystemSaveManager.SetInt32(PrefKey.NebulaCodeReson, (int)saved);
	}

	[Fact]
	public void TheSceneStartsThePanelFromItsViewWithTheMenusAndLeftPagesCreatesTheScenarioPanelAndTransfersTheSection()
	{
		DataStorage stay = new DataStorage();
		// The transfer data names OPTION and carries stay data, which the scene moves to
		// BottomSceneStayData while making OPTION the current section.
		GameSection.SetEventData(new EventState { transferSceneName = "OPTION", transferStayData = stay });
		Option();
		Assert.All(_opt._objMenus, m => Assert.True(m.activeSelf));
		Assert.All(_opt._menuFrame, f => Assert.Equal(Get(_opt, "_normalFrame"), f.spriteName));
		Assert.True(_opt._nullLeftPages.activeSelf);
		// The panel sits under the book contents node, and the created PanelScenario's tween
		// reports BringInOption to SeqOption.
		Assert.Same(_seq._nullBookContents.transform, _opt.transform.parent);
		CommonTween ct = _root.transform.FindChild("PanelScenario").GetComponent<CommonTween>();
		Assert.Same(_seq.gameObject, Get(ct, "_receiver"));
		Assert.Equal("BringInOption", Get(ct, "_message"));
		Assert.Equal("OPTION", GameSection.CurrentSection);
		Assert.Same(stay, DataStorage.BottomSceneStayData);
	}

	[Fact]
	public void ScenarioShowsOrInitialisesItsPanelWhoseBackHidesIt()
	{
		Option();
		Select("Scenario");
		Assert.True(Played());
		// The selected menu's frame changes to the selected sprite; StayEvent, the back event,
		// hides the scenario top again.
		Assert.Equal(Get(_opt, "_selFrame"), _opt._menuFrame[0].spriteName);
		PanelScenarioTop top = Panel<PanelScenarioTop>("_panelScenarioMenu");
		Assert.True(top.gameObject.activeSelf);
		GameSection.StayEvent();
		Assert.False(top.gameObject.activeSelf);
		// With the scenario marked ready, selecting shows the top again and clears the ready flag.
		_opt.SetScenarioReady();
		Select("Scenario");
		Assert.True(top.gameObject.activeSelf);
		Assert.False((bool)Get(_opt, "_isScenarioReady"));
		AssertEvent(top, "Back");
	}

	[Fact]
	public void CharaListSetsUpTheItemListOnceAndItsBackLeavesTheOption()
	{
		Option();
		Select("CharaList");
		PanelItemList list = Panel<PanelItemList>("_panelItemList");
		Assert.True(list.gameObject.activeSelf);
		// The list is set up for position changes from the option, and a second selection reuses
		// the same list.
		Assert.Same(PartyManager.GetPartyManager(), list.PartyManager);
		Assert.Equal(PartyManager.ListType.PositionModify, list.ListType);
		Assert.Equal(PanelItemList.FROM.OPTION, list.From);
		Played();
		list.OnClickBack();
		Assert.True(Played());
		Select("CharaList");
		Assert.Same(list, Panel<PanelItemList>("_panelItemList"));
	}

	[Fact]
	public void ItemListAndTitleShowACommonDialog()
	{
		Option();
		Select("ItemList");
		Assert.Equal("Not yet Support", Shown());
		Answer(true);
		Select("Title");
		Assert.Equal("Title", Shown());
	}

	[Theory]
	[InlineData(null, GameServer.VOICE_DEFAULT)]
	[InlineData(0, GameServer.VOICE_SUB)]
	public void SoundPageShowsTheSettingsItsSlidersApplyAndLeavingSendsTheSavedVoice(int? saved, int voice)
	{
		BgmPlayer bgm = new GameObject("Bgm").AddComponent<BgmPlayer>();
		bgm.audioMain = bgm.gameObject.AddComponent<AudioSource>();
		bgm.audioIntro = bgm.gameObject.AddComponent<AudioSource>();
		if (saved != null) SystemSaveManager.SetInt32("IsDefaultVoice", saved.Value);
		SoundManager.AudioSetting = new float[] { 0.5f, 0.25f, 1f };
		Option();
		Select("SoundSetting");
		PanelSoundSetting page = Panel<PanelSoundSetting>("_panelSoundSetting");
		AssertEvent(page, "SaveSetting");
		Assert.Equal(new[] { 0.5f, 0.25f, 1f }, new[] { page._volBGM.sliderValue, page._volSE.sliderValue, page._volVoice.sliderValue });
		// Labels show the slider as a percentage, so 0.25 reads "25".
		Assert.Equal(new[] { "50", "25", "100" }, new[] { page._volBGMLabel.text, page._volSELabel.text, page._volVoiceLabel.text });
		Assert.Equal(saved == null, page._checkDefaultVoice.activeCheckbox);
		Assert.Equal(saved != null, page._checkSubVoice.activeCheckbox);
		page._volBGM.sliderValue = 0.25f;
		page._volVoice.sliderValue = 0.75f;
		Assert.Equal("25", page._volBGMLabel.text);
		// Moving the BGM slider sets the main BGM source to 0.25 times the player's volume at
		// once.
		Assert.Equal(0.25f * bgm.Volume, bgm.audioMain.volume, 3);
		// Back acts only once the book has opened for about half a second; it then sends the voice
		// and saves the slider values.
		Run(0.5f);
		Click(_seq._btnBack);
		Run(0.1f);
		Assert.Equal(voice, GameServer.VoiceChara);
		Assert.Equal(new[] { 0.25f, 0.25f, 0.75f }, SoundManager.AudioSetting);
	}

	[Fact]
	public void OfficialWebAndCsServiceOpenTheWebView()
	{
		Option();
		Select("OfficialWeb");
		Assert.Equal(Host + WEB_LINK.GALVITIA, WebView.CurrentUrl);
		GameSection.StayEvent();
		Assert.False(WebView.IsOpen);
		Select("CS_Service");
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
	}

	[Fact]
	public void NameChangeSendsTheNameAndOnSuccessSavesItAndRefreshesMyRoom()
	{
		Option();
		GameObject msg = new GameObject("MessageWindow", typeof(MessageWindow));
		_opt._inputUserName.value = "Alice\n";
		// Submitting drops the trailing newline from the name.
		_opt._inputUserName.Submit();
		Select("NameChange");
		// The change button is disabled while the request is out.
		Assert.False(_opt._btnChangeName.isEnabled);
		EngineHost.Step(0.1f);
		// After one frame, GameServer's user data holds a single space as hero_name. The name is
		// stored in DbUser and the saved user file, MyRoom is flagged to refresh and the
		// MessageWindow is destroyed.
		Assert.Equal(" ", GameServer.UserData.hero_name);
		Assert.Equal("Alice", GameSection.DbUser.name);
		Assert.Equal("Alice", File.ReadAllText(Application.persistentDataPath + "/save/load/user"));
		Assert.True(SeqMyRoom.NeedRefresh);
		Assert.True(msg == null);
		Assert.Equal("NicknameChange_Success", Shown());
		Answer(true);
		Assert.False(_opt._btnChangeName.isEnabled);
	}

	[Theory]
	[InlineData(true, "Alice", "_01")]
	[InlineData(false, "ABCDEFG", "_02")]
	public void NameChangeRefusesAnEmptySelectedHeroOrABadLengthName(bool heroSelected, string name, string dialog)
	{
		Option();
		_opt._inputHeroName.selected = heroSelected;
		_opt._inputUserName.value = name;
		Select("NameChange");
		EngineHost.Step(0.1f);
		Assert.Equal("InvalidNickname_Dialog_Content" + dialog, Shown());
		Assert.Null(GameServer.UserData);
	}

	[Fact]
	public void NameChangeRefusedByTheServerSaysSoAndEnablesTheButtonAgain()
	{
		Option();
		// With the server in maintenance the name is refused with dialog _02, and the button is
		// enabled again only once the dialog is answered.
		GameServer.Maintenance = true;
		_opt._inputUserName.value = "Bob";
		Select("NameChange");
		EngineHost.Step(0.1f);
		Assert.Equal("InvalidNickname_Dialog_Content_02", Shown());
		Assert.False(_opt._btnChangeName.isEnabled);
		Answer(true);
		Assert.True(_opt._btnChangeName.isEnabled);
		Assert.Null(Win());
	}

	[Fact]
	public void DownloadShowsItsPageWhoseClickOpensThePurchaseWebViewWhileUnpaid()
	{
		Option();
		Select("Download");
		PanelDownload page = Panel<PanelDownload>("_panelDownload");
		Assert.True(page.gameObject.activeSelf);
		AssertEvent(page, "Back");
		Click(page.transform.FindChild("Button"));
		// Unpaid, the page button opens the nebula/ purchase page; closing it with true plays a
		// sound and keeps the page, with no post-purchase work done.
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
		Played();
		WebView.Close(true);
		Assert.True(Played());
		Assert.True(page.gameObject.activeSelf);
		Assert.False(NebulaUtility.IsPostPurchaseProcessingDone);
	}

	[Fact]
	public void DownloadWhileTheCodePageIsInMaintenanceOpensTheWebViewOrItsClickSaysSo()
	{
		Option();
		NebulaUtility.IsMaintenance = true;
		Select("Download");
		// In maintenance no page is made and the web view opens at once; once the page exists,
		// maintenance at click time shows Nebula_MTN02 instead.
		Assert.Null(Get(_opt, "_panelDownload"));
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
		WebView.Close(false);
		NebulaUtility.IsMaintenance = false;
		Select("Download");
		NebulaUtility.IsMaintenance = true;
		Click(Panel<PanelDownload>("_panelDownload").transform.FindChild("Button"));
		Assert.Equal("Nebula_MTN02", Shown());
		Assert.False(WebView.IsOpen);
	}

	[Fact]
	public void PaidDownloadUnlocksTheStoryBgmAndLeavingAsksBeforeStoppingTheSound()
	{
		Option();
		Select("Download");
		PanelDownload page = Panel<PanelDownload>("_panelDownload");
		Paid(NebulaUtility.NebulaCodeReson.SUCCEED_PURCHASE);
		Click(page.transform.FindChild("Button"));
		// After one frame the unlock is confirmed by two Nebula_Unlock dialogs, and the page does
		// not count as finished.
		EngineHost.Step(0.1f);
		Assert.Equal("Nebula_Unlock", Shown());
		Answer(true);
		Assert.Equal("Nebula_Unlock", Shown());
		Answer(true);
		Assert.False(page.IsFinished());

		BgmPlayer bgm = new GameObject("Bgm").AddComponent<BgmPlayer>();
		bgm.audioMain = bgm.gameObject.AddComponent<AudioSource>();
		bgm.audioIntro = bgm.gameObject.AddComponent<AudioSource>();
		bgm.SetUserBGMVolume(100f);
		bgm.audioMain.clip = new AudioClip("bgm", 60f);
		bgm.audioMain.Play();
		EngineHost.AddResource(string.Format(ResourceName.VOICE_PATH, 1), new AudioClip("voice", 60f));
		SoundManager.PlayVoice(1, 0f);
		AudioSource voice = (AudioSource)Get(typeof(SoundManager), "_voice");
		// Back on the download page asks first: Cancel keeps the voice, the BGM and the page,
		// while OK hides the page and both sounds stop within 2.5 s.
		Click(_seq._btnBack);
		Assert.Equal("Download_CancelConfirm", Shown());
		Answer(false);
		Assert.True(voice.isPlaying && bgm.audioMain.isPlaying && page.gameObject.activeSelf);
		Click(_seq._btnBack);
		Answer(true);
		Assert.False(page.gameObject.activeSelf);
		Run(2.5f);
		Assert.False(voice.isPlaying || bgm.audioMain.isPlaying);
	}

	[Fact]
	public void IssueIdShowsItsPageWhoseClickSaysAuthed()
	{
		Option();
		Select("IssueID");
		PanelIssueID page = Panel<PanelIssueID>("_panelIssueID");
		Assert.True(page.gameObject.activeSelf);
		AssertEvent(page, "Back");
		// Unpaid, the button reports Nebula_Authed.
		Click(page.transform.FindChild("Button"));
		Assert.Equal("Nebula_Authed", Shown());
	}

	[Theory]
	[InlineData(NebulaUtility.NebulaCodeReson.SUCCEED_AUTH, "Nebula_Authed")]
	[InlineData(NebulaUtility.NebulaCodeReson.FAILED_USE_CODE, "Nebula_Deactivate")]
	[InlineData(NebulaUtility.NebulaCodeReson.NOT_AUTHED, null)]
	public void PaidIssueIdClickSaysWhatTheSavedCodeStateIs(NebulaUtility.NebulaCodeReson saved, string dialog)
	{
		Option();
		Paid(saved);
		Select("IssueID");
		Click(Panel<PanelIssueID>("_panelIssueID").transform.FindChild("Button"));
		Assert.Equal(dialog, Shown());
		Assert.False(WebView.IsOpen);
	}

	[Fact]
	public void ChangeAccountForgetsTheAccountAndChangesToChangeTitle()
	{
		Option();
		PlayerPrefs.SetString("ID", "u1");
		PlayerPrefs.SetInt("shared", 1);
		string debug = Application.persistentDataPath + "/debug.xml";
		File.WriteAllText(debug, "x");
		GameSection.DbUser.name = "Alice";
		ModalWindow.IsMaking = true;
		GameSection.SetZenkakuFlag(true);
		NebulaUtility.IsMaintenance = NebulaUtility.IsPostPurchaseProcessingDone = true;
		GameServer.Host = "http://localhost:8080/";
		Select("ChangeAccount");
		// Changing account deletes the ID and shared prefs and the debug.xml file, forgets the
		// user's name and loads CHANGE_TITLE as section and scene.
		Assert.False(PlayerPrefs.HasKey("ID") || PlayerPrefs.HasKey("shared") || File.Exists(debug));
		Assert.Null(GameSection.DbUser.name);
		Assert.Equal("CHANGE_TITLE", GameSection.CurrentSection);
		Assert.Equal("CHANGE_TITLE", SceneManager.GetActiveScene().name);
		// The flags are cleared, the zenkaku flag becomes null and remote URLs follow the host set
		// before the change.
		Assert.False(ModalWindow.IsMaking || NebulaUtility.IsMaintenance || NebulaUtility.IsPostPurchaseProcessingDone);
		Assert.Null(GameSection.ZenkakuFlag);
		Assert.Equal("http://localhost:8080/x", pjBASE._inst.GetRemoteUrl("x"));
	}

	[Fact]
	public void TopMarksTheInitialScenarioAndChangesTheStaySceneToInitial()
	{
		Option();
		GameSection.ChangeEvent("OPTION");
		// Top loads the INITIAL scene yet leaves OPTION as the current section.
		Select("Top");
		Assert.True(SeqOption.EffectingInitialScenario);
		Assert.Equal("INITIAL", SceneManager.GetActiveScene().name);
		Assert.Equal("OPTION", GameSection.CurrentSection);
	}

	[Fact]
	public void BackActsOnceTheBookIsOpenAndLeavesAtOnceOrOnceTheIssueIdPageIsConfirmedRunningThePagesBack()
	{
		Option();
		// Before the book has opened, back plays no sound; after 0.5 s it plays one.
		Click(_seq._btnBack);
		Assert.False(Played());
		Run(0.5f);
		Click(_seq._btnBack);
		Assert.True(Played());
		Select("IssueID");
		PanelIssueID page = Panel<PanelIssueID>("_panelIssueID");
		Played();
		// On the ID page back asks IssueID_CancelConfirm; only OK plays the sound and hides the
		// page.
		Click(_seq._btnBack);
		Assert.Equal("IssueID_CancelConfirm", Shown());
		Answer(false);
		Assert.False(Played());
		Click(_seq._btnBack);
		Answer(true);
		Assert.True(Played());
		Assert.False(page.gameObject.activeSelf);
	}

	[Fact]
	public void WebLinkPageButtonsOpenTheWebViewAndCreditShowsItsDialogSilentlyWhileAViewIsOpen()
	{
		Option();
		Select("WebLink");
		PanelWebLinks links = Panel<PanelWebLinks>("_panelWebLink");
		Assert.True(links.gameObject.activeInHierarchy);
		Played();
		// Help plays a sound and opens nebula/; the license button opens the credit page silently
		// because a view is already open.
		Click(links.transform.FindChild("Help"));
		Assert.True(Played());
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
		Click(links.transform.FindChild("license"));
		Assert.False(Played());
		Assert.Equal(Host + WEB_LINK.CREDIT, WebView.CurrentUrl);
		GameSection.StayEvent();
		Assert.False(WebView.IsOpen);
	}

	[Fact]
	public void SeqOptionListensToFingersWhileEnabledAndTagsTheDisplayWithItsLayer()
	{
		Option();
		UIEventReceiver receiver = _seq._uiCam.GetComponent<UIEventReceiver>();
		IList listeners = (IList)Get(receiver, "_listeners");
		// SeqOption registers three finger listeners in this order and removes them all when
		// disabled.
		Assert.Equal(new[] { "OnFingerTap", "OnFingerDragBegin", "OnFingerDragMove" }, listeners.Cast<UIEventReceiver.MessageData>().Select(d => d.message));
		receiver.SendListenerMessage("OnFingerTap", 0, Vector2.zero);
		_seq.gameObject.layer = 5;
		EngineHost.Step(0.1f);
		Assert.Equal(5, Get(typeof(SystemUI), "_displayTag"));
		_seq.enabled = false;
		Assert.Empty(listeners);
	}

	[Fact]
	public void MapChangesToTheMainStoryMapAskingFirstWhenAScenarioIsSelected()
	{
		Option();
		// With a scenario selected, the map click asks Scenario_QuitConfirm, and Cancel loads no
		// scene.
		Set(_seq, "_selectedScenario", PanelScenario.ScenarioType.MainPart);
		Click(_seq._btnMap.transform);
		Assert.True(Played());
		Assert.Equal("Scenario_QuitConfirm", Shown());
		Answer(false);
		Assert.Equal("", SceneManager.GetActiveScene().name);
		Set(_seq, "_selectedScenario", PanelScenario.ScenarioType.None);
		Set(typeof(SeqOption), "_skipScenario", PanelScenario.ScenarioType.Event);
		// With none selected, the map opens at once with MAINSTORY as MapType and clears the
		// skipped scenario.
		Click(_seq._btnMap.transform);
		Assert.Equal("MAP", SceneManager.GetActiveScene().name);
		Assert.Equal((int)SeqMap.MapType.MAINSTORY, ((DataStorage)GameSection.GetEventData())["MapType"]);
		Assert.Equal(PanelScenario.ScenarioType.None, Get(typeof(SeqOption), "_skipScenario"));
	}

	[Fact]
	public void SeqOptionSwitchesItsButtonsAndSideCovers()
	{
		Option();
		_seq.HideSequenceButtons(true);
		Assert.False(_seq._btnMap.activeSelf || _seq._btnBack.gameObject.activeSelf);
		_seq.HideSequenceButtons(false);
		_seq.HideBackButton(true);
		Assert.True(_seq._btnMap.activeSelf && !_seq._btnBack.gameObject.activeSelf);
		_seq.EnableBackButton(false);
		Assert.False(_seq._btnBack.isEnabled);
		_seq.SetSideCover(false);
		Assert.All(_seq._sideCover, c => Assert.False(c.activeSelf));
	}

	[Fact]
	public void StoryClearIsKeptThenMovedToTheSkipSlotAndOtherTypesOrClearStaticValuesReset()
	{
		object Cleared() => Get(typeof(SeqOption), "_clearedScenario");
		// A Main clear with StoryID Event marks Event as cleared.
		GameServer.StoryID = (int)PanelScenario.ScenarioType.Event;
		SeqOption.SetQuestClearEffect(QuestType.Main, 0);
		Assert.Equal(PanelScenario.ScenarioType.Event, Cleared());
		bool stayed = false;
		GameSection.SetEventData((Action)(() => stayed = true));
		// Showing the quest runs the event delegate and moves the cleared scenario to the skip
		// slot.
		SeqOption.ShowSelectedQuest(QuestType.Main, 0);
		Assert.True(stayed);
		Assert.Equal(PanelScenario.ScenarioType.Event, Get(typeof(SeqOption), "_skipScenario"));
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		// A Main clear followed by a non-Main one leaves nothing marked, and ClearStaticValues
		// resets both the mark and the skip slot.
		SeqOption.SetQuestClearEffect(QuestType.Main, 0);
		SeqOption.SetQuestClearEffect(QuestType.Free, 0);
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		SeqOption.SetQuestClearEffect(QuestType.Main, 0);
		SeqOption.ClearStaticValues();
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		Assert.Equal(PanelScenario.ScenarioType.None, Get(typeof(SeqOption), "_skipScenario"));
	}
}
