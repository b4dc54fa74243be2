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
	static readonly string Host = GameServer.Host;
	static readonly string[] Menus = { "Scenario", "CharaList", "ItemList", "SoundSetting", "NameChange", "WebLink", "OfficialWeb", "CS_Service", "Download", "ChangeAccount", "Title", "IssueID", "Top" };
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
		if (WebView.IsOpen) WebView.Close(false);
		WebView.OpenedUrls.Clear();
		NebulaUtility.IsMaintenance = NebulaUtility.IsPostPurchaseProcessingDone = false;
		NebulaUtility.ResetHavePurchaseDataList();
		GameServer.Host = Host;
		pjBASE._inst.LoadRemoteUrls();
		SeqOption.EffectingInitialScenario = false;
		SeqOption.ClearStaticValues();
		typeof(SeqMyRoom).GetProperty("NeedRefresh").SetValue(null, false);
		GameSection.InitializeOnChangeAccount();
		DataStorage.BottomSceneStayData = null;
		ModalWindow.IsMaking = false;
		SystemUI.SetDisplayTag(0);
	}

	static void Set(object target, string name, object value)
	{
		Type t = target as Type ?? target.GetType();
		t.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).SetValue(target is Type ? null : target, value);
	}

	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	// The option scene as the host builds it with its inspector wiring; kept across scene changes.
	void Option()
	{
		_root = new GameObject("OptionScene");
		UnityEngine.Object.DontDestroyOnLoad(_root);
		GameObject cam = Child(_root, "UICamera"), seq = Child(_root, "SeqOption", false);
		cam.AddComponent<UIEventReceiver>();
		_seq = seq.AddComponent<SeqOption>();
		_seq._uiCam = cam.AddComponent<Camera>();
		_seq._btnBack = Child(seq, "Back").AddComponent<UIButton>();
		_seq._btnMap = Child(seq, "Map");
		_seq._sideCover = new[] { Child(seq, "CoverL"), Child(seq, "CoverR") };
		seq.SetActive(true);
		GameObject go = Child(seq, "PanelOption", false);
		_opt = go.AddComponent<PanelOption>();
		_opt._objMenus = Array.ConvertAll(Menus, n => Child(go, n, false));
		_opt._menuFrame = Array.ConvertAll(_opt._objMenus, m => m.AddComponent<UISprite>());
		_opt._inputUserName = Child(go, "InputUser").AddComponent<UIInput>();
		_opt._inputHeroName = Child(go, "InputHero").AddComponent<UIInput>();
		_opt._btnChangeName = Child(go, "BtnChangeName").AddComponent<UIButton>();
		_opt._nullLeftPages = Child(go, "LeftPages");
		Type[] panels = { typeof(PanelScenarioTop), null, typeof(PanelItemList), typeof(PanelSoundSetting), null, typeof(PanelWebLinks), null, null, typeof(PanelDownload), null, null, typeof(PanelIssueID) };
		_opt._nullPanels = Array.ConvertAll(panels, t => t == null ? null : Child(go, t.Name, false).AddComponent(t).gameObject);
		_opt._nullPanels[0].AddComponent<CommonTween>();
		go.SetActive(true);
		_opt.Initialize(seq);
	}

	// NGUI's button message.
	void Select(string menu) => _opt.SendMessage("SelectMenu", Array.Find(_opt._objMenus, m => m.name == menu));

	T Panel<T>(string field) => (T)Get(_opt, field);

	// Whether a UI sound played since the last look.
	static bool Played()
	{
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
	public void AwakeShowsTheMenusAndInitializeCreatesTheScenarioPanelAndTransfersTheSection()
	{
		DataStorage stay = new DataStorage();
		GameSection.SetEventData(new EventState { transferSceneName = "OPTION", transferStayData = stay });
		Option();
		Assert.All(_opt._objMenus, m => Assert.True(m.activeSelf));
		Assert.All(_opt._menuFrame, f => Assert.Equal(Get(_opt, "_normalFrame"), f.spriteName));
		Assert.False(_opt._nullLeftPages.activeSelf);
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
		Assert.Equal(Get(_opt, "_selFrame"), _opt._menuFrame[0].spriteName);
		PanelScenarioTop top = Panel<PanelScenarioTop>("_panelScenarioMenu");
		Assert.True(top.gameObject.activeSelf);
		GameSection.StayEvent();
		Assert.False(top.gameObject.activeSelf);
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

	[Fact]
	public void SoundSettingShowsThePageAndItsSaveBecomesTheEvent()
	{
		Option();
		Select("SoundSetting");
		PanelSoundSetting page = Panel<PanelSoundSetting>("_panelSoundSetting");
		Assert.True(page.gameObject.activeSelf);
		AssertEvent(page, "SaveSetting");
	}

	[Fact]
	public void WebLinkShowsTheWebLinksPage()
	{
		Option();
		Select("WebLink");
		Assert.True(Panel<PanelWebLinks>("_panelWebLink").gameObject.activeInHierarchy);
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
		_opt._inputUserName.value = "Alice";
		_opt.SendMessage("OnSubmitUser", "Alice\n");
		Select("NameChange");
		Assert.False(_opt._btnChangeName.isEnabled);
		EngineHost.Step(0.1f);
		Assert.Equal(" ", GameServer.UserData.hero_name);
		Assert.Equal("Alice", GameSection.DbUser.name);
		Assert.Equal("Alice", File.ReadAllText(Application.persistentDataPath + "/save/load/user"));
		Assert.True(SeqMyRoom.NeedRefresh);
		Assert.True(msg == null);
		Assert.Equal("NicknameChange_Success", Shown());
		Answer(true);
		Assert.True(_opt._btnChangeName.isEnabled);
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
	public void NameChangeRefusedByTheServerSaysSoAndASecondWaitingRequestIsNotSent()
	{
		Option();
		string log = "";
		Application.LogCallback cb = (m, s, t) => log += m;
		Application.logMessageReceived += cb;
		GameServer.Maintenance = true;
		_opt._inputUserName.value = "Bob";
		Select("NameChange");
		Select("NameChange");
		Application.logMessageReceived -= cb;
		Assert.Contains("[ReqNameChange]", log);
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
		page.OnClickDownload();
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
		Assert.Null(Get(_opt, "_panelDownload"));
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
		WebView.Close(false);
		NebulaUtility.IsMaintenance = false;
		Select("Download");
		NebulaUtility.IsMaintenance = true;
		Panel<PanelDownload>("_panelDownload").OnClickDownload();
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
		page.OnClickDownload();
		EngineHost.Step(0.1f);
		Assert.Equal("Nebula_Unlock", Shown());
		Answer(true);
		Assert.Equal("Nebula_Unlock", Shown());
		Answer(true);
		Assert.False(page.IsFinished());

		BgmPlayer bgm = new GameObject("Bgm").AddComponent<BgmPlayer>();
		bgm.audioMain = bgm.gameObject.AddComponent<AudioSource>();
		bgm.audioIntro = bgm.gameObject.AddComponent<AudioSource>();
		bgm.audioMain.clip = new AudioClip("bgm", 60f);
		bgm.audioMain.Play();
		EngineHost.AddResource(string.Format(ResourceName.VOICE_PATH, 1), new AudioClip("voice", 60f));
		SoundManager.PlayVoice(1, 0f);
		AudioSource voice = (AudioSource)Get(typeof(SoundManager), "_voice");
		bool? left = null;
		_opt.CheckDownloadCancel(r => left = r);
		Assert.Equal("Download_CancelConfirm", Shown());
		Answer(false);
		Assert.False(left);
		Assert.True(voice.isPlaying && bgm.audioMain.isPlaying);
		_opt.CheckDownloadCancel(r => left = r);
		Answer(true);
		Assert.True(left);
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
		page.OnClickIssue();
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
		Panel<PanelIssueID>("_panelIssueID").OnClickIssue();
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
		Assert.False(PlayerPrefs.HasKey("ID") || PlayerPrefs.HasKey("shared") || File.Exists(debug));
		Assert.Null(GameSection.DbUser.name);
		Assert.Equal("CHANGE_TITLE", GameSection.CurrentSection);
		Assert.Equal("CHANGE_TITLE", SceneManager.GetActiveScene().name);
		Assert.True(_opt._nullLeftPages.activeSelf);
		Assert.False(ModalWindow.IsMaking || NebulaUtility.IsMaintenance || NebulaUtility.IsPostPurchaseProcessingDone);
		Assert.Null(GameSection.ZenkakuFlag);
		Assert.Equal("http://localhost:8080/x", pjBASE._inst.GetRemoteUrl("x"));
	}

	[Fact]
	public void TopMarksTheInitialScenarioAndChangesTheStaySceneToInitial()
	{
		Option();
		GameSection.ChangeEvent("OPTION");
		Select("Top");
		Assert.True(SeqOption.EffectingInitialScenario);
		Assert.Equal("INITIAL", SceneManager.GetActiveScene().name);
		Assert.Equal("OPTION", GameSection.CurrentSection);
	}

	[Fact]
	public void LeavingTheIssueIdPageAsksThroughTheEventDialogAndOtherPagesLeaveAtOnce()
	{
		Option();
		bool? left = null;
		_opt.CheckDownloadCancel(r => left = r);
		Assert.True(left);
		left = null;
		_opt.CheckIssueIDCancel(r => left = r);
		Assert.True(left);
		Select("IssueID");
		left = null;
		_opt.CheckIssueIDCancel(r => left = r);
		Assert.Null(left);
		Assert.IsType<PanelCommonDialog>(GameSection.GetEventData());
		Assert.Equal("IssueID_CancelConfirm", Shown());
		Answer(false);
		Assert.False(left);
		_opt.CheckIssueIDCancel(r => left = r);
		Answer(true);
		Assert.True(left);
	}

	[Fact]
	public void WebLinksOpenTheWebViewAndCreditShowsItsDialogSilentlyWhileAViewIsOpen()
	{
		PanelWebLinks links = new GameObject("PanelWebLinks").AddComponent<PanelWebLinks>();
		links.SendMessage("OnSelectMenu", new GameObject("Help"));
		Assert.True(Played());
		Assert.Equal(Host + "nebula/", WebView.CurrentUrl);
		links.SendMessage("OnSelectMenu", new GameObject("license"));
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
		Set(_seq, "_selectedScenario", PanelScenario.ScenarioType.MainPart);
		_seq.SendMessage("Map", _seq._btnMap);
		Assert.True(Played());
		Assert.Equal("Scenario_QuitConfirm", Shown());
		Answer(false);
		Assert.Equal("", SceneManager.GetActiveScene().name);
		Set(_seq, "_selectedScenario", PanelScenario.ScenarioType.None);
		Set(typeof(SeqOption), "_skipScenario", PanelScenario.ScenarioType.Event);
		_seq.SendMessage("Map", _seq._btnMap);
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
		GameServer.StoryID = (int)PanelScenario.ScenarioType.Event;
		SeqOption.SetQuestClearEffect(QuestType.STORY, 0);
		Assert.Equal(PanelScenario.ScenarioType.Event, Cleared());
		bool stayed = false;
		GameSection.SetEventData((Action)(() => stayed = true));
		SeqOption.ShowSelectedQuest(QuestType.STORY, 0);
		Assert.True(stayed);
		Assert.Equal(PanelScenario.ScenarioType.Event, Get(typeof(SeqOption), "_skipScenario"));
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		SeqOption.SetQuestClearEffect(QuestType.STORY, 0);
		SeqOption.SetQuestClearEffect(QuestType.Main, 0);
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		SeqOption.SetQuestClearEffect(QuestType.STORY, 0);
		SeqOption.ClearStaticValues();
		Assert.Equal(PanelScenario.ScenarioType.None, Cleared());
		Assert.Equal(PanelScenario.ScenarioType.None, Get(typeof(SeqOption), "_skipScenario"));
	}
}
