/*
 * Boots AppInit on a new GameObject and steps the GameTest frame loop to check several things: its
 * states from WaitInitialize to OnGame, the tracker and offline mode per server and maintenance,
 * the language, the time-out, master-file deletion, log capture, and clean-up and quit. Inputs the
 * boot reads are set before Boot, and DoneFadeLogo lets the states move past WaitInitialize.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BootTests : GameTest, IDisposable
{
	// Static state of the game that outlives EngineHost.Reset.
	public void Dispose()
	{
		AppInit.needSoftUpdate = false;
		SpgActivateHelper.Default.IsEnableOfflineMode = false;
		// _onShow is a private static, so it is reset by reflection; the window queue is cleared
		// only when it exists.
		typeof(SystemWindow).GetField("_onShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		((Queue)Get(typeof(SystemWindow), "_windowList"))?.Clear();
	}

	/// <summary>
	/// Adding the component alone does the start-up work checked right after Boot, such as creating
	/// master/bundle/ and deleting master files, before any frame runs.
	/// </summary>
	static AppInit Boot() => new GameObject("AppInit").AddComponent<AppInit>();

	static string State(AppInit app) => Get(app, "_state").ToString();

	static SystemWindow Window() => AppMain.Instance.PanelManager.GetComponentInChildren<SystemWindow>();

	[Fact]
	public void AppInitRunsFromAwakeToOnGameOnTheFrameLoop()
	{
		AppInit app = new GameObject("AppInit").AddComponent<AppInit>();
		Assert.Equal(30, Application.targetFrameRate);
		Run(1f);
		Assert.Equal("WaitInitialize", Get(app, "_state").ToString());

		app.DoneFadeLogo();
		Run(1f);
		Assert.Equal("OnGame", Get(app, "_state").ToString());
		Assert.Equal(UTLanguageType.Japanese, Localization.instance.currentLanguage);
		// The second Run makes about 30 frames of 1/30 s, yet only 0.8 to 0.95 s is counted, so a
		// few of those frames are not added to _elapsedTime.
		Assert.InRange((float)Get(app, "_elapsedTime"), 0.8f, 0.95f);
	}

	[Theory]
	[InlineData("LOCAL_TEST", 1, false, null)]
	[InlineData("FURL", 1, false, "UA-00000000-1")]
	[InlineData("FURL", 2, false, "UA-00000000-2")]
	[InlineData("FURL", 3, false, "UA-00000000-3")]
	[InlineData("FURL", 3, true, null)]
	public void AclStartsTheTrackerOfTheSelectedServerOrStopsForMaintenance(string mode, int server, bool maintenance, string tracker)
	{
		FilterUrlWrapper.Mode = mode;
		PlayerPrefs.SetInt("selectedServer", server);
		GameServer.Maintenance = maintenance;
		// Offline mode starts on, so the rows show that every non-maintenance boot turns it off,
		// while a maintenance stop leaves it on and starts no tracker.
		SpgActivateHelper.Default.IsEnableOfflineMode = true;
		AppInit app = Boot();
		Assert.True(Directory.Exists(Application.persistentDataPath + "/master/bundle/"));
		Assert.Null(GA.TrackerId);
		app.DoneFadeLogo();
		Run(0.2f);
		Assert.Equal(tracker, GA.TrackerId);
		Assert.Equal(maintenance, SpgActivateHelper.Default.IsEnableOfflineMode);
	}

	/// <summary>
	/// By the rows, a non-empty Brenches or a due soft update leaves Japanese; otherwise both an
	/// English and a French system language give English.
	/// </summary>
	[Theory]
	[InlineData(SystemLanguage.English, "LOCAL_TEST", "", false, UTLanguageType.English)]
	[InlineData(SystemLanguage.French, "FURL", "", false, UTLanguageType.English)]
	[InlineData(SystemLanguage.French, "FURL", "dev", false, UTLanguageType.Japanese)]
	[InlineData(SystemLanguage.English, "LOCAL_TEST", "", true, UTLanguageType.Japanese)]
	public void StartGameSetsTheLanguageUnlessASoftUpdateIsDue(SystemLanguage system, string mode, string brenches, bool soft, UTLanguageType expected)
	{
		EngineHost.SystemLanguage = system;
		FilterUrlWrapper.Mode = mode;
		AppInit.needSoftUpdate = soft;
		AppInit app = Boot();
		app.Brenches = brenches;
		app.DoneFadeLogo();
		Run(0.2f);
		Assert.Equal("OnGame", State(app));
		Assert.Equal(expected, Localization.instance.currentLanguage);
	}

	[Fact]
	public void After180SecondsOnGameShowsTheTimeOutAndHidesLocalization()
	{
		AppInit app = Boot();
		app._localization = new GameObject("Localization UI");
		app.DoneFadeLogo();
		// 180 s in half-second steps, 360 frames, is not yet enough for the dialog; three more
		// seconds are.
		Run(180f, 0.5f);
		Assert.Null(Window());
		Run(3f, 0.5f);
		Assert.Equal("Error_Title_TimeOut\nError_Desc_TimeOut\n", ((UILabel)Get(Window(), "_message")).text);
		// _elapsedTime has restarted after the time-out and is below one second.
		Assert.InRange((float)Get(app, "_elapsedTime"), 0f, 1f);
		Assert.False(app._localization.activeSelf);
	}

	[Fact]
	public void LogoCallsMoveTheStatesOnToStartGame()
	{
		FilterUrlWrapper.Mode = "FURL";
		GameServer.Maintenance = true;
		AppInit app = Boot();
		Run(1f);
		Assert.Equal("WaitInitialize", State(app));
		app.DoneFadeLogo();
		GameServer.Maintenance = false;
		// Each 0.1 s frame advances exactly one state.
		foreach (string s in new[] { "InitServerList", "CheckAgreement", "StartGame", "OnGame" })
		{
			EngineHost.Step(0.1f);
			Assert.Equal(s, State(app));
		}
		Assert.Equal("UA-00000000-3", GA.TrackerId);
		// SetFinishLogo sends an app already in OnGame straight back to InitServerList, and about
		// three 0.1 s frames bring it to OnGame again.
		app.SetFinishLogo();
		Assert.Equal("InitServerList", State(app));
		Run(0.3f, 0.1f);
		Assert.Equal("OnGame", State(app));
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, false)]
	[InlineData(RuntimePlatform.Android, true)]
	public void OnlyIPhonePlayerDeletesTheMasterFiles(RuntimePlatform platform, bool kept)
	{
		EngineHost.Platform = platform;
		string dir = Application.persistentDataPath + "/master/";
		Directory.CreateDirectory(dir + "bundle/");
		string[] files = { dir + "MasterResult", dir + "bundle/master.1", dir + "bundle/master", dir + "bundle/card1" };
		foreach (string f in files) File.WriteAllText(f, "x");
		Boot();
		// On iPhone, MasterResult, bundle/master.1 and bundle/master are deleted while
		// bundle/card1 survives; on Android all four stay.
		Assert.Equal(new[] { kept, kept, kept, true }, Array.ConvertAll(files, File.Exists));
	}

	[Fact]
	public void HandleLogCapturesMessagesAndLmcLinesWhileEnabled()
	{
		AppInit app = Boot();
		AppInit.logMsg = AppInit.stackMsg = "";
		Debug.Log("[LMC]: quest :1:name:Alpha\nsecond line");
		Assert.StartsWith("[LMC]: quest", AppInit.logMsg);
		string cache = Application.persistentDataPath + "/LocalMasterCache.txt";
		// Only the first line is cached, without the [LMC]: prefix and the spaces and with a
		// newline added: "[LMC]: quest :1:name:Alpha" becomes "quest:1:name:Alpha\n".
		Assert.Equal("quest:1:name:Alpha\n", File.ReadAllText(cache));
		UnityEngine.Object.Destroy(app.gameObject);
		Debug.Log("[LMC]:a:b:c:d");
		Assert.DoesNotContain("a:b:c:d", AppInit.logMsg + File.ReadAllText(cache));
	}

	[Fact]
	public void HandleLogCachesOnlyLogsWhoseFirstLineIsLmc()
	{
		Boot();
		// Warnings, errors and a log whose [LMC] line is not the first are all ignored, so no
		// cache file is written.
		Debug.LogWarning("[LMC]:a:b:c:d");
		Debug.LogError("[LMC]:a:b:c:d");
		Debug.Log("note\n[LMC]:a:b:c:d");
		Assert.False(File.Exists(Application.persistentDataPath + "/LocalMasterCache.txt"));
	}

	[Fact]
	public void HandleLogKeepsTheLast8192Characters()
	{
		Boot();
		// 9003 characters are cut to the last 8192, keeping "END" at the end; twenty short logs
		// then fill stackMsg to the same limit.
		Debug.Log(new string('x', 9000) + "END");
		Assert.Equal(8192, AppInit.logMsg.Length);
		Assert.EndsWith("xEND", AppInit.logMsg);
		for (int i = 0; i < 20; i++) Debug.Log(i);
		Assert.Equal(8192, AppInit.stackMsg.Length);
	}

	[Theory]
	[InlineData("OK", "YES")]
	[InlineData("Cancel", "NO")]
	public void AgreementPromptOpensTheAgreementSiteOnEitherAnswer(string button, string caption)
	{
		AppInit app = Boot();
		app.SendMessage("OnAndroidKeyDown", "back");
		SystemWindow win = Window();
		Assert.Equal("UserAgreement\nUserAgreementMessage\n", ((UILabel)Get(win, "_message")).text);
		Assert.Equal(caption, ((UILabel)Get(win, "_" + button.ToLower() + "Msg")).text);
		Assert.Empty(EngineHost.OpenedUrls);
		((UIButton)Get(win, "_btn" + button)).SendMessage("OnClick");
		// Either answer opens the agreement URL exactly once, and the window is gone a second
		// later.
		Assert.Equal(new[] { Constant.WEB_AGREE_SITE_URL }, EngineHost.OpenedUrls);
		Run(1f);
		Assert.Null(Window());
	}

	[Fact]
	public void CleanupMemoryEmptiesLoadedDataAndQuitSetsTheNotification()
	{
		AppInit app = Boot();
		modelManager.Instance.store.items()[ITEMUSE_TYPE.AP_RECOVERY] = DateTime.Now;
		EngineHost.AddResource(string.Format(ResourceName.UISE_PATH, 1), new AudioClip("se", 1f));
		SoundManager.PlayOneShotUISE(1);
		IDictionary clips = (IDictionary)Get(typeof(SoundManager), "_loadedClips");
		Assert.NotEmpty(clips);
		AppInit.CleanupMemory();
		Assert.Empty(modelManager.Instance.store.items());
		Assert.Empty(clips);
		int set = VoltLib.NotificationWrapper.SetCount;
		app.SendMessage("OnApplicationQuit");
		Assert.Equal(set + 1, VoltLib.NotificationWrapper.SetCount);
	}
}
